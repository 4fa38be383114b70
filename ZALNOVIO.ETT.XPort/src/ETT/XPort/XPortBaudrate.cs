/*
 * Converts between a device baud code and its rate text. The Value setter keeps the stored code
 * within 0 to 12, ToString turns a code into a rate string, and Parse turns a rate string back
 * into a code. The two switches mirror each other for the thirteen listed rates, so
 * Parse(ToString(c)) gives back c for every code from 0 to 12.
 */
using System;

namespace ZALNOVIO.ETT.XPort
    {
    /// <summary>
    /// Holds a device baud code from 0 to 12; the codes do not follow rate order.
    /// </summary>
    public class XPortBaudrate
        {

        private Byte m_Value;

        /// <summary>
        /// This is an instance field, so each object holds its own copy, and both the constructor
        /// and the setter fall back to it.
        /// </summary>
        private readonly Byte constDefaut = 8; // 115200

        public XPortBaudrate()
            {
            Value = constDefaut;
            }

        public Byte Value
            {
            get { return m_Value; }
            set
                {
                // A byte is never below 0; values above 12 fall back to code 8, which is 115200.
                if (value < 0) m_Value = constDefaut;
                else if (value > 12) m_Value = constDefaut;
                else m_Value = value;
                }
            }

        public override string ToString()
            {
            return ToString(m_Value);
            }

        /// <summary>
        /// This overload accepts any int, so ToString(13) gives "???". The instance ToString never
        /// reaches that case, because the setter keeps m_Value within 0 to 12.
        /// </summary>
        public static string ToString(int Value)
            {
            switch (Value)
                {
                case  0: return "38400";
                case  1: return "19200";
                case  2: return "9600";
                case  3: return "4800";
                case  4: return "2400";
                case  5: return "1200";
                case  6: return "600";
                case  7: return "300";
                case  8: return "115200";
                case  9: return "57600";
                case 10: return "230400";
                case 11: return "460800";
                case 12: return "921600";
                default: return "???";
                }
            }

        /// <summary>
        /// Unknown strings map to 9, which is 57600, not to the constructor's default of 8.
        /// </summary>
        public static Int32 Parse(String sValue)
            {
            switch (sValue)
                {
                case "300":    return 7;
                case "600":    return 6;
                case "1200":   return 5;
                case "2400":   return 4;
                case "4800":   return 3;
                case "9600":   return 2;
                case "19200":  return 1;
                case "38400":  return 0;
                case "57600":  return 9;
                case "115200": return 8;
                case "230400": return 10;
                case "460800": return 11;
                case "921600": return 12;
                default:       return 9;
                }
            }

        /// <summary>
        /// The rates are listed in ascending order, so an index here is not a device code: index 9
        /// is 115200, while code 9 is 57600.
        /// </summary>
        private static Int32[] Values =
            {
            300,
            600,
            1200,
            2400,
            4800,
            9600,
            19200,
            38400,
            57600,
            115200,
            230400,
            460800,
            921600
            };

        }
    }
