/*
 * Lets the user edit the KNX physical address and the telegram rate. On construction the stored
 * 16-bit address is split into area, line and device for the view. Confirm packs the three values
 * back together and saves them only when the result is nonzero, then closes the window or shows a
 * not-saved notice.
 */
using WelraTia.Ett.Logic.GuiInterfaces;
using WelraTia.Ett.Data;

namespace WelraTia.Ett.Logic.Presenter
{
    /// <summary>
    /// Provides the logic to insert
    /// </summary>
    public class EditKnxParameterPresenter
    {
        private readonly IEditKnxParameter m_View;

        private MainLogic m_MainLogic;
        private DataConnector m_DataConnector;

        /// <summary>
        /// Inizializes the Presenter.
        /// </summary>
        /// <param name="view">The view object.</param>
        public EditKnxParameterPresenter(IEditKnxParameter view)
        {
            m_View = view;
            m_MainLogic = (MainLogic)MainLogic.GetInstance;
            m_DataConnector = DataConnector.GetInstance();
            InitialData();
        }

        /// <summary>
        /// Loads initial data.
        /// </summary>
        internal void InitialData()
        {
            // These limits match the field widths: 4 bits for area, 4 bits for line and 8 bits for
            // device.
            m_View.AreaMaxVal = 15;
            m_View.LineMaxVal = 15;
            m_View.DeviceMaxVal = 255;

            ushort phyAdr = m_DataConnector.PhysicalAddress;
            // Bits 15 to 12 hold the area, bits 11 to 8 the line and bits 7 to 0 the device. For
            // example, 0x1105 gives 1.1.5.
            m_View.Area = phyAdr >> 12;
            m_View.Line = (phyAdr >> 8) & 0x0F;
            m_View.Device = phyAdr & 0XFF;

            m_View.TelegramRate = m_DataConnector.TelegramRate;
        }

        /// <summary>
        /// save values
        /// </summary>
        public void Confirm()
        {
            ushort phyAdr = (ushort)((m_View.Area << 12) + (m_View.Line << 8) + (m_View.Device));

            bool executed = false;

            // Address 0.0.0 is rejected. Neither the address nor the telegram rate is saved, and
            // the window stays open with a notification.
            if (phyAdr > 0)
            {
                // Save physical address and telegram rate.
                executed = true;
                m_DataConnector.PhysicalAddress = phyAdr;
                m_DataConnector.TelegramRate = m_View.TelegramRate;
            }

            // refresh treenode
            RefreshTree(executed);
        }

        /// <summary>
        /// Refresh the treenodes.
        /// </summary>
        protected internal void RefreshTree(bool executed)
        {
            if (executed)
            {
                m_View.CloseWindow(); // Close window
                m_MainLogic.RefreshDmxTree();
            }
            else
            {
                m_View.ShowNotification(NotifyHelper.Translate("NOT_SAVED_NOTIFICATION"));
            }
        }
    }
}
