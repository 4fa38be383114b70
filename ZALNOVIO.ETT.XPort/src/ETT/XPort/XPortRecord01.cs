/*
 * Gives typed access to fields of a 126-byte configuration record held in the inherited Data
 * array, using the base class helpers for bits, text and hexadecimal. Flags live in bytes 0, 48
 * and 80; AES text occupies bytes 1-16 and 50-65, the password 17-33, the SNMP community 34-47 and
 * the key-length code byte 49, so the regions do not overlap. Seven of the eleven flag properties
 * invert the stored bit, so their getters and setters must keep the negation on both sides.
 */
namespace ZALNOVIO.ETT.XPort
{
    using System;
    using System.Diagnostics;

    /// <summary>
    /// XPort Record 01
    /// </summary>
    public class XPortRecord01 : XPortRecordBase
    {
        //
        // Record size in byte
        //
        private const int RecordSize = 126;

        //
        // bit offset Byte 00 
        //
        private const XPortRecordBase.BitMaske bitSNMP = XPortRecordBase.BitMaske.Bit6;
        /// <summary>
        /// Byte 0 packs seven flags, one per bit from Bit6 down to Bit0; Bit7 of byte 0 is not
        /// mapped here.
        /// </summary>
        private const XPortRecordBase.BitMaske bitWebServer = XPortRecordBase.BitMaske.Bit5;
        private const XPortRecordBase.BitMaske bitPort77FEh = XPortRecordBase.BitMaske.Bit4;
        /// <summary>
        /// Bit1 is also used by bitTFTP; the two do not collide because this one is applied to byte
        /// 48 through offsetPort77F0h, not byte 0.
        /// </summary>
        private const XPortRecordBase.BitMaske bitPort77F0h = XPortRecordBase.BitMaske.Bit1;
        private const XPortRecordBase.BitMaske bitEnhancedPassword = XPortRecordBase.BitMaske.Bit3;
        private const XPortRecordBase.BitMaske bitEncryption = XPortRecordBase.BitMaske.Bit2;
        private const XPortRecordBase.BitMaske bitTFTP = XPortRecordBase.BitMaske.Bit1;
        private const XPortRecordBase.BitMaske bitTelnetSetup = XPortRecordBase.BitMaske.Bit0;

        //
        // bit offset Byte 48 
        //
        private const XPortRecordBase.BitMaske bitWebSetup = XPortRecordBase.BitMaske.Bit7;
        /// <summary>
        /// Byte 48 holds WebSetup in Bit7, Echo in Bit0 and Port77F0h in Bit1.
        /// </summary>
        private const XPortRecordBase.BitMaske bitEcho = XPortRecordBase.BitMaske.Bit0;

        //
        // bit offset Byte 80 
        //
        private const XPortRecordBase.BitMaske bitOEM_MAC = XPortRecordBase.BitMaske.Bit3;

        //
        // Offset XPort 03
        //
        private const int offsetSNMP            = 0;
        private const int offsetWebServer       = 0;
        private const int offsetPort77FEh       = 0;
        private const int offsetPort77F0h       = 48;
        private const int offsetEnhancedPassword = 0;
        private const int offsetEncryption      = 0;
        private const int offsetTFTP            = 0;
        private const int offsetTelnetSetup     = 0;
        private const int offsetWebSetup        = 48;
        private const int offsetEcho            = 48;
        private const int offsetOEM_MAC         = 80;
        /// <summary>
        /// Offsets index Data directly, so each offset plus its size must stay below RecordSize;
        /// the furthest region used, AES part 2, ends at byte 65 and the last flag byte is 80.
        /// </summary>
        private const int offsetKeyLengthAES = 49;
        private const int offsetTextAESPart1 = 1;
        private const int offsetTextAESPart2 = 50;
        private const int sizeTextAESPart1 = 16;
        private const int sizeTextAESPart2 = 16;
        /// <summary>
        /// The password spans bytes 17-33 and ends exactly where the community, bytes 34-47,
        /// begins; flag byte 48 follows.
        /// </summary>
        private const int offsetTextEnhancedPassword = 17;
        private const int sizeTextEnhancedPassword = 17;
        private const int offsetTextSNMPCommunity = 34;
        private const int sizeTextSNMPCommunity = 14;

        /// <summary>
        /// Index into combobox for AES
        /// </summary>
        public int AESIndex
        {
            // Maps the raw key-length byte to a list index 0-6; any other stored byte gives -1, so
            // the caller can tell an unrecognized value from index 0.
            get 
            {
                int _AESIndex = -1;
                switch (this.Data[offsetKeyLengthAES])
                {
                    case 0x00: _AESIndex = 0; break;
                    case 0x02: _AESIndex = 1; break;
                    case 0x03: _AESIndex = 2; break;
                    case 0x04: _AESIndex = 3; break;
                    case 0x10: _AESIndex = 4; break;
                    case 0x18: _AESIndex = 5; break;
                    case 0x20: _AESIndex = 6; break;
                }
                Trace.WriteLine(string.Format("Data[{0:00}] = 0x{1:X2} = {1}", XPortRecord01.offsetKeyLengthAES, this.Data[XPortRecord01.offsetKeyLengthAES]));
                return _AESIndex;
            }
            set
            {
                // Inverse of the getter: index 4 stores 0x10, which reads back as 4; any index
                // outside 0-6 stores 0x00, which reads back as 0, not as the value set.
                switch (value)
                {
                    case 0: this.Data[offsetKeyLengthAES] = 0x00; break;
                    case 1: this.Data[offsetKeyLengthAES] = 0x02; break;
                    case 2: this.Data[offsetKeyLengthAES] = 0x03; break;
                    case 3: this.Data[offsetKeyLengthAES] = 0x04; break;
                    case 4: this.Data[offsetKeyLengthAES] = 0x10; break;
                    case 5: this.Data[offsetKeyLengthAES] = 0x18; break;
                    case 6: this.Data[offsetKeyLengthAES] = 0x20; break;
                    default: this.Data[offsetKeyLengthAES] = 0x00; break;
                }
                Trace.WriteLine(string.Format("Data[{0:00}] = 0x{1:X2} = {1}", XPortRecord01.offsetKeyLengthAES, this.Data[XPortRecord01.offsetKeyLengthAES]));
            }
        }

        /// <summary>
        /// get or set password
        /// </summary>
        public string Password 
        { 
            get { return this.GetASCII(offsetTextEnhancedPassword, sizeTextEnhancedPassword); } 
            set { this.SetASCIIZ(offsetTextEnhancedPassword, sizeTextEnhancedPassword, value); }
        }

        /// <summary>
        /// get or set community
        /// </summary>
        public string Community
        {
            get { return this.GetASCIIZ(offsetTextSNMPCommunity, sizeTextSNMPCommunity); }
            set { this.SetASCIIZ(offsetTextSNMPCommunity, sizeTextSNMPCommunity, value); }
        }

        /// <summary>
        /// Get or Set AES Part1
        /// </summary>
        public string AESPart1
        {
            // AESPart1 and AESPart2 each cover 16 bytes exchanged as hexadecimal text, at bytes 1
            // and 50, with the password and community regions lying between them.
            get { return this.GetHexadezimal(offsetTextAESPart1, sizeTextAESPart1); }
            set { this.SetHexadezimal(offsetTextAESPart1, sizeTextAESPart1, value); }
        }

        /// <summary>
        /// Get or Set AES Part2
        /// </summary>
        public string AESPart2
        {
            get { return this.GetHexadezimal(offsetTextAESPart2, sizeTextAESPart2); }
            set { this.SetHexadezimal(offsetTextAESPart2, sizeTextAESPart2, value); }
        }

        /// <summary>
        /// get or set
        /// </summary>
        public bool OEM_MAC
        {
            // The only field in byte 80, on Bit3, stored without negation.
            get { return this.GetBoolean(XPortRecord01.bitOEM_MAC, XPortRecord01.offsetOEM_MAC); }
            set { this.SetBoolean(XPortRecord01.bitOEM_MAC, XPortRecord01.offsetOEM_MAC, value); }
        }

        /// <summary>
        /// SNMP enabled, false normal State
        /// </summary>
        public bool SNMP
        {
            // The stored flag is the negation of the property: SNMP = true passes false to
            // SetBoolean and the getter negates what it reads, so both accessors must keep the
            // same pattern.
            get { return !this.GetBoolean(bitSNMP, offsetSNMP); }
            set { this.SetBoolean(bitSNMP, offsetSNMP, ! value); }
        }

        /// <summary>
        /// WebServer enabled, false normal State
        /// </summary>
        public bool WebServer
        {
            get { return !this.GetBoolean(bitWebServer, offsetWebServer); }
            set { this.SetBoolean(bitWebServer, offsetWebServer, !value); }
        }

        /// <summary>
        /// 77FEh command port enabled, false normal State
        /// </summary>
        public bool Port77FEh
        {
            get { return !this.GetBoolean(bitPort77FEh, offsetPort77FEh); }
            set { this.SetBoolean(bitPort77FEh, offsetPort77FEh, !value); }
        }

        /// <summary>
        /// 77FEh command port password, false normal (no) password
        /// </summary>
        public bool Port77F0h
        {
            get { return !this.GetBoolean(bitPort77F0h, offsetPort77F0h); }
            set { this.SetBoolean(bitPort77F0h, offsetPort77F0h, !value); }
        }

        /// <summary>
        /// Enhanced Password Enable, false normal State
        /// </summary>
        public bool EnhancedPassword
        {
            // EnhancedPassword and Encryption, unlike their neighbours in byte 0, store the
            // property value unchanged.
            get { return this.GetBoolean(bitEnhancedPassword, offsetEnhancedPassword); }
            set { this.SetBoolean(bitEnhancedPassword, offsetEnhancedPassword, value); }
        }

        /// <summary>
        /// Encryption, false normal State
        /// </summary>
        public bool Encryption
        {
            get { return this.GetBoolean(bitEncryption, offsetEncryption); }
            set { this.SetBoolean(bitEncryption, offsetEncryption, value); }
        }

        /// <summary>
        /// TFTP enabled, false normal State
        /// </summary>
        public bool TFTP
        {
            get { return !this.GetBoolean(bitTFTP, offsetTFTP); }
            set { this.SetBoolean(bitTFTP, offsetTFTP, !value); }
        }

        /// <summary>
        /// 77FEh telnet setup serial not, false normal State
        /// </summary>
        public bool TelnetSetup
        {
            get { return !this.GetBoolean(bitTelnetSetup, offsetTelnetSetup); }
            // Bit0 of byte 0, inverted like TFTP one bit above it.
            set { this.SetBoolean(bitTelnetSetup, offsetTelnetSetup, !value); }
        }

        /// <summary>
        /// Web Setup enabled, false normal State
        /// </summary>
        public bool WebSetup
        {
            get { return !this.GetBoolean(bitWebSetup, offsetWebSetup); }
            set { this.SetBoolean(bitWebSetup, offsetWebSetup, !value); }
        }

        /// <summary>
        /// Echo, true normal State
        /// </summary>
        public bool Echo
        {
            // Echo is stored without negation, unlike WebSetup and Port77F0h in the same byte.
            get { return this.GetBoolean(bitEcho, offsetEcho); }
            set { this.SetBoolean(bitEcho, offsetEcho, value); }
        }

        /// <summary>
        /// default constructor
        /// </summary>
        public XPortRecord01()
		{
            this.m_cbData = RecordSize;           // const size 126 byte
            // The array is allocated at the fixed size and starts zeroed, so every flag reads from
            // a cleared bit until Received or a setter changes it.
            this.Data = new byte[this.cbData];
		}
    }
}
