namespace WelraTia.Ett.Data
{
    using System.Collections.Generic;

    using ZALNOVIO.ETT.Core.Logging;

    using WelraTia.Ett.Common;
    using WelraTia.Ett.Data.Dmx;
    using WelraTia.Ett.Data.General;
    using WelraTia.Ett.Data.Knx;
    using ZALNOVIO.ETT.XPort;

    /// <summary>
    /// Connects GUI to real data.
    /// </summary>
    public class DataConnector : BaseDataConnector
    {
        /// <summary>
        /// Singelton instance of connector.
        /// </summary>
        private static DataConnector instance;

        #region member variables
        /// <summary>
        /// Name of ProjFile
        /// </summary>
        private string m_FileName;

        /// <summary>
        /// Logger instance
        /// </summary>
        private ETTLog m_Log;

        /// <summary>
        /// DataSource object, incl. DataRoot
        /// </summary>
        private DataSource m_DataSource;

        /// <summary>
        /// KnxRange for 3 Level Mode
        /// </summary>
        private KnxRangeData m_KnxRangeThreeLayer;

        /// <summary>
        /// KnxRange for "Free" Mode
        /// </summary>
        private KnxRangeData m_KnxRangeFree;

        /// <summary>
        /// List of KNX Adresses
        /// </summary>
        private SortedList<ushort, KnxAddressData> m_KnxAdresses;

        /// <summary>
        /// Serializer object
        /// </summary>
        private ISerializer m_Serializer;
        #endregion

        #region properties
        /// <summary>
        /// Gets FileName.
        /// </summary>
        public string FileName
        {
            get
            {
                return this.m_FileName;
            }
        }

        /// <summary>
        /// Gets or sets Path from  Files
        /// </summary>
        public string FilePath
        {
            get
            {
                DataRoot root = this.GetDataRoot();
                return root.ProjData.Filepath;
            }

            set
            {
                DataRoot root = this.GetDataRoot();
                root.ProjData.Filepath = value;
            }
        }

        /// <summary>
        /// Gets or sets Physical KNX Adress of Project.
        /// </summary>
        public ushort PhysicalAddress
        {
            get
            {
                return this.m_DataSource.DataRoot.ProjData.PhysicalAddress;
            }

            set
            {
                this.m_DataSource.DataRoot.ProjData.PhysicalAddress = value;
                this.IsDirty = true;
            }
        }

        /// <summary>
        /// Gets or sets KNX Telegram Rate of Project.
        /// </summary>
        public int TelegramRate
        {
            get
            {
                return this.m_DataSource.DataRoot.ProjData.TelegramRate;
            }

            set
            {
                this.m_DataSource.DataRoot.ProjData.TelegramRate = value;
                this.IsDirty = true;
            }
        }
        #endregion

        // ########################################################################################

        #region constructor
        /// <summary>
        /// Initializes a new instance of the DataConnector class.
        /// </summary>
        private DataConnector()
        {
            // The logger is taken first so errors that occur later in setup can be logged.
            this.GetLogger();
            this.m_FileName = string.Empty;
            this.m_DataSource = DataSource.Instance();
            this.m_KnxAdresses = new SortedList<ushort, KnxAddressData>();
            this.m_KnxRangeThreeLayer = new KnxRangeData();
            this.m_KnxRangeFree = new KnxRangeData();
            // The constructor clears the shared DataSource instance, so the singleton always
            // begins as an empty project.
            this.ClearProject();
        }

        /// <summary>
        /// Get Logger instance
        /// </summary>
        private void GetLogger()
        {
            if (this.m_Log == null)
            {
                this.m_Log = ETTLog.Instance;
            }
        }

        /// <summary>
        /// Gets access to Datasource
        /// </summary>
        /// <returns> DataSource access </returns>
        public DataRoot GetDataRoot()
        {
            return this.m_DataSource.DataRoot;
        }
        /// <summary>
        /// Sets the data root of the Datasource
        /// </summary>
        /// <param name="root"> the data root</param>
        public void SetDataRoot(DataRoot root)
        {
            this.m_DataSource.DataRoot = root;
            this.m_KnxAdresses = root.KnxDataRoot.KnxAdressesList;
            this.m_KnxRangeThreeLayer.Childelements = root.KnxDataRoot
                                                          .KnxRanges3LayerList;
            this.m_KnxRangeFree.Childelements = root.KnxDataRoot.KnxRangesFreeLayerList;
        }
        /// <summary>
        /// Gets DataConnector instance.
        /// </summary>
        /// <returns>DataConnector instance</returns>
        public static DataConnector GetInstance()
        {
            if (instance == null)
            {
                instance = new DataConnector();
            }

            return instance;
        }

        /// <summary>
        /// Initializes a new instance of the DataConnector class for test environment.
        /// </summary>
        /// <param name="test">Test Parameter (not in use)</param>
        private DataConnector(bool test)
        {
            this.m_FileName = string.Empty;
            this.m_DataSource = new DataSource();
            this.m_KnxAdresses = new SortedList<ushort, KnxAddressData>();
            this.m_KnxRangeThreeLayer = new KnxRangeData();
            this.m_KnxRangeFree = new KnxRangeData();
            // The test instance has no logger, so load or save failures here throw a
            // NullReferenceException from the catch block.
            this.ClearKnxLists();
        }

        /// <summary>
        /// Get empty DataConnerctor instance for test purpose.
        /// </summary>
        /// <returns>DataConnector instance</returns>
        public static DataConnector GetEmptyInstance()
        {
            DataConnector tmp = new DataConnector(true);
            return tmp;
        }
        #endregion

        #region functions

        public SortedList<ushort, KnxAddressData> GetAllKnxAdresses()
        {
            return this.m_KnxAdresses;
        }

        /// <summary>
        /// Returns sum oy KNX Objects within data root, except the paramter.
        /// </summary>
        /// <param name="exceptChannel">Exception object</param>
        /// <returns>Count.</returns>
        public int CountKNXObjects(DmxChannelData exceptChannel)
        {
            int count = 0;
            count = this.CountKNXObjects();
            // Subtracts the channel's own object count, assuming the channel is part of the data
            // root.
            count -= exceptChannel.KnxObjectDataList.Count;
            return count;
        }

        /// <summary>
        /// Returns sum oy KNX Objects within data root.
        /// </summary>
        /// <returns>Count.</returns>
        public int CountKNXObjects()
        {
            int count = 0;
            foreach (DmxGroupData group in this.m_DataSource.DataRoot.DmxDataRoot.DmxGroupDataList)
            {
                foreach (DmxChannelData ch in group.DmxChannelList)
                {
                    count += ch.KnxObjectDataList.Count;
                }

                if (group.MasterChannel != null)
                {
                    // Master channel objects are counted along with the ordinary channel objects.
                    count += group.MasterChannel.KnxObjectDataList.Count;
                }
            }

            foreach (LimitsData limit in this.m_DataSource.DataRoot.LimitListe)
            {
                if (limit.LimitInputObj != null)
                    count++;
                if (limit.LimitOutputObj != null)
                    count++;
            }

            return count;
        }

        /// <summary>
        /// Returns sum oy KNX Connections within data root.
        /// </summary>
        /// <returns>Count.</returns>
        public int CountKNXConnections()
        {
            int count = 0;
            foreach (DmxGroupData group in this.m_DataSource.DataRoot.DmxDataRoot.DmxGroupDataList)
            {
                foreach (DmxChannelData ch in group.DmxChannelList)
                {
                    foreach (KnxObjectData obj in ch.KnxObjectDataList)
                    {
                        count += obj.AssociatedKnxAdressList.Count;
                    }
                }

                if (group.MasterChannel != null)
                {
                    foreach (KnxObjectData obj in group.MasterChannel.KnxObjectDataList)
                    {
                        count += obj.AssociatedKnxAdressList.Count;
                    }
                }
            }

            foreach (LimitsData limit in this.m_DataSource.DataRoot.LimitListe)
            {
                if (limit.LimitInputObj != null)
                    count += limit.LimitInputObj.AssociatedKnxAdressList.Count;
                if (limit.LimitOutputObj != null)
                    count += limit.LimitOutputObj.AssociatedKnxAdressList.Count;
            }

            return count;
        }

        /// <summary>
        /// Returns list of KNX connections. Used for count only.
        /// </summary>
        /// <returns>List of Knx connections.</returns>
        public SortedList<ushort, KnxAddressData> GetKNXConnections()
        {
            SortedList<ushort, KnxAddressData> list = new SortedList<ushort, KnxAddressData>();
            foreach (DmxGroupData group in this.m_DataSource.DataRoot.DmxDataRoot.DmxGroupDataList)
            {
                foreach (DmxChannelData ch in group.DmxChannelList)
                {
                    foreach (KnxObjectData obj in ch.KnxObjectDataList)
                    {
                        foreach (KnxAddressData addr in obj.AssociatedKnxAdressList)
                        {
                            // Collected per distinct address number, so an address shared by
                            // several objects counts once.
                            if (!list.ContainsKey(addr.Address))
                            {
                                list.Add(addr.Address, addr);
                            }
                        }
                    }
                }

                if (group.MasterChannel != null)
                {
                    foreach (KnxObjectData obj in group.MasterChannel.KnxObjectDataList)
                    {
                        foreach (KnxAddressData addr in obj.AssociatedKnxAdressList)
                        {
                            if (!list.ContainsKey(addr.Address))
                            {
                                list.Add(addr.Address, addr);
                            }
                        }
                    }
                }
            }

            foreach (LimitsData limit in this.m_DataSource.DataRoot.LimitListe)
            {
                if (limit.LimitInputObj != null)
                {
                    foreach (KnxAddressData addr in limit.LimitInputObj.AssociatedKnxAdressList)
                    {
                        if (!list.ContainsKey(addr.Address))
                        {
                            list.Add(addr.Address, addr);
                        }
                    }
                }

                // The output object is used without a null check, unlike the input object above.
                foreach (KnxAddressData addr in limit.LimitOutputObj.AssociatedKnxAdressList)
                {
                    if (!list.ContainsKey(addr.Address))
                    {
                        list.Add(addr.Address, addr);
                    }
                }
            }

            return list;
        }

        /// <summary>
        /// Gets XPort data for serialization.
        /// </summary>
        /// <returns>XPort data</returns>
        public XPortData GetXPortData()
        {
            return this.m_DataSource.DataRoot.XPortDataRoot;
        }

        /// <summary>
        /// Set XPort data for serialization.
        /// </summary>
        /// <param name="data"> XPortData</param>
        public void SetXPortData(XPortData data)
        {
            this.m_DataSource.DataRoot.XPortDataRoot = data;
            this.IsDirty = true;
        }

        /// <summary>
        /// Gets GatewayMode data for serialization.
        /// </summary>
        /// <returns>gateway mode</returns>
        public DmxGatewayMode GetDmxGatewayMode()
        {
            return this.m_DataSource.DataRoot.DmxGatewayMode;
        }

        /// <summary>
        /// Set DmxGatewayMode data for serialization.
        /// </summary>
        /// <param name="_Mode"> gateway mode</param>
        public void SetDmxGatewayMode(DmxGatewayMode _Mode)
        {
            this.m_DataSource.DataRoot.DmxGatewayMode = _Mode;
        }

        /// <summary>
        /// Gets GroupAddressMode data for serialization.
        /// </summary>
        /// <returns>string data</returns>
        public string GetGroupAddressMode()
        {
            return this.m_DataSource.DataRoot.GrpAddrMode;
        }

        /// <summary>
        /// Set GroupAddressMode data for serialization.
        /// </summary>
        /// <param name="_Mode"> string</param>
        public void SetGoupAddressMode(string _Mode)
        {
            this.m_DataSource.DataRoot.GrpAddrMode = _Mode;
            this.IsDirty = true;
        }
        #endregion

        #region KnxRange Management Functions
        /// <summary>
        /// Gets Free KnxAddress
        /// </summary>
        /// <param name="range">the scanned Range</param>
        /// <returns>first found free address</returns>
        public KnxAddressData GetFirstFreeAdress(KnxRangeData range)
        {
            // ignore New Address 0
            int offset = 0;

            if (range.StartAddress == 0)
            {
                offset = 1;
            }

            SortedList<ushort, KnxAddressData> allAddressesOfThisRange
                = this.GetAdressListFromRange(range, false);

            // A range whose stored addresses already number Size or more is reported full without
            // scanning.
            if (allAddressesOfThisRange.Count >= range.Size)
            {
                // full
                return null;
            }

            // The loop bound is inclusive, so it can test one address past the end of the range;
            // with StartAddress 0 the scan starts at 1 because address 0 is skipped.
            for (int i = offset; i <= range.Size; i++)
            {
                if (!allAddressesOfThisRange.ContainsKey((ushort)(range.StartAddress + i)))
                {
                    return new KnxAddressData((ushort)(range.StartAddress + i), string.Empty);
                }
            }

            // no free address found
            return null;
        }

        /// <summary>
        /// Checks Availability of New Range.
        /// </summary>
        /// <param name="startAddress">the start address</param>
        /// <param name="size">the size</param>
        /// <param name="exceptRange">a Range to be ignored (used for Resize of existing range)</param>
        /// <returns>true = no overlap found</returns>
        public bool CheckIfNewRangeFitsTopLevel(ushort startAddress, ushort size, KnxRangeData exceptRange)
        {
            KnxRangeData tempData = new KnxRangeData();
            tempData.StartAddress = Constants.Default.USHORT_0;
            tempData.Size = Constants.Default.USHORT_65535;
            // The top-level check uses a temporary parent of start 0 and size 65535 that shares
            // the live free-mode child list, so only overlap with top-level free ranges is tested.
            tempData.Childelements = this.m_KnxRangeFree.Childelements;
            return this.CheckIfNewRangeFitsInRange(tempData, startAddress, size, exceptRange);
        }

        /// <summary>
        /// Checks Availability of New Range.
        /// </summary>
        /// <param name="parentRange">the to be scanned range</param>
        /// <param name="startAddress">the start address</param>
        /// <param name="size">the size</param>
        /// <param name="exceptRange">a Range to be ignored</param>
        /// <returns>true = no overlap found</returns>
        public bool CheckIfNewRangeFitsInRange(KnxRangeData parentRange, ushort startAddress, ushort size, KnxRangeData exceptRange)
        {
            // End is computed in int so start plus size cannot wrap; for example start 65000 with
            // size 600 gives 65599 and is rejected instead of wrapping to a small ushort.
            int tempEndAddress = startAddress + size - 1;
            if (tempEndAddress >= Constants.Default.USHORT_65535)
            {
                return false;
            }

            ushort endAddress = (ushort)tempEndAddress;

            // overlaps?
            bool fits = true;

            // The new range must lie wholly inside the parent: start at or after the parent start
            // and end at or before parent start plus size minus one.
            if (endAddress > (parentRange.StartAddress + parentRange.Size - 1)
                || startAddress < parentRange.StartAddress)
            {
                return false;
            }

            foreach (KeyValuePair<ushort, KnxRangeData> range in parentRange.Childelements)
            {
                if (exceptRange != null)
                {
                    // ignore exceptRange
                    if (range.Key == exceptRange.StartAddress)
                    {
                        continue;
                    }
                }

                ushort otherRangeStart = range.Value.StartAddress;
                // Cast back to ushort, so a child whose start plus size passes 65535 wraps to a
                // small end value.
                ushort otherRangeEnd = (ushort)(otherRangeStart + range.Value.Size - 1);

                // every not affected Range is ok
                if (startAddress <= otherRangeEnd && endAddress >= otherRangeStart)
                {
                    fits = false;
                }
            }

            return fits;
        }

        /// <summary>
        /// Checks ifResize, add is possible.
        /// </summary>
        /// <param name="range">the range</param>
        /// <param name="startAddress">start address</param>
        /// <param name="size">size of range</param>
        /// <returns>valid resize</returns>
        public bool CheckIfResizeIsPossible(KnxRangeData range, ushort startAddress, ushort size)
        {
            // overlaps?
            int tempEndAddress = startAddress + size;
            if (tempEndAddress > Constants.Default.USHORT_65535)
            {
                return false;
            }

            ushort endAddress = (ushort)tempEndAddress;

            foreach (KeyValuePair<ushort, KnxRangeData> child in range.Childelements)
            {
                // Every child must start at or after the range's current start and end at or
                // before the new end; any child outside makes the resize invalid.
                if (child.Key < range.StartAddress)
                {
                    return false;
                }

                if ((child.Key + child.Value.Size) > endAddress)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Gets next free knx address
        /// </summary>
        /// <param name="currentAddress">current address</param>
        /// <returns>next free address</returns>
        public KnxAddressData GetNextFreeAddress(KnxAddressData currentAddress)
        {
            // The cast wraps 65535 plus one to 0, which makes the search begin again from address
            // 0.
            ushort newAddr = (ushort)(currentAddress.Address + 1);

            // The loop stops before 65535, so that address is never returned as free.
            while (newAddr < Constants.Default.USHORT_65535)
            {
                if (!this.m_KnxAdresses.ContainsKey(newAddr))
                {
                    return new KnxAddressData(newAddr, string.Empty);
                }

                newAddr++;
            }

            return null;
        }

        /// <summary>
        /// Gets next free knx address range
        /// </summary>
        /// <param name="currentRange">current range address</param>
        /// <returns>next free range</returns>
        public KnxRangeData GetNextFreeRange(KnxRangeData currentRange)
        {
            ushort shift = currentRange.Size;
            ushort startAddresss = currentRange.StartAddress;

            // Candidates step by the current range's size from the address just past it; with
            // start 2048 and size 2048 it tries 4096, 6144 and so on among the three-level main
            // keys.
            ushort tempAddress = (ushort)(startAddresss + shift);

            while (tempAddress < Constants.Default.USHORT_65535)
            {
                if (!this.m_KnxRangeThreeLayer.Childelements.ContainsKey(tempAddress))
                {
                    return new KnxRangeData(tempAddress);
                }

                // Guards against coming back around to the original start after ushort wraparound;
                // a shift of 0 would otherwise spin forever.
                if (tempAddress == startAddresss)
                {
                    // back at the start, nothing free
                    return null;
                }

                tempAddress += shift;
            }

            return null;
        }

        /// <summary>
        /// Gets first free range, used for 'Free' mode address design.
        /// </summary>
        /// <returns>first free Range</returns>
        public KnxRangeData GetFirstFreeRange()
        {
            // use topLayer
            KnxRangeData freeRange = new KnxRangeData();
            freeRange.Childelements = this.m_KnxRangeFree.Childelements;
            return this.GetFirstFreeSubrange2(freeRange);
        }

        /// <summary>
        /// Gets first free range, used for 'Free' mode address design.
        /// </summary>
        /// <param name="range">range to be searched</param>
        /// <returns>first found free Range</returns>
        private KnxRangeData GetFirstFreeSubrange2(KnxRangeData range)
        {
            KnxRangeData firstFreeRange = new KnxRangeData();
            if (range.Childelements.Count == 0)
            {
                // no sub ranges, the range itself is empty
                firstFreeRange.StartAddress = 1;
                // With no free ranges yet, the first proposed range is 1..1024, leaving address 0
                // unused.
                firstFreeRange.Size = 1024;
            }
            else
            {
                // find free Range at end of list

                KnxRangeData range_child = range.Childelements.Values[
                    range.Childelements.Count - 1];

                if (range_child == null)
                {
                    return null;
                }

                firstFreeRange.StartAddress = (ushort)(range_child.StartAddress + range_child.Size);
                firstFreeRange.Size = range_child.Size;
            }

            return firstFreeRange;
        }

        /// <summary>
        /// Gets first range containing the address in the depth
        /// </summary>
        /// <param name="startAdr"> start address entry</param>
        /// <param name="depth">depth of range address</param>
        /// <returns>found KnxRange</returns>
        public KnxRangeData GetRangeAtDepth(ushort startAdr, ushort depth)
        {
            if (this.m_KnxRangeFree == null)
                return null;

            KnxRangeData searchBase = new KnxRangeData();
            // Subtracts 2 from the depth; a depth below 2 wraps the ushort to a very large value.
            depth = (ushort)(depth - 2);
            searchBase.Childelements = m_KnxRangeFree.Childelements;
            return this.GetRangeAtLayerRekursiv(searchBase, startAdr, depth);
        }

        /// <summary>
        /// Returns the range where the serach adress is "inside" in the right depth.
        /// </summary>
        /// <param name="range">range to be found</param>
        /// <param name="depth">depth of parent</param>
        /// <returns>the new parent range.</returns>
        public KnxRangeData GetParentRange(KnxRangeData range, ushort depth)
        {
            if (depth <= 2)
            {
                // if smaller or equal, the range is on top leve, no parent
                return null;
            }

            if (this.m_KnxRangeFree == null)
                return null;

            KnxRangeData searchBase = new KnxRangeData();

            // -3: 2 due to 2 tops, -1 because a name or size is one level up
            depth = (ushort)(depth - 3);

            searchBase.Childelements = this.m_KnxRangeFree.Childelements;
            return this.GetRangeAtLayerContainingAddress(searchBase, range.StartAddress, depth);
        }

        /// <summary>
        /// Gets first range containing the address in the depth.
        /// </summary>
        /// <param name="rangeData">the range where to search</param>
        /// <param name="searchAddr">the address containing name or size (inside the range)</param>
        /// <param name="depth">depth of range address</param>
        /// <returns>found KnxRange</returns>
        private KnxRangeData GetRangeAtLayerContainingAddress(KnxRangeData rangeData, ushort searchAddr, ushort depth)
        {
            KnxRangeData result;

            // Positive depth only descends; ranges are compared only at depth 0, and the first
            // match in key order wins.
            if (depth > Constants.Default.INT_0)
            {
                depth--;
                foreach (KeyValuePair<ushort, KnxRangeData> child in rangeData.Childelements)
                {
                    result = this.GetRangeAtLayerContainingAddress(child.Value, searchAddr, depth);
                    if (result != null)
                    {
                        return result;
                    }
                }
            }
            else
            {
                foreach (KeyValuePair<ushort, KnxRangeData> child in rangeData.Childelements)
                {
                    // A child matches when its start is at or before the address and its last
                    // address (start plus size minus one) is at or after it.
                    if (child.Key <= searchAddr)
                    {
                        if (searchAddr <= (child.Key + child.Value.Size - 1))
                        {
                            // equal bound or inside;
                            return child.Value;
                        }
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Gets Range at a specific layer
        /// </summary>
        /// <param name="rangeData">search rekursiv in this range </param>
        /// <param name="startAdr">search this address</param>
        /// <param name="depth">depth to loop</param>
        /// <returns>first found range</returns>
        private KnxRangeData GetRangeAtLayerRekursiv(KnxRangeData rangeData, ushort startAdr, ushort depth)
        {
            KnxRangeData result;

            if (depth > Constants.Default.INT_0)
            {
                depth--;
                foreach (KeyValuePair<ushort, KnxRangeData> child in rangeData.Childelements)
                {
                    result = this.GetRangeAtLayerRekursiv(child.Value, startAdr, depth);
                    if (result != null)
                    {
                        return result;
                    }
                }
            }
            else
            {
                foreach (KeyValuePair<ushort, KnxRangeData> child in rangeData.Childelements)
                {
                    // Unlike the containment search, this level needs an exact start address
                    // match.
                    if (child.Key == startAdr)
                    {
                        return child.Value;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Gets first free main group, used for DPT design.
        /// </summary>
        /// <returns>first free main group</returns>
        public KnxRangeData GetFirstFreeMainGroup()
        {
            // Three-level mode allows at most 32 main groups.
            if (this.m_KnxRangeThreeLayer.Childelements.Count >= Constants.Default.USHORT_32)
            {
                // akready to many
                return null;
            }

            // A list count is never negative, so this branch never runs.
            if (this.m_KnxRangeThreeLayer.Childelements.Count < Constants.Default.USHORT_0)
            {
                // no free main group at all
                return new KnxRangeData(Constants.Default.USHORT_0);
            }

            ushort tempMain = Constants.Default.USHORT_0;

            // Main groups are walked in key order and compared with a running 0,1,2... counter;
            // the first gap is returned, otherwise the one after the last. For mains 0,1,3 it
            // returns main 2.
            foreach (KeyValuePair<ushort, KnxRangeData> child in
                this.m_KnxRangeThreeLayer.Childelements)
            {
                if (tempMain != child.Value.MainGroup)
                {
                    // found a none existing main
                    return new KnxRangeData(
                         AddressCalc.MainGroupAsFullAdress(tempMain));
                }

                tempMain++;
            }

            // if all, no return use the next one
            return new KnxRangeData(
                     AddressCalc.MainGroupAsFullAdress(tempMain));
        }

        /// <summary>
        /// Gets first free mid group, used for DPT design.
        /// </summary>
        /// <param name="mainGroup">the main group to be scanned</param>
        /// <returns>first free mid group</returns>
        public KnxRangeData GetFirstFreeMidGroup(KnxRangeData mainGroup)
        {
            KnxRangeData freeMid = null;

            // A main group holds at most 8 mid groups of 256 addresses each, which is 2048.
            if (mainGroup.Childelements.Count >= Constants.Default.USHORT_8)
            {
                // akready to many
                return null;
            }

            if (mainGroup.Childelements.Count == Constants.Default.USHORT_0)
            {
                // no free mid anyway
                freeMid = new KnxRangeData(Constants.Default.USHORT_0);
                freeMid.Size = Constants.Default.USHORT_256;
                return freeMid;
            }

            // Mid offsets 0, 256, ... 1792 are tried; the returned range holds only the offset,
            // with the main group's start not added.
            for (ushort tempMid = 0; tempMid <= 1792; tempMid += Constants.Default.USHORT_256)
            {
                if (!mainGroup.Childelements.ContainsKey((ushort)((tempMid) + (mainGroup.StartAddress))))
                {
                    // found a none existing mid
                    freeMid = new KnxRangeData(tempMid);
                    freeMid.Size = Constants.Default.USHORT_256;
                    return freeMid;
                }
            }

            // if all existing no return
            return freeMid;
        }

        /// <summary>
        /// Gets a 3 Layer Range by a search address defined as MID.
        /// </summary>
        /// <param name="adress">3 layered mid address</param>
        /// <returns>searched range</returns>
        public KnxRangeData GetRangeDataMid3LayerByAdress(ushort adress)
        {
            if (this.m_DataSource.DataRoot == null)
            {
                return null;
            }

            foreach (KeyValuePair<ushort, KnxRangeData> kvp in this.m_DataSource.DataRoot.KnxDataRoot.KnxRanges3LayerList)
            {
                foreach (KeyValuePair<ushort, KnxRangeData> mid in kvp.Value.Childelements)
                {
                    if (mid.Value.StartAddress == adress)
                    {
                        return mid.Value;
                    }
                }
            }

            // not found
            return null;
        }

        /// <summary>
        /// Gets a 3 Layer Range by a search address defined as MAiN.
        /// </summary>
        /// <param name="adress">3 layered main address</param>
        /// <returns>searched range</returns>
        public KnxRangeData GetRangeDataMain3LayerByAdress(ushort adress)
        {
            if (this.m_DataSource.DataRoot == null)
            {
                return null;
            }

            foreach (KeyValuePair<ushort, KnxRangeData> kvp in
                this.m_DataSource.DataRoot.KnxDataRoot.KnxRanges3LayerList)
            {
                if (kvp.Value.StartAddress == adress)
                {
                    return kvp.Value;
                }
            }

            // not found
            return null;
        }

        /// <summary>
        /// Gets a Knx Address List by a Range and Subrangelist to exclude
        /// </summary>
        /// <param name="range">range to be scanned</param>
        /// <param name="excSubRanges">exclude sub ranges</param>
        /// <returns>list of addresses</returns>
        public SortedList<ushort, KnxAddressData> GetAdressListFromRange(KnxRangeData range, bool excSubRanges)
        {
            SortedList<ushort, KnxRangeData> subRanges = range.Childelements;
            SortedList<ushort, KnxAddressData> allAddressesOfThisRange = new SortedList<ushort, KnxAddressData>();
            ushort minAddress = range.StartAddress;
            // Last address is start plus size minus one; a zero size wraps this to a large value.
            ushort maxAddress = (ushort)(minAddress + range.Size - 1);
            foreach (KeyValuePair<ushort, KnxAddressData> address in this.m_KnxAdresses)
            {
                if (minAddress <= address.Key && maxAddress >= address.Key)
                {
                    // take this address into list
                    if (excSubRanges && subRanges != null)
                    {
                        bool isInSubrange = false;
                        foreach (KeyValuePair<ushort, KnxRangeData> subrange in subRanges)
                        {
                            ushort subrange_min = subrange.Key;
                            ushort subrange_max = (ushort)(subrange_min + subrange.Value.Size - 1);
                            // When excSubRanges is set, addresses inside any child range are left
                            // out because lower levels own them.
                            if (subrange.Key <= address.Key && subrange_max >= address.Key)
                            {
                                isInSubrange = true;
                            }
                        }

                        if (!isInSubrange)
                        {
                            // no subranges addr are handled on lower levels
                            allAddressesOfThisRange.Add(address.Key, address.Value);
                        }
                    }
                    else
                    {
                        // add all
                        allAddressesOfThisRange.Add(address.Key, address.Value);
                    }
                }
            }

            return allAddressesOfThisRange;
        }
        #endregion

        #region Knx Data Management

        public void ChangeBoundedObjects(KnxAddressData newObject, ushort oldAdress)
        {
            List<DmxGroupData> liste = this.m_DataSource.DataRoot.DmxDataRoot.DmxGroupDataList;
            List<KnxAddressData> remAdrList = new List<KnxAddressData>();
            List<KnxAddressData> addAdrList = new List<KnxAddressData>();

            foreach (DmxGroupData group in liste)
            {
                foreach (DmxChannelData dmxCh in group.DmxChannelList)
                {
                    foreach (KnxObjectData obj in dmxCh.KnxObjectDataList)
                    {
                        // The scratch lists are reused for each object so that changes to one
                        // object cannot leak into another.
                        remAdrList.Clear();
                        addAdrList.Clear();

                        // Matches are gathered first and applied after the loop, because changing
                        // AssociatedKnxAdressList while it is enumerated would throw.
                        foreach (KnxAddressData adr in obj.AssociatedKnxAdressList)
                        {
                            if (adr.Address == oldAdress)
                            {
                                addAdrList.Add(newObject);
                                remAdrList.Add(adr);
                            }
                        }

                        this.RemoveListFromList(remAdrList, obj.AssociatedKnxAdressList);
                        this.AddListFromList(addAdrList, obj.AssociatedKnxAdressList);
                    }
                }
            }

            this.IsDirty = true;
        }

        private void RemoveListFromList(List<KnxAddressData> remList, List<KnxAddressData> liste)
        {
            foreach (KnxAddressData item in remList)
            {
                liste.Remove(item);
            }
        }

        private void AddListFromList(List<KnxAddressData> addList, List<KnxAddressData> liste)
        {
            foreach (KnxAddressData item in addList)
            {
                liste.Add(item);
            }
        }

        /// <summary>
        /// Adds new KnxObject
        /// </summary>
        /// <param name="adress">address value</param>
        /// <param name="dptString">dpt name</param>
        /// <param name="name">name of object</param>
        /// <returns>new KnxAddressData</returns>
        public KnxAddressData AddAddress(ushort adress, string dptString, string name)
        {
            // Only the names Dimmer, None, Schalter and Wert are accepted; any other string throws
            // GeneralDataException.
            Dpt dpt = Dpt.None;

            if (dptString.Equals(Dpt.Dimmer.ToString()))
            {
                dpt = Dpt.Dimmer;
            }
            else if (dptString.Equals(Dpt.None.ToString()))
            {
                dpt = Dpt.None;
            }
            else if (dptString.Equals(Dpt.Schalter.ToString()))
            {
                dpt = Dpt.Schalter;
            }
            else if (dptString.Equals(Dpt.Wert.ToString()))
            {
                dpt = Dpt.Wert;
            }
            else
            {
                throw new GeneralDataException(Constants.Default.UNKNOWN_DPT);
            }

            return this.AddAddress(adress, dpt, name);
        }

        /// <summary>
        /// Adds new KnxObject
        /// </summary>
        /// <param name="address">address value</param>
        /// <param name="dpt">dpt byte</param>
        /// <param name="name">name of object</param>
        /// <returns>new KnxAddressData</returns>
        public KnxAddressData AddAddress(ushort address, Dpt dpt, string name)
        {
            if (this.m_KnxAdresses.ContainsKey(address))
                return null;

            // Re-reads the address list from the data root before inserting, so the new entry
            // lands in the list that gets saved even when the cached reference has gone stale. The
            // duplicate check above still runs against the cached list.
            this.m_KnxAdresses = this.m_DataSource.DataRoot.KnxDataRoot.KnxAdressesList;

            // fill all connected ranges
            KnxAddressData addr_result = new KnxAddressData(address, dpt, name);
            // Surrounding main and mid ranges are built before the address is stored, so a new
            // address always has a three-level home; an address such as main 2, mid 3 gets a
            // 2048-wide main range and a 256-wide mid range if they are missing.
            this.BuildSurrRanges(address);
            this.m_KnxAdresses.Add(address, addr_result);
            this.IsDirty = true;
            return addr_result;
        }

        public KnxAddressData EditAddress(KnxAddressData originalAddres, ushort fullAddress, Dpt dpt, string name)
        {
            // If the address is unchanged the object is edited in place and the address list and
            // ranges are left alone.
            if (originalAddres.Address == fullAddress)
            {
                //only change text and DPT
                originalAddres.Dpt = dpt;
                originalAddres.Name = name;
                IsDirty = true;
                return originalAddres;
            }
            // Moving to an address that is already taken is refused with null, and nothing is
            // changed.
            if (null != GetAdressDataFromAdress(fullAddress))
            {
                return null;
            }
            // The old key has to be removed before Address changes, because the list is keyed by
            // the address value.
            this.m_KnxAdresses.Remove(originalAddres.Address);

            originalAddres.Address = fullAddress;
            originalAddres.Dpt = dpt;
            originalAddres.Name = name;

            // fill all connected ranges
            this.BuildSurrRanges(fullAddress);
            this.m_KnxAdresses.Add(fullAddress, originalAddres);
            this.IsDirty = true;
            return originalAddres;
        }

        /// <summary>
        /// Adds new KnxRange to Mode 'Three Layer'
        /// </summary>
        /// <param name="adress">address of main group as full address with mid and sub = 0</param>
        /// <param name="name">name of the range</param>
        /// <returns>new KnxRangeData </returns>
        public KnxRangeData AddMainGroup(ushort adress, string name)
        {
            // main already exists
            if (this.m_KnxRangeThreeLayer.Childelements.ContainsKey(adress))
            {
                return null;
            }
            else
            {
                KnxRangeData result = new KnxRangeData(adress);
                result.Size = Constants.Default.USHORT_2048;
                result.Name = name;
                this.m_KnxRangeThreeLayer.Childelements.Add(adress, result);
                this.IsDirty = true;
                return result;
            }
        }

        /// <summary>
        /// Adds new Mid KnxRange to Mode 'Three Layer'
        /// </summary>
        /// <param name="adress">address of mid group as full address with sub = 0</param>
        /// <param name="name">name of the range</param>
        /// <returns>new KnxRangeData </returns>
        public KnxRangeData AddMidGroup(ushort adress, string name)
        {
            KnxRangeData main = this.GetRangeDataMain3LayerByAdress(
                    AddressCalc.ClearFromMidSub(adress));

            if (main == null)
            {
                main = this.AddMainGroup(AddressCalc.ClearFromMidSub(adress), string.Empty);
            }
            else
            {
                if (main.Childelements.ContainsKey(adress))
                {
                    return null;
                }
            }

            KnxRangeData result = new KnxRangeData(adress);
            result.Size = Constants.Default.USHORT_256;
            result.Name = name;
            main.Childelements.Add(adress, result);
            this.IsDirty = true;
            return result;
        }

        /// <summary>
        /// Adds new Range
        /// </summary>
        /// <param name="startAdress">start of the new range</param>
        /// <param name="size">size if the range</param>
        /// <param name="name">address name</param>
        /// <returns>new KnxRangeData </returns>
        public KnxRangeData AddTopLevelFreeRange(ushort startAdress, ushort size, string name)
        {
            if (this.m_KnxRangeFree.Childelements.ContainsKey(startAdress))
                return null;

            KnxRangeData result = new KnxRangeData(startAdress);
            result.Size = size;
            result.Name = name;
            this.m_KnxRangeFree.Childelements.Add(startAdress, result);
            this.IsDirty = true;
            return result;
        }

        /// <summary>
        /// Gets adress data from after select in GUI.
        /// </summary>
        /// <param name="adress"> selcted adress in gui</param>
        /// <returns> KnxAddressData</returns>
        public KnxAddressData GetAdressDataFromAdress(ushort adress)
        {
            if (!this.m_DataSource.DataRoot.KnxDataRoot.KnxAdressesList
                .ContainsKey(adress))
            {
                return null;
            }

            return this.m_DataSource.DataRoot.KnxDataRoot.KnxAdressesList[adress];
        }

        /// <summary>
        /// Changes Adress by AdressData
        /// </summary>
        /// <param name="oldAdr">old adress</param>
        /// <param name="newAdr">new adress</param>
        /// <returns>adress modified</returns>
        public KnxAddressData ChangeAdressFromAdressData(ushort oldAdr, ushort newAdr)
        {
            // Moving to address 0 is refused with null.
            if (newAdr != 0)
            {
                foreach (KeyValuePair<ushort, KnxAddressData> kvp in this
                    .m_DataSource.DataRoot.KnxDataRoot.KnxAdressesList)
                {
                    if (kvp.Key == oldAdr)
                    {
                        if (this.m_DataSource.DataRoot.KnxDataRoot.KnxAdressesList.ContainsKey(newAdr))
                        {
                            return null;
                        }

                        kvp.Value.Address = newAdr;
                        // Returns during the enumeration right after changing the list, so the
                        // enumerator is never advanced again; a newAdr already in use is refused above.
                        this.m_DataSource.DataRoot.KnxDataRoot.KnxAdressesList.Add(
                            newAdr, kvp.Value);
                        this.m_DataSource.DataRoot.KnxDataRoot.KnxAdressesList.Remove(
                            oldAdr);

                        this.IsDirty = true;
                        return kvp.Value;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Removes Range if possible.
        /// </summary>
        /// <param name="rangeData">the range</param>
        /// <param name="freeRange">the range is from free layer</param>
        /// <returns>True if remove success </returns>
        public bool RemoveRange(KnxRangeData rangeData, bool freeRange)
        {
            // first remove all associated adresses
            SortedList<ushort, KnxAddressData> adrList =
                this.GetAdressListFromRange(rangeData, false);

            SortedList<ushort, KnxAddressData> compareList =
                this.GetAllKnxAdresses();
            this.IsDirty = true;

            // The caller's range addresses are removed from the shared address list along with
            // every association, before the range itself is unlinked.
            foreach (KeyValuePair<ushort, KnxAddressData> kvp in adrList)
            {
                compareList.Remove(kvp.Key);
                this.RemoveAllAssociatedAddresses(kvp.Value);
            }

            if (freeRange)
            {
                return this.RemoveRangeByRange(rangeData, this.m_KnxRangeFree);
            }
            else
            {
                return this.RemoveRangeByRange(rangeData, this.m_KnxRangeThreeLayer);
            }
        }

        /// <summary>
        /// Removes Range from search base if possible.
        /// </summary>
        /// <param name="searchForRange">the range</param>
        /// <param name="searchBase">the search Base</param>
        /// <returns>True if remove success </returns>
        private bool RemoveRangeByRange(KnxRangeData searchForRange, KnxRangeData searchBase)
        {
            bool removed = false;
            // Depth-first search: children are searched before this level, and the search stops at
            // the first removal.
            foreach (KeyValuePair<ushort, KnxRangeData> kvp in searchBase.Childelements)
            {
                removed = this.RemoveRangeByRange(searchForRange, kvp.Value);
                if (removed)
                {
                    return removed;
                }
            }

            // finally
            if (searchBase.Childelements.ContainsValue(searchForRange))
            {
                // Found by reference with ContainsValue but removed by StartAddress key, so the
                // key has to equal the range's StartAddress.
                searchBase.Childelements.Remove(searchForRange.StartAddress);
                removed = true;
            }

            return removed;
        }

        /// <summary>
        /// Removes KnxAdress.
        /// </summary>
        /// <param name="adress">the selected adress</param>
        public void RemoveAdressData(ushort adress)
        {
            foreach (KeyValuePair<ushort, KnxAddressData> kvp in this
                    .m_DataSource.DataRoot.KnxDataRoot.KnxAdressesList)
            {
                if (kvp.Key == adress)
                {
                    this.RemoveAllAssociatedAddresses(kvp.Value);
                    this.m_DataSource.DataRoot.KnxDataRoot.KnxAdressesList.Remove(adress);
                    // Break is needed because the list was modified and further enumeration would
                    // throw.
                    break;
                }
            }

            this.IsDirty = true;
        }

        /// <summary>
        /// Checks adress range for associations.
        /// </summary>
        /// <param name="rangeData">the range</param>
        /// <returns>List of dmx channels</returns>
        public List<DmxChannelData> CheckRangeForAssociation(KnxRangeData rangeData)
        {
            List<DmxChannelData> channelList = new List<DmxChannelData>();
            SortedList<ushort, KnxAddressData> adrList =
                this.GetAdressListFromRange(rangeData, false);

            foreach (KeyValuePair<ushort, KnxAddressData> kvp in adrList)
            {
                List<DmxChannelData> addChn = this.CheckAddressForAssociation(kvp.Value);
                foreach (DmxChannelData addedChannel in addChn)
                {
                    if (!channelList.Contains(addedChannel))
                    {
                        channelList.Add(addedChannel);
                    }
                }
            }

            return channelList;
        }

        /// <summary>
        /// Checks adress for associations in limits.
        /// </summary>
        /// <param name="addressData">the address</param>
        /// <returns>List of limits</returns>
        public List<LimitsData> CheckAddressForAssociationInLimits(KnxAddressData addressData)
        {
            List<LimitsData> liste = GetDataRoot().LimitListe;
            List<LimitsData> channelList = new List<LimitsData>();

            foreach (LimitsData limitTmp in liste)
            {
                // LimitOutputObj is dereferenced without a null check, while the input object is
                // checked.
                foreach (KnxAddressData kadTmp in limitTmp.LimitOutputObj.AssociatedKnxAdressList)
                {
                    // Matching is by reference, so a different KnxAddressData with the same
                    // address number does not match.
                    if (addressData == kadTmp)
                    {
                        channelList.Add(limitTmp);
                    }
                }

                if (limitTmp.LimitInputObj != null)
                {
                    foreach (KnxAddressData kadTmp in limitTmp.LimitInputObj.AssociatedKnxAdressList)
                    {
                        if (addressData == kadTmp)
                        {
                            channelList.Add(limitTmp);
                        }
                    }
                }
            }

            return channelList;
        }

        /// <summary>
        /// Checks adress for associations.
        /// </summary>
        /// <param name="addressData">the address</param>
        /// <returns>List of dmx channels</returns>
        public List<DmxChannelData> CheckAddressForAssociation(KnxAddressData addressData)
        {
            List<DmxChannelData> channelList = new List<DmxChannelData>();
            foreach (DmxGroupData group in this.m_DataSource.DataRoot.DmxDataRoot.DmxGroupDataList)
            {
                if (group.MasterChannel != null)
                {
                    // master
                    this.AssociationInChannel(addressData, channelList, group.MasterChannel);
                }

                foreach (DmxChannelData ch in group.DmxChannelList)
                {
                    this.AssociationInChannel(addressData, channelList, ch);
                }
            }

            return channelList;
        }

        private void AssociationInChannel(KnxAddressData addressData, List<DmxChannelData> liste, DmxChannelData channel)
        {
            foreach (KnxObjectData obj in channel.KnxObjectDataList)
            {
                foreach (KnxAddressData kad in obj.AssociatedKnxAdressList)
                {
                    // A channel is added once for each matching link, so duplicates are possible
                    // here; CheckRangeForAssociation removes them.
                    if (kad == addressData)
                    {
                        liste.Add(channel);
                    }
                }
            }
        }

        /// <summary>
        /// Removes all associations.
        /// </summary>
        /// <param name="addressData">the address data</param>
        public void RemoveAllAssociatedAddresses(KnxAddressData addressData)
        {
            foreach (DmxGroupData group in this.m_DataSource.DataRoot.DmxDataRoot.DmxGroupDataList)
            {
                // master
                this.RemoveAssociatedAddress(addressData, group.MasterChannel);
                foreach (DmxChannelData ch in group.DmxChannelList)
                {
                    this.RemoveAssociatedAddress(addressData, ch);
                }
            }

            foreach (LimitsData limit in this.m_DataSource.DataRoot.LimitListe)
            {
                if (limit.LimitOutputObj.AssociatedKnxAdressList.Contains(addressData))
                {
                    limit.LimitOutputObj.AssociatedKnxAdressList.Remove(addressData);
                }

                if (limit.LimitInputObj != null)
                {
                    if (limit.LimitInputObj.AssociatedKnxAdressList.Contains(addressData))
                    {
                        limit.LimitInputObj.AssociatedKnxAdressList.Remove(addressData);
                    }
                }
            }

            // remove from Emails too
            EMailMasterEvents[] evArr = this.m_DataSource.DataRoot.EMailDatas.EMailMasterEventsArray;

            for (int pos = 0; pos < evArr.Length; pos++)
            {
                if (evArr[pos].Address != null && evArr[pos].Address == addressData)
                {
                    // do not delete, only clear connection
                    evArr[pos].Address = null;
                }
            }

            // set dirty
            this.IsDirty = true;
        }

        /// <summary>
        /// Removes the association from one channel.
        /// </summary>
        /// <param name="addressData">the address data</param>
        /// <param name="dmxCh">the channel</param>
        private void RemoveAssociatedAddress(KnxAddressData addressData, DmxChannelData dmxCh)
        {
            if (dmxCh != null)
            {
                foreach (KnxObjectData obj in dmxCh.KnxObjectDataList)
                {
                    obj.AssociatedKnxAdressList.Remove(addressData);
                    if (obj.TransmittingKnxAdress == addressData)
                    {
                        obj.TransmittingKnxAdress = null;
                        // If the transmitting address is removed, the first remaining associated
                        // address takes over, or null when none remain.
                        if (obj.AssociatedKnxAdressList.Count > 0)
                        {
                            obj.TransmittingKnxAdress = obj.AssociatedKnxAdressList[0];
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Validates Move of Main Group.
        /// </summary>
        /// <param name="srcMainRange">the selected address</param>
        /// <param name="destinationAddress">the destination</param>
        /// <returns>valid</returns>
        public bool ValidMoveMainDest(KnxRangeData srcMainRange, ushort destinationAddress)
        {
            KnxRangeData selectedTargetRange = this.GetRangeDataMain3LayerByAdress(AddressCalc.ClearFromMidSub(destinationAddress));

            SortedList<ushort, KnxAddressData> adrList = null;

            // Destination 0 is refused when the source range has an address stored at its own
            // start address.
            if (destinationAddress == 0)
            {
                adrList = this.GetAdressListFromRange(srcMainRange, false);
                if (adrList.ContainsKey(srcMainRange.StartAddress))
                {
                    return false;
                }
            }

            if (selectedTargetRange != null)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Validates Move of Mid Group.
        /// </summary>
        /// <param name="srcMainRange">the selected address</param>
        /// <param name="destAddress">the destination</param>
        /// <returns>valid</returns>
        public bool ValidMoveMidDest(KnxRangeData srcMainRange, ushort destAddress)
        {
            SortedList<ushort, KnxAddressData> adrList = null;

            if (destAddress == 0)
            {
                adrList = this.GetAdressListFromRange(srcMainRange, false);
                if (adrList.ContainsKey(srcMainRange.StartAddress))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Moves Main Group (containing Mid Groups).
        /// </summary>
        /// <param name="srcMainRange">the selected address</param>
        /// <param name="destinationAddress">the destination</param>
        /// <returns>moved range</returns>
        public KnxRangeData MoveMainGroup3Layer(KnxRangeData srcMainRange, ushort destinationAddress)
        {
            if (srcMainRange.StartAddress == destinationAddress)
            {
                return null;
            }

            KnxRangeData selectedTargetRange = this.GetRangeDataMain3LayerByAdress(AddressCalc.ClearFromMidSub(destinationAddress));

            // A main group that exists but has no mid groups may be targeted; it is then
            // replaced by the moved group below.
            if (selectedTargetRange != null && selectedTargetRange.Childelements.Count > Constants.Default.USHORT_0)
            {
                // target was there and not empty
                return null;
            }

            // next there can be no ranges, because full main group was the search criteria
            KnxRangeData destination = new KnxRangeData(AddressCalc.ClearFromMidSub(destinationAddress));
            destination.Name = srcMainRange.Name;
            destination.Size = srcMainRange.Size;

            this.m_DataSource.DataRoot.KnxDataRoot.KnxRanges3LayerList[destination.StartAddress] = destination;
            foreach (KeyValuePair<ushort, KnxRangeData> range in srcMainRange.Childelements)
            {
                // The mid bits of each child are ORed onto the destination main start, and keep=true
                // leaves the source children in place until the Clear that follows.
                this.MoveMidGroup(range.Value, (ushort)(destination.StartAddress | AddressCalc.ClearFromMain(range.Key)), true);
            }

            // Children are cleared only after every mid group has been copied, so the loop never
            // enumerates a list that is changing.
            srcMainRange.Childelements.Clear();
            this.m_DataSource.DataRoot.KnxDataRoot.KnxRanges3LayerList.Remove(srcMainRange.StartAddress);

            this.IsDirty = true;
            return destination;
        }

        /// <summary>
        /// Moves Main Group (containing every associated Addresses also).
        /// </summary>
        /// <param name="srcMainRange">the selected address</param>
        /// <param name="destinationAddress">the destination</param>
        /// <returns>moved range</returns>
        public KnxRangeData MoveMainGroup2Layer(KnxRangeData srcMainRange, ushort destinationAddress)
        {
            if (srcMainRange.StartAddress == destinationAddress)
            {
                return null;
            }

            KnxRangeData selectedTargetRange = this.GetRangeDataMain3LayerByAdress(AddressCalc.ClearFromMidSub(destinationAddress));

            if (selectedTargetRange != null && selectedTargetRange.Childelements.Count > Constants.Default.USHORT_0)
            {
                // target was there and not empty
                return null;
            }

            // next there can be no ranges, because full main group was the search criteria
            KnxRangeData destination = new KnxRangeData(AddressCalc.ClearFromMidSub(destinationAddress));
            destination.Name = srcMainRange.Name;
            destination.Size = srcMainRange.Size;

            this.m_DataSource.DataRoot.KnxDataRoot.KnxRanges3LayerList.Add(destination.StartAddress, destination);
            foreach (KeyValuePair<ushort, KnxRangeData> range in srcMainRange.Childelements)
            {
                this.MoveMidGroup(range.Value, (ushort)(destination.StartAddress | AddressCalc.ClearFromMain(range.Key)), true);
            }

            srcMainRange.Childelements.Clear();

            // also move associated knx addresses on this level
            SortedList<ushort, KnxAddressData> srcAddressList = this.GetAdressListFromRange(srcMainRange, false);
            foreach (KeyValuePair<ushort, KnxAddressData> addrPair in srcAddressList)
            {
                // Each address keeps its mid and sub parts and receives the destination main part.
                ushort newAddr = (ushort)(AddressCalc.ClearFromMidSub(destinationAddress) | AddressCalc.ClearFromMain(addrPair.Key));
                addrPair.Value.Address = newAddr;
                this.m_KnxAdresses.Remove(addrPair.Key);
                this.m_KnxAdresses.Add(newAddr, addrPair.Value);
            }

            this.m_DataSource.DataRoot.KnxDataRoot.KnxRanges3LayerList.Remove(srcMainRange.StartAddress);
            this.IsDirty = true;

            return destination;
        }

        /// <summary>
        /// Moves Mid Group (containing every associated Addresses also).
        /// </summary>
        /// <param name="srcMidRange">the selected address</param>
        /// <param name="destinationAddress">the destination</param>
        /// <param name="keep">keep sourceRange</param>
        /// <returns>moved range</returns>
        public KnxRangeData MoveMidGroup(KnxRangeData srcMidRange, ushort destinationAddress, bool keep)
        {
            // Throws when the source's main group is missing from the three-level list.
            KnxRangeData source = this.m_DataSource.DataRoot.KnxDataRoot.KnxRanges3LayerList[
                AddressCalc.ClearFromMidSub(srcMidRange.StartAddress)];

            // Refuses a destination that is already a mid group anywhere in the three-level list.
            if (null != this.GetRangeDataMid3LayerByAdress(destinationAddress))
            {
                return null;
            }

            KnxRangeData upLevel = this.GetRangeDataMain3LayerByAdress(AddressCalc.ClearFromMidSub(destinationAddress));

            // keep order
            if (null == upLevel)
            {
                // new main
                upLevel = new KnxRangeData(AddressCalc.ClearFromMidSub(destinationAddress));
                this.m_DataSource.DataRoot.KnxDataRoot.KnxRanges3LayerList.Add(upLevel.StartAddress, upLevel);
            }

            KnxRangeData destination = new KnxRangeData(destinationAddress);
            destination.Name = srcMidRange.Name;
            destination.Size = srcMidRange.Size;
            upLevel.Childelements.Add(destinationAddress, destination);

            // also move associated knx addresses on this level
            SortedList<ushort, KnxAddressData> srcAddressList = this.GetAdressListFromRange(srcMidRange, false);
            foreach (KeyValuePair<ushort, KnxAddressData> addrPair in srcAddressList)
            {
                // Each address keeps its sub part and receives the destination main and mid parts.
                ushort newAddr =
                    (ushort)(AddressCalc.ClearFromSub(destination.StartAddress)
                             | AddressCalc.ClearFromMainMid(addrPair.Key));
                addrPair.Value.Address = newAddr;
                this.m_KnxAdresses.Remove(addrPair.Key);
                this.m_KnxAdresses.Add(newAddr, addrPair.Value);
            }

            if (!keep)
            {
                source.Childelements.Remove(srcMidRange.StartAddress);
            }

            this.IsDirty = true;
            // Returns an empty range rather than destination; callers get only non-null as a sign
            // of success.
            return new KnxRangeData();
        }

        /// <summary>
        /// Moves Range on top Level.
        /// </summary>
        /// <param name="range">the selected range</param>
        /// <param name="destinationAddress">the destination</param>
        /// <param name="size">the size</param>
        /// <returns>moved range</returns>
        public KnxRangeData MoveFreeRangeTopLevel(KnxRangeData range, ushort destinationAddress, ushort size)
        {
            KnxRangeData parentRange = new KnxRangeData();
            parentRange.Childelements = this.m_KnxRangeFree.Childelements;

            ushort oldAddr = range.StartAddress;
            // Start and size are written before the check, so a call with the same address only
            // changes the size.
            range.StartAddress = destinationAddress;
            range.Size = size;

            if (oldAddr != destinationAddress)
            {
                // Added under the new key before the old one is removed; Add throws if the
                // destination key is already used by another range.
                parentRange.Childelements.Add(destinationAddress, range);
                parentRange.Childelements.Remove(oldAddr);
            }

            this.IsDirty = true;
            return range;
        }

        /// <summary>
        /// Moves Range in hierarchy.
        /// </summary>
        /// <param name="parentRange">the parent range</param>
        /// <param name="range">the selected range</param>
        /// <param name="destinationAddress">the destination</param>
        /// <param name="size">the size</param>
        /// <returns>moved range</returns>
        public KnxRangeData MoveFreeRange(KnxRangeData parentRange, KnxRangeData range, ushort destinationAddress, ushort size)
        {
            ushort oldAddr = range.StartAddress;
            range.StartAddress = destinationAddress;
            range.Size = size;

            if (oldAddr != destinationAddress)
            {
                parentRange.Childelements.Add(destinationAddress, range);
                parentRange.Childelements.Remove(oldAddr);
            }

            this.IsDirty = true;
            return range;
        }

        /// <summary>
        /// Serialize whole data, to restore it, if user abort or error.
        /// </summary>
        /// <returns>true = ok</returns>
        public bool PersistAllData(string fileName)
        {
            try
            {
                if (this.m_Serializer == null)
                {
                    this.m_Serializer = new Serializer();
                }

                string oldpath = this.FilePath;
                // FilePath is set before saving so the saved file records its own path; it is put
                // back if the serializer reports failure.
                this.FilePath = fileName;

                bool result = this.m_Serializer.Serialize(this.m_DataSource.DataRoot, fileName);

                if (!result)
                {
                    this.FilePath = oldpath;
                }
                else
                {
                    // The dirty flag is cleared only after a successful write.
                    this.IsDirty = false;
                }

                return result;
            }
            catch (System.Exception ex)
            {
                this.m_Log.WriteLine(
                    ETTLogLevel.Info, "Serialisation failed: " + ex.StackTrace);
                return false;
            }
        }

        /// <summary>
        /// Gets a serialized Datastructure
        /// </summary>
        /// <returns>true=success</returns>
        public bool GetDataFromPersistence(string _FileName)
        {
            try
            {
                if (this.m_Serializer == null)
                {
                    this.m_Serializer = new Serializer();
                }

                DataRoot data = this.m_Serializer.Deserialize(_FileName);

                // On a null result the current project is left untouched.
                if (data == null)
                    return false;

                this.m_DataSource.DataRoot = data;

                this.m_KnxAdresses = this.m_DataSource.DataRoot.KnxDataRoot.KnxAdressesList;
                // New wrapper range objects are created here, unlike SetDataRoot, which reuses the
                // existing wrappers.
                this.m_KnxRangeThreeLayer = new KnxRangeData(
                        this.m_DataSource.DataRoot.KnxDataRoot.KnxRanges3LayerList);

                this.m_KnxRangeFree = new KnxRangeData(
                    this.m_DataSource.DataRoot.KnxDataRoot.KnxRangesFreeLayerList);
                return true;
            }
            catch (System.Exception ex)
            {
                this.m_Log.WriteLine(
                    ETTLogLevel.Info,
                    "Deserialisation failed: " + ex.StackTrace);

                return false;
            }
        }

        /// <summary>
        /// Creates Surround ranges for localization of Groups.
        /// </summary>
        /// <param name="addressList">Imported addresses</param>
        public void BuildSurrRanges(SortedList<ushort, KnxAddressData> addressList)
        {
            // know all main -> add mid -> add many sub fields.
            foreach (KeyValuePair<ushort, KnxAddressData> kvp in addressList)
            {
                this.BuildSurrRanges(kvp.Key);
            }
        }

        /// <summary>
        /// Creates Surround ranges for localization of a group.
        /// </summary>
        /// <param name="adress">the group address</param>
        public void BuildSurrRanges(ushort adress)
        {
            // firstly main range
            KnxRangeData mainRange = null;
            KnxRangeData midRange = null;

            foreach (KeyValuePair<ushort, KnxRangeData> main in this.m_KnxRangeThreeLayer.Childelements)
            {
                // Matched by main group number instead of start key, so a main range whose key
                // differs still matches.
                if (main.Value.MainGroup == AddressCalc.MainPartFromFullAdr(adress))
                {
                    mainRange = main.Value;
                    break;
                }
            }

            if (mainRange == null)
            {
                // create a new main layer
                KnxRangeData newMain = new KnxRangeData(AddressCalc.ClearFromMidSub(adress));
                newMain.Size = Constants.Default.USHORT_2048;
                this.m_KnxRangeThreeLayer.Childelements.Add(newMain.StartAddress, newMain);

                // also a new mid
                KnxRangeData newMid = new KnxRangeData(AddressCalc.ClearFromSub(adress));
                newMid.Size = Constants.Default.USHORT_256;
                // A new main group always gets its mid group too, which is why this branch can
                // return early.
                newMain.Childelements.Add(AddressCalc.ClearFromSub(adress), newMid);

                this.IsDirty = true;
                return;
            }

            foreach (KeyValuePair<ushort, KnxRangeData> mid in mainRange.Childelements)
            {
                if (mid.Value.MidGroup == AddressCalc.MidPartFromFullAdr(adress))
                {
                    midRange = mid.Value;
                    break;
                }
            }

            if (midRange == null)
            {
                // create a new mid layer
                KnxRangeData newMid = new KnxRangeData(AddressCalc.ClearFromSub(adress));
                newMid.Size = Constants.Default.USHORT_256;
                mainRange.Childelements.Add(AddressCalc.ClearFromSub(adress), newMid);
            }

            // no more sub layers
            this.IsDirty = true;
        }

        /// <summary>
        /// Add Range to Range
        /// </summary>
        public KnxRangeData AddRangeToRange(KnxRangeData outterRange, KnxRangeData innerRange)
        {
            if (outterRange.Childelements.ContainsKey(innerRange.StartAddress))
                return null;

            outterRange.Childelements.Add(innerRange.StartAddress, innerRange);
            this.IsDirty = true;
            return innerRange;
        }

        /// <summary>
        /// Sets Size of Range.
        /// </summary>
        /// <param name="range">range</param>
        /// <param name="size">new size</param>
        public void SetRangeSize(KnxRangeData range, ushort size)
        {
            range.Size = size;
            this.IsDirty = true;
        }

        /// <summary>
        /// Sets Name of Range.
        /// </summary>
        /// <param name="rangeData">address range</param>
        /// <param name="name">new name</param>
        public void SetRangeName(KnxRangeData rangeData, string name)
        {
            rangeData.Name = name;
            this.IsDirty = true;
        }

        /// <summary>
        /// Sets Data of a KNX Object.
        /// </summary>
        /// <param name="knxObjectData">data interface</param>
        /// <param name="communication">value</param>
        public void SetKnxObjCom(KnxObjectData knxObjectData, bool communication)
        {
            knxObjectData.FlagCommunication = communication;
            this.IsDirty = true;
        }

        /// <summary>
        /// Sets Data of a KNX Object.
        /// </summary>
        /// <param name="knxObjectData">data interface</param>
        /// <param name="p">value</param>
        public void SetKnxObjRead(KnxObjectData knxObjectData, bool p)
        {
            knxObjectData.FlagRead = p;
            this.IsDirty = true;
        }

        /// <summary>
        /// Sets Data of a KNX Object.
        /// </summary>
        /// <param name="knxObjectData">data interface</param>
        /// <param name="p">value</param>
        public void SetKnxObjReadOnInit(KnxObjectData knxObjectData, bool p)
        {
            knxObjectData.FlagReadOnInit = p;
            this.IsDirty = true;
        }

        /// <summary>
        /// Sets Data of a KNX Object.
        /// </summary>
        /// <param name="knxObjectData">data interface</param>
        /// <param name="p">value</param>
        public void SetKnxObjTransm(KnxObjectData knxObjectData, bool p)
        {
            knxObjectData.FlagTransmit = p;
            this.IsDirty = true;
        }

        /// <summary>
        /// Sets Data of a KNX Object.
        /// </summary>
        /// <param name="knxObjectData">data interface</param>
        /// <param name="p">value</param>
        public void SetKnxObjUpdate(KnxObjectData knxObjectData, bool p)
        {
            knxObjectData.FlagUpdate = p;
            this.IsDirty = true;
        }

        /// <summary>
        /// Sets Data of a KNX Object.
        /// </summary>
        /// <param name="knxObjectData">data interface</param>
        /// <param name="p">value</param>
        public void SetKnxObjWrite(KnxObjectData knxObjectData, bool p)
        {
            knxObjectData.FlagWrite = p;
            this.IsDirty = true;
        }

        /// <summary>
        /// Adds new Knx Address Data.
        /// </summary>
        /// <param name="objectData">knx object</param>
        /// <param name="addressData">knx adress</param>
        public bool KnxObjDataAddKnxAddressData(KnxObjectData objectData, KnxAddressData addressData)
        {
            // New links are refused once the project holds 2000 address connections in total,
            // counted over channels and limits.
            if (CountKNXConnections() >= 2000)
            {
                // to many 
                return false;
            }

            objectData.AssociatedKnxAdressList.Add(addressData);
            this.IsDirty = true;

            return true;
        }

        /// <summary>
        /// Removes Knx Address Data.
        /// </summary>
        /// <param name="objectData">knx object</param>
        /// <param name="addressData">knx adress</param>
        public void KnxObjDataRemKnxAddressData(KnxObjectData objectData, KnxAddressData addressData)
        {
            objectData.AssociatedKnxAdressList.Remove(addressData);
            this.IsDirty = true;
        }

        /// <summary>
        /// Sets transmitting adress.
        /// </summary>
        /// <param name="objectData">knx object</param>
        /// <param name="addressData">knx adress</param>
        public void SetKnxObjDataTransmAddressData(KnxObjectData objectData, KnxAddressData addressData)
        {
            objectData.TransmittingKnxAdress = addressData;
            this.IsDirty = true;
        }

        /// <summary>
        /// Sets channel quantity for sending.
        /// </summary>
        /// <param name="p">the desired count</param>
        public void SetSendingChannelQuantitiy(ushort p)
        {
            DataRoot root = this.GetDataRoot();
            root.ProjData.SendingChannelQuantitiy = p;
            this.IsDirty = true;
        }

        /// <summary>
        /// Sets DMX Delay.
        /// </summary>
        /// <param name="p">the desired DmxDelay</param>
        public void SetDmxDelay(ushort p)
        {
            DataRoot root = this.GetDataRoot();
            root.ProjData.DmxDelay = p;
            this.IsDirty = true;
        }

        /// <summary>
        /// Sets Ramptimebase.
        /// </summary>
        /// <param name="rtb">the ramptime base</param>
        public void SetRampTimeBaseIndex(RampTimeBase rtb)
        {
            DataRoot root = this.GetDataRoot();
            root.ProjData.RmpTBase = rtb;
            this.IsDirty = true;
        }

        /// <summary>
        /// Clears all Data Lists.
        /// </summary>
        public void ClearDataLists()
        {
            this.ClearLists();
            this.AllocateLists();
        }

        /// <summary>
        /// Clears all Knx Lists.
        /// </summary>
        public void ClearKnxLists()
        {
            DataRoot root = this.GetDataRoot();
            root.KnxDataRoot.KnxAdressesList.Clear();
            root.KnxDataRoot.KnxRanges3LayerList.Clear();
            root.KnxDataRoot.KnxRangesFreeLayerList.Clear();

            this.IsDirty = true;
            // After clearing, the cached references are pointed back at the data root lists so
            // both share the same objects.
            this.AllocateLists();
        }

        /// <summary>
        /// Clears the whole project.
        /// </summary>
        public void ClearProject()
        {
            DataRoot root = this.GetDataRoot();
            this.ClearLists();
            root.XPortDataRoot.Clear();
            this.ClearMailData();
            this.ClearEtsData();
            root.ProjData.ClearProjectData();
            root.DmxGatewayMode = DmxGatewayMode.Master;

            // KnxRange
            this.m_KnxAdresses.Clear();
            this.m_KnxRangeThreeLayer.Clear();
            this.m_KnxRangeFree.Clear();
            this.AllocateLists();
        }

        private void ClearEtsData()
        {
            DataRoot root = this.GetDataRoot();
            root.EtsBaseData = null;
            root.EtsBaseData = new EtsData();
        }


        private void ClearMailData()
        {
            DataRoot root = this.GetDataRoot();

            root.EMailDatas.BusVoltageLossEvent = null;
            root.EMailDatas.ComunicationFailureEvent = null;
            root.EMailDatas.RestartEvent = null;

            for (int i = 0; i < root.EMailDatas.EMailMasterEventsArray.Length; i++)
            {
                root.EMailDatas.EMailMasterEventsArray[i] = new EMailMasterEvents();
            }

            for (int i = 0; i < root.EMailDatas.EMailSettingArray.Length; i++)
            {
                root.EMailDatas.EMailSettingArray[i] = new EMailSettings();
            }

            for (int i = 0; i < root.EMailDatas.EMailSlaveParamsArray.Length; i++)
            {
                root.EMailDatas.EMailSlaveParamsArray[i] = new EMailSlaveParams();
            }
        }

        /// <summary>
        /// Clears all Data Lists.
        /// </summary>
        private void ClearLists()
        {
            DataRoot root = this.GetDataRoot();
            root.DmxDataRoot.DmxGroupDataList.Clear();
            root.KnxDataRoot.KnxAdressesList.Clear();
            root.KnxDataRoot.KnxRanges3LayerList.Clear();
            root.KnxDataRoot.KnxRangesFreeLayerList.Clear();
            root.LimitListe.Clear();
            this.IsDirty = true;
        }

        /// <summary>
        /// Allocate all Data Lists.
        /// </summary>
        private void AllocateLists()
        {
            DataRoot root = this.GetDataRoot();
            this.m_KnxAdresses = root.KnxDataRoot.KnxAdressesList;
            this.m_KnxRangeThreeLayer.Childelements = root.KnxDataRoot
                                                          .KnxRanges3LayerList;
            this.m_KnxRangeFree.Childelements = root.KnxDataRoot.KnxRangesFreeLayerList;
        }
        #endregion

        /// <summary>
        /// For EMail serialization.
        /// </summary>
        public void EmailDataSaved()
        {
            this.IsDirty = true;
        }

        public void RemoveLimits()
        {
            this.GetDataRoot().LimitListe.Clear();
            this.IsDirty = true;
        }
    }
}
