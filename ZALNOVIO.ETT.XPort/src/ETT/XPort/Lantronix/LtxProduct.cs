/*
 * Holds a two-character product code as a string, built either from a known code string or from
 * two raw bytes, and LtxDevice.Model turns that code into a model name. Unrecognized input yields
 * '?' characters rather than an exception, and the shared Default instance, built from two zero
 * bytes, therefore holds "??".
 */
using System;
#region "References"
#endregion

namespace ZALNOVIO.ETT.XPort.Lantronix
{
    /// <summary>
    /// LtxProduct
    /// </summary>
    [Serializable()]
    public class LtxProduct
    {
        #region "Constants"

        public const string XPort03 = "X5";     // XPort-03/04/05
        public const string XPortPro = "E5";     // XPort-Pro

        #endregion
        #region "Variables"

        private string m_value;

        #endregion
        #region "Properties"

        public string Value { get { return this.m_value; } set { this.m_value = value; } }

        #endregion
        #region "Construction"

        public LtxProduct() : this(0x00, 0x00) { }

        public LtxProduct(string _Value)
        {
            // Only the two constants are kept as given; any other string, null included, falls to
            // default and becomes "??".
            switch (_Value)
            {
                    //
                    // XPort-03/04/05
                    //
                case XPort03:
                    
                    //
                    // XPort-Pro
                    //
                case XPortPro:
                    this.Value = _Value;
                    break;

                default:
                    this.Value = "??";
                    break;
            }
        }

        /// <summary>
        /// Value starts as null and each switch appends one character, relying on null + string
        /// yielding the string: bytes 'E','5' give "E5" (XPortPro), 'X','5' give "X5", and
        /// 0x00,0x00 give "??".
        /// </summary>
        public LtxProduct(byte _Value1, byte _Value2)
        {
            switch (_Value1)
            {
                case (byte)'1': this.Value += "1"; break;
                case (byte)'E': this.Value += "E"; break;
                case (byte)'X': this.Value += "X"; break;
                default: this.Value += "?"; break;
            }
            switch (_Value2)
            {
                case (byte)'5': this.Value += "5"; break;
                case (byte)'Z': this.Value += "Z"; break;
                default: this.Value += "?"; break;
            }
        }

        #endregion
        #region "Functions"

        /// <summary>
        /// ToString
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return this.Value;
        }

        #endregion

        public static LtxProduct Default = new LtxProduct();
    }
}
