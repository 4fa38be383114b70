/*
 * Wraps an AES key length given as a KeyLengthAES value. It reports that length in bytes (the
 * enum's numeric value) and in bits (eight times that).
 */
using System;

namespace ZALNOVIO.ETT.XPort
    {
    public class XPortItemAES
        {
        public KeyLengthAES Length;

        public Int32 InBit
            {
            get { return 8 * (Int32)Length; }
            }

        public Int32 InByte
            {
            get { return (Int32)Length; }
            }

        public XPortItemAES(KeyLengthAES _Length)
            {
            Length = _Length;
            }

        /// <summary>
        /// Maps a raw byte to a key length: 2, 3, 4, 16, 24 and 32 each select one member; any
        /// other byte, including 0, gives Bits0.
        /// </summary>
        public XPortItemAES(Byte _Value)
            {
            switch (_Value)
                {
                default:   Length = KeyLengthAES.Bits0;   break;
                case  2:   Length = KeyLengthAES.Bits16;  break;
                case  3:   Length = KeyLengthAES.Bits24;  break;
                case  4:   Length = KeyLengthAES.Bits32;  break;
                case 16:   Length = KeyLengthAES.Bits128; break;
                case 24:   Length = KeyLengthAES.Bits192; break;
                case 32:   Length = KeyLengthAES.Bits256; break;
                }
            }

        public override string ToString()
            {
            // A length whose numeric value is 16 prints as "128 Bit = 16 Byte".
            return String.Format("{0} Bit = {1} Byte", InBit, InByte);
            }
        }
    }
