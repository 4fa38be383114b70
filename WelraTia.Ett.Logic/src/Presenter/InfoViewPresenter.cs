/*
 * Fills a status view with values read from the MainLogic singleton: the DMX gateway mode, the
 * dirty flag, KNX object and connection counts, the DMX master connection count and the gateway IP
 * address. RefreshView pushes all of these and then clears the info text. Translate passes the
 * view the collection of translatable mode labels and then refreshes. Both Translate and
 * SetDmxGatewayMode build that collection on first use. The presenter registers itself with
 * MainLogic when constructed and passes IP-address events back to it.
 */
using System;

using ZALNOVIO.ETT.Profile;
using ZALNOVIO.ETT.Language;
using ZALNOVIO.ETT.XPort;

using WelraTia.Ett.Data;
using WelraTia.Ett.Data.Dmx;
using WelraTia.Ett.Data.Knx;
using WelraTia.Ett.Logic.GuiInterfaces;

namespace WelraTia.Ett.Logic.Presenter
{
    public class InfoViewPresenter
    {
        #region Fix Values
        // Kann sich ändern: CheckMaxAddr2GroupData()   
        public int FixValues_MAX_KNX_OBJECTS { get { return 1024; } }

        // Kann sich ändern: CheckMaxAssignCount() , CheckMaxAssignCount()
        public int FixValues_MAX_KNX_CONNECTIONS { get { return 2000; } }

        // Kann sich ändern: EditDmxChannelPresenter() 
        public int FixValues_MAX_DMX_MASTER_CONNECTIONS { get { return 200; } }

        #endregion

        private IInfoView m_View;

        private MainLogic m_MainLogic;

        private DataConnector m_DCon;
        private DataConnectorDmx m_DConDmx;

        // Translation
        ETTTranslatedTextCollection m_Texte;
        /// <summary>
        /// These keys are used to register the texts in m_Texte and to look up the translated
        /// labels in SetDmxGatewayMode.
        /// </summary>
        private const string DMX_MODE_GATEWAY_MASTER = "DMXModeGatewayMaster";
        private const string DMX_MODE_GATEWAY_SLAVE = "DMXModeGatewaySlave";

        public InfoViewPresenter(IInfoView view)
        {
            m_View = view;
            m_MainLogic = (MainLogic)MainLogic.GetInstance;
            m_MainLogic.RegisterObject(this);
            m_DCon = DataConnector.GetInstance();
            m_DConDmx = DataConnectorDmx.GetInstance();
        }

        /// <summary>
        /// Refresh all components
        /// </summary>
        public void RefreshView()
        {  
            // Ist das Gateway im Slave oder Master Modus
            SetDmxGatewayMode(m_MainLogic.DmxGwMode);
            SetDirtyFlag(m_MainLogic.IsDirty);
            SetKnxObjectStatus(m_MainLogic.KNXObjects);
            SetKnxObjectConnections(m_MainLogic.KNXConnections);
            SetDmxMasterCounter(m_MainLogic.DmxMasterConnections);
            SetGatewayIPStatus(m_MainLogic.XPortData.IPAddr);
            // This runs last, so every refresh ends with an empty info text.
            ClearStatusInfo();
        }

        private void SetDmxMasterCounter(int dmxMasterConnections)
        {
            m_View.DmxMasterConnections = dmxMasterConnections;
        }

        private void CheckTranslatedTexte()
        {
            // The collection is built once and reused, so each key is added only one time.
            if (m_Texte == null)
            {
                m_Texte = new ETTTranslatedTextCollection();
                m_Texte.Add(DMX_MODE_GATEWAY_MASTER);
                m_Texte.Add(DMX_MODE_GATEWAY_SLAVE);
            }
        }

        public void Translate()
        {
            CheckTranslatedTexte();
            m_View.Translate("Texte", m_Texte);
            // Refreshing after the view's translation call makes the mode label be read from
            // m_Texte again.
            RefreshView();
        }

        private void SetGatewayIPStatus(string _IPAddress)
        {
            m_View.IPAddr = _IPAddress;
        }

        public void SetDirtyFlag(bool _DirtyFlag)
        {
            m_View.Dirty = _DirtyFlag;
        }
        public void SetKnxObjectConnections(int _KNXConnections)
        {
            m_View.KNXConnections = _KNXConnections;
        }
        public void SetKnxObjectStatus(int _KNXObjects)
        {
            m_View.KNXObjects = _KNXObjects;
        }
        private void ClearStatusInfo()
        {
            m_View.Info = String.Empty;
        }

        public void SetDmxGatewayMode(DmxGatewayMode _Mode)
        {
            // SetDmxGatewayMode is public and can run before Translate, so the lookup collection
            // must exist first.
            CheckTranslatedTexte();

            switch (_Mode)
            {
                case (DmxGatewayMode.Master):
                    {
                        m_View.StatusMode = m_Texte.Value(DMX_MODE_GATEWAY_MASTER);  
                        
                        // The master connection counter is shown only in master mode and hidden in
                        // slave mode.
                        m_View.MasterInfoVisible = true; 
                        break;
                    }
                case (DmxGatewayMode.Slave):
                    {
                        m_View.StatusMode = m_Texte.Value(DMX_MODE_GATEWAY_SLAVE);

                        // Counter Info-Anzeige verstecken
                        m_View.MasterInfoVisible = false; 
                        break; 
                    }                
                default:
                    // Any other mode shows a placeholder and leaves MasterInfoVisible as it was.
                    m_View.StatusMode = "***";
                    break;
            }

        }

        public void SetXPortData(XPortData XPortData)
        {
            // Only the IP address is taken from XPortData, the same value RefreshView sets from
            // MainLogic.XPortData.
            m_View.IPAddr = XPortData.IPAddr;
        }

        public void EventIPAddr()
        {
            // The presenter does nothing itself here and passes the event to MainLogic.
            m_MainLogic.EventPCIPAddress();
        }
    }
}
