/*
 * Drives the dialog that edits one node of the KNX tree, which is either a single group address or
 * a free address range. InitialData must run first: it fills the DPT combo box and stores the
 * context menu item, then loads the address or range data and fills the view according to the node
 * type. Save later reads the edited values back from the view and takes the same address-or-range
 * branch. It asks DataConnector to edit the address, or to check the range and then rename, resize
 * or move it. RefreshTree closes the dialog and rebuilds both trees on success, or shows a
 * notification otherwise.
 */
using System;
using System.Collections.Generic;
using WelraTia.Ett.Data;
using WelraTia.Ett.Data.Dmx;
using WelraTia.Ett.Data.General;
using WelraTia.Ett.Data.Knx;
using WelraTia.Ett.Logic.GuiInterfaces;

namespace WelraTia.Ett.Logic.Presenter
{
    public class EditKnxGroupPresenterFree
    {
        private IEditKnxFreeRange m_View;
        private DataConnector m_DataCon;
        private MainLogic m_MainLogic;
        private GroupAddressMode m_Gam;
        private ContextMenuItem m_ContextMenuItem;
        private KnxAddressData m_AddressData;
        private KnxRangeData m_RangeData;

        public GroupAddressMode GrpAddrMode { get; set; }

        /// <summary>
        /// Private, so instances come from Factory; it stores the address mode, the view and the
        /// connector and main logic singletons, and registers itself with MainLogic.
        /// </summary>
        private EditKnxGroupPresenterFree(IEditKnxFreeRange view, GroupAddressMode gam)
        {
            m_Gam = gam;  
            m_View = view;
            m_DataCon = DataConnector.GetInstance();
            m_MainLogic = (MainLogic)MainLogic.GetInstance;
            m_MainLogic.RegisterObject(this);
        }

        /// <summary>
        /// Reads the current group address mode from MainLogic and passes it to the private
        /// constructor together with the view.
        /// </summary>
        public static EditKnxGroupPresenterFree Factory(IEditKnxFreeRange editKnxFreeRange)
        {
            MainLogic logic = (MainLogic)MainLogic.GetInstance;
            GroupAddressMode groupMode = logic.GrpAddrMode;
            EditKnxGroupPresenterFree pres = new EditKnxGroupPresenterFree(editKnxFreeRange, groupMode);
            logic.RegisterObject(pres);

            return pres;
        }

        internal void InitialData(ContextMenuItem contextMenuItem)
        {
            BuildComboBox();
            m_ContextMenuItem = contextMenuItem;

            m_View.SetStartAdressMaxValue(Constants.Default.USHORT_65535);
            m_View.SetSizeMaxValue(Constants.Default.USHORT_65535);

            // A DMX node, or a KNX subgroup or referenced subgroup, stands for one group address;
            // every other KNX node stands for a range.
            if ((contextMenuItem.NodePropertyDmx != null) ||
                ((contextMenuItem.NodePropertyKnx.Typ == RangeTyp.SubGroup) || (contextMenuItem.NodePropertyKnx.Typ == RangeTyp.ReferencedSubGroup)))
            {
                if (m_ContextMenuItem.NodePropertyDmx != null)
                {
                    // For a DMX node the address data is its DataObject itself; for a KNX node it
                    // is looked up by the node's full address.
                    m_AddressData = (KnxAddressData)m_ContextMenuItem.NodePropertyDmx.DataObject;
                }
                else
                {
                    m_AddressData = m_DataCon.GetAdressDataFromAdress(m_ContextMenuItem.NodePropertyKnx.FullAddress);
                }

                m_View.StartAddressLabelVisible = false;
                m_View.SetVisibleSizeUi(false);
                m_View.SetDmxSelectedDpt(DptToIndex(m_AddressData.Dpt));
                m_View.SetStartAdress(m_AddressData.Address);
                m_View.SetName(m_AddressData.Name);

                // If the address is already used by any DMX channel or any limits entry, its DPT
                // can no longer be changed in the dialog.
                List<DmxChannelData> parentChannelList = m_DataCon.CheckAddressForAssociation(m_AddressData);
                List<LimitsData> parentLimitsList = m_DataCon.CheckAddressForAssociationInLimits(m_AddressData);
                
                if (parentChannelList.Count > 0 || parentLimitsList.Count > 0)
                {
                    m_View.EnableDptUi(false);
                }
            }
            else
            {
                ushort startAdress = contextMenuItem.NodePropertyKnx.Address;
                string fullPath = contextMenuItem.NodePropertyKnx.FullPath;
                // The depth is the number of FullPath segments after splitting on the
                // DOUBLE_BSLASH character; for example, a path of two segments gives depth 2,
                // which Save treats as top level.
                int depth = fullPath.Split(Constants.Default.DOUBLE_BSLASH).Length;
                m_RangeData = m_DataCon.GetRangeAtDepth(startAdress, (ushort)(depth));

                // A range has no DPT, so its DPT controls are hidden and only start address, name
                // and size are shown.
                m_View.SetVisibleDptUi(false);
                m_View.SetStartAdress(m_RangeData.StartAddress);
                m_View.SetName(m_RangeData.Name);
                m_View.SetSize(m_RangeData.Size);
            }
        }

        public void Save()
        {
            ushort startAddress = m_View.GetActualStartAdress();
            ushort size = m_View.GetActualSize();
            // The combo index becomes a SimpleDpt through SimpleTypeAsEnum, and then the Dpt of
            // the same name.
            Dpt dpt = SimpleDptToDpt(SimpleTypeAsEnum(m_View.GetDmxSelectedDpt()));
            string description = m_View.GetActualName();
            bool refreshed = false;
            if (m_ContextMenuItem.NodePropertyDmx != null ||
                m_ContextMenuItem.NodePropertyKnx.Typ == RangeTyp.SubGroup ||
                m_ContextMenuItem.NodePropertyKnx.Typ == RangeTyp.ReferencedSubGroup)
            {
                // A null result counts as not saved: refreshed stays false and RefreshTree shows
                // the notification.
                KnxAddressData knxAddressData = m_DataCon.EditAddress(m_AddressData, startAddress, dpt, description);
                if (null != knxAddressData)
                {
                    refreshed = true;
                }
            }
            else
            {
                ushort startAdress = m_ContextMenuItem.NodePropertyKnx.Address;
                string fullPath = m_ContextMenuItem.NodePropertyKnx.FullPath;
                int depth = fullPath.Split(Constants.Default.DOUBLE_BSLASH).Length;
                // The range is fetched again from the node with the same depth rule, rather than
                // reusing the one InitialData loaded.
                m_RangeData = m_DataCon.GetRangeAtDepth(m_ContextMenuItem.NodePropertyKnx.Address, (ushort)(depth));

                // A size of zero saves nothing and ends in the not-saved notification.
                if (size > 0)
                {
                    // An unchanged start address means the range keeps its place, and only its
                    // name and size change.
                    if(startAddress == m_ContextMenuItem.NodePropertyKnx.FullAddress)
                    {
                        // Because && binds tighter than ?:, a range at depth 2 or less needs only
                        // the top-level fit check, while a deeper range needs both the fit inside
                        // its parent range and the resize check.
                        bool fits = (depth <= 2)
                            ? m_DataCon.CheckIfNewRangeFitsTopLevel(startAddress, size, m_RangeData)
                            : m_DataCon.CheckIfNewRangeFitsInRange(m_DataCon.GetParentRange(m_RangeData, (ushort)depth), startAddress, size, m_RangeData)
                              && m_DataCon.CheckIfResizeIsPossible(m_RangeData, startAddress, size);
                        if (fits)
                        {
                            m_DataCon.SetRangeName(m_RangeData, description);
                            m_DataCon.SetRangeSize(m_RangeData, size);
                            refreshed = true;
                        }
                    }
                    else
                    {
                        // A new start address moves the range. At depth 2 or less it is checked
                        // and moved at top level; deeper, it must fit in its parent and pass the
                        // resize check.
                        if (depth <= 2)
                        {
                            if (m_DataCon.CheckIfNewRangeFitsTopLevel(startAddress, size, m_RangeData))
                            {
                                // The move returns the range object to use from here on, so the
                                // name is set on that returned object.
                                m_RangeData = m_DataCon.MoveFreeRangeTopLevel(m_RangeData, startAddress, size);
                                m_DataCon.SetRangeName(m_RangeData, description);
                                refreshed = true;
                            }
                        }
                        else
                        {
                            KnxRangeData parent = m_DataCon.GetParentRange(m_RangeData, (ushort)depth);
                            bool checkIfNewRangeFitsInRange = m_DataCon.CheckIfNewRangeFitsInRange(parent, startAddress, size, m_RangeData);
                            bool checkIfResizeIsPossible = m_DataCon.CheckIfResizeIsPossible(m_RangeData, startAddress, size);

                            if (checkIfNewRangeFitsInRange && checkIfResizeIsPossible)
                            {
                                m_DataCon.SetRangeName(m_RangeData, description);
                                // The name is set before the move on the old range object, and
                                // again after it on the returned one.
                                m_RangeData = m_DataCon.MoveFreeRange(parent, m_RangeData, startAddress, size);
                                m_DataCon.SetRangeName(m_RangeData, description);
                                refreshed = true;
                            }
                        }
                    }
                }
            }
            RefreshTree(refreshed);
        }

        private void BuildComboBox()
        {
            string[] dptStrings = DptToStringArray();
            m_View.BuildComboBox(dptStrings);
        }

        private string[] DptToStringArray()
        {
            // The names array only sizes the result. Each slot is then overwritten with the
            // translated name at the position SimpleDptToIndex gives, so the combo order is
            // Schalter, Dimmer, Wert, None.
            string[] arr = Enum.GetNames(typeof(SimpleDpt));
            int index = 0;

            foreach (SimpleDpt simpeDpt in Enum.GetValues(typeof(SimpleDpt)))
            {
                arr[SimpleDptToIndex(simpeDpt)] = NotifyHelper.Translate("REGION_MAIN_WINDOW", "REGION_MAIN_WINDOW", simpeDpt.ToString());
                index++;
            }

            
            return arr;
        }

        /// <summary>
        /// Aktualisiert die Bäume
        /// </summary>
        protected internal void RefreshTree(bool executed)
        {
            // On success the dialog closes before both trees are rebuilt; on failure it stays open
            // and shows a translated notification.
            if (executed)
            {
                m_View.CloseWindow();
                m_MainLogic.RefreshKnxTree();
                m_MainLogic.RefreshDmxTree();
            }
            else 
            {
                m_View.showNotification(NotifyHelper.Translate("NOT_SAVED_NOTIFICATION"));
            }
        }

        /// <summary>
        /// Matches the string against the names of Dimmer, Schalter, None and Wert, and throws
        /// GeneralLogicException with DPT_NOT_KNOWN for any other text.
        /// </summary>
        private Dpt StringToDpt(string dptString)
        {
            Dpt dpt = Dpt.None;
            if (dptString.Equals(Dpt.Dimmer.ToString()))
            {
                dpt = Dpt.Dimmer;
            }
            else if (dptString.Equals(Dpt.Schalter.ToString()))
            {
                dpt = Dpt.Schalter;
            }
            else if (dptString.Equals(Dpt.None.ToString()))
            {
                dpt = Dpt.None;
            }
            else if (dptString.Equals(Dpt.Wert.ToString()))
            {
                dpt = Dpt.Wert;
            }
            else
            {
                throw new GeneralLogicException("DPT_NOT_KNOWN");
            }
            
            return dpt;
        }

        /// <summary>
        /// The inverse of SimpleDptToIndex for combo positions 0 to 3; any other index, such as -1,
        /// yields None.
        /// </summary>
        private SimpleDpt SimpleTypeAsEnum(int index)
        {
            SimpleDpt dpt = SimpleDpt.None;
            switch (index)
            {
                case 0:
                    dpt = SimpleDpt.Schalter;
                    break;
                case 1:
                    dpt = SimpleDpt.Dimmer;
                    break;
                case 2:
                    dpt = SimpleDpt.Wert;
                    break;
                case 3:
                    dpt = SimpleDpt.None;
                    break;
            }
            return dpt;
        }

        /// <summary>
        /// Each SimpleDpt maps to the Dpt of the same name.
        /// </summary>
        private Dpt SimpleDptToDpt(SimpleDpt simpe)
        {
            Dpt dpt = Dpt.None;
            switch (simpe)
            {
                case SimpleDpt.Schalter:
                    dpt = Dpt.Schalter;
                    break;
                case SimpleDpt.Dimmer:
                    dpt = Dpt.Dimmer;
                    break;
                case SimpleDpt.Wert:
                    dpt = Dpt.Wert;
                    break;
                case SimpleDpt.None:
                    dpt = Dpt.None;
                    break;
            }
            return dpt;
        }

        /// <summary>
        /// Gives the combo position for a SimpleDpt in the order DptToStringArray builds;
        /// DptToIndex below does the same for Dpt.
        /// </summary>
        private int SimpleDptToIndex(SimpleDpt simpe)
        {
            int index = 0;
            switch (simpe)
            {
                case SimpleDpt.Schalter:
                    index = 0;
                    break;
                case SimpleDpt.Dimmer:
                    index = 1;
                    break;
                case SimpleDpt.Wert:
                    index = 2;
                    break;
                case SimpleDpt.None:
                    index = 3;
                    break;
            }
            return index;
        }

        /// <summary>
        /// Selects the combo entry for an address's stored Dpt; a value outside the four listed
        /// cases maps to position 0.
        /// </summary>
        private int DptToIndex(Dpt simpe)
        {
            int index = 0;
            switch (simpe)
            {
                case Dpt.Schalter:
                    index = 0;
                    break;
                case Dpt.Dimmer:
                    index = 1;
                    break;
                case Dpt.Wert:
                    index = 2;
                    break;
                case Dpt.None:
                    index = 3;
                    break;
            }
            return index;
        }
    }
}
