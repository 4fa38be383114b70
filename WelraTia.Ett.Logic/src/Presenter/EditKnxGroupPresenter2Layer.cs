/*
 * Edits one KNX group entry in the two-level address scheme: either an address (sub group,
 * referenced sub group, or any item carrying DMX node data) or a main group range. InitialData
 * must run before Save, because it stores the context menu item and the address data that Save
 * reads. InitialData fills the view from the data connector. Save reads the view fields back,
 * writes them through the data connector, and reports to RefreshTree whether anything was stored.
 */
#region Usings

using WelraTia.Ett.Data;
using WelraTia.Ett.Data.Knx;
using WelraTia.Ett.Logic.GuiInterfaces;
using System.Collections.Generic;
using WelraTia.Ett.Common;
#endregion

namespace WelraTia.Ett.Logic.Presenter
{
    /// <summary>
    /// EditKnxGroupPresenter für das 2-Layer System wie in ETS4 (3Layer ist zwar dasselbe 
    /// View wird aber noch mit anderen Parametern aufgerufen und benutzt also dieses nicht)
    /// </summary>
    internal class EditKnxGroupPresenter2Layer : EditKnxGroupPresenter
    {
        /// <summary>
        /// Der zusätzliche Parameter erklärt sich selbst wer ruft gibt 
        /// natürlich auch einen entsprechenden Wert mit.
        /// </summary>
        /// <param name="editKnxGroup"></param>
        /// <param name="gam"></param>
        protected internal EditKnxGroupPresenter2Layer(IEditKnxGroup editKnxGroup, GroupAddressMode gam) : base(editKnxGroup, gam) { }

        internal override void InitialData(ContextMenuItem contextMenuItem)
        {
            // The combo box is built before the stored DPT is turned into a selection index
            // further down.
            this.BuildComboBox();
            m_ContextMenuItem = contextMenuItem;

            // Main and sub limits are fixed at 31 and 2047 for the two-level scheme.
            this.m_EditKnxGroup.SetMainMaxValue(Constants.Default.USHORT_31);
            this.m_EditKnxGroup.SetSubMaxValue(Constants.Default.USHORT_2047);

            // DMX node data takes precedence, so NodePropertyKnx.Typ is read only when
            // NodePropertyDmx is null.
            if (m_ContextMenuItem.NodePropertyDmx != null || (m_ContextMenuItem.NodePropertyKnx.Typ == RangeTyp.SubGroup || m_ContextMenuItem.NodePropertyKnx.Typ == RangeTyp.ReferencedSubGroup))
            {
                this.VisibleUi(false, true, true);

                if (m_ContextMenuItem.NodePropertyDmx != null)
                {
                    m_AddressData = (KnxAddressData)m_ContextMenuItem.NodePropertyDmx.DataObject;
                }
                else
                {
                    // Without DMX node data, the address is looked up by the KNX node's full
                    // address. Save later passes m_AddressData to EditAddress as the entry to
                    // change.
                    m_AddressData = m_DataCon.GetAdressDataFromAdress(m_ContextMenuItem.NodePropertyKnx.FullAddress);
                }

                m_EditKnxGroup.SetMainAddress(m_AddressData.MainGroup);
                m_EditKnxGroup.SetSubAddress(m_AddressData.SubGroup2Layer);
                m_EditKnxGroup.SetName(m_AddressData.Name);
                m_EditKnxGroup.SetDmxSelectedDpt(DptToIndex(m_AddressData.Dpt));

                // Hier greift die Prüfung auf Assoziation im UI
                List<WelraTia.Ett.Data.Dmx.DmxChannelData> dcdListDmx = m_DataCon.CheckAddressForAssociation(m_AddressData);
                List<WelraTia.Ett.Data.General.LimitsData> dcdListLim = m_DataCon.CheckAddressForAssociationInLimits(m_AddressData);
                // If either association list has an entry, the DPT selection is disabled.
                if (dcdListDmx.Count > 0 || dcdListLim.Count > 0)
                {
                    m_EditKnxGroup.EnableDptUi(false);
                }
            }
            else if (m_ContextMenuItem.NodePropertyKnx.Typ == RangeTyp.MainGroup)
            {
                // A main group shows only main address and name.
                this.VisibleUi(false, false, false);

                m_RangeData = m_DataCon.GetRangeDataMain3LayerByAdress(m_ContextMenuItem.NodePropertyKnx.FullAddress);
                m_EditKnxGroup.SetMainAddress(m_RangeData.MainGroup);
                m_EditKnxGroup.SetName(m_RangeData.Name);
            }
            else { throw new GeneralLogicException("INIT_PROBLEM");}
        }

        public override void Save()
        {
            ushort mainAddr = m_EditKnxGroup.GetActualMainGr();
            ushort midAddr = m_EditKnxGroup.GetActualMidGr();
            ushort subAddr = m_EditKnxGroup.GetActualSubGr();
            // The selected combo index is turned into a simple type and then into a Dpt.
            Dpt dpt = this.SimpleDptToDpt(this.SimpleTypeAsEnum(m_EditKnxGroup.GetDmxSelectedDpt()));
            string name = m_EditKnxGroup.GetActualName();
            bool refreshTree = false;

            if (m_ContextMenuItem.NodePropertyDmx != null || m_ContextMenuItem.NodePropertyKnx.Typ == RangeTyp.SubGroup || m_ContextMenuItem.NodePropertyKnx.Typ == RangeTyp.ReferencedSubGroup)
            {
                // A non-null result is treated as success and leads to a tree refresh.
                KnxAddressData result = m_DataCon.EditAddress(m_AddressData, AddressCalc.FullAddress(mainAddr, midAddr, subAddr), dpt, name);
                if (null != result)
                {
                    refreshTree = true;
                }
            }
            else if (m_ContextMenuItem.NodePropertyKnx.Typ == RangeTyp.MainGroup)
            {
                m_RangeData = m_DataCon.GetRangeDataMain3LayerByAdress(m_ContextMenuItem.NodePropertyKnx.FullAddress);
                // The main group start is the main number with middle and sub set to zero. If it
                // equals the node's full address, the main number was not changed and only the
                // name is set.
                ushort newAddress = AddressCalc.FullAddress(mainAddr, Constants.Default.USHORT_0, Constants.Default.USHORT_0);

                if (newAddress == m_ContextMenuItem.NodePropertyKnx.FullAddress)
                {
                    this.m_DataCon.SetRangeName(m_RangeData, name);
                    refreshTree = true;
                }
                else
                {
                    // If the destination is rejected, neither the name nor the position is saved,
                    // and refreshTree stays false.
                    if (m_DataCon.ValidMoveMainDest(m_RangeData, newAddress))
                    {
                        this.m_DataCon.SetRangeName(m_RangeData, name);
                        this.m_DataCon.MoveMainGroup2Layer(m_RangeData, newAddress);
                        refreshTree = true;
                    }
                }
            }
            // Runs in every path, with false when nothing was stored.
            this.RefreshTree(refreshTree);
        }
    }
}
