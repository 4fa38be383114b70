/*
 * Builds the display tree of the DMX gateway configuration from a DataRoot. NpFromDmxData is the
 * entry point: it resets the per-call state and walks each DMX group with its optional master
 * channel and its channels. Below each channel it hangs the KNX objects and their group addresses,
 * and it then appends a limits branch through BuildLimits. While channels are added, SetOverlay
 * records each channel number, so a reused number marks the nodes involved as overlaid and clears
 * the exportable flag, which is finally written to MainLogic. The text collection supplies the
 * object type names shown on the object nodes.
 */
using System.Collections.Generic;
using ZALNOVIO.ETT.Language;
using WelraTia.Ett.Data;
using WelraTia.Ett.Data.Dmx;
using WelraTia.Ett.Data.General;
using WelraTia.Ett.Data.Knx;

using System;


namespace WelraTia.Ett.Logic
{
    class DmxDataConverter
    {
        /// <summary>
        /// Lookup table for display texts; AddObjDataList reads object type names from it, and
        /// SetTextCollection can replace it.
        /// </summary>
        private ETTTranslatedTextCollection m_Texte = new ETTTranslatedTextCollection();
        private NodePropertyDmx m_NodeProperty;
       private  List<DmxGroupData> m_GroupDataList;
        /// <summary>
        /// Set to true at the start of each NpFromDmxData call; only SetOverlay sets it back to
        /// false, when a channel number occurs twice.
        /// </summary>
        bool m_Exportable = false;

        /// <summary>
        /// Maps each channel number to the first channel node created for it during the current
        /// build, so a later duplicate can mark both sides as overlaid.
        /// </summary>
        private SortedList<ushort, NodePropertyDmx> existingChannels;

        public void SetTextCollection(ETTTranslatedTextCollection texte) { m_Texte = texte; } // translation

        /// <summary>
        /// Adds the name of every KnxObjectType to the collection before returning it, so each
        /// object type has an entry that can be given a translated value.
        /// </summary>
        public ETTTranslatedTextCollection GetTextCollection()
        {
            foreach (KnxObjectType t in Enum.GetValues(typeof(KnxObjectType)))
            {
                m_Texte.Add(t.ToString());
            }

            return m_Texte;
        }

        /// <summary>
        /// Rebuilds the whole tree on each call, and the returned root has no DataObject. The DMX
        /// groups come first in list order, and the limits group, if any, is always the last child.
        /// </summary>
        protected internal NodePropertyDmx NpFromDmxData(DataRoot data, GroupAddressMode gam)
        {
            m_Exportable = true;
            // Channel numbers are collected again on each call, so overlaps are only detected
            // within one build.
            existingChannels = new SortedList<ushort, NodePropertyDmx>();
            m_GroupDataList = data.DmxDataRoot.DmxGroupDataList;
            m_NodeProperty = new NodePropertyDmx();

            foreach (DmxGroupData group in data.DmxDataRoot.DmxGroupDataList)
            {
                NodePropertyDmx groupNodeProperty = new NodePropertyDmx(DmxTyp.DmxGroup);
         
                // For example, channels 5, 6 and 7 with description "RGB" give "DMX: 5..7 'RGB' ".
                // A group without channels shows "0..0".
                groupNodeProperty.Name = string.Format("DMX: {0}..{1} '{2}' ", LowestChannel(group.DmxChannelList),
                    HighestChannel(group.DmxChannelList), group.Description);
                groupNodeProperty.ParentNode = m_NodeProperty;
                groupNodeProperty.DataObject = group;
                m_NodeProperty.ChildNodes.Add(groupNodeProperty);
                
                // The master channel gets its object and address nodes but is not passed to
                // SetOverlay, so its channel number takes no part in overlap detection.
                if (group.MasterChannel != null)
                {
                    DmxChannelData data2 = group.MasterChannel;
                    NodePropertyDmx master = new NodePropertyDmx(DmxTyp.DmxChannelMaster);
                    master.Name = data2.Description;
                    master.ParentNode = groupNodeProperty;
                    master.DataObject = data2;
                    groupNodeProperty.ChildNodes.Add(master);
                    AddObjDataList(data2, master,gam);
                }
                foreach (DmxChannelData oneChannelData in group.DmxChannelList)
                {
                    NodePropertyDmx channelNodeProperty = new NodePropertyDmx(DmxTyp.DmxChannel);
             
                    channelNodeProperty.Name = string.Format("DMX: {0} '{1}'", oneChannelData.ChannelNumber.ToString(),oneChannelData.Description);
                    channelNodeProperty.ParentNode = groupNodeProperty;
                    channelNodeProperty.DataObject = oneChannelData;
                    // The channel type is carried over by a direct enum cast, so both enums must
                    // keep matching numeric values.
                    channelNodeProperty.ChannelNodeTyp = (ChannelNodeTyp)oneChannelData.ChannelType;
                    groupNodeProperty.ChildNodes.Add(channelNodeProperty);
                    AddObjDataList(oneChannelData, channelNodeProperty,gam);
                    SetOverlay(oneChannelData, channelNodeProperty);
                }
            }
            // Limits are added after all groups, so the limits branch ends up below the DMX groups
            // in the tree.
            BuildLimits(data, gam);

            // Publishes the result of the overlap check; a single duplicate channel anywhere makes
            // the configuration non-exportable.
            MainLogic.GetInstance.Exportable = m_Exportable;
            return m_NodeProperty;
        }
        /// <summary>
        /// Adds nothing when the data has no limits. Otherwise each limit gets a numbered item node
        /// with an output object node and, if present, an input object node, and each object node
        /// has its addresses below it.
        /// </summary>
        private void BuildLimits(DataRoot data, GroupAddressMode gam)
        {
            if (data.LimitListe.Count > 0)
            {
                NodePropertyDmx limitsGroup = new NodePropertyDmx(DmxTyp.LimitGroup);

                limitsGroup.Name = string.Format("{0}", NotifyHelper.Translate("LIMITS_GROUP"));
                limitsGroup.ParentNode = m_NodeProperty;
                m_NodeProperty.ChildNodes.Add(limitsGroup);

                int limitItems = 1;
                foreach (LimitsData limit in data.LimitListe)
                {
                    NodePropertyDmx limitItem = new NodePropertyDmx(DmxTyp.LimitItem);

                    // The counter starts at 1, so the items read as the translated "LIMITS_ITEM"
                    // text followed by 1, 2, 3 and so on, in list order.
                    limitItem.Name = string.Format("{0} {1}", NotifyHelper.Translate("LIMITS_ITEM"), limitItems++);
                    limitItem.ParentNode = limitsGroup;
                    limitItem.DataObject = limit;
                    limitsGroup.ChildNodes.Add(limitItem);

                    NodePropertyDmx outputObj = new NodePropertyDmx(DmxTyp.DmxObj);
                    
                    outputObj.Name = string.Format("{0}", (NotifyHelper.Translate("LIMITS_OUT_OBJECT")));
                    outputObj.ParentNode = limitItem;
                    outputObj.DataObject = limit.LimitOutputObj;
                    limitItem.ChildNodes.Add(outputObj);
                    // AddAddresses does nothing for a null object, so the output node is still
                    // created even when LimitOutputObj is missing.
                    AddAddresses(gam, limit.LimitOutputObj, outputObj);

                    if (limit.LimitInputObj != null)
                    {
                        NodePropertyDmx inputObj = new NodePropertyDmx(DmxTyp.DmxObj);

                        // The input object's label depends on its data point type: a value object
                        // is shown as the guideline object, and a switch object as the teach-in
                        // object.
                        if (limit.LimitInputObj.Dpt == Dpt.Wert )
                        {
                            inputObj.Name = string.Format("{0}", NotifyHelper.Translate("LIMITS_GUIDELINE_OBJECT"));
                        }
                        else if (limit.LimitInputObj.Dpt == Dpt.Schalter )
                        {
                            inputObj.Name = string.Format("{0}", NotifyHelper.Translate("LIMITS_TEACH_IN_OBJ"));
                        }

                        inputObj.ParentNode = limitItem;
                        inputObj.DataObject = limit.LimitInputObj;
                        limitItem.ChildNodes.Add(inputObj);
                        AddAddresses(gam, limit.LimitInputObj, inputObj);
                    }
                }
            }
        }

        /// <summary>
        /// Adds one KnxGroup node for each associated address of the object. Unlike AddAddresses,
        /// it does not mark the transmitting address.
        /// </summary>
        private void AddObjects(GroupAddressMode gam, KnxObjectData knxObject, NodePropertyDmx limitElement)
        {
            foreach (KnxAddressData knxAdr in knxObject.AssociatedKnxAdressList)
            {
                NodePropertyDmx knxAdrNodeProperty = new NodePropertyDmx(DmxTyp.KnxGroup);
               
                knxAdrNodeProperty.Name = KnxDataConverter.BuildGroupAddressSubString(knxAdr.Address, knxAdr.Name, gam);
                knxAdrNodeProperty.ParentNode = limitElement;
                knxAdrNodeProperty.DataObject = knxAdr;
                limitElement.ChildNodes.Add(knxAdrNodeProperty);
            }
        }
        /// <summary>
        /// If the channel number is already known, it marks the new channel node, its group and the
        /// tree root as overlaid, along with the earlier channel node and that node's group. Only
        /// the first node per number is stored, so a third duplicate marks that first node again.
        /// </summary>
        private void SetOverlay(DmxChannelData oneChannelData, NodePropertyDmx channelNodeProperty)
        {
            if (existingChannels.Keys.Contains(oneChannelData.ChannelNumber))
            {
                channelNodeProperty.Overlaid = true;
                channelNodeProperty.ParentNode.Overlaid = true;
                channelNodeProperty.ParentNode.ParentNode.Overlaid = true;
                existingChannels[oneChannelData.ChannelNumber].Overlaid = true;
                existingChannels[oneChannelData.ChannelNumber].ParentNode.Overlaid = true;
                m_Exportable = false;
            }
            else
            {
                existingChannels.Add(oneChannelData.ChannelNumber, channelNodeProperty);
            }
        }

        /// <summary>
        /// Starts at 0xFFFF and lowers it for each smaller channel number. An empty list leaves
        /// 0xFFFF, which is returned as 0 so that it matches HighestChannel.
        /// </summary>
        private ushort LowestChannel(List<DmxChannelData> list)
        {
            ushort ret = 0xFFFF;
            foreach(DmxChannelData data in list)
            {
                if( data.ChannelNumber < ret)
                    ret = data.ChannelNumber;
            }
            if (ret == 0xFFFF)
            {
                 return 0;
            }
            return ret;
        }

        /// <summary>
        /// Starts at 0, so an empty list returns 0.
        /// </summary>
        private ushort HighestChannel(List<DmxChannelData> list)
        {
            ushort ret = 0;
            foreach (DmxChannelData data in list)
            {
                if (data.ChannelNumber > ret)
                    ret = data.ChannelNumber;
            }
            return ret;
        }

        /// <summary>
        /// Object nodes appear ordered by KnxObjectType rather than by list order.
        /// </summary>
        private void AddObjDataList(DmxChannelData oneChannelData, NodePropertyDmx channelNodeProperty, GroupAddressMode gam)
        {
            // Objekte nun nach ObjektTyp sortieren
            SortedList<KnxObjectType, KnxObjectData> sObjects = new SortedList<KnxObjectType,KnxObjectData>();
            foreach (KnxObjectData d in oneChannelData.KnxObjectDataList)
            {
                // SortedList.Add throws an ArgumentException when a channel holds two objects of
                // the same ObjectType.
                sObjects.Add(d.ObjectType, d);
            }
            // nun über ausführen
            foreach (KeyValuePair<KnxObjectType, KnxObjectData> pair in sObjects)
            {
                // This value is overwritten on each pass, so the channel's Size ends up as the Dpt
                // value of the object with the highest ObjectType.
                channelNodeProperty.Size = (ushort)pair.Value.Dpt;
                NodePropertyDmx dmxChannelObjNodeProperty = new NodePropertyDmx(DmxTyp.DmxObj);
               
                // The label is the object length in bits followed by the type name looked up in
                // m_Texte, for example "8 Bit - " followed by the looked-up text.
                dmxChannelObjNodeProperty.Name = string.Format("{0} Bit - {1}",pair.Value.Length, m_Texte.Value(pair.Value.ObjectType.ToString()));
                dmxChannelObjNodeProperty.ParentNode = channelNodeProperty;
                dmxChannelObjNodeProperty.DataObject = pair.Value;
                channelNodeProperty.ChildNodes.Add(dmxChannelObjNodeProperty);
                AddAddresses(gam, pair.Value, dmxChannelObjNodeProperty);

            }
        }

        /// <summary>
        /// Adds one node for each associated address of the object. The address that equals the
        /// object's TransmittingKnxAdress, compared with ==, is typed KnxGroupTransm, and all
        /// others are typed KnxGroup.
        /// </summary>
        private void AddAddresses(GroupAddressMode gam, KnxObjectData knxObjectData, NodePropertyDmx parentNode)
        {
            if (knxObjectData != null)
            {
                foreach (KnxAddressData knxAdr in knxObjectData.AssociatedKnxAdressList)
                {
                    NodePropertyDmx knxAdrNodeProperty;
                    // Without a transmitting address every address becomes a plain KnxGroup node.
                    if (knxObjectData.TransmittingKnxAdress != null )
                    {
                        if(knxAdr == knxObjectData.TransmittingKnxAdress)
                        {
                            knxAdrNodeProperty = new NodePropertyDmx(DmxTyp.KnxGroupTransm);
                        }
                        else
                        {
                            knxAdrNodeProperty = new NodePropertyDmx(DmxTyp.KnxGroup);
                        }
                    }
                    else
                    {
                        knxAdrNodeProperty = new NodePropertyDmx(DmxTyp.KnxGroup);
                    }
                    knxAdrNodeProperty.Name = KnxDataConverter.BuildGroupAddressSubString(knxAdr.Address, knxAdr.Name, gam);
                    knxAdrNodeProperty.ParentNode = parentNode;
                    knxAdrNodeProperty.DataObject = knxAdr;
                    parentNode.ChildNodes.Add(knxAdrNodeProperty);
                }
            }
        }
    }
}
