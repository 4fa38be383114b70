/*
 * A token with the tag name "div", of Token.Type.Normal unless a type is given.
 */
using System;

namespace ZALNOVIO.ETT.DMX.Gateway3.Project.HTTP
{
    public class Token_div : Token
    {
        public Token_div(Token.Type _Type)
            : base("div", _Type)
        {
        }
        public Token_div()
            : this(Token.Type.Normal)
        {
        }
    }
}
