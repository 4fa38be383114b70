/*
 * Declares thin Token subclasses, each fixing the tag name passed to Token ("a", "p", "select",
 * "ul", "option") and supplying default constructor arguments, while all markup handling stays in
 * Token. Anchors and paragraphs built with no arguments default to Inline with EndWithNewLine
 * true, and to false when only a Type is given.
 */
using System;
using WelraTia.Ett.Data;
using WelraTia.Ett.Data.Knx;
using WelraTia.Ett.Data.Dmx;
using ZALNOVIO.ETT.DMX.Gateway3.Project.Data;
using ZALNOVIO.ETT.DMX.Gateway3.Project.HTTP;


namespace ZALNOVIO.ETT.DMX.Gateway3.Project.HTTP
{
    public class Token_a : Token
    {
        public Token_a(Type _Type, bool _EndWithNewLine) : base("a", _Type) { EndWithNewLine = _EndWithNewLine; }
        public Token_a() : this(Type.Inline, true) { }
        public Token_a(bool _EndWithNewLine) : this(Type.Inline, _EndWithNewLine) { }
        public Token_a(Type _Type) : this(_Type, false) { }
    }

    internal class Token_p : Token
    {
        public Token_p(Type _Type, bool _EndWithNewLine) : base("p", _Type) { EndWithNewLine = _EndWithNewLine; }
        public Token_p() : this(Type.Inline, true) { }
        public Token_p(bool _EndWithNewLine) : this(Type.Inline, _EndWithNewLine) { }
        public Token_p(Type _Type) : this(_Type, false) { }
    }

    internal class Token_select : Token
    {
        /// <summary>
        /// Select and ul never set EndWithNewLine, so they keep Token's value; ul defaults to
        /// Normal.
        /// </summary>
        public Token_select(Type _Type) : base("select", _Type) { }
        public Token_select() : this(Type.Inline) { }
    }

    public class Token_ul : Token
    {
        public Token_ul(Type _Type) : base("ul", _Type) { }
        public Token_ul() : this(Type.Normal) { }
    }

    class Token_option : Token
    {
        public Token_option(Type _Type) : base("option", _Type) { }
        public Token_option() : this(Type.Inline) { }
        /// <summary>
        /// The bool form takes the Inline default and then overrides EndWithNewLine.
        /// </summary>
        public Token_option(bool _EndWithNewLine) : this(Type.Inline) { EndWithNewLine = _EndWithNewLine; }
    }
}
