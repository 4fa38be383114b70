/*
 * Maps a fixed 120-byte configuration record, held in the base class's Data buffer, onto typed
 * properties that read or write bytes at fixed offsets. Bytes 0, 1 and 3, plus the upper five bits
 * of byte 2, decide whether a manual address is set. The DHCP, AutoIP and BootP flags read false
 * while that is so, and each flag setter first clears those bytes through MakeManuell.
 * Out-of-range keepalive and line speed values are replaced on write. Both constructors fill the
 * record through SetDefault, which builds the name from a MAC.
 */
using System;
using System.Net;
using System.Text;

using ZALNOVIO.ETT.Net;

namespace ZALNOVIO.ETT.XPort
{
    public class XPortRecord00 : XPortRecordBase
    {
        /// <summary>
        /// Each flag getter and setter negates the stored bit, so a set bit means that mode is off.
        /// </summary>
        public const XPortRecordBase.BitMaske bitBootP = ZALNOVIO.ETT.XPort.XPortRecordBase.BitMaske.Bit2;
        public const XPortRecordBase.BitMaske bitDHCP = ZALNOVIO.ETT.XPort.XPortRecordBase.BitMaske.Bit1;
        public const XPortRecordBase.BitMaske bitAutoIP = ZALNOVIO.ETT.XPort.XPortRecordBase.BitMaske.Bit0;

        public const int offsetIPAddr = 0;
        public const int offsetIPMask = 6;
        public const int offsetTcpKeepalive = 7;
        public const int offsetIPGateway = 12;
        public const int offsetLineSpeed = 17;
        public const int offsetFlowControl = 18;
        public const int offsetOwnIPPort = 20;
        public const int offsetDHCPName = 112;
        /// <summary>
        /// 112 + 8 = 120 bytes, with the eight-byte name as the last field.
        /// </summary>
        public const int RecordSize = offsetDHCPName + 8;

        public const int defaultLineSpeed = 9;
        /// <summary>
        /// 45 lies inside the 1 to 65 range that TcpKeepalive accepts.
        /// </summary>
        public const int defaultTcpKeepalive = 0x2D;

        public const int constSizeOfDHCPName = 8;

        public enum FlowControl { NoFlowControl = 0, XonXoffBothDirections = 1, RtsCtsHandShake = 2, XonXoffToHost = 5 }

        public bool DHCP
        {
            get
            {
                // A manual address overrides every automatic mode, so this flag reads false while
                // IPManuell is true.
                if (IPManuell) return false;
                return !GetBoolean(bitDHCP, 2);
            }
            set
            {
                // Clearing the address bytes first makes IPManuell false, so the getter reports
                // the flag just written.
                MakeManuell();
                SetBoolean(bitDHCP, 2, !value);
            }
        }

        public bool AutoIP
        {
            get
            {
                if (IPManuell) return false;
                return !GetBoolean(bitAutoIP, 2);
            }
            set
            {
                MakeManuell();
                SetBoolean(bitAutoIP, 2, !value);
            }
        }

        public bool BootP
        {
            get
            {
                if (IPManuell) return false;
                return !GetBoolean(bitBootP, 2);
            }
            set
            {
                MakeManuell();
                SetBoolean(bitBootP, 2, !value);
            }
        }

        public bool IPManuell
        {
            get
            {
                if (Data[0] != 0) return true;
                if (Data[1] != 0) return true;
                // Only the upper five bits of byte 2 count here; the low three bits are the ones
                // MakeManuell keeps.
                if ((Data[2] & 0xf8) != 0) return true;
                if (Data[3] != 0) return true;
                return false;
            }
        }

        public IPAddress IPAddr
        {
            // Starts at offset 0, the same offset whose bytes IPManuell inspects.
            get { return GetIPAddress(offsetIPAddr); }
            set { SetIPAddress(offsetIPAddr, value); }
        }

        public IPAddress IPMask
        {
            get { return GetIPMask(offsetIPMask); }
            set { SetIPMask(offsetIPMask, value); }
        }

        public UInt16 OwnIPPort
        {
            get { return GetWORD(offsetOwnIPPort); }
            set { SetWORD(offsetOwnIPPort, value); }
        }

        public IPAddress IPGateway
        {
            get { return GetIPAddress(offsetIPGateway); }
            set { SetIPAddress(offsetIPGateway, value); }
        }

        public int TcpKeepalive
        {
            get
            {
                int val = Data[offsetTcpKeepalive];
                // Anything outside 1 to 65 reads back as -1, including the 0xff the setter writes
                // for bad input; setting 70 stores 0xff, which then reads as -1.
                if (val < 1) return -1;
                if (val > 65) return -1;
                return val;
            }
            set
            {
                if (value < 1)
                {
                    Data[offsetTcpKeepalive] = 0xff;
                }
                else if (value > 65)
                {
                    Data[offsetTcpKeepalive] = 0xff;
                }
                else Data[offsetTcpKeepalive] = (byte)value;
            }
        }

        public int LineSpeed
        {
            get
            {
                int val = Data[offsetLineSpeed];
                if (val < 0) return defaultLineSpeed;
                // The upper limit is the value of offsetIPGateway, 12, so stored bytes above 12
                // read as defaultLineSpeed, 9.
                if (val > offsetIPGateway) return defaultLineSpeed;
                return val;
            }
            set
            {
                // Out-of-range input is replaced, not clamped: setting 15 stores 9 rather than 12.
                if (value < 0)
                {
                    Data[offsetLineSpeed] = defaultLineSpeed;
                }
                else if (value > offsetIPGateway)
                {
                    Data[offsetLineSpeed] = defaultLineSpeed;
                }
                else Data[offsetLineSpeed] = (byte)value;
            }
        }

        public string DHCPName
        {
            get
            {
                // Returns all eight bytes, so a shorter name comes back with trailing NUL
                // characters; "1A2B3C" reads as six characters followed by two NULs.
                byte[] Buffer = new byte[8];
                for (int i = 0; i < Buffer.Length; i++)
                {
                    Buffer[i] = Data[offsetDHCPName + i];
                }
                string x = ASCIIEncoding.ASCII.GetString(Buffer);
                return x;
            }
            set
            {
                // Non-ASCII characters become '?'. Names longer than eight bytes are cut off, and
                // shorter ones are padded with zero bytes.
                byte[] Buffer = ASCIIEncoding.ASCII.GetBytes(value);
                for (int i = 0; i < constSizeOfDHCPName; i++)
                {
                    if (i < Buffer.Length)
                    {
                        Data[offsetDHCPName + i] = Buffer[i];
                    }
                    else
                    {
                        Data[offsetDHCPName + i] = 0x00;
                    }
                }
            }
        }

        void MakeManuell()
        {
            // Zeroes every bit IPManuell tests while keeping the low three bits of byte 2, so
            // IPManuell returns false afterwards.
            Data[0] = 0;
            Data[1] = 0;
            Data[2] &= 0x07;
            Data[3] = 0;
        }

        public static string DHCPNameFromMAC(ETTMAC _MAC)
        {
            // Formats the last three MAC bytes as uppercase two-digit hex; bytes 1A 2B 3C give
            // "1A2B3C", which fits the eight-byte name field.
            string x = String.Format("{0:X2}{1:X2}{2:X2}", _MAC.Value[3], _MAC.Value[4], _MAC.Value[5]);
            return x;
        }

        public void SetDefault(ETTMAC _MAC)
        {
            // Allocates a fresh zeroed buffer of cbData bytes, so every field not set below,
            // including the address and flag bytes, starts at zero.
            Data = new byte[cbData];
            TcpKeepalive = defaultTcpKeepalive;

            LineSpeed = defaultLineSpeed;
            DHCPName = DHCPNameFromMAC(_MAC);
        }

        public XPortRecord00()
        {
            // Set before SetDefault runs, since SetDefault allocates the buffer from cbData.
            m_cbData = RecordSize;
            // With no MAC given, a newly constructed ETTMAC supplies the bytes for the default
            // name.
            SetDefault(new ETTMAC());
        }

        public XPortRecord00(ETTMAC _MAC)
        {
            m_cbData = RecordSize;
            SetDefault(_MAC);
        }
    }
}
