/*
 * Holds one block of bytes at a start address and gives its size, last address and a text form.
 * Comparing two instances orders them by start address only, so List.Sort puts blocks in ascending
 * address order.
 */
using System;

namespace ZALNOVIO.ETT.Memory.Binaer
{
    public class BinMemory : System.IComparable
    {
        public int Address;
        public byte[] Data;

        public BinMemory(int _Address, int _Size, byte _FillValue)
        {
            Address = _Address;
            Data = new byte[_Size];
            for (int i = 0; i < Data.Length; i++)
            {
                Data[i] = _FillValue;
            }
        }

        public BinMemory(int _Address, int _Size)
            : this(_Address, _Size, 0)
        {
        }

        public BinMemory(int _Size)
            : this(0, _Size, 0)
        {
        }

        public BinMemory()
            : this(0, 0, 0)
        {
        }

        public int Size
        {
            get
            {
                if (Data == null)
                    return 0;
                if (Data.Length == 0)
                    return 0;

                return Data.Length;
            }
        }

        public int EndAddress
        {
            get
            {
                // Inclusive last address: Address 0x1000 with 16 bytes gives 0x100F, and an empty
                // block gives Address - 1.
                return Address + Size - 1;
            }
        }

        public int CompareTo(object obj)
        {
            BinMemory Other = obj as BinMemory;
            // Any other type, or null, throws instead of being sorted.
            if (Other == null)
                throw new Exception("not a 'BinMemory' object");

            return Address.CompareTo(Other.Address);
        }

        public override string ToString()
        {
            return string.Format("[0x{0:X6}..0x{1:X6}]", Address, EndAddress);
        }
    }
}
