using System;
using System.Collections.Generic;

namespace WelraTia.Ett.Common
{
    public enum ByteOrder
    {
        Regular,
        Reverse
    }

    /// <summary>
    /// On a little-endian machine BitConverter yields the least significant byte first. Regular
    /// reverses that to most significant first; Reverse keeps it. Example: 0x123456 with Regular
    /// gives {0x12, 0x34, 0x56}, with Reverse {0x56, 0x34, 0x12}.
    /// </summary>
    public class TypeConvert
    {
        /// <summary>
        /// All four bytes are kept, so negative values convert too, as two's complement.
        /// </summary>
        public static Byte[] Int32To4ByteArray(Int32 input, ByteOrder order)
        {
            Byte[] temp = new Byte[4];
            Byte[] result = new Byte[4];

            temp = BitConverter.GetBytes(input);
            Array.Copy(temp, result, 4);

            if (order != ByteOrder.Reverse)
            {
                Array.Reverse(result);
            }
            return result;
        }

        /// <summary>
        /// Konvertiert einen Int32 in ein Array von 3 Bytes. Der Wert muss kleiner als 16777216 sein.
        /// </summary>
        public static Byte[] Int32To3ByteArray(Int32 input, ByteOrder order)
        {
            Byte[] temp = new Byte[4];
            Byte[] result = new Byte[3];

            // Values from 0 to 16777215 fit; larger or negative input yields null.
            temp = BitConverter.GetBytes(input);
			
			// check if we could convert, i.e. if only three bytes were needed
			if( temp[3] != 0)
				return null;

            Array.Copy(temp, result, 3);

            if (order != ByteOrder.Reverse)
            {
                Array.Reverse(result);
            }
            return result;
        }

        /// <summary>
        /// An out-of-range value makes the List constructor throw ArgumentNullException, since the
        /// array call returns null.
        /// </summary>
        public static List<byte> Int32To3ByteList(Int32 input, ByteOrder order)
        {
            return new List<byte>(Int32To3ByteArray(input, order));
        }

        /// <summary>
        /// Konvertiert einen Int32 in ein Array von 2 Bytes. Der Wert muss kleiner als 65536 sein.
        /// </summary>
        public static Byte[] Int32To2ByteArray(Int32 input, ByteOrder order)
        {
            Byte[] temp = new Byte[4];
            Byte[] result = new Byte[2];

            // Only 0 to 65535 fit; anything else, negative included, yields null.
            temp = BitConverter.GetBytes(input);

			// check if we could convert, i.e. if only two bytes were needed
			if( temp[2] != 0 || temp[3] != 0 )
				return null;

            Array.Copy(temp, result, 2);

            if (order != ByteOrder.Reverse)
            {
                Array.Reverse(result);
            }
            return result;         
        }

        public static List<byte> Int32To2ByteList(Int32 input, ByteOrder order)
        {
            return new List<byte>(Int32To2ByteArray(input, order));
        }

        /// <summary>
        /// Konvertiert einen Int32 in ein Byte. Der Wert dann zwischen 0 und 255 liegen. 
        /// Werte außerhalb des Bereichs lösen eine Eexception aus.
        /// </summary>
        public static Byte Int32ToByte(Int32 input)
        {
            // Accepts 0 to 255 only; negative values have nonzero upper bytes and throw.
            Byte[] temp = new Byte[4];
            temp = BitConverter.GetBytes(input);

            if (temp[1] != 0 || temp[2] != 0 || temp[3] != 0)
            {
                throw new GeneralCommonException("Int32ToByte convertion failed.");
            }
            return temp[0];
        }

        // identical code as above beginning with uint
        public static Byte[] Uint32To3ByteArray(UInt32 input, ByteOrder order)
        {
            Byte[] temp = new Byte[4];
            Byte[] result = new Byte[3];

            temp = BitConverter.GetBytes(input);
			
			// check if we could convert, i.e. if only three bytes were needed
			if( temp[3] != 0)
				return null;

            Array.Copy(temp, result, 3);

            if (order != ByteOrder.Reverse)
            {
                Array.Reverse(result);
            }
            return result;
        }

        public static List<byte> Uint32To3ByteList(UInt32 input, ByteOrder order)
        {
            return new List<byte>(Uint32To3ByteArray(input, order));
        }

        /// <summary>
        /// Every UInt16 fits, so there is no range check and null is never returned.
        /// </summary>
        public static byte[] UInt16To2ByteArray(UInt16 input, ByteOrder order)
        {
            byte[] temp = new byte[2];

            temp = BitConverter.GetBytes(input);

            if (order != ByteOrder.Reverse)
            {
                Array.Reverse(temp);
            }
            return temp;
        }

        public static List<byte> UInt16To2ByteList(UInt16 input, ByteOrder order)
        {
            return new List<byte>(UInt16To2ByteArray(input, order));
        }
    }
}
