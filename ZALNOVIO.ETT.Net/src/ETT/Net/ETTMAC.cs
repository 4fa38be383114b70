/*
 * Holds a MAC address as exactly six bytes, built from a byte array, a slice of a larger buffer or
 * text such as "00-1A-2B-3C-4D-5E". It formats the address back as six uppercase hex pairs joined
 * by ':' or '-'.
 */
using System;
using ZALNOVIO.ETT.Core.Helper;

namespace ZALNOVIO.ETT.Net
{
    [Serializable]
    public class ETTMAC
    {
        /// <summary>
        /// One shared instance. The Value setter copies into its existing array, so assigning Value
        /// on Default changes it for every user of Default.
        /// </summary>
        public static ETTMAC Default = new ETTMAC();
        byte[] m_MAC;
        /// <summary>
        /// The getter returns the internal array itself, so writing to its elements changes this
        /// MAC.
        /// </summary>
        public byte[] Value
        {
            get { return m_MAC; }
            set
            {
                if(value.Length != 6)
                {
                    throw new Exception("MAC has wrong length"); 
                }
                value.CopyTo(m_MAC, 0);
            }
        }
        /// <summary>
        /// A source shorter than six bytes leaves the rest zero. A longer one makes CopyTo throw.
        /// </summary>
        public ETTMAC(byte[] _MAC)
        {
            m_MAC = new byte[6];
            _MAC.CopyTo(m_MAC, 0);
        }
        public ETTMAC()
            : this(new byte[6])
        {}
        public ETTMAC(string _MAC)
            : this(Parse(_MAC))
        {}
        public ETTMAC(byte[] _Data, int _Offset)
        {
            if ((_Data.Length - _Offset) < 6)
            {
                throw new Exception("there are not 6 Byte for MAC");
            }
            m_MAC = new byte[6];
            for (int i = 0; i < 6; i++)
            {
                m_MAC[i] = _Data[_Offset + i];
            }
        }
        /// <summary>
        /// Splits on ':' and '-', which may be mixed, and needs exactly six parts, each parsed as
        /// hex into one byte. "0A:1b-2C:3d-4E:5f" is accepted, and a part above FF makes
        /// Convert.ToByte throw.
        /// </summary>
        public static byte[] Parse(string _MAC)
        {
            byte[] Result = new byte[6];
            string[] Entries = _MAC.Split(':', '-');
            if (Entries.Length != 6)
            {
                throw new Exception("MAC has wrong length"); 
            }
            for (int i = 0; i < Result.Length; i++)
            {
                Result[i] = Convert.ToByte(Entries[i], 16);
            }
            return Result;
        }
        public override string ToString()
        {
            return ToString(':');
        }
        public string ToString(char _Seperator)
        {
            if ((_Seperator != ':') && (_Seperator != '-'))
            {
                throw new Exception("wrong sepeator, allowed ':' or '-'");
            }
            string Result = string.Format("{0:X2}{6}{1:X2}{6}{2:X2}{6}{3:X2}{6}{4:X2}{6}{5:X2}",
                m_MAC[0],
                m_MAC[1],
                m_MAC[2],
                m_MAC[3],
                m_MAC[4],
                m_MAC[5],
                _Seperator);
            return Result;
        }
    }
}
