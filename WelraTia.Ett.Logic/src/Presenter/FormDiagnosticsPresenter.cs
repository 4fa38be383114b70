/*
 * Backs a gateway diagnostics window. It reads the gateway's IP and MAC from the stored XPort
 * data, queries the gateway version over HTTP and can ask the gateway to restart. The constructor
 * wires an HTTP and an FTP communicator, a project download object and a gateway protocol object;
 * all of them share the same IP and forward their log events to MainLogic. SetVersionThreaded runs
 * the version query on a background thread and fills the view's address and version fields.
 * Failures are logged through ETTLog and not thrown to the caller.
 */
using System;
using WelraTia.Ett.Logic.GuiInterfaces;
using ZALNOVIO.ETT.Net.Communicators;
using ZALNOVIO.ETT.DMX.Gateway3.Project.Download;
using ZALNOVIO.ETT.Core.Logging;
using ZALNOVIO.ETT.Gateway.Protocols;
using ZALNOVIO.ETT.XPort;
using ZALNOVIO.ETT.Gateway.Data;
using ZALNOVIO.ETT.Core.Helper;
using System.Threading;
using WelraTia.Ett.Data;

namespace WelraTia.Ett.Logic.Presenter
{
    public class FormDiagnosticsPresenter
    {
        private IDiagnostics m_View;
        private MainLogic m_MainLogic;
        private DataConnector m_DCon;

        private ETTLog m_Log;
        private ETTHttpCommunicator m_HttpCommunicator;
        private ETTFtpCommunicator m_FtpComunicator;
        private DMXGw3ProjectDownloadParameter m_Parameter;
        private DMXGw3ProjectDownload m_DMX3ProjectDownload;
        private ETTGwProtocol m_GwProtocol;
        private ETTGwVersion m_GwVersion;
        private XPortData m_XPort;

        #region Contructor
        public FormDiagnosticsPresenter(IDiagnostics view)
        {
            m_View = view;
            m_MainLogic = (MainLogic)MainLogic.GetInstance;
            m_DCon = DataConnector.GetInstance();

            // Shared log for version and restart failures and for WriteLog.
            m_Log = ETTLog.Instance;
            InitializeCom();
            // The version is read once the window exists: the form calls SetVersionThreaded in
            // OnShown, as its Retry button does.
        }

        #endregion

        #region EventHandler

        // handle exception event
        private void EventHandler_MsgException(object sender, ZALNOVIO.ETT.Core.Events.EventException e)
        {
            // All four handlers pass the event unchanged to the matching handler on MainLogic.
            m_MainLogic.EventHandler_MsgException(sender, e);
        }

        // handle error event
        private void EventHandler_MsgError(object sender, ZALNOVIO.ETT.Core.Events.EventString e)
        {
            m_MainLogic.EventHandler_MsgError(sender, e);
        }

        // handle info event
        private void EventHandler_MsgInfo(object sender, ZALNOVIO.ETT.Core.Events.EventString e)
        {
            m_MainLogic.EventHandler_MsgInfo(sender, e);
        }

        // handle debug event
        private void EventHandler_MsgDebug(object sender, ZALNOVIO.ETT.Core.Events.EventString e)
        {
            m_MainLogic.EventHandler_MsgDebug(sender, e);
        }

        #endregion

        public void SetVersionThreaded()
        {
            // A background thread does not keep the process alive after the window closes.
            // SetVersion calls the view from this thread.
            var thread = new Thread(() => { SetVersion();});
            thread.IsBackground = true;
            thread.Start();
        }
        #region Comunication

        private void InitializeCom()
        {
            // The XPort record supplies the IP used by both communicators and, later, the IP and
            // MAC shown in the view.
            m_XPort = m_DCon.GetXPortData();

            m_HttpCommunicator = new ETTHttpCommunicator();
            m_HttpCommunicator.IPAddr = m_XPort.IPAddr;
            m_HttpCommunicator.UseAuthentication = true;
            m_HttpCommunicator.User = "zalnovio";
            m_HttpCommunicator.Password = "<http-password>";
            m_HttpCommunicator.Processor = @"/remote/gateway.php?data=";
            // define event handler
            m_HttpCommunicator.MsgException += new EventHandler<ZALNOVIO.ETT.Core.Events.EventException>(EventHandler_MsgException);
            m_HttpCommunicator.MsgError += new EventHandler<ZALNOVIO.ETT.Core.Events.EventString>(EventHandler_MsgError);
            m_HttpCommunicator.MsgInfo += new EventHandler<ZALNOVIO.ETT.Core.Events.EventString>(EventHandler_MsgInfo);
            m_HttpCommunicator.MsgDebug += new EventHandler<ZALNOVIO.ETT.Core.Events.EventString>(EventHandler_MsgDebug);

            m_FtpComunicator = new ETTFtpCommunicator();
            m_FtpComunicator.IPAddr = m_XPort.IPAddr;
            m_FtpComunicator.MsgException += new EventHandler<ZALNOVIO.ETT.Core.Events.EventException>(EventHandler_MsgException);
            m_FtpComunicator.MsgError += new EventHandler<ZALNOVIO.ETT.Core.Events.EventString>(EventHandler_MsgError);
            m_FtpComunicator.MsgInfo += new EventHandler<ZALNOVIO.ETT.Core.Events.EventString>(EventHandler_MsgInfo);
            m_FtpComunicator.MsgDebug += new EventHandler<ZALNOVIO.ETT.Core.Events.EventString>(EventHandler_MsgDebug);
            m_FtpComunicator.UseAuthentication = true;
            m_FtpComunicator.User = "ftp";
            m_FtpComunicator.Password = "<ftp-password>";     
           
            // The parameter bundles the checksum type and both communicators. It must be filled
            // before m_GwProtocol is built, because that constructor call reads ChecksumType and
            // HttpCommunicator from it.
            m_Parameter = new ZALNOVIO.ETT.DMX.Gateway3.Project.Download.DMXGw3ProjectDownloadParameter();
            m_Parameter.ChecksumType = ZALNOVIO.ETT.Gateway.Enums.ETTGwChecksumType.ChecksumAll;
            m_Parameter.HttpCommunicator = m_HttpCommunicator;
            m_Parameter.FtpCommunicator = m_FtpComunicator;
            m_Parameter.MajorVersion = 10;
            m_Parameter.RemoteData = new ZALNOVIO.ETT.DMX.Gateway3.Project.Compiler.DMXGw3CompilerRemote();
            // Requests for remote text translation are passed on to RemoteTextTranslator.
            m_Parameter.Translator = new ZALNOVIO.ETT.Language.ETTTranslatedTextCollection.TextTranslator(RemoteTextTranslator);
            m_DMX3ProjectDownload = new DMXGw3ProjectDownload();
            m_DMX3ProjectDownload.Parameter = m_Parameter;
            m_DMX3ProjectDownload.MsgException += new EventHandler<ZALNOVIO.ETT.Core.Events.EventException>(EventHandler_MsgException);
            m_DMX3ProjectDownload.MsgError += new EventHandler<ZALNOVIO.ETT.Core.Events.EventString>(EventHandler_MsgError);
            m_DMX3ProjectDownload.MsgInfo += new EventHandler<ZALNOVIO.ETT.Core.Events.EventString>(EventHandler_MsgInfo);
            m_DMX3ProjectDownload.MsgDebug += new EventHandler<ZALNOVIO.ETT.Core.Events.EventString>(EventHandler_MsgDebug);
            m_GwProtocol = new ETTGwProtocol(m_Parameter.ChecksumType, m_Parameter.HttpCommunicator);
            m_GwProtocol.MsgException += new EventHandler<ZALNOVIO.ETT.Core.Events.EventException>(EventHandler_MsgException);
            m_GwProtocol.MsgError += new EventHandler<ZALNOVIO.ETT.Core.Events.EventString>(EventHandler_MsgError);
            m_GwProtocol.MsgInfo += new EventHandler<ZALNOVIO.ETT.Core.Events.EventString>(EventHandler_MsgInfo);
            m_GwProtocol.MsgDebug += new EventHandler<ZALNOVIO.ETT.Core.Events.EventString>(EventHandler_MsgDebug);
            // GetVersion in ReadInfosFromGateway fills this object, and CheckGwVersion and
            // SetVersion then read it.
            m_GwVersion = new ETTGwVersion();
        }
        #endregion

        #region Remote Texte Translation Event
        private void RemoteTextTranslator(ZALNOVIO.ETT.Language.ETTTranslatedTextCollection _Texte)
        {
            string DmxTest = @"RemoteTexte";

            // The view translates the collection under a fixed section key.
            m_View.RemoteTextTranslator(_Texte, DmxTest);

        }
        #endregion

        #region Thread Version

        private void SetVersion()
        {
            try
            {
                // The restart control stays disabled unless every step before it is re-enabled
                // succeeds. The busy cursor is reset in finally in either case.
                m_View.BusyMouse(true);
                m_View.EnableRestartControl(false);
                ReadInfosFromGateway(m_GwProtocol, m_Parameter, m_GwVersion);
                CheckGwVersion(m_Parameter, m_GwVersion);
                m_View.IpAddr = m_XPort.IPAddr;
                m_View.MacAddr = m_XPort.MAC;
                // Minor is padded to two digits, so Major 3 and Minor 5 show as 3.05.
                m_View.Version = string.Format("{0}.{1:00}", m_GwVersion.Major, m_GwVersion.Minor);
                m_View.EnableRestartControl(true);
            }
            catch (Exception ex)
            {
                // On any failure the version reads --.-- and the exception message is logged.
                m_View.Version = string.Format("{0}.{1}", "--", "--");
                m_Log.WriteLine(ZALNOVIO.ETT.Core.Logging.ETTLogLevel.Error, ex.Message);
            }
            finally
            {
                m_View.BusyMouse(false);
            }

        }

        private bool ReadInfosFromGateway(ETTGwProtocol _GwProtocol, DMXGw3ProjectDownloadParameter _Parameter, ETTGwVersion _GwVersion)
        {
            // A false result becomes an exception, so the catch in SetVersion handles it like any
            // other failure.
            if (!_GwProtocol.GetVersion(_GwVersion))
                throw new Exception("GetVersion()");
            return true;
        }


        private bool CheckGwVersion(DMXGw3ProjectDownloadParameter _Parameter, ETTGwVersion _GwVersion)
        {
            // A zero minimum or maximum skips the check. Otherwise the range is inclusive: with
            // min 10 and max 12, values 10 to 12 pass and 9 or 13 fail.
            if (_Parameter.VersionMin.Value == 0)
                return true;
            else if (_Parameter.VersionMax.Value == 0)
                return true;
            else if (_GwVersion.Value < _Parameter.VersionMin.Value)
            {
                return false;
            }
            else if (_GwVersion.Value > _Parameter.VersionMax.Value)
            {
                return false;
            }
            else
                return true;
        }
        #endregion

        #region GUI Logik

        public void WriteLog(ETTLogLevel eTTLogLevel, string Msg)
        {
            // Lets the view write to the same log as the presenter.
            m_Log.WriteLine(eTTLogLevel, Msg);
        }
        
     
        public void RestartGw()
        {
            try
            {
                // A false result is turned into an exception and logged; nothing is rethrown to
                // the caller.
                if (!m_GwProtocol.Restart())
                    throw new Exception(@"Error: Restart()");
            }
            catch (Exception ex)
            {
                m_Log.WriteLine(ETTLogLevel.Error, ex.Message);
            }
        }



        #endregion
    }

}
