/*
 * Defines a colgroup element token whose constructors all chain into the two-argument one, which
 * hands the tag name to Token.
 */
namespace ZALNOVIO.ETT.DMX.Gateway3.Project.HTTP {
    internal class Token_colgroup : Token {
        public Token_colgroup(Token.Type _Type, bool _EndWithNewLine) : base("colgroup", _Type) {
            EndWithNewLine = _EndWithNewLine;
        }
        public Token_colgroup() : this(Token.Type.Inline, true) {
        }
        public Token_colgroup(bool _EndWithNewLine) : this(Token.Type.Inline, _EndWithNewLine) {
        }
        /// <summary>
        /// Given only a type, the token ends without a newline, unlike the parameterless overload.
        /// </summary>
        public Token_colgroup(Token.Type _Type) : this(_Type, false) {
        }
    }
}
