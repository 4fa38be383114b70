/*
 * Builds a tree of NodePropertyKnx nodes from the KNX group address data in a DataRoot, in one of
 * three layouts chosen by GroupAddressMode, and formats address labels for tree display.
 * NpFromKnxData hands off to the three-layer, two-layer or free-layer builder and prints elapsed
 * times to the console. The three- and two-layer builders nest addresses under main (and mid)
 * group nodes by matching group numbers. The free-layer builder walks nested ranges recursively
 * over a copy of the address list and removes each address once it is placed. The static TimeSpan
 * fields carry timing totals between NpFromKnxData and the builders.
 */
using System;
using System.Collections.Generic;
using System.Timers;
using WelraTia.Ett.Data;
using WelraTia.Ett.Data.Knx;
using WelraTia.Ett.Data.Dmx;
using WelraTia.Ett.Data.General;
using WelraTia.Ett.Common;
using WelraTia.Ett.Validation;

namespace WelraTia.Ett.Logic
{
    public class KnxDataConverter
    {
        /// <summary>
        /// Both fields are only read, as the seed for the timing totals; they stay at their default
        /// value, whose TimeOfDay is zero.
        /// </summary>
        static DateTime sumDeepCopy = default(DateTime);
        static DateTime sumSubAddrNaming = default(DateTime);

        /// <summary>
        /// Running totals filled by AdressDataDeepCopy and the three-layer builder, reset at the
        /// start of each NpFromKnxData call and then printed.
        /// </summary>
        static TimeSpan tsDeepCopy = default(TimeSpan);
        static TimeSpan ts3Layer = default(TimeSpan);
        
        /// <summary>
        /// Picks the builder for the given mode and returns its root node; any mode other than the
        /// three listed throws GeneralLogicException with an empty message.
        /// </summary>
        protected internal static NodePropertyKnx NpFromKnxData(DataRoot data, GroupAddressMode gam)
        {
            // Both source fields hold default DateTime values, so this sets the totals to zero and
            // the printed figures cover this call only.
            tsDeepCopy = sumDeepCopy.TimeOfDay;
            ts3Layer = sumSubAddrNaming.TimeOfDay;

            DateTime working = DateTime.Now;
            NodePropertyKnx npFinal;
            
            switch (gam)
            {
                case GroupAddressMode.TrippleLayer:
                    npFinal = NpFromKnxData3Layer(data);
                    break;

                case GroupAddressMode.DoubleLayer:
                    npFinal = NpFromKnxData2Layer(data);
                    break;

                case GroupAddressMode.FreeLayer:
                    npFinal = NpFromKnxDataFreeLayer(data);
                    break;

                default:
                    throw new GeneralLogicException(string.Empty);
            }

            // The two-layer path adds to neither total and the free-layer path adds only to the
            // deep-copy total, so the other figures print as zero for those modes.
            Console.WriteLine("KNX Data Converter workingTime: \t\t" + (DateTime.Now - working));
            Console.WriteLine("KNX Data Converter DeepCopy: \t\t\t" + tsDeepCopy);
            Console.WriteLine("KNX Data Converter Naming: \t\t\t" + ts3Layer);

            return npFinal;
        }

        /// <summary>
        /// Builds Root, MainGroup, MidGroup and sub-address levels. For every mid group the whole
        /// address list is scanned, keeping addresses whose main and mid group numbers both match,
        /// so the work grows with mid groups times addresses.
        /// </summary>
        private static NodePropertyKnx NpFromKnxData3Layer(DataRoot data)
        {
            NodePropertyKnx npRoot = new NodePropertyKnx();
            npRoot.Typ = RangeTyp.Root;
            // Only this builder gives the root a DragDrop data object; the other two leave it
            // unset.
            npRoot.DataObject = new DragDrop();

            NodePropertyKnx npMain;
            NodePropertyKnx npMid;

            foreach (KeyValuePair<ushort, KnxRangeData> mainKvp in data.KnxDataRoot.KnxRanges3LayerList)
            {
                // The main node takes the range's StartAddress, while mid nodes below take their
                // dictionary key.
                npMain = new NodePropertyKnx(mainKvp.Value.MainGroup, RangeTyp.MainGroup, mainKvp.Value.StartAddress);
                npMain.Name = mainKvp.Value.Name;
                npMain.DataObject = mainKvp.Value;
                npRoot.ChildNodes.Add(npMain);

                foreach (KeyValuePair<ushort, KnxRangeData> midKvp in mainKvp.Value.Childelements)
                {
                    npMid = new NodePropertyKnx(midKvp.Value.MidGroup, RangeTyp.MidGroup, midKvp.Key);
                    npMid.Name = midKvp.Value.Name;
                    npMid.DataObject = midKvp.Value;
                    npMain.ChildNodes.Add(npMid);

                    foreach (KeyValuePair<ushort, KnxAddressData> subAddrKvp in data.KnxDataRoot.KnxAdressesList)
                    {
                        DateTime working = DateTime.Now;

                        if (mainKvp.Value.MainGroup == subAddrKvp.Value.MainGroup)
                        {
                            if (midKvp.Value.MidGroup == subAddrKvp.Value.MidGroup)
                            {
                                NodePropertyKnx npSubAddr;

                                // Addresses with no data point type become plain SubGroup nodes;
                                // any other type marks the node ReferencedSubGroup.
                                if (subAddrKvp.Value.Dpt == Dpt.None)
                                {
                                    npSubAddr = new NodePropertyKnx(subAddrKvp.Value.SubGroup3Layer, RangeTyp.SubGroup);                                    
                                }
                                else
                                {
                                    npSubAddr = new NodePropertyKnx(subAddrKvp.Value.SubGroup3Layer, RangeTyp.ReferencedSubGroup);
                                }
                                
                                npSubAddr.FullAddress = subAddrKvp.Key;
                                npSubAddr.DataObject = subAddrKvp.Value;
                                npSubAddr.Name = subAddrKvp.Value.Name;
                                // The address's Dpt value is cast straight to SimpleDpt.
                                npSubAddr.Dpt = (SimpleDpt)subAddrKvp.Value.Dpt;

                                npMid.ChildNodes.Add(npSubAddr);
                            }
                        }

                        // Adds the time of every scan step, matched or not, to the naming total.
                        ts3Layer += DateTime.Now - working;
                    }
                }
            }

            return npRoot;
        }

        /// <summary>
        /// Two levels: each main range from the three-layer range list gets every address whose
        /// main group matches, labelled by its two-layer sub-group number. Mid groups are not used,
        /// and the main node takes the dictionary key rather than StartAddress.
        /// </summary>
        private static NodePropertyKnx NpFromKnxData2Layer(DataRoot data)
        {
            NodePropertyKnx npRoot = new NodePropertyKnx();
            npRoot.Typ = RangeTyp.Root;

            NodePropertyKnx npMain;
            NodePropertyKnx npSub;


            foreach (KeyValuePair<ushort, KnxRangeData> mainKvp in data.KnxDataRoot.KnxRanges3LayerList)
            {
                npMain = new NodePropertyKnx(mainKvp.Value.MainGroup, RangeTyp.MainGroup, mainKvp.Key);
                npMain.DataObject = mainKvp.Value;
                npRoot.ChildNodes.Add(npMain);
                npMain.Name = mainKvp.Value.Name;

                foreach (KeyValuePair<ushort, KnxAddressData> subKvp in data.KnxDataRoot.KnxAdressesList)
                {
                    if (mainKvp.Value.MainGroup == subKvp.Value.MainGroup)
                    {
                        if (mainKvp.Value.MainGroup == subKvp.Value.MainGroup)
                        {
                            // Same rule as the three-layer builder: no data point type gives
                            // SubGroup, any other gives ReferencedSubGroup.
                            if (subKvp.Value.Dpt == Dpt.None)
                            {
                                npSub = new NodePropertyKnx(subKvp.Value.SubGroup2Layer, RangeTyp.SubGroup);
                            }
                            else
                            {
                                npSub = new NodePropertyKnx(subKvp.Value.SubGroup2Layer, RangeTyp.ReferencedSubGroup);
                            }

                            npSub.FullAddress = subKvp.Key;
                            npSub.Dpt = (SimpleDpt)subKvp.Value.Dpt;
                            npSub.Name = subKvp.Value.Name;

                            npSub.DataObject = subKvp.Value;

                            npMain.ChildNodes.Add(npSub);
                        }
                    }
                }
            }

            return npRoot;
        }

        /// <summary>
        /// Free mode lets ranges nest to any depth, so a recursive walk places each address under
        /// the deepest range that contains it.
        /// </summary>
        private static NodePropertyKnx NpFromKnxDataFreeLayer(DataRoot data)
        {
            NodePropertyKnx npRoot = new NodePropertyKnx();
            npRoot.Typ = RangeTyp.Root;

            // A synthetic range keyed 0 wraps the top-level free ranges so the recursion starts
            // with them as children; addresses left over after all ranges are placed are tested
            // against this wrapper's own range.
            KeyValuePair<ushort, KnxRangeData> tmpKvpRangeData = new KeyValuePair<ushort, KnxRangeData>(0, new KnxRangeData());            
            tmpKvpRangeData.Value.Childelements = data.KnxDataRoot.KnxRangesFreeLayerList;

            // RekursivWork removes entries as it places them, so it gets a separate list and the
            // address list in the data root keeps all its entries.
            SortedList<ushort, KnxAddressData> tmpAdressDataList = AdressDataDeepCopy(data.KnxDataRoot.KnxAdressesList);

            RekursivWork(npRoot, tmpKvpRangeData, tmpAdressDataList);

            return npRoot;
        }

        /// <summary>
        /// Depth-first: children run first, each claiming and removing the addresses in its range,
        /// so this node receives only addresses inside its range that no descendant took. Example:
        /// a range at 100 with size 50 covers 100 to 149; if its child at 120 with size 10 runs
        /// first and takes 120 to 129, the parent then receives 100 to 119 and 130 to 149.
        /// </summary>
        private static void RekursivWork(
            NodePropertyKnx np, 
            KeyValuePair<ushort,KnxRangeData> rangeData,
            SortedList<ushort, KnxAddressData> adressDataList)
        {
            NodePropertyKnx tmpNp;

            if (rangeData.Value.Childelements.Count > 0)
            {
                foreach (KeyValuePair<ushort, KnxRangeData> childRangeData in rangeData.Value.Childelements)
                {
                    // Free group nodes use the range's dictionary key as their address and copy
                    // its Size.
                    tmpNp = new NodePropertyKnx(childRangeData.Key, RangeTyp.FreeGroup);
                    tmpNp.DataObject = childRangeData.Value;
                    tmpNp.Size = childRangeData.Value.Size;
                    tmpNp.Name = childRangeData.Value.Name;
                    np.ChildNodes.Add(tmpNp);
                    RekursivWork(tmpNp, childRangeData, adressDataList);                    
                }
            }

            // Hier merken welche KNX Adressen ich entfernen muss, da SortedList auf alles andere als ForEach verzichtet
            SortedList<ushort, KnxAddressData> tmpAdressListRemover = new SortedList<ushort, KnxAddressData>();
            foreach (KeyValuePair<ushort, KnxAddressData> adr in adressDataList)
            {
                // Half-open test: Key is included and Key + Size is excluded.
                if (rangeData.Key <= adr.Key  &&  rangeData.Key + rangeData.Value.Size > adr.Key)
                {
                    List<DmxChannelData> assoziations = DataConnector.GetInstance().CheckAddressForAssociation(adr.Value);

                    NodePropertyKnx tmpNpKnxAddr;
                    if (adr.Value.Dpt == Dpt.None)
                    {
                        tmpNpKnxAddr = new NodePropertyKnx(adr.Value.SubGroup3Layer, RangeTyp.SubGroup);
                    }
                    else
                    {
                        tmpNpKnxAddr = new NodePropertyKnx(adr.Value.SubGroup3Layer, RangeTyp.ReferencedSubGroup);
                    }

                    tmpNpKnxAddr.FullAddress = adr.Key;
                    tmpNpKnxAddr.Dpt = (SimpleDpt)adr.Value.Dpt;
                    tmpNpKnxAddr.Name = adr.Value.Name;
                    tmpNpKnxAddr.DataObject = adr.Value;
                    // Recorded for removal after the loop, because removing from a SortedList
                    // while enumerating it throws InvalidOperationException.
                    tmpAdressListRemover.Add(adr.Key, adr.Value);
                    np.ChildNodes.Add(tmpNpKnxAddr);
                }
            }

            // ... und jetzt entfernen

            // soll man so nicht machen, aber geht besser leider nicht
            // im Hintergrund wird alles schon erledigt
            foreach(KeyValuePair<ushort, KnxAddressData> rmTmp in tmpAdressListRemover)
            {
                // Removing here hides these addresses from the parent ranges, which scan the same
                // list after this call returns.
                adressDataList.Remove(rmTmp.Key);
            }
        }

        /// <summary>
        /// Builds a new SortedList with the same keys and values as the source, so later removals
        /// from it do not touch the source list; the elapsed time goes into the deep-copy total.
        /// </summary>
        private static SortedList<ushort, KnxAddressData> AdressDataDeepCopy(SortedList<ushort, KnxAddressData> adressDataListSrc)
        {
            DateTime working = DateTime.Now;
            SortedList<ushort, KnxAddressData> adressDataList = new SortedList<ushort, KnxAddressData>();

            foreach (KeyValuePair<ushort, KnxAddressData> adr in adressDataListSrc)
            {
                KnxAddressData tmpAdr = new KnxAddressData();

                tmpAdr.Name = (string)adr.Value.Name.Clone();
                tmpAdr.Address = adr.Value.Address;
                tmpAdr.Dpt = adr.Value.Dpt;


                adressDataList.Add(adr.Key, adr.Value);
            }

            tsDeepCopy += DateTime.Now - working;

            return adressDataList;
        }

        /// <summary>
        /// Label for an address node: the address text for the mode, a space, and the name in
        /// single quotes. Free mode shows the raw number in parentheses, so 5 and "Light" give "(5)
        /// 'Light'"; a mode outside the three leaves addr null, which String.Format renders empty,
        /// giving " 'Light'".
        /// </summary>
        public static string BuildGroupAddressSubString(ushort address, string name, GroupAddressMode gam)
        {
            string addr = null;
            switch (gam)
            {
                case GroupAddressMode.TrippleLayer:
                    addr = AddressCalc.AdressAsStringTripple(address);
                    break;
                case GroupAddressMode.DoubleLayer:
                    addr = AddressCalc.AdressAsStringDouble(address);
                    break;
                case GroupAddressMode.FreeLayer:
                    addr = String.Format("({0})", address);
                    break;
            }
            string treeViewFullName = String.Format("{0} '{1}'",addr, name);
            return treeViewFullName;
        }

        /// <summary>
        /// Same pattern for a main group node, using the main-group formatters of AddressCalc for
        /// the three- and two-layer modes.
        /// </summary>
        public static string BuildGroupAddressMainString(ushort address, string name, GroupAddressMode gam)
        {
            string addr = null;
            switch (gam)
            {
                case GroupAddressMode.TrippleLayer:
                    addr = AddressCalc.AdressMainAsStringTripple(address);
                    break;
                case GroupAddressMode.DoubleLayer:
                    addr = AddressCalc.AdressMainAsStringDouble(address);
                    break;
                case GroupAddressMode.FreeLayer:
                    addr = String.Format("({0})", address);
                    break;
            }
            return String.Format("{0} '{1}'", addr, name);
        }

    }
}
