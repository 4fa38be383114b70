/*
 * Coordinates the data connectors and the GUI presenters. Each presenter passes itself to
 * RegisterObject, which stores it in a typed field chosen by its runtime type. Later calls, such
 * as context-menu actions, mode changes, load, save and reconstruct, are routed to the stored
 * presenters. Project data and modes live in the DataConnector and DataConnectorDmx singletons;
 * this class reads and writes them, then pushes the results into the KNX, DMX, info and button
 * views, and both connectors report dirty-state changes back through SetDirtyFlag. The log and
 * profile are fetched lazily by CheckLog and CheckProfile. Many methods use presenters or the log
 * without null checks, so registration must come before GuiLoad and the other actions.
 */
using System;
using System.Collections.Generic;

using ZALNOVIO.ETT.Profile;
using ZALNOVIO.ETT.Core.Logging;
using ZALNOVIO.ETT.Core.Events;
using ZALNOVIO.ETT.XPort;
using ZALNOVIO.ETT.Net.Communicators;

using WelraTia.Ett.Data;
using WelraTia.Ett.Data.Dmx;
using WelraTia.Ett.Data.Knx;
using WelraTia.Ett.Logic.Presenter;

namespace WelraTia.Ett.Logic
{
    public class MainLogic : IMainLogic, IDirtyFlagObserver
    {
        #region MyRegion

        /// <summary>
        /// Holds the instance that GetInstance creates lazily; the public constructor can still
        /// create further instances that bypass this field.
        /// </summary>
        static IMainLogic m_Instance = null;


        // private member
        // ---------------------------------------------------------------------

        private ETTLog m_Log;

        // Profile.
        private ETTProfile m_Profile;

        // Datenverwaltung für die Objekthierachie.
        private DataConnector m_DataConnector;
        /// <summary>
        /// Holds the DMX-side connector. Only DmxMasterConnections reads it directly, but it also
        /// reports dirty changes through SetDirtyFlag.
        /// </summary>
        private DataConnectorDmx m_DataConnectorDmx;
 
        private FormGuiPresenter m_FormGui;

        private KnxViewPresenter m_KnxView;

        private DmxViewPresenter m_DmxView;

        private InfoViewPresenter m_InfoView;

        private ButtonViewPresenter m_ButtonView;

        private MainWindowPresenter m_MainWindow;


        private AddKnxGroupPresenter m_AddKnxGroup;
        private AddKnxGroupPresenterFree m_AddKnxFree;

        private EditKnxGroupPresenter m_EditKnxGroup;
        private EditKnxGroupPresenterFree m_EditKnxFree;

        private DeleteKnxElementPresenter m_DeleteKnxElement;

        /// <summary>
        /// Holds the item from the most recent KNX context-menu action; KnxContextMenuAction and
        /// the KnxContextMenuItem setter overwrite it.
        /// </summary>
        private ContextMenuItem m_ContextmenuItem;


        private AddDmxGroupPresenter m_AddDmxGroupPresenter;
        private AddDmxChannelPresenter m_AddDmxChannelPresenter;

        private EditDmxGroupPresenter m_EditDmxGroupPresenter;
        private DelDmxGroupPresenter m_DelDmxGroupPresenter;

        private EditDmxChannelPresenter m_EditDmxChannelPresenter;
        private DelDmxChannelPresenter m_DelDmxChannelPresenter;

        private EditDmxObjectPresenter m_EditDmxObjectPresenter;
        private AddDmxGroupAddressPresenter m_AddDmxGroupAddressPresenter;
        private LimitParamsPresenter m_EditLimitsPresenter;

        private DecoupleSubGroupPresenter m_DecoupleSubGroup;
        private EditDmxMasterChPresenter m_EditDmxMasterChannel;

        // importmaster
        Ets4ImportPresenter m_EtsImport;

        // exportmaster
        Ets4ExportPresenter m_EtsExport;

        #endregion

        #region Properties

        public ContextMenuItem KnxContextMenuItem
        {
            get { return m_ContextmenuItem; }
            set { m_ContextmenuItem = value; }
        }


        #region EventFlags
        
        /// <summary>
        /// Set only after LoadProject(string) succeeds, so a failed load keeps the previous path.
        /// </summary>
        public string ActualLoadedPath { get; set; }

        public bool Exportable { get; set; }

        #endregion

        #region Zugriffe von aussen

        public bool IsDirty
        {
            // Reflects only the main DataConnector's flag, even though the DMX connector also
            // calls SetDirtyFlag.
            get { return m_DataConnector.IsDirty; }
        }

        /// <summary>
        /// Zugriff auf die XPort-Konfigurationsdaten
        /// </summary>
        public XPortData XPortData
        {
            // Reads and writes go straight to the connector, so the value is not cached here.
            get { return m_DataConnector.GetXPortData(); }
            set { m_DataConnector.SetXPortData(value); }
        }

        public int KNXObjects
        {
            get { return m_DataConnector.CountKNXObjects(); }
        }

        public int KNXConnections
        {
            get { return m_DataConnector.CountKNXConnections(); }
        }
        public int DmxMasterConnections
        {
            get 
            {
                return m_DataConnectorDmx.GetDmxMasterConnections();
            }
        }

        // Flag um Displaydaten von ungespeicherten Änderungen am Dataroot zu unterscheiden
        public bool UnsavedUnknown { get; set; }

        public bool IsMaster
        {
            // True only for DmxGatewayMode.Master, read live from the connector through DmxGwMode.
            get { return DmxGwMode == DmxGatewayMode.Master; }
        }

        /// <summary>
        /// Gruppenadressmodus
        /// </summary>
        /// 
        public GroupAddressMode GrpAddrMode
        {
            get
            {
                // The connector stores the mode as text, which is matched against the enum member
                // names.
                string actual = m_DataConnector.GetGroupAddressMode();

                if (actual.Equals(GroupAddressMode.DoubleLayer.ToString()))
                {
                    return GroupAddressMode.DoubleLayer;
                }
                else if (actual.Equals(GroupAddressMode.FreeLayer.ToString()))
                {
                    return GroupAddressMode.FreeLayer;
                }
                // default return
                return GroupAddressMode.TrippleLayer;
            }
            // Stores the mode first, then pushes it to the views, so that SetGroupAdressMode and
            // any later GrpAddrMode read see the same value.
            set 
            { 
                // set actual show mode
                m_DataConnector.SetGoupAddressMode(value.ToString());
                SetGroupAdressMode(value);
            }
        }


        /// <summary>
        /// Gatewaymodus
        /// </summary>
        public DmxGatewayMode DmxGwMode
        {
            get { return m_DataConnector.GetDmxGatewayMode(); }
            set { m_DataConnector.SetDmxGatewayMode(value); }
        }

        #endregion

        #endregion


        #region Singleton

        public static IMainLogic GetInstance
        {
            get
            {
                // Creates the instance on first access only; later calls return the same object.
                if (m_Instance == null)
                {
                    m_Instance = new MainLogic();
                }
                return m_Instance;
            }
        }

        #endregion


        #region Constructors

        public MainLogic()
        {
            m_DataConnector = WelraTia.Ett.Data.DataConnector.GetInstance();
            m_DataConnectorDmx = WelraTia.Ett.Data.DataConnectorDmx.GetInstance();

            // Both connectors notify this object through SetDirtyFlag, so the info and button
            // presenters must be registered before any data change happens.
            m_DataConnector.RegisterDirtyFlagObserver(this);
            m_DataConnectorDmx.RegisterDirtyFlagObserver(this);
        }

        #endregion


        #region "Form"

        /// <summary>
        /// Initializes the main window from the stored project: the group-address mode, the gateway
        /// mode and the XPort data are pushed to the views, then both trees and the info view are
        /// redrawn. m_Log must already exist, which RegisterObject ensures through CheckLog.
        /// </summary>
        public void GuiLoad()
        {
            CheckProfile();

            // Gruppenadres modus setzen
            SetGroupAdressMode(this.GrpAddrMode);

            // Dmx Geratemodus setzen
            SetDmxGatewayMode(this.DmxGwMode);

            // Infoview set and update
            SetXPortDataInInfoView(this.XPortData);

            // Knxview update
            RefreshDmxTree();

            RefreshKnxTree();

            RefreshInfoView();

            m_Log.WriteLine(ETTLogLevel.Info, "Das Hauptfenster wude geladen. (onLoad)");
        }

        /// <summary>
        /// The caption comes from the data root's stored file path, so it shows whatever project
        /// the connector currently holds.
        /// </summary>
        public void GuiShown()
        {
            // Zeige den Dateinamen in der Caption an.
            SetFormGuiCaption(m_DataConnector.GetDataRoot().ProjData.Filepath);

            // Infoview update
            RefreshInfoView();

            m_Log.WriteLine(ETTLogLevel.Info, "Das Hauptfenster wude gezeichnet. (onShown)");
        }

        public void GuiClosing(ref bool _cancel)
        {
            // The button presenter decides whether closing is cancelled; it may set _cancel
            // through the ref parameter before the close is logged.
            m_ButtonView.GuiClosing(ref  _cancel);

            m_Log.WriteLine(ETTLogLevel.Info, "Das Hauptfenster wude geschlossen. (onClose)");
        }


        /// <param name="caption">Filename des geladenen Projektes</param>
        private void SetFormGuiCaption(string caption)
        {
            m_FormGui.SetFilename(caption);
        }

        #endregion


        #region Methoden zum Verwalten der Systemdaten (im XPort)

        public void NewXPortData(XPortData _XPortData)
        {
            // Writes through the property into the connector, then reads it back for the info
            // view, so the view shows what the connector stored.
            this.XPortData = _XPortData;
            SetXPortDataInInfoView(this.XPortData);
        }

        #region Private Methoden

        private void SetXPortDataInInfoView(XPortData XPortData)
        {
            m_InfoView.SetXPortData(XPortData);
        }

        #endregion

        #endregion


        #region Logging und Mailbox

        /// <summary>
        /// Fetches the profile once on first need; FillLastLoadedProjects uses m_Profile directly,
        /// so CheckProfile or CheckLog must have run before it.
        /// </summary>
        private void CheckProfile()
        {
            if (m_Profile == null)
            {
                m_Profile = ETTProfile.Instance;
            }
        }

        /// <summary>
        /// Sets up the log once. The handler is attached before the level is read from the profile
        /// ("Log"/"Level", default 1), so if that first assignment raises LevelChanged, the level
        /// is stored and shown like any later change.
        /// </summary>
        private void CheckLog()
        {
            if (m_Log == null)
            {
                CheckProfile();
                m_Log = ETTLog.Instance;
                m_Log.LevelChanged += new EventHandler<EventArgs>(m_Log_LevelChanged);
                // Reads the same profile key that m_Log_LevelChanged writes, so a chosen level
                // carries over to the next start.
                m_Log.LogLevel = (ETTLogLevel)m_Profile.GetInt32("Log", "Level", 1);
            }
        }

        public void WriteLog(ETTLogLevel _ETTLogLevel, string _Msg)
        {
            CheckLog();
            m_Log.WriteLine(_ETTLogLevel, _Msg);
        }


        #region Ereignis Methoden -> Log

        /// <summary>
        /// Saves each new log level to the profile and updates the button view's display; the
        /// button view is skipped when it is not yet registered.
        /// </summary>
        private void m_Log_LevelChanged(object sender, EventArgs e)
        {
            CheckProfile();

            m_Profile.SetInt32("Log", "Level", (int)m_Log.LogLevel);

            if (m_ButtonView != null)
            {
                m_ButtonView.LogLevelShow(m_Log.LogLevel);
            }
        }

        /// <summary>
        /// Exception and error messages are flushed at once so they reach the log file even if the
        /// program stops soon after; debug and info lines are not flushed.
        /// </summary>
        public void EventHandler_MsgException(object sender, EventException e)
        {
            CheckLog();
            m_Log.WriteLine(ETTLogLevel.Error, e.Value.Message);
            m_Log.Flush();
        }

        public void EventHandler_MsgDebug(object sender, EventString e)
        {
            CheckLog();
            m_Log.WriteLine(ETTLogLevel.Debug, e.Text);
        }

        public void EventHandler_MsgInfo(object sender, EventString e)
        {
            CheckLog();
            m_Log.WriteLine(ETTLogLevel.Info, e.Text);
        }

        public void EventHandler_MsgError(object sender, EventString e)
        {
            CheckLog();
            m_Log.WriteLine(ETTLogLevel.Error, e.Text);
            m_Log.Flush();
        }

        #endregion


        #region Ereignis Methoden -> Global

        // Dynamische Übersetzung
        public void Translate()
        {
            // Each presenter is checked for null because translation can be triggered before all
            // of them are registered.
            if (m_FormGui != null)
                m_FormGui.Translate();

            if (m_KnxView != null)
                m_KnxView.Translate();

            if (m_DmxView != null)
                m_DmxView.Translate();

            if (m_ButtonView != null)
                m_ButtonView.Translate();

            if (m_InfoView != null)
                m_InfoView.Translate();

            // The main window is refreshed rather than translated.
            if (m_MainWindow != null)
                m_MainWindow.Refresh();
        }
        #endregion

        #endregion


        



        #region Register



        /// <summary>
        /// Stores the presenter in the field matching its runtime type, replacing any earlier one
        /// of that type; an object of any other type raises GeneralLogicException. Branches are
        /// tested top to bottom, so a type derived from one tested earlier would be stored in that
        /// earlier field.
        /// </summary>
        public void RegisterObject(object obj)
        {
            CheckLog();

            if (obj is FormGuiPresenter)
            {
                m_FormGui = (FormGuiPresenter)obj;
                return;
            }

            else if (obj is KnxViewPresenter)
            {
                m_KnxView = (KnxViewPresenter)obj;
                return;
            }

            else if (obj is ButtonViewPresenter)
            {
                m_ButtonView = (ButtonViewPresenter)obj;
                // m_Log is non-null here because CheckLog ran at the top, so the button view can
                // show the current level as soon as it is registered.
                m_ButtonView.LogLevelShow(m_Log.LogLevel);
                return;
            }

            else if (obj is AddKnxGroupPresenter)
            {
                m_AddKnxGroup = (AddKnxGroupPresenter)obj;
                return;
            }

            else if (obj is AddKnxGroupPresenterFree)
            {
                m_AddKnxFree = (AddKnxGroupPresenterFree)obj;
                return;
            }

            else if (obj is EditKnxGroupPresenter)
            {
                m_EditKnxGroup = (EditKnxGroupPresenter)obj;
                return;
            }

            else if (obj is EditKnxGroupPresenterFree)
            {
                m_EditKnxFree = (EditKnxGroupPresenterFree)obj;
                return;
            }

            else if (obj is DeleteKnxElementPresenter)
            {
                m_DeleteKnxElement = (DeleteKnxElementPresenter)obj;
                return;
            }

            else if (obj is AddDmxGroupPresenter)
            {
                m_AddDmxGroupPresenter = (AddDmxGroupPresenter)obj;
                return;
            }
 
            else if (obj is EditDmxGroupPresenter)
            {
                m_EditDmxGroupPresenter = (EditDmxGroupPresenter)obj;
                return;
            }

            else if (obj is AddDmxChannelPresenter)
            {
                m_AddDmxChannelPresenter = (AddDmxChannelPresenter)obj;
                return;
            }

            else if (obj is DelDmxGroupPresenter)
            {
                m_DelDmxGroupPresenter = (DelDmxGroupPresenter)obj;
                return;
            }

            else if (obj is EditDmxChannelPresenter)
            {
                m_EditDmxChannelPresenter = (EditDmxChannelPresenter)obj;
                return;
            }

            else if (obj is DelDmxChannelPresenter)
            {
                m_DelDmxChannelPresenter = (DelDmxChannelPresenter)obj;
                return;
            }

            else if (obj is EditDmxObjectPresenter)
            {
                m_EditDmxObjectPresenter = (EditDmxObjectPresenter)obj;
                return;
            }

            else if (obj is AddDmxGroupAddressPresenter)
            {
                m_AddDmxGroupAddressPresenter = (AddDmxGroupAddressPresenter)obj;
                return;
            }

            if (obj is DecoupleSubGroupPresenter)
            {
                m_DecoupleSubGroup = (DecoupleSubGroupPresenter)obj;
                return;
            }

            else if (obj is InfoViewPresenter)
            {
                m_InfoView = (InfoViewPresenter)obj;
                return;
            }

            else if (obj is DmxViewPresenter)
            {
                m_DmxView = (DmxViewPresenter)obj;
                return;
            }

            else if (obj is EditDmxMasterChPresenter)
            {
                m_EditDmxMasterChannel = (EditDmxMasterChPresenter)obj;
                return;
            }

            else if (obj is MainWindowPresenter)
            {
                m_MainWindow = (MainWindowPresenter)obj;
                return;
            }

            else if (obj is Ets4ImportPresenter)
            {
                m_EtsImport = (Ets4ImportPresenter)obj;
                return;
            }

            else if (obj is Ets4ExportPresenter)
            {
                m_EtsExport = (Ets4ExportPresenter)obj;
                return;
            }

            else if (obj is LimitParamsPresenter)
            {
                // This is the last type tested, so falling out of the chain without a return ends
                // the method just as the other branches do.
                m_EditLimitsPresenter = (LimitParamsPresenter)obj;
            }

            else
            {
                throw new GeneralLogicException(string.Empty);
            }
        }


        /// <summary>
        /// ChangeGroupAdressMode
        /// </summary>
        public void SetGroupAdressMode(GroupAddressMode _Mode)
        {
            m_KnxView.SetGroupAdressMode(_Mode);

            m_ButtonView.SetGroupAddressMode(_Mode);

            // DmxView infos
            m_DmxView.Gam = _Mode;
            m_DmxView.RefreshTree();

            Translate();

            m_Log.WriteLine(ETTLogLevel.Info, "Gruppenadressmodus geändert auf: " + _Mode.ToString());
        }

        /// <summary>
        /// Updates the button, info and DMX views, then writes the mode back to the connector
        /// through DmxGwMode. The button, info and DMX presenters must already be registered.
        /// </summary>
        public void SetDmxGatewayMode(DmxGatewayMode _Mode)
        {
            m_ButtonView.SetDmxGatewayMode( _Mode ) ;
            m_InfoView.SetDmxGatewayMode( _Mode ) ;
            m_DmxView.GatewayMode = _Mode;

            DmxGwMode = _Mode;
        }

        #endregion

        #region Kontext & Aktion

        /// <summary>
        /// Opens the dialog for a KNX tree action. In FreeLayer mode, AddRoot uses the free-range
        /// add presenter; in the two- and three-level modes it uses the group add presenter. Add
        /// always uses the group presenter, range and address additions always use the free
        /// presenter, and any type that is not handled raises GeneralLogicException.
        /// </summary>
        public void KnxContextMenuAction(ContextMenuItem contextMenuT)
        {
            m_ContextmenuItem = contextMenuT;

            //  ContextMenuItem AddRoot
            if (contextMenuT.Typ == ContextMenuItem.TypEnum.AddRoot)
            {
                // GrpAddrMode reads the connector each time, so the choice follows the current
                // stored mode.
                if (GrpAddrMode == GroupAddressMode.FreeLayer)
                {
                    m_AddKnxFree.GrpAddrMode = this.GrpAddrMode;
                    m_AddKnxFree.InitialData(contextMenuT);
                }
                else
                {
                    m_AddKnxGroup.Gam = GrpAddrMode;
                    m_AddKnxGroup.InitialData(contextMenuT);
                }
            }

            //  ContextMenuItem Add
            else if (contextMenuT.Typ == ContextMenuItem.TypEnum.Add)
            {
                m_AddKnxGroup.Gam = GrpAddrMode;
                m_AddKnxGroup.InitialData(contextMenuT);
            }

            else if (contextMenuT.Typ == ContextMenuItem.TypEnum.AddRange ||
                     contextMenuT.Typ == ContextMenuItem.TypEnum.AddAdress)
            {
                m_AddKnxFree.GrpAddrMode = this.GrpAddrMode;
                m_AddKnxFree.InitialData(contextMenuT);
            }

            //  ContextMenuItem Edit
            else if (contextMenuT.Typ == ContextMenuItem.TypEnum.Edit)
            {
                m_EditKnxGroup.GrpAddrMode = GrpAddrMode;
                m_EditKnxGroup.InitialData(contextMenuT);
            }

            else if (contextMenuT.Typ == ContextMenuItem.TypEnum.EditRange)
            {
                m_EditKnxFree.GrpAddrMode = GrpAddrMode;
                m_EditKnxFree.InitialData(contextMenuT);
            }

            //  ContextMenuItem Delete
            else if (contextMenuT.Typ == ContextMenuItem.TypEnum.Delete)
            {
                m_DeleteKnxElement.GrpAddrMode = this.GrpAddrMode;
                m_DeleteKnxElement.InitialData(contextMenuT);
            }

            else
                throw new GeneralLogicException(string.Empty);
        }

        #endregion


        /// <summary>
        /// Called by both connectors through IDirtyFlagObserver; the info and button presenters are
        /// used without null checks.
        /// </summary>
        public void SetDirtyFlag(Boolean _DirtyFlag)
        {
            m_InfoView.SetDirtyFlag(_DirtyFlag);

            m_ButtonView.SetDirtyFlag(_DirtyFlag);
        }

        public void DisableControls()
        {
            // Baumansicht und Steuerleiste sperren während der Bearbeitung bzw. der Ausgabe des Mitteilungsfensters.
            if (m_FormGui != null)
                m_FormGui.DisableControls();
        }

        public void EnableControls()
        {
            // Baumansicht und Steuerleiste aktivieren.
            if (m_FormGui != null) 
                m_FormGui.EnableControls();

            // Re-syncs the button view's dirty indicator with the main connector after editing
            // ends, in case it changed while the controls were disabled.
            m_ButtonView.SetDirtyFlag(this.IsDirty);
        }


        #region Aktion deligates

        /// <summary>
        /// Opens the dialog for a DMX tree action. Sub-group and sub-range edits reuse the KNX edit
        /// presenters, with the current address mode passed along. Types not listed fall through
        /// the switch and do nothing, unlike KnxContextMenuAction, which throws.
        /// </summary>
        internal void DmxContextMenuAction(ContextMenuItem contextMenuT)
        {
            switch (contextMenuT.DmxTyp)
            {
                case ContextMenuItem.CmDmxTyp.CmDmxGroupAdd:
                    m_AddDmxGroupPresenter.InitialData(contextMenuT);
                    break;
                case ContextMenuItem.CmDmxTyp.CmDmxGroupEdit:
                    m_EditDmxGroupPresenter.InitialData(contextMenuT);
                    break;
                case ContextMenuItem.CmDmxTyp.CmDmxChannelAdd:
                    m_AddDmxChannelPresenter.InitialData(contextMenuT);
                    break;
                case ContextMenuItem.CmDmxTyp.CmDmxGroupDel:
                    m_DelDmxGroupPresenter.InitialData(contextMenuT);
                    break;
                case ContextMenuItem.CmDmxTyp.CmDmxChannelEdit:
                    m_EditDmxChannelPresenter.InitialData(contextMenuT);
                    break;
                case ContextMenuItem.CmDmxTyp.CmDmxLimitEdit:
                    m_EditLimitsPresenter.InitData(contextMenuT);
                    break;
                case ContextMenuItem.CmDmxTyp.CmDmxChannelDel:
                    m_DelDmxChannelPresenter.InitialData(contextMenuT);
                    break;
                case ContextMenuItem.CmDmxTyp.CmDmxObjectEdit:
                    m_EditDmxObjectPresenter.InitialData(contextMenuT);
                    break;
                case ContextMenuItem.CmDmxTyp.CmDmxGroupAddressAdd:
                    m_AddDmxGroupAddressPresenter.InitialData(contextMenuT);
                    break;

                case ContextMenuItem.CmDmxTyp.CmTransmitting:
                    // Transmitting is toggled in the DMX view itself rather than through a dialog
                    // presenter.
                    m_DmxView.SetTransmitting(contextMenuT);
                    break;

                case ContextMenuItem.CmDmxTyp.CmDmxSubGroupEdit:
                    m_EditKnxGroup.GrpAddrMode = GrpAddrMode;
                    m_EditKnxGroup.InitialData(contextMenuT);
                    break;

                case ContextMenuItem.CmDmxTyp.CmDmxSubGroupDecouple:
                    m_DecoupleSubGroup.GrpAddrMode = GrpAddrMode;
                    m_DecoupleSubGroup.InitialData(contextMenuT);
                    break;

                case ContextMenuItem.CmDmxTyp.CmDmxSubRangeEdit:
                    m_EditKnxFree.GrpAddrMode = GrpAddrMode;
                    m_EditKnxFree.InitialData(contextMenuT);
                    break;

                case ContextMenuItem.CmDmxTyp.CmDmxMasterChEdit:
                    m_EditDmxMasterChannel.InitialData(contextMenuT);
                    break;
            }
        }

        #endregion


        public void ProgramExit()
        {
            if (m_FormGui != null)
                m_FormGui.ProgramClose();
        }

        public void LogShow()
        {
            CheckLog();

            // Merke dir den aktuell eingestellten Log-Level
            ETTLogLevel logLevel = m_Log.LogLevel;

            try
            {
                m_Log.Flush();

                // Opens the log file with the handler the operating system assigns to its type;
                // any failure is silently ignored by the empty catch.
                System.Diagnostics.Process.Start(m_Log.FilePath);
            }
            catch
            { }
            finally
            {
                // Stelle den ursprünglichen LogLevel wieder ein
                m_Log.LogLevel = logLevel;
            }            
        }

        public void SetLogLevel(ETTLogLevel _LogLevel)
        {
            CheckLog();
            m_Log.LogLevel = _LogLevel;
        }


        /// <summary>
        /// Returns the connector's load result. The address mode is pushed to the views even when
        /// the load fails, so they match whatever the connector now holds. On success the caption,
        /// gateway mode, trees and ActualLoadedPath are updated.
        /// </summary>
        public bool LoadProject(string path)
        {
            bool boolResult = m_DataConnector.GetDataFromPersistence(path);

            SetGroupAdressMode(GrpAddrMode);

            if (boolResult == true)
            {
                UnsavedUnknown = false;
                SetFormGuiCaption(path);

                SetDmxGatewayMode(m_DataConnector.GetDmxGatewayMode());

                // The dirty reset comes after the gateway mode write-back, so a freshly loaded
                // project ends up clean whatever that write did.
                m_DataConnector.IsDirty = false;

                RefreshDmxTree();

                RefreshKnxTree();

                ActualLoadedPath = path;
            }

            return boolResult;
        }

        /// <summary>
        /// Rebuilds the project from a file read over FTP from the device at the XPort IP address.
        /// Transfer messages go to this class's log handlers. If no stream is returned or
        /// deserialization yields null, it returns false and the current project stays as it is;
        /// exceptions are not caught here.
        /// </summary>
        public bool ReconstructProject()
        {
            bool boolResult = false;

            ETTFtpRequest _ETTFtpRequest = new ETTFtpRequest();

            XPortData _XPortData = m_DataConnector.GetXPortData();

            ETTFtpCommunicator sr = new ETTFtpCommunicator();

            sr.IPAddr = _XPortData.IPAddr;

            sr.MsgException += new EventHandler<EventException>(EventHandler_MsgException);
            sr.MsgError += new EventHandler<EventString>(EventHandler_MsgError);
            sr.MsgInfo += new EventHandler<EventString>(EventHandler_MsgInfo);
            sr.MsgDebug += new EventHandler<EventString>(EventHandler_MsgDebug);

            sr.UseAuthentication = true;
            sr.User = "ftp";
            sr.Password = "<FTP_PASSWORD>";

            System.IO.Stream boo = sr.ReadFile(@"/ProjectFile.proj");

            Serializer _Serializer = new Serializer();

            DataRoot _datenRootTemp = null;
            if (boo != null)
            {
                _datenRootTemp = _Serializer.Deserialize(boo);
            }
            // On success the data root is replaced. Because the project has no local file, the
            // caption is cleared and both UnsavedUnknown and IsDirty are set to true.
            if (_datenRootTemp != null)
            {
                m_DataConnector.ClearProject();
                m_DataConnector.SetDataRoot(_datenRootTemp);

                SetGroupAdressMode(GrpAddrMode);

                UnsavedUnknown = true;

                SetFormGuiCaption(string.Empty);

                SetDmxGatewayMode(m_DataConnector.GetDmxGatewayMode());

                m_DataConnector.IsDirty = true;

                RefreshDmxTree();

                RefreshKnxTree();

                boolResult = true;
            }

            return boolResult;
        }

        #region "Last Opened Projects"

        /// <param name="path">Filename of the opened project</param>
        public void FillLastLoadedProjects(string path)
        {
            // An empty path is skipped, so unsaved projects with no file never enter the list.
            if (path != string.Empty)
            {

                List<string> _listFiles = m_Profile.GetStringList("LAST_OPEN_PROJECTS");

                // falls noch nicht vorhanden -> dann hinzufügen
                if (!_listFiles.Contains(path))
                {
                    _listFiles.Add(path);
                }

                // sonst ist das Projekt an oberster Stelle in der Liste und wird
                // zum letzten Eintrag hinzugefügt
                else
                {
                    _listFiles.Remove(path);
                    _listFiles.Add(path);
                }

                // Maximale Listenzeilen handhaben.
                if (_listFiles.Count > 4)
                {
                    // Only one entry is removed per call, which is enough because each call adds
                    // at most one path.
                    _listFiles.RemoveAt(0);
                }


                // Diese Liste der letzten geöffneten Dateien im Profil speichern.
                m_Profile.SetStringList("LAST_OPEN_PROJECTS", "LAST_OPEN_PROJECTS", _listFiles);
            }

        }

        #endregion


        // persistence

        public void LoadProject(DmxGatewayMode dmxGatewayMode)
        {
            try
            {
                DataRoot dateninhalt = m_DataConnector.GetDataRoot();

                UnsavedUnknown = true;

                // delete the complete dataset
                m_DataConnector.ClearProject();


                dateninhalt.DmxGatewayMode = dmxGatewayMode;

                m_DataConnector.IsDirty = false;

                SetDmxGatewayMode(dmxGatewayMode);

                SetFormGuiCaption(string.Empty);

                RefreshDmxTree();

                RefreshKnxTree();

            }
            catch (Exception ex)
            {
                m_Log.WriteLine(ETTLogLevel.Error, "LoadProject failed: " + ex.StackTrace);
            }
        }

        #region Dateiteil

        /// <summary>
        /// Updates the caption and the connector's FilePath before persisting, so the data root
        /// carries the path it was saved under; IsDirty is not changed here.
        /// </summary>
        public void SaveProject(string filePath)
        {
            UnsavedUnknown = false;

            SetFormGuiCaption(filePath);

            // Update FilePath for Dataroot and save the project
            m_DataConnector.FilePath = filePath;
            m_DataConnector.PersistAllData(filePath);
        }
        #endregion

        #region Import
        /// <summary>
        /// Both the import and export presenters are initialized with the same mode, each only if
        /// registered.
        /// </summary>
        public void InitImport(ImportExportMode importExportMode)
        {
            if (m_EtsImport != null)
            {
                m_EtsImport.Init(importExportMode);
            }

            if (m_EtsExport != null)
            {
                m_EtsExport.Init(importExportMode);
            }

            
        }
        
        #endregion

        #region Refreshview 
        
        /// <summary>
        /// Both tree refreshes end with RefreshInfoView so that the counts shown there match the
        /// rebuilt tree.
        /// </summary>
        public void RefreshDmxTree()
        {
            if (m_DmxView != null)
            {
                m_DmxView.RefreshTree();
            }

            RefreshInfoView();
        }

        public void RefreshKnxTree()
        {
            if (m_KnxView != null)
            {
                m_KnxView.RefreshTree(this.GrpAddrMode);
                // Translation runs after the rebuild so the new tree nodes get the current
                // language's labels.
                m_KnxView.Translate();
            }

            RefreshInfoView();
        }


        internal void RefreshInfoView( )
        {
            if (m_InfoView != null)
            {
                m_InfoView.RefreshView();
            }
        }
        #endregion


        /// <summary>
        /// Forwards a deleted address to the opposite view so it can drop its own references; a
        /// sender that is neither view presenter is ignored.
        /// </summary>
        internal void DeleteAllSubGrRefs(object sender, KnxAddressData deleteObj)
        {
            if (sender is KnxViewPresenter)
                m_DmxView.DeleteAllSubGrRefs(deleteObj);
            else if (sender is DmxViewPresenter)
                m_KnxView.DeleteAllSubGrRefs(deleteObj);
        }

        #region EventHandling

        internal void EventPCIPAddress()
        {
            if (m_ButtonView != null)
            {
                m_ButtonView.EventPCIPAddress();
            }
        }

        #endregion

        /// <summary>
        /// Registers the observer with the DMX view and returns that view for the caller to use;
        /// the DMX view must already be registered.
        /// </summary>
        internal DmxViewPresenter RegisterDmxObserver(IDmxObserver observer)
        {
            m_DmxView.RegisterObserver(observer);
            return m_DmxView;
        }

        /// <summary>
        /// Same as RegisterDmxObserver for the KNX view, which must already be registered.
        /// </summary>
        internal KnxViewPresenter RegisterKnxObserver(IKnxObserver mainWindowPresenter)
        {
            m_KnxView.RegisterObserver(mainWindowPresenter);
            return m_KnxView;
        }
    }
}
