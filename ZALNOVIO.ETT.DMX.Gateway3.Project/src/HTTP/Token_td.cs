/*
 * A td token with the tag name "td", Inline unless a type is given; only the parameterless form
 * ends with a newline by default.
 */
using System;

namespace ZALNOVIO.ETT.DMX.Gateway3.Project.HTTP
{
    public class Token_td : Token
    {
        public Token_td(Token.Type _Type, bool _EndWithNewLine)
            : base("td", _Type)
        {
            EndWithNewLine = _EndWithNewLine;
        }
        public Token_td()
            : this(Token.Type.Inline, true)
        {
        }
        public Token_td(bool _EndWithNewLine)
            : this(Token.Type.Inline, _EndWithNewLine)
        {
        }
        /// <summary>
        /// Choosing only a type sets EndWithNewLine to false, unlike the parameterless constructor.
        /// </summary>
        public Token_td(Token.Type _Type)
            : this(_Type, false)
        {
        }
    }
}
