/*
 * Turns the current KNX or DMX tree selection into a DataTable, column widths, column alignments
 * and a caption, and pushes them to the main window view. MainLogic calls KnxNotification or
 * DmxNotification. Each reads the selected node from its sub-presenter and routes it through
 * GetKnxAddressDataTable or GetDmxAddressDataTable, which pick one Build*Table method by node type
 * and grouping mode. The builders return the table and also set the shared width, alignment and
 * caption fields as side effects. A table must therefore be built before FillTable and SetCaption
 * read those fields, and Refresh replays the last result for the window.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using WelraTia.Ett.Common;
using WelraTia.Ett.Logic.GuiInterfaces;
using WelraTia.Ett.Data.Knx;
using WelraTia.Ett.Data.Dmx;
using WelraTia.Ett.Data;

namespace WelraTia.Ett.Logic.Presenter
{
    /// <summary>
    /// Presenter class for Main window.
    /// The presenter gets notifications from the MainLogic and formats the data accordingly for the
    /// view.
    /// </summary>
    public class MainWindowPresenter : IKnxObserver, IDmxObserver
    {
        /// <summary>
        /// View that receives the finished table and caption; it also supplies the translated
        /// caption labels the builders read.
        /// </summary>
        IMainWindow m_View;
        /// <summary>
        /// Sub-presenters returned by MainLogic at registration; only their SelectedItem is read
        /// here, to learn which node to display.
        /// </summary>
        KnxViewPresenter knxPresenter;
        DmxViewPresenter dmxPresenter;
        /// <summary>
        /// Last built table, kept so Refresh can show it again without a new notification when no
        /// node has been selected.
        /// </summary>
        DataTable m_DataTable;
        private DataConnector m_DCon;
        private MainLogic m_MainLogic;
        /// <summary>
        /// Cached grouping mode; each Get*Table method reloads it from MainLogic first, so a mode
        /// change takes effect on the next build.
        /// </summary>
        private GroupAddressMode m_Gam;
        private string m_Caption;
        /// <summary>
        /// Last selected node, either KNX or DMX; Refresh uses its runtime type to decide which
        /// table to rebuild.
        /// </summary>
        private NodeProperty m_SelNodeProperty;
        /// <summary>
        /// Set by each builder together with its columns, one entry per column; every width set
        /// used here sums to 100.
        /// </summary>
        private ushort[] m_WidthArray;
        /// <summary>
        /// One entry per column, set by each builder; number and address columns mostly get 1 and
        /// text columns 0.
        /// </summary>
        private ushort[] m_TextAlignArray;

        public MainWindowPresenter(IMainWindow mainWindow)
        {
            m_View = mainWindow;
            m_DCon = DataConnector.GetInstance();
            // The singleton is returned through the base accessor and cast to MainLogic to reach
            // the registration and mode members.
            m_MainLogic = (MainLogic)MainLogic.GetInstance;
            // Registration must come before the observer calls, because those calls hand back the
            // sub-presenters this class reads selections from.
            m_MainLogic.RegisterObject(this);
            knxPresenter = m_MainLogic.RegisterKnxObserver(this);
            dmxPresenter = m_MainLogic.RegisterDmxObserver(this);
            m_Gam = m_MainLogic.GrpAddrMode;
        }

        /// <summary>
        /// refreshed by Main window
        /// </summary>
        internal void Refresh()
        {
            // The type test chooses the KNX or DMX builder, and the view first checks its
            // translated texts so captions use current labels; with no selection yet, the table
            // from the last build is shown unchanged.
            if (m_SelNodeProperty is NodePropertyKnx)
            {
                m_View.CheckTranslatedTexte();
                m_DataTable = GetKnxAddressDataTable(m_SelNodeProperty as NodePropertyKnx);
            }
            else if (m_SelNodeProperty is NodePropertyDmx)
            {
                m_View.CheckTranslatedTexte();
                m_DataTable = GetDmxAddressDataTable(m_SelNodeProperty as NodePropertyDmx);
            }

            // Widths, alignments and caption come from whichever builder ran last, so they match
            // m_DataTable.
            m_View.FillTable(m_DataTable, m_WidthArray, m_TextAlignArray);
            m_View.SetCaption(m_Caption);
        }

        /// <summary>
        /// refreshed by MainLogic
        /// </summary>
        public void KnxNotification()
        {
            Object selItem = knxPresenter.SelectedItem;
            // A null selection survives the cast and reaches GetKnxAddressDataTable, which treats
            // null as the root of the address tree.
            m_SelNodeProperty = (NodePropertyKnx)selItem;
            // The build has to finish before FillTable, since it also refreshes the width,
            // alignment and caption fields passed next.
            m_DataTable = GetKnxAddressDataTable(m_SelNodeProperty as NodePropertyKnx);
            m_View.FillTable(m_DataTable, m_WidthArray, m_TextAlignArray);
            m_View.SetCaption(m_Caption);
        }

        public void DmxNotification()
        {
            Object selItem = dmxPresenter.SelectedItem;
            // Same flow as KnxNotification, but the node is dispatched by its DMX type.
            m_SelNodeProperty = (NodePropertyDmx)selItem;
            m_DataTable = GetDmxAddressDataTable(m_SelNodeProperty as NodePropertyDmx);
            m_View.FillTable(m_DataTable, m_WidthArray, m_TextAlignArray);
            m_View.SetCaption(m_Caption);
        }

        /// <summary>
        /// Chooses a DMX table layout from the node type; the builders' return values are ignored
        /// because they fill the passed table in place, and a type matching no branch yields an
        /// empty table with no columns.
        /// </summary>
        private DataTable GetDmxAddressDataTable(NodePropertyDmx selNodeProperty)
        {
            DataTable dataTable = new DataTable();
            m_Gam = m_MainLogic.GrpAddrMode;

            if (selNodeProperty.Typ == DmxTyp.Root)
            {
                BuildDmxGroupsTable(dataTable, selNodeProperty);
            }
            else if (selNodeProperty.Typ == DmxTyp.DmxGroup)
            {
                BuildDmxGroupDetailTable(dataTable, selNodeProperty);
            }
            else if (selNodeProperty.Typ == DmxTyp.DmxChannel || selNodeProperty.Typ == DmxTyp.DmxChannelMaster)
            {
                BuildDmxChannelTable(dataTable, selNodeProperty);
            }
            else if (selNodeProperty.Typ == DmxTyp.DmxObj)
            {
                BuildKnxObjTable(dataTable, selNodeProperty);
            }
            else if (selNodeProperty.Typ == DmxTyp.KnxGroup || selNodeProperty.Typ == DmxTyp.KnxGroupTransm)
            {
                // KNX group nodes under a DMX object hold KnxAddressData, so their address feeds
                // the same association table used for KNX subgroups.
                BuildSubDetailTable(dataTable, ((KnxAddressData)selNodeProperty.DataObject).Address);
            }
            return dataTable;
        }

        /// <summary>
        /// Build DMX group tabel
        /// </summary>
        /// <param name="dataTable"></param>
        /// <param name="selNodeProperty"></param>
        private DataTable BuildDmxGroupsTable(DataTable dataTable, NodePropertyDmx selNodeProperty)
        {
            // Each child node should carry a DmxGroupData; children whose data is null add no row.
            List<NodePropertyDmx> dmxChildGroups = selNodeProperty.ChildNodes;

            dataTable.Columns.Add("col_From");
            dataTable.Columns.Add("col_To");
            dataTable.Columns.Add("col_Name");
            m_WidthArray = new ushort[] { 10, 10, 80 };
            m_TextAlignArray = new ushort[] { 1, 1, 0 };

            // Counts only the rows actually added, so it stays aligned with Rows even when
            // children are skipped.
            int index = 0;
            foreach (NodePropertyDmx childGroup in dmxChildGroups)
            {
                DmxGroupData dmxGroup = (DmxGroupData)childGroup.DataObject;
                if (dmxGroup != null)
                {
                    // End channel is the highest ChannelNumber in the group, e.g. channels 5, 6
                    // and 7 give 7; a group with no channels shows 0.
                    ushort endChannel = 0;
                    foreach (DmxChannelData item in dmxGroup.DmxChannelList)
                    {
                        if (item.ChannelNumber > endChannel)
                            endChannel = item.ChannelNumber;
                    }
                    dataTable.Rows.Add();
                    dataTable.Rows[index][0] = dmxGroup.StartChannel;
                    dataTable.Rows[index][1] = endChannel;
                    dataTable.Rows[index][2] = dmxGroup.Description;
                    index++;
                }
            }

            // Root view uses the plain translated groups label with no counts.
            m_Caption = m_View.MainWindow_DmxGruppen;

            return dataTable;
        }

        /// <summary>
        /// Build DMX group detail tabel
        /// </summary>
        /// <param name="dataTable"></param>
        /// <param name="selNodeProperty"></param>
        private DataTable BuildDmxGroupDetailTable(DataTable dataTable, NodePropertyDmx selNodeProperty)
        {
            // Children of a group node are channel nodes whose DataObject is DmxChannelData; each
            // becomes one row.
            List<NodePropertyDmx> dmxChannelGroups = selNodeProperty.ChildNodes;
            dataTable.Columns.Add("col_Channel");
            dataTable.Columns.Add("col_Name");
            m_WidthArray = new ushort[] { 20, 80 };
            m_TextAlignArray = new ushort[] { 1, 0 };
            int index = 0;
            // Highest channel number seen while filling rows, reused in the caption as the range
            // end.
            ushort endChannel = 0;
            foreach (NodePropertyDmx channelGroup in dmxChannelGroups)
            {
                DmxChannelData dmxChannel = (DmxChannelData)channelGroup.DataObject;
                {
                    dataTable.Rows.Add();
                    dataTable.Rows[index][0] = dmxChannel.ChannelNumber;
                    dataTable.Rows[index][1] = dmxChannel.Description;
                    if (dmxChannel.ChannelNumber > endChannel)
                        endChannel = dmxChannel.ChannelNumber;
                    index++;
                }
            }

            DmxGroupData dmxGroup = (DmxGroupData)selNodeProperty.DataObject;
            // Placeholder 3 is the label, so a group "Stage" starting at 5 with top channel 7
            // reads "label: Stage - [5..7] ".
            m_Caption = string.Format("{3}: {0} - [{1}..{2}] ", dmxGroup.Description, dmxGroup.StartChannel, endChannel, m_View.MainWindow_DmxGruppe);

            return dataTable;
        }

        /// <summary>
        /// Build DMX Channel tabel
        /// </summary>
        /// <param name="dataTable"></param>
        /// <param name="selNodeProperty"></param>
        private DataTable BuildDmxChannelTable(DataTable dataTable, NodePropertyDmx selNodeProperty)
        {
            DmxChannelData dmxChannel = (DmxChannelData)selNodeProperty.DataObject;

            dataTable.Columns.Add("col_Channel");
            dataTable.Columns.Add("col_Type");
            dataTable.Columns.Add("col_Name");
            m_WidthArray = new ushort[] { 10, 10, 80 };
            m_TextAlignArray = new ushort[] { 1, 0, 0 };
            int index = 0;

            dataTable.Rows.Add();
            dataTable.Rows[index][0] = dmxChannel.ChannelNumber;
            // Only the number and description are filled; the col_Type cell keeps the DataTable
            // default.
            dataTable.Rows[index][2] = dmxChannel.Description;

            index++;

            // Caption shows the description followed by the channel number in brackets, e.g.
            // "label: Dimmer (12) ".
            m_Caption = string.Format("{0}: {1} ({2}) ", m_View.MainWindow_DmxChannel, dmxChannel.Description, dmxChannel.ChannelNumber);

            return dataTable;
        }

        /// <summary>
        /// Build Knx Object Table
        /// </summary>
        /// <param name="dataTable"></param>
        /// <param name="selNodeProperty"></param>
        private DataTable BuildKnxObjTable(DataTable dataTable, NodePropertyDmx selNodeProperty)
        {
            KnxObjectData knxObjData = (KnxObjectData)selNodeProperty.DataObject;

            dataTable.Columns.Add("col_Type");
            dataTable.Columns.Add("col_Flags");
            dataTable.Columns.Add("col_Priority");
            m_WidthArray = new ushort[] { 10, 10, 80 };
            m_TextAlignArray = new ushort[] { 0, 0, 0 };
            int index = 0;

            // Each set flag adds its translated short code, in the fixed order C, R, W, T, U, ROI.
            List<string> flagList = new List<string>();
            if (knxObjData.FlagCommunication)
                flagList.Add(NotifyHelper.Translate("REGION_MAIN_WINDOW", "REGION_MAIN_WINDOW", "C"));
            if (knxObjData.FlagRead)
                flagList.Add(NotifyHelper.Translate("REGION_MAIN_WINDOW", "REGION_MAIN_WINDOW", "R"));
            if (knxObjData.FlagWrite)
                flagList.Add(NotifyHelper.Translate("REGION_MAIN_WINDOW", "REGION_MAIN_WINDOW", "W"));
            if (knxObjData.FlagTransmit)
                flagList.Add(NotifyHelper.Translate("REGION_MAIN_WINDOW", "REGION_MAIN_WINDOW", "T"));
            if (knxObjData.FlagUpdate)
                flagList.Add(NotifyHelper.Translate("REGION_MAIN_WINDOW", "REGION_MAIN_WINDOW", "U"));
            if (knxObjData.FlagReadOnInit)
                flagList.Add(NotifyHelper.Translate("REGION_MAIN_WINDOW", "REGION_MAIN_WINDOW", "ROI"));

            StringBuilder sb = new StringBuilder();
            foreach (string s in flagList)
            {
                // Every code is followed by a dash, so C, W and T first give "C-W-T-".
                sb.AppendFormat("{0}{1}", s, "-");
            }
            // Drops the final dash to get "C-W-T"; the length check keeps Remove away from index
            // -1 when no flag is set, leaving an empty string.
            if(sb.Length>0)
            {
                sb.Remove(sb.Length - 1, 1);
            }

            dataTable.Rows.Add();
            // Data point type and priority are shown through the translation lookup rather than as
            // raw values.
            dataTable.Rows[index][0] = NotifyHelper.Translate("REGION_MAIN_WINDOW", "REGION_MAIN_WINDOW", knxObjData.Dpt.ToString());
            dataTable.Rows[index][1] = sb.ToString();
            dataTable.Rows[index][2] = NotifyHelper.Translate("REGION_MAIN_WINDOW", "REGION_MAIN_WINDOW", knxObjData.Priority);

            index++;

            m_Caption = string.Format("{0}: ", m_View.MainWindow_knxObj);

            return dataTable;
        }

        /// <summary>
        /// Chooses a KNX table from selection and grouping mode; null means the root, which shows
        /// main groups in the layered modes or top-level ranges in free mode.
        /// </summary>
        private DataTable GetKnxAddressDataTable(NodePropertyKnx selNodeProperty)
        {
            DataTable dataTable = new DataTable();
            m_Gam = m_MainLogic.GrpAddrMode;

            if (selNodeProperty == null && m_Gam != GroupAddressMode.FreeLayer)// Root
            {
                BuildMainGroupTable(dataTable, selNodeProperty);
            }
            else if (selNodeProperty == null && m_Gam == GroupAddressMode.FreeLayer)// Root
            {
                BuildRangeTable(dataTable, selNodeProperty);
            }
            else if (selNodeProperty.Typ == RangeTyp.MainGroup && m_Gam == GroupAddressMode.TrippleLayer)
            {
                BuildMidGroupTable(dataTable, selNodeProperty);
            }
            else if (((selNodeProperty.Typ == RangeTyp.MainGroup && m_Gam == GroupAddressMode.DoubleLayer
                || selNodeProperty.Typ == RangeTyp.MidGroup && m_Gam == GroupAddressMode.TrippleLayer
                || selNodeProperty.Typ == RangeTyp.FreeGroup && m_Gam == GroupAddressMode.FreeLayer))
                )
            {
                BuildSubGroupTable(dataTable, selNodeProperty);
            }
            else if (selNodeProperty.Typ == RangeTyp.SubGroup || selNodeProperty.Typ == RangeTyp.ReferencedSubGroup)
            {
                BuildSubDetailTable(dataTable, selNodeProperty.FullAddress);
            }

            return dataTable;
        }

        /// <summary>
        /// Build Maingroup tabel
        /// </summary>
        /// <param name="dataTable"></param>
        /// <param name="selNodeProperty"></param>
        private DataTable BuildMainGroupTable(DataTable dataTable, NodePropertyKnx selNodeProperty)
        {
            // Root main groups always come from the three-level range list; only the address text
            // below differs between the two layered modes.
            SortedList<ushort, KnxRangeData> mainGroupList = m_DCon.GetDataRoot().KnxDataRoot.KnxRanges3LayerList;

            dataTable.Columns.Add("col_Address");
            dataTable.Columns.Add("col_Name");
            m_WidthArray = new ushort[] { 10, 90 };
            m_TextAlignArray = new ushort[] { 1, 0 };
            int index = 0;
            foreach (KeyValuePair<ushort, KnxRangeData> mainGroup in mainGroupList)
            {
                // The row is created and then every cell is overwritten, so the value passed to
                // Add does not remain.
                dataTable.Rows.Add(mainGroup);
                if( m_Gam == GroupAddressMode.TrippleLayer )
                {
                    // Same start address, formatted as a three-level or a two-level main group
                    // label depending on the mode.
                    dataTable.Rows[index][0] = AddressCalc.AdressMainAsStringTripple(mainGroup.Value.StartAddress);
                }
                else
                {
                    dataTable.Rows[index][0] = AddressCalc.AdressMainAsStringDouble(mainGroup.Value.StartAddress);
                }
                dataTable.Rows[index][1] = mainGroup.Value.Name;
                index++;
            }

            m_Caption = string.Format("{0}: ", m_View.MainWindow_Maingroups);

            return dataTable;
        }

        /// <summary>
        /// Build Midgroup table
        /// </summary>
        /// <param name="dataTable"></param>
        /// <param name="selNodeProperty"></param>
        private DataTable BuildMidGroupTable(DataTable dataTable, NodePropertyKnx selNodeProperty)
        {
            // Looks up the selected main group; when none exists the method returns before adding
            // columns, so the caller's table stays empty.
            KnxRangeData mainGroup = m_DCon.GetRangeDataMain3LayerByAdress(selNodeProperty.FullAddress);
            if (mainGroup == null)
                return null;

            dataTable.Columns.Add("col_Address");
            dataTable.Columns.Add("col_Name");
            m_WidthArray = new ushort[] { 10, 90 };
            m_TextAlignArray = new ushort[] { 1, 0 };
            int index = 0;
            // Childelements are the mid groups; the SortedList keeps them in key order, which sets
            // the row order.
            foreach (KeyValuePair<ushort, KnxRangeData> midGroup in mainGroup.Childelements)
            {
                dataTable.Rows.Add(midGroup);
                dataTable.Rows[index][0] = AddressCalc.AdressMidAsStringTripple(midGroup.Value.StartAddress);
                dataTable.Rows[index][1] = midGroup.Value.Name;
                index++;
            }


            m_Caption = string.Format("{0}: ", m_View.MainWindow_Midgroups);

            return dataTable;
        }

        /// <summary>
        /// Build Subgroup tabel
        /// </summary>
        /// <param name="dataTable"></param>
        /// <param name="selNodeProperty"></param>
        private DataTable BuildSubGroupTable(DataTable dataTable, NodePropertyKnx selNodeProperty)
        {
            KnxRangeData addressRange = null;
            // Free mode resolves the range by address plus tree depth, because the depth tells
            // which nesting level the address belongs to.
            if (m_Gam == GroupAddressMode.FreeLayer)
            {
                string path = selNodeProperty.FullPath;
                if (path == null)
                    return null;
                ushort address = selNodeProperty.Address;
                // Depth is the number of path segments, e.g. a path of three segments gives depth
                // 3; an empty or null path ends the build early.
                string[] levels = path.Split(Constants.Default.DOUBLE_BSLASH);
                int depth = levels.Length;
                addressRange = m_DCon.GetRangeAtDepth(address, (ushort)depth);
            }
            else if (m_Gam == GroupAddressMode.TrippleLayer)
            {
                addressRange = m_DCon.GetRangeDataMid3LayerByAdress(selNodeProperty.FullAddress);
            }
            else
            {
                // Reached in two-level mode, where the selected main group directly holds the
                // addresses, so the main-group lookup is used.
                addressRange = m_DCon.GetRangeDataMain3LayerByAdress(selNodeProperty.FullAddress);
            }

            // With no matching range no columns are added and the table stays empty.
            if (addressRange == null)
            {
                return null;
            }

            // Addresses are returned keyed and sorted, so rows appear in key order.
            SortedList<ushort, KnxAddressData> subitems = m_DCon.GetAdressListFromRange(addressRange, false);

            dataTable.Columns.Add("col_Address");
            dataTable.Columns.Add("col_Type");
            dataTable.Columns.Add("col_Name");
            m_WidthArray = new ushort[] { 10, 10, 80 };
            m_TextAlignArray = new ushort[] { 1, 0, 0 };
            int index = 0;
            foreach (KeyValuePair<ushort, KnxAddressData> subitem in subitems)
            {
                dataTable.Rows.Add(subitem);
                // Address text follows the mode: dotted three-level or two-level form, or the raw
                // number in free mode.
                switch (m_Gam)
                {
                    case GroupAddressMode.TrippleLayer:
                        dataTable.Rows[index][0] = AddressCalc.AdressAsStringTripple(subitem.Value.Address);
                        break;
                    case GroupAddressMode.DoubleLayer:
                        dataTable.Rows[index][0] = AddressCalc.AdressAsStringDouble(subitem.Value.Address);
                        break;
                    case GroupAddressMode.FreeLayer:
                        dataTable.Rows[index][0] = subitem.Value.Address;
                        break;
                }

                dataTable.Rows[index][1] = subitem.Value.Dpt;
                dataTable.Rows[index][2] = subitem.Value.Name;
                index++;
            }

            m_Caption = string.Format("{0}: ", m_View.MainWindow_Subgroups);

            return dataTable;
        }

        /// <summary>
        /// Build Subgroup detail tabel
        /// </summary>
        /// <param name="dataTable"></param>
        /// <param name="address"></param>
        private DataTable BuildSubDetailTable(DataTable dataTable, ushort address)
        {
            // Finds the address record and the DMX channels linked to it; each channel becomes one
            // row.
            KnxAddressData addressData = m_DCon.GetAdressDataFromAdress(address);
            List<DmxChannelData> channelList = m_DCon.CheckAddressForAssociation(addressData);

            dataTable.Columns.Add("col_DMX-Gruppe");
            dataTable.Columns.Add("col_DMX-Kanal");
            dataTable.Columns.Add("col_KNX-Objekt");
            m_WidthArray = new ushort[] { 10, 10, 80 };
            m_TextAlignArray = new ushort[] { 0, 0, 0 };
            int index = 0;
            DmxGroupData dmxGroupData;

            foreach (DmxChannelData dmxChannel in channelList)
            {
                dmxGroupData = null;
                // Scans every group, checking both its channel list and its master channel;
                // without a break, the last matching group wins.
                foreach (DmxGroupData dmxGroup in m_DCon.GetDataRoot().DmxDataRoot.DmxGroupDataList)
                {
                    if (dmxGroup.DmxChannelList.Contains(dmxChannel) || dmxGroup.MasterChannel == dmxChannel)
                    {
                        dmxGroupData = dmxGroup;
                    }
                }

                dataTable.Rows.Add(dmxChannel);
                // A channel in no group is shown as dashes in all three cells.
                if (dmxGroupData == null)
                {
                    dataTable.Rows[index][0] = "-";
                    dataTable.Rows[index][1] = "-";
                    dataTable.Rows[index][2] = "-";
                }
                else
                {
                    dataTable.Rows[index][0] = dmxGroupData.Description;
                    dataTable.Rows[index][1] = string.Format("({0}) {1}", dmxChannel.ChannelNumber, dmxChannel.Description);
                    if (dmxChannel.KnxObjectDataList.Count > 0)
                    {
                        // The object column shows the bit length of the channel's KNX object
                        // linked to this address; with several matches the last one wins, and with
                        // none the cell stays empty.
                        foreach (KnxObjectData knxObject in dmxChannel.KnxObjectDataList)
                        {
                            if (knxObject.AssociatedKnxAdressList.Contains(addressData))
                            {
                                dataTable.Rows[index][2] = string.Format("{0} Bit", knxObject.Length);
                            }
                        }
                    }
                }
                index++;
            }

            // Caption is only replaced when the address exists; it is then formatted per mode as
            // address then quoted name.
            if (addressData != null)
            {
                switch (m_Gam)
                {
                    case GroupAddressMode.DoubleLayer:
                        m_Caption = string.Format("{0} '{1}'", AddressCalc.AdressAsStringDouble(addressData.Address), addressData.Name);
                        break;
                    case GroupAddressMode.TrippleLayer:
                        m_Caption = string.Format("{0} '{1}'", AddressCalc.AdressAsStringTripple(addressData.Address), addressData.Name);
                        break;
                    case GroupAddressMode.FreeLayer:
                        m_Caption = string.Format("{0} '{1}'", addressData.Address, addressData.Name);
                        break;
                    default:
                        break;
                }

            }

            return dataTable;
        }

        /// <summary>
        /// Top level of free mode: every range with its start and end address; no caption is set,
        /// so the previous caption stays.
        /// </summary>
        private DataTable BuildRangeTable(DataTable dataTable, NodePropertyKnx selNodeProperty)
        {
            SortedList<ushort, KnxRangeData> rangeList = m_DCon.GetDataRoot().KnxDataRoot.KnxRangesFreeLayerList;

            dataTable.Columns.Add("col_Bereichsbeginn");
            dataTable.Columns.Add("col_Bereichsende");
            dataTable.Columns.Add("col_Name");
            m_WidthArray = new ushort[] { 10, 10, 80 };
            m_TextAlignArray = new ushort[] { 1, 1, 0 };
            int index = 0;
            foreach (KeyValuePair<ushort, KnxRangeData> range in rangeList)
            {
                dataTable.Rows.Add(range);
                dataTable.Rows[index][0] = range.Value.StartAddress;
                // End is shown as start plus size, e.g. start 100 with size 20 gives 120.
                dataTable.Rows[index][1] = range.Value.StartAddress + range.Value.Size;
                dataTable.Rows[index][2] = range.Value.Name;
                index++;
            }

            return dataTable;
        }
    }
}
