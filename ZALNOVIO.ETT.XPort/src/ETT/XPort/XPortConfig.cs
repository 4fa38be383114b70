/*
 * Holds an XPort's network settings as plain public fields, with class-wide defaults. The
 * constructor calls Clear, so every new instance starts on those defaults. NameDHCP is the one
 * setting whose setter enforces a rule.
 */
namespace ZALNOVIO.ETT.XPort
    {
    public class XPortConfig
        {
        public static readonly int    MaxLengthNameDHCP = 15;
        public static readonly ushort DefaultIpDatenPort = 10001;
        public static readonly string DefaultNameDHCP = "DMXGateway2";

        public static readonly string DefaultIpAddr = "192.168.178.2";
        public static readonly string DefaultIpMask = "255.255.255.0";
        public static readonly string DefaultGateway = "0.0.0.0";

        public bool DHCP;
        public bool AutoIP;
        public bool BootP;
        public bool IPFix;

        public string IPAddr;
        public string NetMask;
        public string Gateway;

        public bool TelnetEnabled;
        public ushort PortDaten;

        private string m_NameDHCP;

        public string NameDHCP
            {
            get { return m_NameDHCP; }
            set
                {
                // Names longer than MaxLengthNameDHCP are cut to their first 15 characters, e.g. a
                // 20-character name keeps characters 0 to 14. The value must not be null, since
                // its Length is read.
                if(value.Length > MaxLengthNameDHCP)
                    {
                    m_NameDHCP = value.Substring(0, MaxLengthNameDHCP);
                    }
                else
                    {
                    m_NameDHCP = value;
                    }
                }
            }

        public XPortConfig()
            {
            Clear();
            }

        public void Clear()
            {
            DHCP         = true;
            AutoIP       = true;
            BootP        = true;
            // IPFix is true only when none of the three automatic address methods is on, so with
            // the defaults above it becomes false.
            IPFix        = !(DHCP | AutoIP | BootP);
            IPAddr       = DefaultIpAddr;
            NetMask      = DefaultIpMask;
            Gateway      = DefaultGateway;
            NameDHCP     = DefaultNameDHCP;
            TelnetEnabled= false;
            PortDaten    = DefaultIpDatenPort;
            }
        }
    }
