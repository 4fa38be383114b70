using System;
using System.Text;

namespace ZALNOVIO.ETT.XPort
{
    /// <summary>
    /// XPort Record 03
    /// </summary>
    public class XPortRecord03 : XPortRecordBase
    {
        //
        // Record size in byte
        //
        private const int RecordSize = 126;

        //
        // Offset XPort 03
        //
        public const int offsetDHCPName = 102;
        /// <summary>
        /// Field is fixed at 8 bytes, offsets 102 to 109 of the buffer.
        /// </summary>
        public const int constSizeOfDHCPName = 8;

        /// <summary>
        /// Get or Set DHCP name
        /// </summary>
        public string DHCPName
        {
            get
            {
                // The getter returns all 8 bytes, trailing zero bytes included, as characters.
                Byte[] _byteDHCPName = new Byte[constSizeOfDHCPName];
                for (int i = 0; i < _byteDHCPName.Length; i++)
                {
                    _byteDHCPName[i] = this.Data[offsetDHCPName + i];
                }
                string _stringDHCPName = Encoding.ASCII.GetString(_byteDHCPName);
                return _stringDHCPName;
            }
            set
            {
                // The setter copies from index 0 of the encoded value; e.g.
                // "ABCDEFGHIJ" stores "ABCDEFGH", and a shorter value is padded
                // with zeros.
                Byte[] _byteDHCPName = Encoding.ASCII.GetBytes(value);
                for (int i = 0; i < constSizeOfDHCPName; i++)
                {
                    if (i < _byteDHCPName.Length)
                    {
                        Data[offsetDHCPName + i] = _byteDHCPName[i];
                    }
                    else
                    {
                        Data[offsetDHCPName + i] = 0x00;
                    }
                }
            }
        }

        /// <summary>
        /// default constructor
        /// </summary>
        public XPortRecord03()
		{
            this.m_cbData = RecordSize;           // const size 126 byte
            this.Data = new byte[this.cbData];
		}
    }
}
