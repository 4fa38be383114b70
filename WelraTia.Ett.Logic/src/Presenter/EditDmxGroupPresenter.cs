/*
 * Loads a DMX group's start channel and description into an edit view and writes changes back
 * through DataConnectorDmx. InitialData must run before Save, because it fixes the DmxGroupData
 * that Save reads and changes.
 */
using WelraTia.Ett.Logic.GuiInterfaces;
using WelraTia.Ett.Data.Knx;
using WelraTia.Ett.Data.Dmx;
using WelraTia.Ett.Data;

namespace WelraTia.Ett.Logic.Presenter
{
    public class EditDmxGroupPresenter
    {
        private IEditDmxGroup m_View;
        private MainLogic m_MainLogic;
        private ContextMenuItem m_ContextMenuT;
        private DmxGroupData m_GroupData;

        public EditDmxGroupPresenter(IEditDmxGroup view)
        {
            m_View = view;
            m_MainLogic = (MainLogic)MainLogic.GetInstance;
            m_MainLogic.RegisterObject(this);
        }

        /// <summary>
        /// Setzt Startkanal und Name in der UI auf den Zustand, den sie in der Datenbank haben.
        /// </summary>
        internal void InitialData(ContextMenuItem contextMenuT)
        {
            m_ContextMenuT = contextMenuT;
            // Throws InvalidCastException when the node's data object is not a DmxGroupData.
            m_GroupData = (DmxGroupData)m_ContextMenuT.NodePropertyDmx.DataObject;

            // A stored channel of 0 or below is shown as 1.
            m_View.StartChannel = (m_GroupData.StartChannel <= 0) ? 1 : m_GroupData.StartChannel;
            m_View.SetName(m_GroupData.Description);
        }

        protected internal void RefreshTree(bool executed)
        {
            if (executed)
            {
                m_View.CloseWindow();
                m_MainLogic.RefreshDmxTree();
            }
            else
            {
                m_View.showNotification(NotifyHelper.Translate("NOT_SAVED_NOTIFICATION"));
            }
        }

        public void Save()
        {
            bool executed = false;
            executed = true;

            DataConnectorDmx dbDmx = DataConnectorDmx.GetInstance();
            //Der Wert kann nur von 0 aus gesendet werden, wenn ein neues DmxGroupData-Objekt erstellt wird.
            if ((m_GroupData.StartChannel != 0) && (m_View.StartChannel != m_GroupData.StartChannel))
            {
                // Reached only when the stored channel is nonzero and differs from the view.
                // Stored 3 with view 5 writes 5; stored 0 or stored 5 with view 5 writes nothing.
                dbDmx.SetGroupDataStartChannel(m_GroupData, m_View.StartChannel);
            }
            // The description is written every time, and RefreshTree receives true, so the window
            // closes and the DMX tree reloads after each Save.
            dbDmx.SetGroupDataDescription(m_GroupData, m_View.GetName());
            
            RefreshTree(executed);
        }

    }
}
