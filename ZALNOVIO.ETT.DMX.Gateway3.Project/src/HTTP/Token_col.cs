/*
 * A col token: each constructor passes the tag name "col" and a Token.Type to the base, then sets
 * EndWithNewLine; without arguments it is Alone with no trailing newline.
 */
using System;

namespace ZALNOVIO.ETT.DMX.Gateway3.Project.HTTP
{
    class Token_col : Token
    {
        public Token_col(Token.Type _Type, bool _EndWithNewLine)
            : base("col", _Type)
        {
            EndWithNewLine = _EndWithNewLine;
        }
        public Token_col()
            : this(Token.Type.Alone, false)
        {
        }
        public Token_col(bool _EndWithNewLine)
            : this(Token.Type.Alone, _EndWithNewLine)
        {
        }
    }
}
