/*
 * Defines a table element token whose constructors all chain into the two-argument one, which
 * hands the tag name to Token.
 */
namespace ZALNOVIO.ETT.DMX.Gateway3.Project.HTTP {
    public class Token_table : Token {
        public Token_table(Token.Type _Type, bool _EndWithNewLine) : base("table", _Type) {
            EndWithNewLine = _EndWithNewLine;
        }
        public Token_table() : this(Token.Type.Normal, true) {
        }
        public Token_table(bool _EndWithNewLine) : this(Token.Type.Normal, _EndWithNewLine) {
        }
        /// <summary>
        /// Given only a type, the token ends without a newline, unlike the parameterless overload.
        /// </summary>
        public Token_table(Token.Type _Type) : this(_Type, false) {
        }
    }
}
