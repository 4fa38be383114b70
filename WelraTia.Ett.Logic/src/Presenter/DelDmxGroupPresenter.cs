/*
 * Runs a confirmation dialog that deletes one DMX group chosen from a tree context menu.
 * InitialData must run first: it stores the group and shows its description, start channel and
 * quantity. Confirm then removes that group through DataConnectorDmx, closes the dialog and
 * refreshes both the DMX and the KNX trees.
 */
using WelraTia.Ett.Data;
using WelraTia.Ett.Data.Knx;
using WelraTia.Ett.Data.Dmx;
using System.ComponentModel;
using ZALNOVIO.ETT.Core.Events;
using ZALNOVIO.ETT.Core.Logging;
using WelraTia.Ett.Logic.GuiInterfaces;


namespace WelraTia.Ett.Logic.Presenter
{
    public class DelDmxGroupPresenter
    {

        #region Members

        // The underling Form
        IDelDmxGroup m_View;

        // The underling MainLogic
        MainLogic m_MainLogic;
        /// <summary>
        /// Set by InitialData; calling Confirm earlier passes null to RemoveDmxGroup.
        /// </summary>
        DmxGroupData m_GroupData;
        ContextMenuItem m_ContextMenuT;

        private DataConnectorDmx m_DmxDataCon;

        #endregion Members
        #region Construction

        public DelDmxGroupPresenter(IDelDmxGroup view)
        {
            m_View = view;
            m_MainLogic = (MainLogic)MainLogic.GetInstance;
            m_MainLogic.RegisterObject(this);
            m_DmxDataCon = DataConnectorDmx.GetInstance();
        }
        #endregion Construction		


		#region Methods

        /// <summary>
        /// Read necessary data from view
        /// </summary>
        /// <param name="contextMenuT">Selected node of tree view</param>
        internal void InitialData(ContextMenuItem contextMenuT)
        {
            m_ContextMenuT = contextMenuT;
            // The cast requires the node's data object to be a DmxGroupData; any other type throws
            // InvalidCastException.
            m_GroupData = (DmxGroupData)m_ContextMenuT.NodePropertyDmx.DataObject;
            #region Get Dmx Element Properties
            // Space-joined summary; for example description Stage, start channel 1 and quantity 12
            // give "Stage 1 12".
            m_View.SetElements(m_GroupData.Description + " " + m_GroupData.StartChannel + " " + m_GroupData.DmxQuantity);
            #endregion Get Dmx Element Properties

        }

        #region deleting
        /// <summary>
        /// Confirm the deletion
        /// </summary>
        public void Confirm()
        {
            m_DmxDataCon.RemoveDmxGroup(m_GroupData);
            RefreshTree(true);
       } // Confirm

        #endregion deleting
		#region refreshing
        /// <summary>
        /// Confirm passes true; false only shows the not-saved notice and leaves the dialog open
        /// without refreshing anything.
        /// </summary>
        protected internal void RefreshTree(bool executed)
        {
            // close all dialogs
            if (executed)
            {
                m_View.CloseWindow();
                m_MainLogic.RefreshDmxTree();
                m_MainLogic.RefreshKnxTree();
            }
            else
            {
                m_View.showNotification(NotifyHelper.Translate("NOT_SAVED_NOTIFICATION"));
            }
        }

		#endregion refreshing 
		#endregion Methods 
    }
}
