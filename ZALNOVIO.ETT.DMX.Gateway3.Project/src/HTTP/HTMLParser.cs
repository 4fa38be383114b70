/*
 * Defines tokens for the HTML tags tr, label and h3, each passing its tag name and a Token.Type to
 * the Token base constructor. Chained constructors fill in defaults: the Inline type, and for tr
 * and h3 an EndWithNewLine flag set after the base call.
 */
using System;

namespace ZALNOVIO.ETT.DMX.Gateway3.Project.HTTP
{
    public class Token_tr : Token
    {
		public Token_tr(Token.Type _Type, bool _EndWithNewLine)
			: base("tr", _Type)
		{
            this.EndWithNewLine = _EndWithNewLine;
		}

        /// <summary>
        /// The parameterless form ends with a new line.
        /// </summary>
        public Token_tr()
            : this(Token.Type.Inline, true)
        {
        }

        public Token_tr(bool _EndWithNewLine)
            :this(Token.Type.Inline, _EndWithNewLine)
        {
        }

        /// <summary>
        /// Giving only a type turns the new line off.
        /// </summary>
        public Token_tr(Token.Type _Type)
            :this(_Type, false)
        {
        }
    }

    class Token_label : Token
    {
        /// <summary>
        /// Leaves EndWithNewLine unset.
        /// </summary>
        public Token_label(Token.Type _Type)
            : base("label", _Type)
        {
        }

        public Token_label()
            : this(Token.Type.Inline)
        {
        }
    }

    public class Token_h3 : Token
    {
        public Token_h3(Token.Type _Type, bool _EndWithNewLine)
            : base("h3", _Type)
        {
            this.EndWithNewLine = _EndWithNewLine;
        }

        public Token_h3()
            : this(Token.Type.Inline, true)
        {
        }

        public Token_h3(bool _EndWithNewLine)
            : this(Token.Type.Inline, _EndWithNewLine)
        {
        }
    }
}
