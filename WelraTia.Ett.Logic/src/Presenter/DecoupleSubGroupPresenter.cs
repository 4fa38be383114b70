using System;
using System.Text;
using WelraTia.Ett.Data;
using WelraTia.Ett.Data.Knx;
using WelraTia.Ett.Data.General;
using WelraTia.Ett.Logic.GuiInterfaces;
using System.Windows.Forms;

namespace WelraTia.Ett.Logic.Presenter
{
    /// <summary>
    /// THIS IS ONLY FOR DECOUPLING THE ADDRESS FROM ITS DESTINATION
    /// </summary>
    public class DecoupleSubGroupPresenter
    {
        private IDecoupleSubGroup m_DecoupleSubGroup;

        private ContextMenuItem m_ContextMeunT;

        private DataConnector m_DataCon;

        private MainLogic m_MainLogic;

        /// <summary>
        /// KnxAddressData is uses as selected item til we decide the transmitting destination.
        /// </summary>
        private KnxAddressData m_AddressData;

        /// <summary>
        /// Gets or sets the Type of the Group Address 2 or 3 Layer
        /// </summary>
        public GroupAddressMode GrpAddrMode
        {
            get { return gam; }
            set { gam = value; }
        }
        private GroupAddressMode gam;

        public DecoupleSubGroupPresenter(IDecoupleSubGroup decoupleSubGroup)
        {
            m_MainLogic = (MainLogic)MainLogic.GetInstance;
            m_MainLogic.RegisterObject(this);
            m_DecoupleSubGroup = decoupleSubGroup;
            m_DataCon = DataConnector.GetInstance();           
        }

        internal void InitialData(ContextMenuItem contextMenuT)
        {
            m_ContextMeunT = contextMenuT;
            // The context node must hold a KnxAddressData whose parent node is the DMX or limits
            // object it is linked to.
            m_AddressData = (KnxAddressData)m_ContextMeunT.NodePropertyDmx.DataObject;

            StringBuilder textFields = new StringBuilder();
            // shows the full info in one string.
            textFields.Append(m_AddressData.Address);
            textFields.Append(" - ");
            textFields.Append(m_AddressData.Name);
            textFields.Append(" - ");
            textFields.Append(m_AddressData.MainGroup);
            textFields.Append(" - ");
            textFields.Append(m_AddressData.MidGroup); 
            textFields.Append(" - ");
            textFields.Append(m_AddressData.SubGroup3Layer); 

            m_DecoupleSubGroup.SetTextBox(textFields.ToString()); 
        }

        /// <summary>
        /// Execution of the action.
        /// </summary>
        public void Execute()
        {
            // creates a dmx or a limit object 
            KnxObjectData knxObj;
            // The owner is read from the parent node, because the selected node is the address
            // itself.
            if (m_ContextMeunT.NodePropertyDmx.ParentNode.DataObject is LimitsData)
            {    
                knxObj =((LimitsData)m_ContextMeunT.NodePropertyDmx.ParentNode.DataObject).LimitOutputObj  ;
            }
            else
            {
                knxObj = (KnxObjectData)m_ContextMeunT.NodePropertyDmx.ParentNode.DataObject;
            }
           
            // check if the release knx address is the current destination
            if (knxObj.TransmittingKnxAdress != null && m_AddressData == knxObj.TransmittingKnxAdress)
            {
                // if yes it will be remove it
                knxObj.TransmittingKnxAdress = null;
            }
            // remove knx association 
            m_DataCon.KnxObjDataRemKnxAddressData(knxObj, m_AddressData);
            
            // the first knx address found get the transmitting destination again 
            // if the list still contain such an knx address
            if (knxObj.TransmittingKnxAdress == null && knxObj.AssociatedKnxAdressList.Count > 0)
            {
                // When the transmitter was cleared and any addresses remain, the first one in the
                // list becomes the new transmitter; with none left, the transmitter stays null.
                knxObj.TransmittingKnxAdress = knxObj.AssociatedKnxAdressList[0];
            }

            // refresh the tree and close the window
            RefreshTree(true);
        }

        /// <summary>
        /// Refreshs all relevant tree views
        /// </summary>
        protected internal void RefreshTree(bool executed)
        {
            if (executed)
            {
                m_DecoupleSubGroup.CloseWindow();
                m_MainLogic.RefreshDmxTree();
                m_MainLogic.RefreshKnxTree();
            }
            else
            {
                
            }
        }
    }
}
