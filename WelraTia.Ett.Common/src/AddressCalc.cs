using System;
using WelraTia.Ett.Common;

namespace WelraTia.Ett.Common
{
    /// <summary>
    /// Group addresses pack their parts into 16 bits. The three-level form uses 5 bits main, 3
    /// middle and 8 sub; the two-level form uses 5 main and 11 sub. Shift widths and masks come
    /// from the Constants settings, with defaults such as 11, 8, 7 and 255.
    /// </summary>
    public class AddressCalc
    {
        /// <summary>
        /// Berechnet aus den drei Bestandteilen Haupt- Mittel- und Untergruppe eine vollständige Adresse
        /// </summary>
        /// <param name="main">Hauptgruppe</param>
        /// <param name="mid">Mittelgruppe</param>
        /// <param name="sub">Untergruppe</param>
        /// <returns>16 Bit-Adresse</returns>
        public static UInt16 FullAddress(UInt16 main, UInt16 mid, UInt16 sub)
        {
            // Parts are not masked, so main must be 0 to 31, mid 0 to 7 and sub 0 to 255. Larger
            // values spill into the next field, and the cast drops bits above 16. Example: 1, 2, 3
            // gives 2048 + 512 + 3 = 2563.
            return (UInt16) ((main << Constants.Default.USHORT_11) + (mid << Constants.Default.USHORT_8) + sub);
        }

        /// <summary>
        /// Berechnet aus den zwei Bestandteilen Haupt- und Untergruppe eine vollständige Adresse
        /// </summary>
        /// <param name="main">Hauptgruppe</param>
        /// <param name="sub">Untergruppe</param>
        /// <returns>16 Bit-Adresse</returns>
        public static UInt16 FullAddress(UInt16 main, UInt16 sub)
        {
            // Here sub may use 11 bits, 0 to 2047. Example: 1 and 5 gives 2048 + 5 = 2053.
            return (UInt16)((main << Constants.Default.USHORT_11) + sub);
        }

        /// <summary>
        /// Gibt den Obergruppen und Mittelgruppen Anteil einer voll definierten 16-Bit Gruppenadresse als eigenständige 16-Bit Gruppenadresse zurück.
        /// </summary>
        /// <param name="main">Obergruppen Anteil</param>
        /// <param name="mid">Mittelgruppen Anteil</param>
        /// <returns>16 Bit Gruppenadresse in der Hauptgruppen xxxxx und die zugehörigen Mittelgruppen xxx erhalten sind</returns>
         public static UInt16 MidGroupAsFullAdress(UInt16 main, UInt16 mid)
        {
            return (UInt16)((main << Constants.Default.USHORT_11) + (mid << Constants.Default.USHORT_8));
        }

        /// <summary>
        /// Gibt den Obergruppen Anteil einer voll definierten 16-Bit Gruppenadresse als eigenständige 16-Bit Gruppenadresse zurück.
        /// </summary>
        /// <param name="main">Obergruppen Anteil</param>
        /// <returns>16 Bit Gruppenadresse in der Hauptgruppen xxxxx erhalten sind</returns>
        public static UInt16 MainGroupAsFullAdress(UInt16 main)
        {
            return (UInt16)(main << Constants.Default.USHORT_11);
        }

        /// <summary>
        /// Gibt den Hauptgruppen Anteil einer vollständigen Gruppenadresse wieder
        /// </summary>
        /// <param name="fullAdress">Vollständige Gruppenadresse</param>
        /// <returns>xxxxx</returns>
        public static UInt16 MainPartFromFullAdr(UInt16 fullAdress)
        {
            return (UInt16)(fullAdress >> Constants.Default.USHORT_11); 
        }

        /// <summary>
        /// Gibt den Mittelgruppen Anteil einer vollständigen Gruppenadresse wieder
        /// </summary>
        /// <param name="fullAdress">Vollständige Gruppenadresse</param>
        /// <returns>xxx</returns>
        public static UInt16 MidPartFromFullAdr(UInt16 fullAdress)
        {
            UInt16 shifted = (UInt16)(fullAdress >> Constants.Default.USHORT_8);
            // Example: 2563 shifted right by 8 is 10; masked with 7 it gives 2.
            return (UInt16)(shifted & Constants.Default.USHORT_7) ; 
        }

        /// <summary>
        /// ClearFromMidSub(UInt16)
        /// </summary>
        /// <param name="fullAdress">vollständige Adresse </param>
        /// <returns>16bit Adresse um Mittel- und Untergruppe erleichtert</returns>
        public static UInt16 ClearFromMidSub(UInt16 fullAdress)
        {
            return (UInt16) (fullAdress & Constants.Default.USHORT_63488); //1111100000000000;
        }

        /// <summary>
        /// ClearFromMainSub(UInt16)
        /// </summary>
        /// <param name="fullAdress">vollständige Adresse </param>
        /// <returns>16bit Adresse, die nur den Mittelteil besitzt 00000.xxx.00000000</returns>
        public static UInt16 ClearFromMainSub(UInt16 fullAdress)
        {
            return (UInt16) (fullAdress & Constants.Default.USHORT_1792); //0000011100000000;
        }

        public static UInt16 ClearFromMainMid(UInt16 fullAdress)
        {
            return (UInt16) (fullAdress & Constants.Default.USHORT_255); //0000000011111111;
        }

        /// <summary>
        /// ClearFromMain(UInt16)
        /// </summary>
        /// <param name="fullAdress">vollständige Adresse </param>
        /// <returns>11Bit Adresse </returns>
        public static UInt16 ClearFromMain(UInt16 fullAdress)
        {
            return (UInt16) (fullAdress & Constants.Default.USHORT_2047); //0000011111111111;
        }

        public static UInt16 ClearFromSub(UInt16 fullAdress)
        {
            return (UInt16) (fullAdress & Constants.Default.USHORT_65280); //1111111100000000
        }

        public static UInt16 HostSizeBySize(UInt16 clientSize)
        {
            Double dblClientSize = clientSize;
            // Sizes that are not powers of two are rounded down to one. Example: 1000 gives log2
            // of about 9.97, truncated to 9, so 7 host bits and a result of 128.
            Double dblFreeBits = Math.Log(dblClientSize)/Math.Log(2);
            Double dblHostBits = 16 - (int) dblFreeBits;
            Double dblHostSize = Math.Pow(2, dblHostBits);

            return (UInt16) dblHostSize;
        }

        public static string AdressAsStringTripple(UInt16 address)
        {
            // Example: 2563 gives (1/2/3).
            return (string.Format("({0}/{1}/{2})", MainPartFromFullAdr(address), MidPartFromFullAdr(address), ClearFromMainMid(address)));
        }

        public static string AdressAsStringDouble(UInt16 address)
        {
            return (string.Format("({0}/{1})", MainPartFromFullAdr(address), ClearFromMain(address)));
        }

        public static string AdressAsStringTrippleNoBrack(UInt16 address)
        {
            return (string.Format("{0}/{1}/{2}", MainPartFromFullAdr(address), MidPartFromFullAdr(address), ClearFromMainMid(address)));
        }

        public static string AdressAsStringDoubleNoBrack(UInt16 address)
        {
            return (string.Format("{0}/{1}", MainPartFromFullAdr(address), ClearFromMain(address)));
        }

        public static string AdressMidAsStringTripple(UInt16 address)
        {
            // Masking with 1792 and shifting by 8 yields the same middle group as
            // MidPartFromFullAdr.
            return (string.Format("({0}/{1}/-)", MainPartFromFullAdr(address), ClearFromMainSub(address) >> 8));
        }

        public static string AdressMainAsStringTripple(UInt16 address)
        {
            return (string.Format("({0}/-/-)", MainPartFromFullAdr(address)));
        }

        public static string AdressMidAsStringTrippleNoBrack(UInt16 address)
        {
            return (string.Format("{0}/{1}/-", MainPartFromFullAdr(address), ClearFromMainSub(address) >> 8));
        }

        public static string AdressMainAsStringTrippleNoBrack(UInt16 address)
        {
            return (string.Format("{0}/-/-", MainPartFromFullAdr(address)));
        }

        public static string AdressMainAsStringDouble(UInt16 address)
        {
            return (string.Format("({0}/-)", MainPartFromFullAdr(address)));
        }

        public static string AddressAsString(int groupAddressMode, UInt16 address)
        {
            // Five-level mode shows the raw 16-bit number; any unknown mode gives an empty string.
            switch (groupAddressMode)
            {
                // 5 Level Mode
                case 5:
                    return (address.ToString());
                // 2 Level Mode
                case 2: 
                    return (AdressAsStringDouble(address));
                // 3 Level Mode
                case 3: 
                    return (AdressAsStringTripple(address));
                default:
                    return (string.Empty);
            }
        }

        public static string PhysicalAddressAsString(UInt16 address)
        {
            // Fixed split of 4, 4 and 8 bits, independent of the Constants settings. Example:
            // 0x1203 gives "1.2.3".
            return (string.Format("{0}.{1}.{2}", address >> 12, (address >> 8 ) & 0xF, address & 0xFF));
        }
    }
}
