/*
 * Holds one record's payload bytes in Data and reads or writes typed fields at byte offsets within
 * it. A subclass sets m_cbData and allocates Data. Received then copies an incoming packet into
 * Data, skipping the packet's first four bytes. The getters and setters convert flags, text, hex
 * strings, 16-bit words, IPv4 addresses and masks. Several of them catch errors and return an
 * empty string or false instead of throwing.
 */
using System;
using System.Diagnostics;
using System.Net;
using System.Text;
using ZALNOVIO.ETT.Core.Helper;

namespace ZALNOVIO.ETT.XPort
    {
    public class XPortRecordBase : ETTLogEvents
        {
        /// <summary>
        /// Single-bit masks for GetBoolean and SetBoolean, with Bit0 the least significant bit.
        /// </summary>
        public enum BitMaske
            {
            Bit0 = 0x01,
            Bit1 = 0x02,
            Bit2 = 0x04,
            Bit3 = 0x08,
            Bit4 = 0x10,
            Bit5 = 0x20,
            Bit6 = 0x40,
            Bit7 = 0x80
            }

        public Byte[] Data;
        /// <summary>
        /// Payload length without the four leading packet bytes; it stays 0 until a subclass sets
        /// it.
        /// </summary>
        public Int32 m_cbData = 0;
        public Int32 cbData { get { return m_cbData; } }

        public Boolean Received(Byte[] _Data)
            {
            // A packet is accepted only if it is exactly four bytes longer than the payload, e.g.
            // 130 bytes for cbData 126. Otherwise Data is left unchanged and false is returned.
            if (_Data.Length != cbData + 4) return false;

            for (Int32 i = 0; i < cbData; i++)
                {
                Data[i] = _Data[i + 4];
                }

            return true;
            }


        public Boolean GetBoolean(XPortRecordBase.BitMaske _bitMaske, Int32 _Offset)
            {
            try
                {
                Trace.WriteLine(String.Format("Data[{0:00}] = 0x{1:X2} = {1}", _Offset, Data[_Offset]));
                // True only when every bit in the mask is set at that offset.
                return (Data[_Offset] & (Byte)_bitMaske) == (Byte)_bitMaske;
                }
            catch
                {
                Trace.WriteLine(String.Format("Fehler: Data[{0:00}] = 0x{1:X2} = {1}", _Offset, Data[_Offset]));
                return false;
                }
            }

        
        public void SetBoolean(XPortRecordBase.BitMaske _bitMaske, Int32 _Offset, Boolean _Value)
            {
            if (_Value)
                {
                Data[_Offset] = (Byte)(Data[_Offset] | (Byte)_bitMaske);
                }
            else
                {
                // Clears only the masked bit, leaving the other seven unchanged.
                Data[_Offset] = (Byte)(Data[_Offset] & ~(Byte)_bitMaske);
                }
            Trace.WriteLine(String.Format("Data[{0:00}] = 0x{1:X2} = {1}", _Offset, Data[_Offset]));
            }


        /// <summary>
        /// Reads a zero-terminated field of _Size bytes. The last byte is reserved for the
        /// terminator, so _Size - 1 characters are read; a size of 1 or less gives an empty string.
        /// </summary>
        public String GetASCIIZ(Int32 _Offset, Int32 _Size)
            {
            Int32 iLen = _Size - 1;

            if(iLen < 1) return "";

            return GetASCII(_Offset, iLen);
            }


        /// <summary>
        /// read ascii chars from the data
        /// </summary>
        public String GetASCII(Int32 _Offset, Int32 _Size)
            {
            try
                {
                Byte[] item = new Byte[_Size];

                for (Int32 i = 0; i < _Size; i++)
                    item[i] = Data[_Offset + i];

                // Zero padding is not trimmed and comes back as '\0' characters; bytes above 127
                // become '?'.
                return System.Text.Encoding.ASCII.GetString(item);
                }
            catch
                {
                // An offset past the end of Data ends here with an empty string.
                return "";
                }
            }


        /// <summary>
        /// Writes at most _Size - 1 characters and puts a zero in the last byte. For example, _Size
        /// 16 gives 15 characters at _Offset to _Offset+14 and a 0 at _Offset+15.
        /// </summary>
        public void SetASCIIZ(Int32 _Offset, Int32 _Size, String _sValue)
            {
            Int32 iLen = _Size - 1;

            if(iLen < 1) return;

            SetASCII(_Offset, iLen, _sValue);

            Data[_Offset + iLen] = 0;
            }

        public void SetASCII(Int32 _Offset, Int32 _Size, String _sValue)
            {
            try
                {
                // Longer strings are cut to _Size bytes and shorter ones are padded with zeros;
                // non-ASCII characters become '?'.
                Byte[] item = System.Text.Encoding.ASCII.GetBytes(_sValue);

                for (Int32 i = 0; i < _Size; i++)
                    {
                    if (i < item.Length)
                        {
                        Data[_Offset + i] = item[i];
                        }
                    else
                        {
                        Data[_Offset + i] = 0;
                        }
                    }
                }
            catch
                {
                ;
                }
            }


        /// <summary>
        /// Two uppercase hex digits per byte in memory order, e.g. bytes 0x0A, 0xFF give "0AFF".
        /// </summary>
        public String GetHexadezimal(Int32 _Offset, Int32 _Size)
            {
            String sVal = "";
            for (Int32 i = 0; i < _Size; i++)
                sVal += String.Format("{0:X2}", Data[_Offset + i]);

            Trace.WriteLine(String.Format("Data[{0:00}..{1:00}] = {2}", _Offset, _Offset + _Size - 1, sVal));

            return sVal;
            }

        /// <summary>
        /// Rejects text longer than two digits per byte or of odd length. It then zeroes the whole
        /// field and parses digit pairs into the leading bytes, e.g. "0A1B" in a 4-byte field gives
        /// 0A 1B 00 00.
        /// </summary>
        public Boolean SetHexadezimal(Int32 _Offset, Int32 _Size, String _Value)
            {
            Trace.WriteLine(String.Format("Data[{0:00}..{1:00}] = {2}", _Offset, _Offset + _Size - 1, _Value));

            if (_Value.Length > _Size * 2) return false; // die Note kann nicht mehr als _Size Bytes groß sein!

            if ((_Value.Length & 1) == 1) return false; // die Anzahl Zeichen muss gerade sein!

            Int32 iBytes = _Value.Length / 2;

            try
                {
                for (int i = 0; i < _Size; i++)
                    Data[_Offset + i] = 0;

                for (int i = 0; i < iBytes; i++)
                    {
                    String s = _Value.Substring(i + i, 2);
                    // A non-hex pair throws and returns false, leaving the field zeroed except for
                    // pairs already written.
                    Byte x = Convert.ToByte(s, 16);
                    Data[_Offset + i] = x;
                    }
                return true;
                }
            catch
                {
                return false;
                }
            }

        /// <summary>
        /// Little-endian: the byte at _Offset is the low byte, e.g. 0x34, 0x12 reads as 0x1234.
        /// </summary>
        public UInt16 GetWORD(Int32 _Offset)
            {
            Int32 iHI = Data[_Offset + 1];
            iHI <<= 8;
            iHI += Data[_Offset + 0];

            return (UInt16)iHI;
            }


        public void SetWORD(Int32 _Offset, UInt16 _WORD)
            {
            Byte HI = (Byte)((_WORD >> 8) & 0xff);
            Byte LO = (Byte)((_WORD) & 0xff);

            Data[_Offset + 0] = LO;
            Data[_Offset + 1] = HI;
            }


        #region IP-Address-Field


        /// <summary>
        /// Reads four bytes at _Offset as an IPv4 address in network order.
        /// </summary>
        public IPAddress GetIPAddress(Int32 _Offset)
            {
            Byte[] tmp = new Byte[4];

            for (Int32 i = 0; i < 4; i++)
                {
                tmp[i] = Data[_Offset + i];
                }

            IPAddress ip = new IPAddress(tmp);

            return ip;
            }


        /// <summary>
        /// Copies the first four address bytes; any exception, such as a null address, gives false.
        /// </summary>
        public Boolean SetIPAddress(Int32 _Offset, IPAddress _Value)
            {
            try
                {
                Byte[] tmp = _Value.GetAddressBytes();

                for (Int32 i = 0; i < 4; i++)
                    {
                    Data[_Offset + i] = tmp[i];
                    }
                return true;
                }
            catch
                {
                return false;
                }
            }

        /// <summary>
        /// The stored byte is the count of zero host bits, so the mask is all ones shifted left by
        /// it. For example, 8 gives 0xFFFFFF00, which is 255.255.255.0.
        /// </summary>
        public IPAddress GetIPMask(Int32 _Offset)
            {
            Byte iHI = Data[_Offset];

            UInt32 lMask = 0xFFFFFFFF;

            lMask <<= iHI;

            Byte[] tmp = new Byte[4];
            tmp[0] = (Byte)(lMask >> 24);
            tmp[1] = (Byte)(lMask >> 16);
            tmp[2] = (Byte)(lMask >> 8);
            tmp[3] = (Byte)(lMask);

            IPAddress ip = new IPAddress(tmp);

            return ip;
            }

        public void SetIPMask(Int32 _Offset, IPAddress _Value)
            {
            Byte cnt = 0;
            Byte[] mask = _Value.GetAddressBytes();
            Boolean fExit = false;
            Int32 i, j;

            // Walks the bytes from last to first and the bits from low to high within each byte.
            for(i = 3; i >= 0; i--)
                {
                Byte bit = 0x01;

                for (j = 0; j < 8; j++)
                    {
                    if ((mask[i] & bit) == 0)
                        {
                        cnt++; // MaskenBit = 0 -> erhöhe Zähler
                        }
                    else
                        {
                        fExit = true; // MaskenBit = 1 -> beende Suche
                        break;
                        }

                    if (fExit)
                        {
                        break;
                        }

                    bit <<= 1;
                    }
                }
            Data[_Offset] = cnt;
            }

        #endregion IP-Address-Field

        }
    }
