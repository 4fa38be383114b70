/*
 * Edits the gateway's Ethernet settings kept in the project data: transmit flag, DHCP, BootP, host
 * name, IP address, subnet mask and default gateway. The constructor copies the stored values into
 * the view. Save validates the view's address fields and, only if they pass, writes everything
 * back and marks the data connector dirty. GetDataFromGateway instead fills the view from a
 * device: it builds HTTP and FTP communicators for the given address, reads a configuration file
 * over FTP and parses its interface section. Messages raised by the communicators and download
 * helpers are forwarded to the shared main logic, and read failures are reported through the view
 * and the shared log.
 */
using System;
using System.Net;
using System.Net.Sockets;
using ZALNOVIO.ETT.Core.Logging;
using ZALNOVIO.ETT.DMX.Gateway3.Project.Compiler;
using ZALNOVIO.ETT.DMX.Gateway3.Project.Download;
using ZALNOVIO.ETT.Gateway.Data;
using ZALNOVIO.ETT.Gateway.Enums;
using ZALNOVIO.ETT.Gateway.Protocols;
using ZALNOVIO.ETT.Language;
using ZALNOVIO.ETT.Net.Communicators;
using ZALNOVIO.ETT.XPort;
using WelraTia.Ett.Common;
using WelraTia.Ett.Data;
using WelraTia.Ett.Data.General;
using WelraTia.Ett.Logic.GuiInterfaces;
using WelraTia.Ett.Net;

namespace WelraTia.Ett.Logic.Presenter
{
    public class GatewayEthernetSettingsPresenter
    {
        private IGatewayEthernetSettings m_View;
        /// <summary>
        /// Captured once in Init and reused by Save, so both work on the same project data object.
        /// </summary>
        private ProjectData m_ProjectData;
        private MainLogic m_MainLogic;
        private DataConnector m_DCon;
        private ETTLog m_Log;

        /// <summary>
        /// These stay null until InitializeParameter runs, and GetDataFromGateway runs it on each
        /// call.
        /// </summary>
        private ETTHttpCommunicator m_HttpCommunicator;
        private ETTFtpCommunicator m_FtpComunicator;
        private DMXGw3ProjectDownloadParameter m_Parameter;
        private DMXGw3ProjectDownload m_DMX3ProjectDownload;
        private ETTGwProtocol m_GwProtocol;
        private ETTGwVersion m_GwVersion;
        private XPortData m_XPort;
        #region Constructor

        public GatewayEthernetSettingsPresenter(IGatewayEthernetSettings view)
        {
            m_View = view;
            m_DCon = DataConnector.GetInstance();
            m_Log = ETTLog.Instance;
            m_MainLogic = (MainLogic) (MainLogic.GetInstance);
            // Init reads through m_DCon and writes to m_View, so it runs after both are assigned.
            Init();
        }

        #endregion Constructor

        #region private methodes

        private void Init()
        {
            m_ProjectData = m_DCon.GetDataRoot().ProjData;
            m_View.Transmit = m_ProjectData.GatewaySettings_Transmit;
            m_View.Dhcp = m_ProjectData.GatewaySettings_Dhcp;
            m_View.BootP = m_ProjectData.GatewaySettings_BootP;
            m_View.GwName = m_ProjectData.GatewaySettings_Name;
            m_View.IpAddress = m_ProjectData.GatewaySettings_IpAddress;
            m_View.Mask = m_ProjectData.GatewaySettings_SubnetMask;
            m_View.IpGateway = m_ProjectData.GatewaySettings_Gateway;
        }

        /// <summary>
        /// Passes the message straight to the shared log instance at the given level.
        /// </summary>
        public void WriteLog(ETTLogLevel eTTLogLevel, string Msg)
        {
            m_Log.WriteLine(eTTLogLevel, Msg);
        }
        #endregion private methodes

        #region Funktionen

        /// <summary>
        /// Saves the view values into the project data.
        /// </summary>
        /// <returns></returns>
        public bool Save()
        {
            // ValidateFields stops at the first bad field and shows that field's notification; on
            // failure nothing is copied and the dirty flag is left as it was.
            if (ValidateFields() == true)
            {
                m_ProjectData.GatewaySettings_Transmit = m_View.Transmit;
                m_ProjectData.GatewaySettings_Dhcp = m_View.Dhcp;
                m_ProjectData.GatewaySettings_BootP = m_View.BootP;
                m_ProjectData.GatewaySettings_Name = m_View.GwName;
                m_ProjectData.GatewaySettings_IpAddress = m_View.IpAddress;
                m_ProjectData.GatewaySettings_SubnetMask = m_View.Mask;
                m_ProjectData.GatewaySettings_Gateway = m_View.IpGateway;
                // Flags the project data as changed through the connector's IsDirty property.
                m_DCon.IsDirty = true;
                return true;
            }
            else
                return false;
        }

        public void GetDataFromGateway(XPortData xPortData)
        {
            try
            {
                m_XPort = xPortData;

                // Must run after m_XPort is set, because it reads the gateway address from it.
                InitializeParameter();

                string xmlContent = string.Empty;

                // Only the FTP communicator is used here; the whole file is read into a string and
                // then parsed as XML.
                xmlContent = m_Parameter.FtpCommunicator.ReadFileToString("/xport_pro.xcr");
                System.Xml.XmlDocument document = XmlUtil.DocumentFromString(xmlContent);

                System.Xml.XmlNodeList lstChild = document.ChildNodes;
                System.Xml.XmlNode itemInterface = null;
                foreach (System.Xml.XmlNode node in lstChild)
                {

                    // The assignment inside the condition keeps the first match; if no top-level
                    // node yields one, itemInterface stays null.
                    if ((itemInterface = XmlUtil.GetChildNodeByAttribute(node, "name",  "interface")) != null)
                    {
                        break;
                    }

                }

                m_View.GwName = XmlUtil.GetChildNodeByAttribute(itemInterface, "name", "hostname").FirstChild.InnerText;
                // Only the exact text "disable" gives false; any other value, such as "enable",
                // gives true.
                m_View.BootP = (XmlUtil.GetChildNodeByAttribute(itemInterface, "name", "bootp").FirstChild.InnerText == "disable" ? false : true);
                m_View.Dhcp = (XmlUtil.GetChildNodeByAttribute(itemInterface, "name", "dhcp").FirstChild.InnerText == "disable" ? false : true);
                string cidrIpMask = XmlUtil.GetChildNodeByAttribute(itemInterface, "name", "ip address").FirstChild.InnerText;
                // InnerText is already decoded, so an entity in the file reads as "<None>" here.
                if (cidrIpMask == "<None>")
                {
                    m_View.IpAddress = string.Empty;
                    m_View.Mask = string.Empty;
                }
                else
                {
                    bool isValid = false;
                    // Notifications are off here, so an invalid value from the device leaves the
                    // view's IP and mask fields unchanged. A prefix that is not an integer makes
                    // int.Parse throw, and the catch below reports it as unreadable.
                    ValidateIpPlusCIDR(ref isValid, cidrIpMask, false);
                    if (isValid == true)
                    {
                        m_View.IpAddress = IpFromCidrIp(cidrIpMask);
                        m_View.Mask = SubnetMaskFromCidrIp(cidrIpMask);
                    }
                }

                string ipGateway = XmlUtil.GetChildNodeByAttribute(itemInterface, "name", "default gateway").FirstChild.InnerText;
                if (ipGateway == "<None>")
                {
                    m_View.IpGateway = string.Empty;
                }
                else
                {
                    bool isValid = false;
                    // The gateway must be a plain IPv4 address; anything else leaves the view's
                    // gateway field as it was, again without a notification.
                    ValidateIp(ref isValid, ipGateway, false);
                    if (isValid == true)
                    {
                        m_View.IpGateway = ipGateway;
                    }
                }

            }
            catch (Exception ex)
            {
                // Every exception raised while reading, parsing or filling the view ends here.
                // Fields that were set before the failure keep their new values.
                m_View.ShowNotification(NotifyHelper.Translate("GATEWAY_NOT_READABLE"), NotifyHelper.Translate("GATEWAY_NOT_READABLE_CAPTION"));
                m_Log.WriteLine(ETTLogLevel.Error, string.Format("{0} {1}", "Gatewaydaten Ethernet konnten nicht ausgelesen werden: ", ex.Message));
            }
        }
        /// <summary>
        /// Validates the fields.
        /// </summary>
        /// <returns></returns>
        private bool ValidateFields()
        {
            // Starts true because a passing field either leaves it unchanged or sets it to true.
            // The early returns mean at most one notification appears per Save.
            bool isValid = true;
            ValidateIpBasic(ref isValid, m_View.IpAddress);
            if (isValid == false)
                return isValid;
            ValidateIpBasic(ref isValid, m_View.IpGateway);
            if (isValid == false)
                return isValid;
            ValidateSubnetMask(ref isValid, m_View.Mask);
            return isValid;
        }

        /// <summary>
        /// Validates the subnet mask.
        /// </summary>
        /// <param name="isValid">if set to <c>true</c> [is valid].</param>
        /// <param name="subnetMask">The subnet mask.</param>
        private void ValidateSubnetMask(ref bool isValid, string subnetMask)
        {
            try
            {
                // An empty mask is accepted, so the field may be left blank.
                if (subnetMask == string.Empty)
                {
                    isValid = true;
                    return;
                }
                var items = subnetMask.Split('.');
                if (items.Length == 4)
                {
                    for (int i = 0; i < items.Length; i++)
                    {
                        int part;
                        if (int.TryParse(items[i], out part) == false)
                        {
                            isValid = false;
                            break;
                        }
                        else
                        {
                            if (part < 0 || part > 255)
                            {
                                isValid = false;
                                break;
                            }
                        }
                    }
                }
                else
                {
                    isValid = false;
                }
            }
            catch (System.Exception)
            {
                isValid = false;
            }

            // The notification shows the rejected text after the translated message.
            if (isValid == false)
            {
                m_View.ShowNotification(string.Format("{0}: {1}", NotifyHelper.Translate("NOT_VALID_MASK"), subnetMask), NotifyHelper.Translate("NOT_VALID_MASK_CAPTION"));
            }
        }


        /// <summary>
        /// Validates the ip.
        /// </summary>
        /// <param name="isValid">if set to <c>true</c> [is valid].</param>
        /// <param name="ipAddress">The ip address.</param>
        private void ValidateIpBasic(ref bool isValid, string ipAddress)
        {
            try
            {
                

                // An empty address is accepted, which matches the empty value GetDataFromGateway
                // sets when the device reports none.
                if (ipAddress == string.Empty)
                {
                    isValid = true;
                    return;
                }

                var items = ipAddress.Split('.');
                if (items.Length == 4)
                {
                    for (int i = 0; i < items.Length; i++)
                    {
                        int part;
                        // int.TryParse accepts a leading minus, so "-1" parses and is then
                        // rejected by the range check.
                        if (int.TryParse(items[i], out part) == false)
                        {
                            isValid = false;
                            break;
                        }
                        else
                        {
                            if (part < 0 || part > 255)
                            {
                                isValid = false;
                                break;
                            }
                        }
                    }
                }
                else
                {
                    isValid = false;
                }
            }
            catch (System.Exception)
            {
                isValid = false;
            }

            if (isValid == false)
            {
                m_View.ShowNotification(string.Format("{0}: {1}", NotifyHelper.Translate("NOT_VALID_IP"), ipAddress), NotifyHelper.Translate("NOT_VALID_IP_CAPTION"));
            }
        }

        private string IpFromCidrIp(string ipAddress)
        {
            // Returns the text before the first slash; with no slash the whole string comes back.
            return ipAddress.Split('/')[0];
        }

        private string SubnetMaskFromCidrIp(string ipAddress)
        {
            // Called only after ValidateIpPlusCIDR has confirmed the "address/prefix" form, so
            // index 1 exists. The first four items of the CidrToMask result are joined with dots.
            int mask = int.Parse(ipAddress.Split('/')[1]);
            var items = NetHelper.CidrToMask(mask);
            string result = string.Format("{0}.{1}.{2}.{3}", items[0], items[1], items[2], items[3]);
            return result;
        }

        private void ValidateIpPlusCIDR(ref bool isValid, string ipAddress, bool ShowNotification)
        {
            isValid = false;
            bool IpIsValid = false;
            bool MaskIsValid = false;
            var items = ipAddress.Split('/');
            if (items.Length == 2)
            {
                ValidateIp(ref IpIsValid, items[0], ShowNotification);
                // Accepts prefixes 0 to 32; a suffix that is not an integer makes int.Parse throw
                // rather than return false.
                int cidr = int.Parse(items[1]);
                if (cidr >= 0 && cidr <= 32)
                {
                    MaskIsValid = true;
                }
                if (IpIsValid == true && MaskIsValid == true)
                {
                    isValid = true;
                }
            }

        }

        /// <summary>
        /// Accepts only text that IPAddress.TryParse reads as IPv4; IPv6 such as "::1" and
        /// unparsable text give false. The notification is shown only when the caller asks for it.
        /// </summary>
        private void ValidateIp(ref bool isValid, string ipAddress, bool ShowNotification)
        {
            IPAddress ipTest;
            if (IPAddress.TryParse(ipAddress, out ipTest) == true)
            {
                switch (ipTest.AddressFamily)
                {
                    case AddressFamily.InterNetwork:
                        // we have IPv4
                        isValid = true;
                        break;
                    case AddressFamily.InterNetworkV6:
                        // we have IPv6
                        isValid = false;
                        break;
                    default:
                        isValid = false;
                        break;
                }
            }
            else
            {
                isValid = false;
            }

            if (isValid == false)
            {
                if (ShowNotification == true)
                {
                    m_View.ShowNotification(string.Format("{0}: {1}", NotifyHelper.Translate("NOT_VALID_IP"), ipAddress), NotifyHelper.Translate("NOT_VALID_IP_CAPTION"));
                }
            }
        }

        #endregion Funktionen

        #region MsgEvents

        /// <summary>
        /// These handlers pass communicator and download messages unchanged to the main logic's
        /// matching handlers.
        /// </summary>
        private void EventHandler_MsgException(object sender, ZALNOVIO.ETT.Core.Events.EventException e)
        {
            m_MainLogic.EventHandler_MsgException(sender, e);
        }

        private void EventHandler_MsgError(object sender, ZALNOVIO.ETT.Core.Events.EventString e)
        {
            m_MainLogic.EventHandler_MsgError(sender, e);
        }

        private void EventHandler_MsgInfo(object sender, ZALNOVIO.ETT.Core.Events.EventString e)
        {
            m_MainLogic.EventHandler_MsgInfo(sender, e);
        }

        private void EventHandler_MsgDebug(object sender, ZALNOVIO.ETT.Core.Events.EventString e)
        {
            m_MainLogic.EventHandler_MsgDebug(sender, e);
        }

        #endregion MsgEvents

        private void InitializeParameter()
        {
            // Each call builds new communicator and helper objects for the current m_XPort address
            // and subscribes the forwarding handlers to them.
            m_HttpCommunicator = new ETTHttpCommunicator();
            m_HttpCommunicator.IPAddr = m_XPort.IPAddr;
            // The HTTP communicator authenticates with fixed credentials and sends its requests
            // through a fixed processor path.
            m_HttpCommunicator.UseAuthentication = true;
            m_HttpCommunicator.User = "zalnovio";
            m_HttpCommunicator.Password = "<HTTP_PASSWORD>";
            m_HttpCommunicator.Processor = "/remote/gateway.php?data=";

            m_HttpCommunicator.MsgException += EventHandler_MsgException;
            m_HttpCommunicator.MsgError += EventHandler_MsgError;
            m_HttpCommunicator.MsgInfo += EventHandler_MsgInfo;
            m_HttpCommunicator.MsgDebug += EventHandler_MsgDebug;

            m_FtpComunicator = new ETTFtpCommunicator();
            m_FtpComunicator.IPAddr = m_XPort.IPAddr;

            m_FtpComunicator.MsgException += EventHandler_MsgException;
            m_FtpComunicator.MsgError += EventHandler_MsgError;
            m_FtpComunicator.MsgInfo += EventHandler_MsgInfo;
            m_FtpComunicator.MsgDebug += EventHandler_MsgDebug;

            m_FtpComunicator.UseAuthentication = true;
            m_FtpComunicator.User = "ftp";
            m_FtpComunicator.Password = "<FTP_PASSWORD>";

            // Parameter einrichten
            m_Parameter = new DMXGw3ProjectDownloadParameter();
            // The download parameter bundles both communicators, a fresh remote compiler data
            // object and this presenter's text translator callback.
            m_Parameter.ChecksumType = (ETTGwChecksumType)255;
            m_Parameter.HttpCommunicator = m_HttpCommunicator;
            m_Parameter.FtpCommunicator = m_FtpComunicator;
            m_Parameter.MajorVersion = 10;
            m_Parameter.RemoteData = new DMXGw3CompilerRemote();
            m_Parameter.Translator = RemoteTextTranslator;

            m_DMX3ProjectDownload = new DMXGw3ProjectDownload();
            m_DMX3ProjectDownload.Parameter = m_Parameter;

            m_DMX3ProjectDownload.MsgException += EventHandler_MsgException;
            m_DMX3ProjectDownload.MsgError += EventHandler_MsgError;
            m_DMX3ProjectDownload.MsgInfo += EventHandler_MsgInfo;
            m_DMX3ProjectDownload.MsgDebug += EventHandler_MsgDebug;

            // The protocol object shares the parameter's checksum type and HTTP communicator, so
            // it talks to the same device address.
            m_GwProtocol = new ETTGwProtocol(m_Parameter.ChecksumType, m_Parameter.HttpCommunicator);
            m_GwProtocol.MsgException += EventHandler_MsgException;
            m_GwProtocol.MsgError += EventHandler_MsgError;
            m_GwProtocol.MsgInfo += EventHandler_MsgInfo;
            m_GwProtocol.MsgDebug += EventHandler_MsgDebug;

            m_GwVersion = new ETTGwVersion();
        }

        /// <summary>
        /// Remotes the text translator.
        /// </summary>
        /// <param name="_Texte">The _ texte.</param>
        private void RemoteTextTranslator(ETTTranslatedTextCollection _Texte)
        {
            // Hands the text collection to the view together with the fixed section name
            // "RemoteTexte".
            string t = "RemoteTexte";
            m_View.RemoteTextTranslator(_Texte, t);
        }
    }
}
