using ZALNOVIO.ETT.Core.Interfaces;
using ZALNOVIO.ETT.Gateway.Enums;

namespace ZALNOVIO.ETT.Gateway.Manager
{
    /// <summary>
    /// Settings for a firmware download: the Intel HEX file, the checksum type, the communicator
    /// and the major version the firmware is meant for.
    /// </summary>
    public class ETTGwFwDownloadParameter
    {
        public string FilePath;
        public ETTGwChecksumType ChecksumType;
        public IETTStringCommunicator Communicator;

        private int m_MajorVersion;
        public int MajorVersion { get => m_MajorVersion; set => m_MajorVersion = value & 0xFF; }
    }
}
