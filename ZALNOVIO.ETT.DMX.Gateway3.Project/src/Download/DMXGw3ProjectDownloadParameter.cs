/*
 * Carries the settings for downloading a gateway project: checksum type, HTTP and FTP
 * communicators, the compiled remote data, and an accepted gateway version range. The constructor
 * registers the progress and status message keys in Texte so they can be translated. MajorVersion
 * rewrites that range to cover every minor version of one major version.
 */
using ZALNOVIO.ETT.DMX.Gateway3.Project.Data;
using ZALNOVIO.ETT.Gateway.Enums;
using ZALNOVIO.ETT.Gateway.Data;
using ZALNOVIO.ETT.Core.Interfaces;
using ZALNOVIO.ETT.Language;
using ZALNOVIO.ETT.DMX.Gateway3.Project.Compiler;

namespace ZALNOVIO.ETT.DMX.Gateway3.Project.Download
{
    public class DMXGw3ProjectDownloadParameter
    {
        public ETTGwChecksumType ChecksumType;

        public IETTStringCommunicator HttpCommunicator;
        public ZALNOVIO.ETT.Net.Communicators.ETTFtpCommunicator FtpCommunicator;
        public DMXGw3CompilerRemote RemoteData;

        public ETTTranslatedTextCollection Texte = null;
        public ETTTranslatedTextCollection.TextTranslator Translator = null;

        /// <summary>
        /// Version value used by the parameterless constructor for both bounds, giving a range of 0
        /// to 0 until it is set.
        /// </summary>
        public const int INVALID_VERSION = 0;
        public const string READ_GATEWAY_INFOS = "ReadGatewayInfos";
        public const string DOWNLOAD_FINISHED = "DownloadFinished";
        public const string VALID_GATEWAY_FOUND = "ValidGatewayFound";
        public const string COMPILE_GATEWAY_PROJECT = "CompileGatewayProject";
        public const string DOWNLOAD_GATEWAY_PROJECT = "DownloadGatewayProject";
        public const string COMPILE_GATEWAY_REMOTE = "CompileGatewayRemote";
        public const string DOWNLOAD_GATEWAY_REMOTE = "DownloadGatewayRemote";
        public const string DOWNLOAD_FTP_DATA = "DownloadFtpData";

        public const string TRANSFERING_MAIL_SETTINGS = "TRANSFERING_MAIL_SETTINGS";
        public const string TRANSFERING_PROJECT_FILE = "TRANSFERING_PROJECT_FILE";
        public const string TRANSFERING_ETHERNET_SETTINGS = "TRANSFERING_ETHERNET_SETTINGS";

        public const string FILES_QUERY = "FilesQuery";
        public const string FILES_RESPONSE = "FilesResponse";
        public const string FILE_DELETE = "FileDelete";

        public ETTGwVersion VersionMin;
        public ETTGwVersion VersionMax;

        public DMXGw3ProjectDownloadParameter(ETTGwVersion _VersionMin, ETTGwVersion _VersionMax)
        {
            VersionMin = _VersionMin;
            VersionMax = _VersionMax;
            // Each key added here becomes a translatable text entry; a key must be added for Texte
            // to hold an entry for it.
            Texte = new ETTTranslatedTextCollection();
            Texte.Add(READ_GATEWAY_INFOS);
            Texte.Add(DOWNLOAD_FINISHED);
            Texte.Add(VALID_GATEWAY_FOUND);
            Texte.Add(COMPILE_GATEWAY_PROJECT);
            Texte.Add(DOWNLOAD_GATEWAY_PROJECT);
            Texte.Add(COMPILE_GATEWAY_REMOTE);
            Texte.Add(DOWNLOAD_GATEWAY_REMOTE);
            Texte.Add(DOWNLOAD_FTP_DATA);
            Texte.Add(FILES_QUERY);
            Texte.Add(FILE_DELETE);
            Texte.Add(TRANSFERING_MAIL_SETTINGS);
            Texte.Add(TRANSFERING_PROJECT_FILE);
            Texte.Add(TRANSFERING_ETHERNET_SETTINGS);
        }

        public DMXGw3ProjectDownloadParameter()
            : this(new ETTGwVersion(INVALID_VERSION), new ETTGwVersion(INVALID_VERSION))
        { }

        public int MajorVersion
        {
            // Write-only: it changes the Value of the existing VersionMin and VersionMax objects
            // rather than replacing them.
            set {
                // Keeps only the low byte of value and moves it into the high byte; e.g. 3 becomes
                // 0x0300, and 0x1203 also becomes 0x0300 because the higher bits are dropped.
                int major = (value & 0x0000FF) << 8;
                VersionMin.Value = (major & 0x00FF00);
                // The maximum fills the low byte with 0xFF, so 3 gives the range 0x0300 (768) to
                // 0x03FF (1023).
                VersionMax.Value = (major | 0x0000FF);
            }
        }
    }
}
