/*
 * Holds a version as dotted text built from two byte values, e.g. bytes 6 and 8 give "6.8";
 * Default is one shared instance reading "0.0".
 */
using System;

namespace ZALNOVIO.ETT.XPort.Lantronix
    {
    public class LtxVersion
        {
        public static LtxVersion Default = new LtxVersion();

        public string Value { get; set; }

        public LtxVersion(): this(0, 0)
            {
        
            }

        public LtxVersion(Byte _Value1, Byte _Value2)
            {
            Value = String.Format("{0}.{1}", _Value1, _Value2);
            }

        public override string ToString()
            {
            return Value;
            }
        }
    }
