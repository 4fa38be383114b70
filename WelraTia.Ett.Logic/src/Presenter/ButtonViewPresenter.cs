/*
 * Connects the main button and menu view to the shared MainLogic and DataConnector singletons.
 * View actions become project, logging, import and gateway operations, and results go back to the
 * view as menu check states, notifications and recent-project lists. An action that would discard
 * unsaved work first asks through ShowYesNoCancel when the data connector is dirty, and goes ahead
 * only after No or a SaveProject that returns true. Gateway jobs are built here from the XPort IP
 * address with HTTP and FTP communicators whose log events are forwarded to MainLogic, then handed
 * to the view. Printing needs GetPrintData before document_PrintPage.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using WelraTia.Ett.Data;
using WelraTia.Ett.Data.Dmx;
using WelraTia.Ett.Logic;
using ZALNOVIO.ETT.Core.Helper;
using ZALNOVIO.ETT.DMX.Gateway3;
using ZALNOVIO.ETT.DMX.Gateway3.Project.Compiler;
using ZALNOVIO.ETT.DMX.Gateway3.Project.Download;
using ZALNOVIO.ETT.Gateway;
using ZALNOVIO.ETT.Gateway.Enums;
using ZALNOVIO.ETT.Gateway.Manager;
using ZALNOVIO.ETT.Core;
using ZALNOVIO.ETT.Core.Events;
using ZALNOVIO.ETT.Core.Logging;
using ZALNOVIO.ETT.Language;
using ZALNOVIO.ETT.Net.Communicators;
using ZALNOVIO.ETT.Profile;
using ZALNOVIO.ETT.XPort;
using WelraTia.Ett.Logic.GuiInterfaces;

namespace WelraTia.Ett.Logic.Presenter
{
    /// <summary>
    /// Project state is read and written through the singletons fetched in the constructor, so
    /// anything else holding those instances sees the same state.
    /// </summary>
    public class ButtonViewPresenter
    {
        #region Properties

        /*
         * Property: ActualLoadedPath, default=""
         * 
         * get: returns actual loaded path
         * set: sets actual loaded path
         */
        public string ActualLoadedPath
        {
            // Delegates to MainLogic, so the value is shared with every other user of that
            // singleton.
            get { return m_MainLogic.ActualLoadedPath; }
            set { m_MainLogic.ActualLoadedPath = value; }
        }
        /*
         * Property: ProjctName, default=""
         * 
         * get: returns project name without path and extenction
         */
        public string ProjctName
        {
            // Recomputed on each read from the data connector's file path and not cached; for
            // example projects/Stage.dmxgw3 gives Stage.
            get { return Path.GetFileNameWithoutExtension(m_DCon.FilePath); }
        }

        #endregion

        #region Member

        IButtonView m_View; // The underling Form

        /// <summary>
        /// Typed as the interface, but the group address setters cast it to MainLogic, so the
        /// singleton must be that concrete class or those setters throw InvalidCastException.
        /// </summary>
        IMainLogic m_MainLogic;

        /// <summary>
        /// Source of the dirty flag, the project file path, the gateway mode and the XPort data
        /// that addresses the gateway.
        /// </summary>
        private DataConnector m_DCon;
        private DataConnectorDmx m_DConDmx;

        /// <summary>
        /// Created by GetPrintData and null until then, so document_PrintPage must not run before
        /// it.
        /// </summary>
        private Printer m_Printer;

        /// <summary>
        /// Profile store that keeps the recent project list under the LAST_OPEN_PROJECTS key.
        /// </summary>
        private ETTProfile m_Profile;
        /// <summary>
        /// Used only by HelpfileFromProfile, to log failures.
        /// </summary>
        private ETTLog m_Log;

        #endregion

        #region Construction

        /// <summary>
        /// Wires the presenter to its view and the singletons, registering it with MainLogic before
        /// any call on the view, then seeds the view's file filter and recent project list.
        /// </summary>
        public ButtonViewPresenter(IButtonView buttonView)
        {
            m_View = buttonView;
            // GetInstance is a property here, unlike DataConnector.GetInstance();
            // DelDmxGroupPresenter gets the same MainLogic instance.
            m_MainLogic = MainLogic.GetInstance;
            m_MainLogic.RegisterObject(this);
            m_DCon = DataConnector.GetInstance();
            m_DConDmx = DataConnectorDmx.GetInstance();

             // Standard description|pattern filter string that matches only .dmxgw3 files.
             m_View.FilterProject = "DMX-Gate3 (*.dmxgw3)|*.dmxgw3";

            m_Profile = ETTProfile.Instance;
            m_Log = ETTLog.Instance;

            // init last loaded projects
            m_View.FillLastLoadedProjects(m_Profile.GetStringList("LAST_OPEN_PROJECTS"));
        }

        #endregion

        #region event from ETTLogEvents

        /// <summary>
        /// These four handlers are attached to every communicator and job built in this class, so
        /// gateway log messages end up in MainLogic's matching handlers.
        /// </summary>
        private void EventHandler_MsgException(object sender, EventException e)
        {
            m_MainLogic.EventHandler_MsgException(sender, e);
        }

        private void EventHandler_MsgError(object sender, EventString e)
        {
            m_MainLogic.EventHandler_MsgError(sender, e);
        }

        private void EventHandler_MsgInfo(object sender, EventString e)
        {
            m_MainLogic.EventHandler_MsgInfo(sender, e);
        }

        private void EventHandler_MsgDebug(object sender, EventString e)
        {
            m_MainLogic.EventHandler_MsgDebug(sender, e);
        }

        #endregion

        #region project (load, save,...)

        /// <summary>
        /// The save buttons are enabled exactly when the flag is true.
        /// </summary>
        public void SetDirtyFlag(bool _DirtyFlag)
        {
           m_View.EnableSaveButtons(_DirtyFlag);
        }
        /// <summary>
        /// Loads only after the user picks No, or picks Yes and SaveProject returns true; Cancel or
        /// a failed save leaves the current project in place.
        /// </summary>
        public void LoadProjectDepDirtyFlag()
        {
            if (m_DCon.IsDirty == true)
            {
                String _Text = NotifyHelper.Translate(this.GetType().Namespace, "REGION_BUTTON_VIEW_PRESENTER", "SAVE_NOW_TEXT");
                String _Caption = NotifyHelper.Translate(this.GetType().Namespace, "REGION_BUTTON_VIEW_PRESENTER", "SAVE_NOW_CAPTION");

                switch (m_View.ShowYesNoCancel(_Text, _Caption))
                {
                    case CustomDialogResult.Yes:
                        {
                            // SaveProject returns true right after it shows the Save As dialog for
                            // an unknown file, so the load follows in that case too.
                            if (SaveProject())
                            {
                                LoadProject();
                            }
                            break;
                        }
                    case CustomDialogResult.No:
                        {
                            LoadProject();
                            break;
                        }
                    case CustomDialogResult.Cancel:
                        {
                            // do nothing
                            break;
                        }
                }
            }
            else
            {
                LoadProject();
            }
        }

        /// <summary>
        /// Same prompt flow as LoadProjectDepDirtyFlag, but the follow-up is ReconstructProject,
        /// which asks for no file path.
        /// </summary>
        public void ReconstructProjectDepDirtyFlag()
        {
            if (m_DCon.IsDirty == true)
            {
                String _Text = NotifyHelper.Translate(this.GetType().Namespace, "REGION_BUTTON_VIEW_PRESENTER", "SAVE_NOW_TEXT");
                String _Caption = NotifyHelper.Translate(this.GetType().Namespace, "REGION_BUTTON_VIEW_PRESENTER", "SAVE_NOW_CAPTION");

                switch (m_View.ShowYesNoCancel(_Text, _Caption))
                {
                    case CustomDialogResult.Yes:
                        {
                            if (SaveProject())
                            {
                                ReconstructProject();
                            }
                            break;
                        }
                    case CustomDialogResult.No:
                        {
                            ReconstructProject();
                            break;
                        }
                    case CustomDialogResult.Cancel:
                        {
                            // do nothing
                            break;
                        }
                }
            }
            else
            {
                ReconstructProject();
            }
        }
        /// <summary>
        /// Saves to the last entry of the recent project list, not to m_DCon.FilePath, and returns
        /// false only when the project is not UnsavedUnknown and that entry does not exist on disk.
        /// </summary>
        public Boolean SaveProject()
        {
            // get all last loaded projects
            List<String> _Last = m_Profile.GetStringList("LAST_OPEN_PROJECTS");

            // default param for projectname
            String _FilePath = (_Last.Count > 0) ? _Last[_Last.Count - 1] : String.Empty;

            // check the param
            if (m_MainLogic.UnsavedUnknown)
            {
                // Returns true without knowing whether the user finishes the dialog, so callers go
                // on as if the project had been saved.
                m_View.ShowSaveAsDialog(true);
                return true;
            }
            else if (File.Exists(_FilePath))
            {
                m_MainLogic.SaveProject(_FilePath);
                return true;
            }
            else
            {
                // A false result makes both dirty-flag prompts stop and makes GuiClosing cancel
                // the close.
                m_View.ShowNotification(NotifyHelper.Translate("REGION_HELP_FILES", "REGION_HELP_FILES", "FILE_NOT_FOUND"));
                return false;
            }
        }

        /// <summary>
        /// The chosen path goes into the recent list, and the view's copy is refreshed, before the
        /// load runs, so the list holds the path even when the load fails and the failure notice
        /// appears.
        /// </summary>
        public void LoadProject()
        {
            string _FilePath = m_View.GetFileLoadPath();

            m_MainLogic.FillLastLoadedProjects(_FilePath);
            m_View.FillLastLoadedProjects(m_Profile.GetStringList("LAST_OPEN_PROJECTS"));

            if (!m_MainLogic.LoadProject(_FilePath))
            {
                m_View.ShowNotification(NotifyHelper.Translate(this.GetType().Namespace, "REGION_BUTTON_VIEW_PRESENTER", "PROJECT_LOAD_FAIL"));
            }
        }
        /// <summary>
        /// Rebuilds the project through MainLogic without a file path and shows the same
        /// load-failure notice when that call returns false.
        /// </summary>
        public void ReconstructProject()
        {
            if (!m_MainLogic.ReconstructProject())
            {
                m_View.ShowNotification(NotifyHelper.Translate(this.GetType().Namespace, "REGION_BUTTON_VIEW_PRESENTER", "PROJECT_LOAD_FAIL"));
            }
        }

        #endregion project (load, save,...)

        #region Setup

        /// <summary>
        /// Exactly one of the three menu entries is checked for DoubleLayer, TrippleLayer or
        /// FreeLayer; any other value clears all three.
        /// </summary>
        public void SetGroupAddressMode(GroupAddressMode _Mode)
        {
            m_View.menuGroupAddrDualChecked( _Mode == GroupAddressMode.DoubleLayer );
            m_View.menuGroupAddrTrippleChecked(_Mode == GroupAddressMode.TrippleLayer);
            m_View.menuGroupAddrFreeChecked(_Mode == GroupAddressMode.FreeLayer);
        }

        /// <summary>
        /// Each of these setters stores the mode on the concrete MainLogic first and then updates
        /// the menu, so the checked entry matches the stored value.
        /// </summary>
        public void SetGroupAddressModeDoubleLayer()
        {
            ((MainLogic)m_MainLogic).GrpAddrMode = GroupAddressMode.DoubleLayer;
            SetGroupAddressMode(GroupAddressMode.DoubleLayer);
        }
        public void SetGroupAddressModeTrippleLayer()
        {
            ((MainLogic)m_MainLogic).GrpAddrMode = GroupAddressMode.TrippleLayer;
            SetGroupAddressMode(GroupAddressMode.TrippleLayer);
        }
        public void SetGroupAddressModeFreeLayer()
        {
            ((MainLogic)m_MainLogic).GrpAddrMode = GroupAddressMode.FreeLayer;
            SetGroupAddressMode(GroupAddressMode.FreeLayer);
        }
        public void ProgramExit()
        {
            m_MainLogic.ProgramExit();
        }
        public void Translate()
        {
            m_View.Translate();
        }

        #endregion

        #region Logging

        public void LogShow()
        {
            m_MainLogic.LogShow();
        }
        public void SetLogLevel(ETTLogLevel _LogLevel)
        {
            m_MainLogic.SetLogLevel(_LogLevel);
        }
        /// <summary>
        /// Only updates the view; the level itself is changed through SetLogLevel.
        /// </summary>
        public void LogLevelShow(ETTLogLevel _LogLevel)
        {
            m_View.LogLevelChanged(_LogLevel);
        }

        #endregion

        #region XPort

        /// <summary>
        /// Reads XPortData from MainLogic, while the gateway jobs below read it from the data
        /// connector.
        /// </summary>
        public XPortData GetXPortData()
        {
            return m_MainLogic.XPortData;
        }

        /// <summary>
        /// Passes the new data to MainLogic; the view is not changed here.
        /// </summary>
        public void NewXPortData(XPortData _XPortData)
        {
            m_MainLogic.NewXPortData(_XPortData);
        }

        #endregion

        #region DMX Gateway

        public DmxGatewayMode GetDmxGatewayMode()
        {
            return m_DCon.GetDmxGatewayMode();
        }

        #endregion

        #region ETS4

        /// <summary>
        /// Writes through MainLogic's logging rather than the m_Log instance held by this
        /// presenter.
        /// </summary>
        public void WriteLog(ETTLogLevel _ETTLogLevel, String _Msg)
        {
            m_MainLogic.WriteLog(_ETTLogLevel, _Msg);
        }

       #endregion

        #region

        /// <summary>
        /// Starts MainLogic's translation; Translate above only retranslates this view.
        /// </summary>
        public void LanguageChanged()
        {
            m_MainLogic.Translate();
        }

        #endregion

        #region Import 

        /// <summary>
        /// Passes the view's current IEMode value to MainLogic to set up the import.
        /// </summary>
        public void InitImport()
        {
            m_MainLogic.InitImport(m_View.IEMode);
        }

        #endregion Import

        #region DEBUG


        /// <summary>
        /// These two set the mode on MainLogic only; the menu state changes when SetDmxGatewayMode
        /// is called.
        /// </summary>
        public void Debug_SetDmxGatewayModeMaster()
        {
            m_MainLogic.SetDmxGatewayMode(DmxGatewayMode.Master);
        }
        public void Debug_SetDmxGatewayModeSlave()
        {
            m_MainLogic.SetDmxGatewayMode(DmxGatewayMode.Slave);
        }
        
        
        /// <summary>
        /// Checks the menu entry for the given mode and enables the DMX control setup menu only in
        /// Master mode, so Slave disables it.
        /// </summary>
        public void SetDmxGatewayMode(DmxGatewayMode _Mode)
        {
            m_View.menuDebugDmxGatewayModeMasterChecked(_Mode == DmxGatewayMode.Master);
            m_View.menuDebugDmxGatewayModeSlaveChecked( _Mode == DmxGatewayMode.Slave);

            m_View.EnableMenuSetupGwDmxControl(_Mode == DmxGatewayMode.Master);
        }

        /// <summary>
        /// Downloads the firmware of the Interface to the Interface
        /// </summary>
        /// <param name="_FilePath"></param>
        public void DownloadFirmware(String _FilePath)
        {
            
            // Firmware, web data and project jobs are built together, each with its own
            // communicators aimed at the XPort IP address, and all three go to the view in one
            // call.
            XPortData _XPortData = m_DCon.GetXPortData();

            // Http
            ETTHttpCommunicator _HttpCommunicator = new ETTHttpCommunicator();
            // The HTTP communicator gets authentication and the gateway processor path; the
            // firmware job is the one that receives it.
            _HttpCommunicator.IPAddr = _XPortData.IPAddr;
            _HttpCommunicator.UseAuthentication = true;
            _HttpCommunicator.User = "<http-user>";
            _HttpCommunicator.Password = "<http-password>";
            _HttpCommunicator.Processor = "/remote/gateway.php?data=";           
            
            // event injections
            _HttpCommunicator.MsgException += new EventHandler<EventException>(EventHandler_MsgException);
            _HttpCommunicator.MsgError += new EventHandler<EventString>(EventHandler_MsgError);
            _HttpCommunicator.MsgInfo += new EventHandler<EventString>(EventHandler_MsgInfo);
            _HttpCommunicator.MsgDebug += new EventHandler<EventString>(EventHandler_MsgDebug);

            // Ftp
            ETTFtpCommunicator _FtpCommunicator = new ETTFtpCommunicator();
            // The FTP communicator is passed only to the web data job in this method.
            _FtpCommunicator.IPAddr = _XPortData.IPAddr;
            // event injections
            _FtpCommunicator.MsgException += new EventHandler<EventException>( EventHandler_MsgException );
            _FtpCommunicator.MsgError += new EventHandler<EventString>(EventHandler_MsgError);
            _FtpCommunicator.MsgInfo += new EventHandler<EventString>(EventHandler_MsgInfo);
            _FtpCommunicator.MsgDebug += new EventHandler<EventString>(EventHandler_MsgDebug);

            _FtpCommunicator.UseAuthentication = true;
            _FtpCommunicator.User = "<ftp-user>";
            _FtpCommunicator.Password = "<ftp-password>";
            


            // ETT Firmware Download
            ETTGwFwDownloadParameter _FwParameter = new ETTGwFwDownloadParameter();
            _FwParameter.FilePath = _FilePath;
            // The DmxGw3 checksum type and major version 10 match the values set on the project
            // download parameter in GetDMXGw3ProjectDownload.
            _FwParameter.ChecksumType = ETTGwChecksumType.DmxGw3;
            _FwParameter.Communicator = _HttpCommunicator;

            _FwParameter.MajorVersion = 10;

            ETTGwFirmwareDownload _FwDownload = new ETTGwFirmwareDownload();
            _FwDownload.Parameter = _FwParameter;
            // event injections
            _FwDownload.MsgException += new EventHandler<EventException>(EventHandler_MsgException);
            _FwDownload.MsgError += new EventHandler<EventString>(EventHandler_MsgError);
            _FwDownload.MsgInfo += new EventHandler<EventString>(EventHandler_MsgInfo);
            _FwDownload.MsgDebug += new EventHandler<EventString>(EventHandler_MsgDebug);


            // Webpage Download
            ETTGwDownloadWebData _DownloadWebData = new ETTGwDownloadWebData(_FtpCommunicator);
            //event injections
            _DownloadWebData.MsgException += new EventHandler<EventException>(EventHandler_MsgException);
            _DownloadWebData.MsgError += new EventHandler<EventString>(EventHandler_MsgError);
            _DownloadWebData.MsgInfo += new EventHandler<EventString>(EventHandler_MsgInfo);
            _DownloadWebData.MsgDebug += new EventHandler<EventString>(EventHandler_MsgDebug);

            // GetDMXGw3ProjectDownload builds a separate project job with its own communicators,
            // so the three jobs share no communicator instance.
            m_View.doFirmwareDownload(_FwDownload, GetDMXGw3ProjectDownload(), _DownloadWebData);
        }
        /// <summary>
        /// Given to the project download as its Translator delegate, so remote texts are translated
        /// by the view against the RemoteTexte resource name.
        /// </summary>
        private void RemoteTextTranslator(ETTTranslatedTextCollection _Texte)
        {
            const string textRessoureFileName = "RemoteTexte";

            m_View.RemoteTextTranslator(_Texte, textRessoureFileName);
        
        }
        /// <summary>
        /// Builds a new, fully wired project download job from the current XPort data on each call,
        /// so a changed IP address takes effect on the next call; DeleteFiles also uses it to get a
        /// parameter.
        /// </summary>
        private DMXGw3ProjectDownload GetDMXGw3ProjectDownload()
        {
            XPortData _XPortData = m_DCon.GetXPortData();

            // Http
            ETTHttpCommunicator _HttpCommunicator = new ETTHttpCommunicator();
            _HttpCommunicator.IPAddr = _XPortData.IPAddr;
            _HttpCommunicator.UseAuthentication = true;
            _HttpCommunicator.User = "<http-user>";
            _HttpCommunicator.Password = "<http-password>";
            _HttpCommunicator.Processor = "/remote/gateway.php?data=";

            // event injections
            _HttpCommunicator.MsgException += new EventHandler<EventException>(EventHandler_MsgException);
            _HttpCommunicator.MsgError += new EventHandler<EventString>(EventHandler_MsgError);
            _HttpCommunicator.MsgInfo += new EventHandler<EventString>(EventHandler_MsgInfo);
            _HttpCommunicator.MsgDebug += new EventHandler<EventString>(EventHandler_MsgDebug);
            
            // Ftp
            ETTFtpCommunicator _FtpCommunicator = new ETTFtpCommunicator();
            _FtpCommunicator.IPAddr = _XPortData.IPAddr;
            // event injections
            _FtpCommunicator.MsgException += new EventHandler<EventException>(EventHandler_MsgException);
            _FtpCommunicator.MsgError += new EventHandler<EventString>(EventHandler_MsgError);
            _FtpCommunicator.MsgInfo += new EventHandler<EventString>(EventHandler_MsgInfo);
            _FtpCommunicator.MsgDebug += new EventHandler<EventString>(EventHandler_MsgDebug);
            
            _FtpCommunicator.UseAuthentication = true;
            _FtpCommunicator.User = "<ftp-user>";
            _FtpCommunicator.Password = "<ftp-password>";


            // Project Download
            DMXGw3ProjectDownloadParameter _ProjectDownloadParameter = new DMXGw3ProjectDownloadParameter();
            _ProjectDownloadParameter.ChecksumType = ETTGwChecksumType.DmxGw3;
            _ProjectDownloadParameter.HttpCommunicator = _HttpCommunicator;
            _ProjectDownloadParameter.FtpCommunicator = _FtpCommunicator;
            _ProjectDownloadParameter.MajorVersion = 10;
            _ProjectDownloadParameter.RemoteData = new DMXGw3CompilerRemote();
            // The method group becomes the delegate and stays bound to this presenter's view.
            _ProjectDownloadParameter.Translator = RemoteTextTranslator;


            DMXGw3ProjectDownload _ProjectDownload = new DMXGw3ProjectDownload();
            _ProjectDownload.Parameter = _ProjectDownloadParameter;
            // event injections
            _ProjectDownload.MsgException += new EventHandler<EventException>(EventHandler_MsgException);
            _ProjectDownload.MsgError += new EventHandler<EventString>(EventHandler_MsgError);
            _ProjectDownload.MsgInfo += new EventHandler<EventString>(EventHandler_MsgInfo);
            _ProjectDownload.MsgDebug += new EventHandler<EventString>(EventHandler_MsgDebug);

           
            return _ProjectDownload;
        }



        /// <summary>
        /// downloads the project to the Interface
        /// </summary>
        public void DownloadProject()
        {
            // Only an exportable project is sent; otherwise the user is told to check the project
            // and no job is built.
            if (m_MainLogic.Exportable)
            {
                DMXGw3ProjectDownload _ProjectDownload = GetDMXGw3ProjectDownload();

                m_View.doProjectDownload(_ProjectDownload);
            }
            else
            {
                m_View.ShowNotification(NotifyHelper.Translate("CHECK_YOUR_PROJECT_DL"),
                                        NotifyHelper.Translate("CHECK_YOUR_PROJECT_CAPTION_DL"));

                return;
            }
        }

        /// <summary>
        /// deletes the data files on the Interface
        /// </summary>
        public void DeleteData()
        {
            // Data and palette deletion both go through DeleteFiles and differ only in the job
            // type and the caption key passed to the view.
            DeleteFiles(new DMXGw3DeleteData(), "DeleteData");
        }

        /// <summary>
        /// deletes the palette files on the Interface
        /// </summary>
        public void DeletePalette()
        {
            DeleteFiles(new DMXGw3DeletePalette(), "DeletePalette");
        }

        /// <summary>
        /// The delete job talks to the gateway with the parameter of the project download.
        /// </summary>
        private void DeleteFiles(DMXGw3DeleteBasic _Delete, String _CaptionKey)
        {
            // A whole project download is built only to take its Parameter; the job itself is
            // dropped, while the communicators inside the parameter still forward their log events
            // to MainLogic.
            _Delete.Parameter = GetDMXGw3ProjectDownload().Parameter;
            // event injections
            _Delete.MsgException += new EventHandler<EventException>(EventHandler_MsgException);
            _Delete.MsgError += new EventHandler<EventString>(EventHandler_MsgError);
            _Delete.MsgInfo += new EventHandler<EventString>(EventHandler_MsgInfo);
            _Delete.MsgDebug += new EventHandler<EventString>(EventHandler_MsgDebug);

            m_View.doDeleteFiles(_Delete, _CaptionKey);
        }

       /// <summary>
       /// Edit the ETT PC IP address
       /// </summary>
        public void EventPCIPAddress()
        {
            m_View.EditPCIPAddress();
        }

        /// <summary>
        /// Saves the current project to a specified path
        /// </summary>
        public void SaveProjectAs()
        {
            // As in LoadProject, the chosen path goes into the recent list, and the view is
            // refreshed, before the save runs.
            string _FilePath = m_View.GetFileSavePath();

            m_MainLogic.FillLastLoadedProjects(_FilePath);
            m_View.FillLastLoadedProjects(m_Profile.GetStringList("LAST_OPEN_PROJECTS"));

            m_MainLogic.SaveProject(_FilePath);
        }

        /// <summary>
        /// Creates a new printer.
        /// </summary>
        public void GetPrintData()
        {
            // Each call replaces the previous Printer, so every print job starts with a new
            // instance.
            m_Printer = new Printer();
        }

        /// <summary>
        /// Prints the actual page by using the given parameters
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void document_PrintPage(object sender, PrintPageEventArgs e)
        {
            // Called once per page by the print document and relies on GetPrintData having created
            // m_Printer.
            m_Printer.PrintPage(e);
        }

        /// <summary>
        /// Check to see the project is saved before you close the guis of the buttonview
        /// </summary>
        /// <param name="_cancel"></param>
        internal void GuiClosing(ref bool _cancel)
        {
            // When the project is clean, _cancel keeps the value the caller passed in; when it is
            // dirty, Yes cancels the close only if the save fails, No allows the close and Cancel
            // blocks it.
            if (m_DCon.IsDirty == true)
            {
                String _Text = NotifyHelper.Translate(this.GetType().Namespace, "REGION_BUTTON_VIEW_PRESENTER", "SAVE_NOW_TEXT");
                String _Caption = NotifyHelper.Translate(this.GetType().Namespace, "REGION_BUTTON_VIEW_PRESENTER", "SAVE_NOW_CAPTION");

                switch (m_View.ShowYesNoCancel(_Text, _Caption))
                {
                    case CustomDialogResult.Yes:
                        {
                            if (SaveProject())
                            {
                                _cancel = false;
                            }
                            else
                            {
                                _cancel = true;
                            }
                            break;
                        }
                    case CustomDialogResult.No:
                        {
                            _cancel = false;
                            break;
                        }
                    case CustomDialogResult.Cancel:
                        {
                            _cancel = true;
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Picking and loading the last project is left entirely to the view.
        /// </summary>
        internal void LoadLastProject()
        {
            m_View.LoadLastProject();
        }

        #endregion DEBUG

        #region Help opening
        /// <summary>
        /// Opens the documentation help for the software which is written inside the profile file
        /// </summary>
        public void OpenDocumentationHelp()
        {
            // Each help opener passes a lookup key, not a file name; HelpfileFromProfile turns the
            // key into a path.
            string helpDocumentation = "DMX_GATE_3_DOCUMENTATION";
            HelpfileFromProfile(helpDocumentation);
        }
        /// <summary>
        /// Opens the ets4 syncronisation help for the software which is written inside the profile file
        /// </summary>
        public void OpenEts4SyncHelp()
        {
            string helpDocumentation = "ETS4_SYNCRONISATION";
            HelpfileFromProfile(helpDocumentation);
        }
        /// <summary>
        /// Opens the ets4 Export help for the software which is written inside the profile file
        /// </summary>
        public void OpenEts3Ets4ExportHelp()
        {
            string helpDocumentation = "ETS4_EXPORT";
            HelpfileFromProfile(helpDocumentation);
        }
        /// <summary>
        /// Opens the ets4 Import help for the software which is written inside the profile file
        /// </summary>
        public void OpenEts3Ets4ImportHelp()
        {
            string helpDocumentation = "ETS4_IMPORT";
            HelpfileFromProfile(helpDocumentation);
        }
        /// <summary>
        /// helper method to open the helpfile which is specified inside the profile
        /// </summary>
        /// <param name="filename">profile.sec name which stores the filename</param>
        private void HelpfileFromProfile( string filename )
        {
            // The key is looked up as a translated text in REGION_HELP_FILES and the result is
            // used as a file path. A missing file gives FILE_NOT_FOUND, and any exception from the
            // lookup or start is logged at Error with its stack trace and shown as READ_FILE_FAIL.
            try
            {
                // read the name of the documentation help file out of the profile
                String _path = NotifyHelper.Translate("REGION_HELP_FILES", "REGION_HELP_FILES", filename);
                // check the file the open it
                if (File.Exists(_path))
                {
                    // Starting a document path opens it with the application registered for its
                    // file type.
                    Process.Start(_path);
                }
                else
                {
                    m_View.ShowNotification(NotifyHelper.Translate("REGION_HELP_FILES", "REGION_HELP_FILES","FILE_NOT_FOUND"));
                }
            }
            catch (Exception ex)
            {
                m_Log.WriteLine(ETTLogLevel.Error, String.Format("{0}{1}", "Could not read Helpfile: ", ex.StackTrace));
                m_View.ShowNotification(NotifyHelper.Translate("REGION_HELP_FILES", "REGION_HELP_FILES", "READ_FILE_FAIL"));
            }
        }
        #endregion
    }
}
