/*
 * Builds and edits the DMX part of the project data: groups of DMX channels, where each channel
 * carries KNX objects whose object numbers are derived from the channel number or, for master
 * channels, from a master ID. One shared instance reads the project root through DataSource, and
 * asks DataConnector for the gateway mode, which decides object flags and a channel's TransValue1.
 * The Build methods create detached groups, channels and objects. The DmxRootAddGroup and
 * DmxGroupDataAdd methods attach them only after checking the limits of 200 master channels and
 * 1024 objects. Most edits set IsDirty so the change is seen as unsaved.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WelraTia.Ett.Data.Knx;
using WelraTia.Ett.Data.Dmx;
using WelraTia.Ett.Data.General;
using ZALNOVIO.ETT.Core.Logging;

namespace WelraTia.Ett.Data
{
    public class DataConnectorDmx : BaseDataConnector
    {
        /// <summary>
        /// Created on the first GetInstance call and returned on every later call.
        /// </summary>
        private static DataConnectorDmx instance;

        /// <summary>
        /// Scratch fields that every builder overwrites; returned objects stay valid because each
        /// call allocates a new instance before assigning it here.
        /// </summary>
        private DmxChannelData m_DmxChannel;
        private KnxObjectData m_ObjectData;

        private ETTLog m_Log;
        private DataConnector m_DCon;
        private DataSource m_DataSource;



        public static DataConnectorDmx GetInstance()
        {
            if (instance == null)
            {
                instance = new DataConnectorDmx();
            }
            return instance;
        }

        /// <summary>
        /// Returns a separate connector that is not stored in instance; its queries read a freshly
        /// created DataSource instead of the shared one that the constructor assigned first.
        /// </summary>
        public static DataConnectorDmx GetEmptyInstance()
        {
            DataConnectorDmx dataConnectorDmx = new DataConnectorDmx();
            dataConnectorDmx.m_DataSource = new DataSource();
            return dataConnectorDmx;
        }

        private DataConnectorDmx()
        {
            m_DCon = DataConnector.GetInstance();
            m_Log = ETTLog.Instance;
            m_DataSource = DataSource.Instance();
        }

        /// <summary>
        /// Takes the group with the highest StartChannel (on a tie, the later one in list order)
        /// and returns the channel just after its last channel. With groups at 1 (one channel) and
        /// 10 (three channels) the result is 13. An empty list gives 1. A group at 510 with three
        /// channels gives 513, which is past 512, so -1 is returned.
        /// </summary>
        public int GetFirstFreeDmxGroup()
        {
            DmxData dmxData = m_DataSource.DataRoot.DmxDataRoot;
            UInt16 startChannel = 1;
            UInt16 lastChannelnodeLeap = 0;

            foreach (DmxGroupData dmxGroup in dmxData.DmxGroupDataList)
            {
                if (dmxGroup.StartChannel >= startChannel)
                {
                    startChannel = dmxGroup.StartChannel;
                    lastChannelnodeLeap = (UInt16)dmxGroup.DmxChannelList.Count;
                }
            }
            if (startChannel + lastChannelnodeLeap > 512)
            {
                return -1;
            }
            return startChannel + lastChannelnodeLeap;
        }

        /// <summary>
        /// Searches group by group and returns the first match; a group's regular channels are
        /// checked before its master channel. Returns null when no object has that number.
        /// </summary>
        public KnxObjectData FindObjectByNumber(int objNumber)
        {
            DmxData dmxData = m_DataSource.DataRoot.DmxDataRoot;
            foreach (DmxGroupData dmxGroup in dmxData.DmxGroupDataList)
            {
                foreach (DmxChannelData dmxCh in dmxGroup.DmxChannelList)
                {
                    foreach (KnxObjectData dmxObj in dmxCh.KnxObjectDataList)
                    {
                        if (dmxObj.ObjectNumber == objNumber)
                        {
                            return dmxObj;
                        }
                    }
                }
                if (dmxGroup.MasterChannel == null) continue;

                foreach (KnxObjectData dmxObj in dmxGroup.MasterChannel.KnxObjectDataList)
                {
                    if (dmxObj.ObjectNumber == objNumber)
                    {
                        return dmxObj;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// True only if at least one object has at least one associated address; a channel with no
        /// objects, or with objects that have no associations, gives false.
        /// </summary>
        public Boolean CheckIfChannelHasAssociations(DmxChannelData channel)
        {
            if (channel.KnxObjectDataList.Count == 0)
            {
                return false;
            }
            int count = 0;
            foreach (KnxObjectData dmxObject in channel.KnxObjectDataList)
            {
                count = count + dmxObject.AssociatedKnxAdressList.Count;
            }
            return count > 0;
        }


        /// <summary>
        /// Returns a detached group; the caller must still add it, for example through
        /// DmxRootAddGroup. Switch, Dimming and Value create one Direct channel at startChannel.
        /// RGB and RGBW create one channel per colour element on consecutive numbers. Any other
        /// group type gets no channels, only a Description.
        /// </summary>
        public DmxGroupData BuildGroup(DmxGroupTyp groupTyp, UInt16 startChannel, Boolean master)
        {
            DmxGroupData dmxGroup = new DmxGroupData();
            switch (groupTyp)
            {
                case DmxGroupTyp.Switch:
                    m_ObjectData = BuildObjectData(Dpt.Schalter, Constants.Default.USHORT_1, KnxObjectType.Switch);
                    m_DmxChannel = BuildDmxChannel(startChannel, groupTyp.ToString(), DmxChannelType.Direct, m_ObjectData);
                    dmxGroup.DmxChannelList.Add(m_DmxChannel);
                    break;
                case DmxGroupTyp.Dimming:
                    m_ObjectData = BuildObjectData(Dpt.Dimmer, Constants.Default.USHORT_4, KnxObjectType.Dimmer);
                    m_DmxChannel = BuildDmxChannel(startChannel, groupTyp.ToString(), DmxChannelType.Direct, m_ObjectData);
                    dmxGroup.DmxChannelList.Add(m_DmxChannel);
                    break;
                case DmxGroupTyp.Value:
                    m_ObjectData = BuildObjectData(Dpt.Wert, Constants.Default.USHORT_8, KnxObjectType.Value);
                    m_DmxChannel = BuildDmxChannel(startChannel, groupTyp.ToString(), DmxChannelType.Direct, m_ObjectData);
                    dmxGroup.DmxChannelList.Add(m_DmxChannel);
                    break;
                case DmxGroupTyp.RGB:
                    // The element list and the DmxChannelType enumerator advance in step, so the
                    // i-th colour element is paired with the i-th DmxChannelType value in
                    // declaration order; reordering either enum changes that pairing.
                    Array dmxRgbElement = Enum.GetValues(typeof(RgbElements));
                    Array dmxChannelTypes = Enum.GetValues(typeof(DmxChannelType));
                    var dmxIter = dmxChannelTypes.GetEnumerator();

                    int i = 0;
                    // The master channel is built before the colour channels and takes the lowest
                    // master ID not used by groups already in the root.
                    if (master)
                    {
                        m_ObjectData = BuildObjectData(Dpt.Wert, Constants.Default.USHORT_8, KnxObjectType.Value);
                        m_DmxChannel = BuildDmxMasterChannel(m_ObjectData);
                        dmxGroup.MasterChannel = m_DmxChannel;
                    }

                    foreach (var element in dmxRgbElement)
                    {
                        dmxIter.MoveNext();
                        // Consecutive channel numbers, e.g. startChannel 5 and i = 2 gives channel
                        // 7.
                        UInt16 channel = (UInt16)(startChannel + i);
                        m_ObjectData = BuildObjectData(Dpt.Wert, Constants.Default.USHORT_8, KnxObjectType.Value);
                        m_DmxChannel = BuildDmxChannel(channel, element.ToString(), (DmxChannelType)dmxIter.Current, m_ObjectData);
                        dmxGroup.DmxChannelList.Add(m_DmxChannel);
                        i++;
                    }
                    break;
                case DmxGroupTyp.RGBW:
                    Array dmxRgbwElement = Enum.GetValues(typeof(RgbwElements));
                    Array dmxChannelsType = Enum.GetValues(typeof(DmxChannelType));
                    var dmxEnum = dmxChannelsType.GetEnumerator();

                    int ii = 0;
                    if (master)
                    {
                        m_ObjectData = BuildObjectData(Dpt.Wert, Constants.Default.USHORT_8, KnxObjectType.Value);
                        m_DmxChannel = BuildDmxMasterChannel(m_ObjectData);
                        dmxGroup.MasterChannel = m_DmxChannel;
                    }

                    foreach (var element in dmxRgbwElement)
                    {
                        dmxEnum.MoveNext();
                        UInt16 channel = (UInt16)(startChannel + ii);
                        m_ObjectData = BuildObjectData(Dpt.Wert, Constants.Default.USHORT_8, KnxObjectType.Value);
                        m_DmxChannel = BuildDmxChannel(channel, element.ToString(), (DmxChannelType)dmxEnum.Current, m_ObjectData);
                        dmxGroup.DmxChannelList.Add(m_DmxChannel);
                        ii++;
                    }
                    break;
            }
            dmxGroup.Description = groupTyp.ToString();
            return dmxGroup;
        }

        /// <summary>
        /// Chooses the object format from the channel type: Direct gets a 1-bit switch object and
        /// the colour and Master types get an 8-bit value object. The channel number is one past
        /// the highest number already in the group, so channels 10, 11 and 12 give 13. The channel
        /// is returned detached, not added to the group.
        /// </summary>
        public DmxChannelData BuildChannelData(DmxGroupData groupData, String name, DmxChannelType channelType)
        {
            Dpt dptType = Dpt.None;
            UInt16 objLeght = 0;
            UInt16 channel = 0;
            KnxObjectData dmxObj;
            KnxObjectType objType = KnxObjectType.Switch;
            switch (channelType)
            {
                case DmxChannelType.Red:
                    dptType = Dpt.Wert;
                    objLeght = 8;
                    objType = KnxObjectType.Value;
                    break;
                case DmxChannelType.Green:
                    dptType = Dpt.Wert;
                    objLeght = 8;
                    objType = KnxObjectType.Value;
                    break;
                case DmxChannelType.Blue:
                    dptType = Dpt.Wert;
                    objLeght = 8;
                    objType = KnxObjectType.Value;
                    break;
                case DmxChannelType.White:
                    dptType = Dpt.Wert;
                    objLeght = 8;
                    objType = KnxObjectType.Value;
                    break;
                case DmxChannelType.Direct:
                    dptType = Dpt.Schalter;
                    objLeght = 1;
                    objType = KnxObjectType.Switch;
                    break;
                case DmxChannelType.Master:
                    dptType = Dpt.Wert;
                    objLeght = 8;
                    objType = KnxObjectType.Value;
                    break;
            }
            dmxObj = BuildObjectData(dptType, objLeght, objType);

            if (groupData.DmxChannelList.Count > 0)
            {
                foreach (DmxChannelData chData in groupData.DmxChannelList)
                {
                    if (chData.ChannelNumber > channel)
                    {
                        channel = chData.ChannelNumber;
                    }
                }
            }
            else
            {
                // For an empty group the base is StartChannel itself, so after the increment below
                // the first channel built here is StartChannel + 1.
                channel = groupData.StartChannel;
            }

            // Caps the result at 512: if the highest channel is already 512, the new channel also
            // gets 512.
            if (channel < 512)
            {
                channel++;
            }
            return BuildDmxChannel(channel, name, channelType, dmxObj);
        }

        /// <summary>
        /// List.Remove matches with Equals; if the group is not present the list stays unchanged,
        /// but IsDirty is still set.
        /// </summary>
        public void RemoveDmxGroup(DmxGroupData m_GroupData)
        {
            m_DataSource.DataRoot.DmxDataRoot.DmxGroupDataList.Remove(m_GroupData);
            IsDirty = true;
        }

        public DmxChannelData BuildDmxMasterChannel()
        {
            return BuildDmxMasterChannel(BuildObjectData(Dpt.Wert, 8, KnxObjectType.Value));
        }

        /// <summary>
        /// Builds a master channel with its own defaults: InitValue 255, where regular channels get
        /// 0. Its MasterID comes from groups already in the root, so two masters built before
        /// either is added get the same ID. A MasterID of -1, returned when all 200 IDs are taken,
        /// gives object base 2096.
        /// </summary>
        private DmxChannelData BuildDmxMasterChannel(KnxObjectData objectData)
        {
            m_DmxChannel = new DmxChannelData();
            m_DmxChannel.MasterID = NextFreeMasterChannelNr();
            m_DmxChannel.Description = "DMX-Master Channel";
            m_DmxChannel.SChannelType = "DMX-Master Channel";
            m_DmxChannel.ChannelType = DmxChannelType.Master;
            m_DmxChannel.IsMaster = true;
            m_DmxChannel.DimDown = 20;
            m_DmxChannel.DimUp = 20;
            m_DmxChannel.MinLimit = 0;
            m_DmxChannel.MaxLimit = 255;
            m_DmxChannel.TransValue0 = 0;
            m_DmxChannel.TransValue1 = 255;
            m_DmxChannel.InitValue = 255;
            m_DmxChannel.DimBehavior1Bit = DmxChDimBehavior.jump;
            m_DmxChannel.DimBehavior1Byte = DmxChDimBehavior.jump;
            objectData.ObjectNumber = CalcObjNumber(m_DmxChannel, objectData);
            m_DmxChannel.KnxObjectDataList.Add(objectData);
            return m_DmxChannel;
        }

        /// <summary>
        /// Each channel owns four object-number slots and (int)ObjectType picks the slot. Regular
        /// channel 3 starts at (3 - 1) * 4 = 8, and master ID 5 starts at 5 * 4 + 2100 = 2120, so
        /// master numbers lie above the regular range.
        /// </summary>
        private UInt16 CalcObjNumber(DmxChannelData channel, KnxObjectData objectData)
        {
            int baseValue = 0;
            if (channel.IsMaster)
                baseValue = channel.MasterID * 4 + 2100;
            else
                baseValue = (channel.ChannelNumber - 1) * 4;

            UInt16 objNumber = (UInt16)(baseValue + (int)objectData.ObjectType);
            return objNumber;
        }

        /// <summary>
        /// Linear search for the lowest ID from 0 to 199 not used by any master channel currently
        /// in the root; returns -1 when all 200 are taken.
        /// </summary>
        private int NextFreeMasterChannelNr()
        {
            List<DmxChannelData> masterChannelList = DmxMasterList();
            int returnValue = Constants.Inits.INT_0;
            Boolean isFree = Constants.Inits.BOOLEAN_FALSE;

            while (returnValue < 200)
            {
                isFree = Constants.Inits.BOOLEAN_TRUE;
                foreach(DmxChannelData masterChannel in masterChannelList)
                {
                    if (masterChannel.MasterID == returnValue)
                    {
                        isFree = Constants.Inits.BOOLEAN_FALSE;
                        break;
                    }
                }
                if(isFree)
                {
                    break;
                }
                returnValue++;
            }

            if(isFree)
            {
                return returnValue;
            }
            return -1;
        }

        private List<DmxChannelData> DmxMasterList()
        {
            DmxData dmxData = m_DataSource.DataRoot.DmxDataRoot;
            List<DmxChannelData> returnList = new List<DmxChannelData>();
            foreach (DmxGroupData dmxGroup in dmxData.DmxGroupDataList)
            {
                if (dmxGroup.MasterChannel != null)
                {
                    returnList.Add(dmxGroup.MasterChannel);
                }
            }
            return returnList;
        }

        /// <summary>
        /// Regular channel defaults: TransValue1 is 255 when the gateway is in Slave mode and 1
        /// otherwise.
        /// </summary>
        private DmxChannelData BuildDmxChannel(UInt16 startChannel, String description, DmxChannelType channelType, KnxObjectData objectData)
        {
            m_DmxChannel = new DmxChannelData();
            m_DmxChannel.ChannelNumber = startChannel;
            m_DmxChannel.Description = description;
            m_DmxChannel.SChannelType = channelType.ToString();
            m_DmxChannel.ChannelType = channelType;
            m_DmxChannel.MinLimit = 0;
            m_DmxChannel.MaxLimit = 255;
            m_DmxChannel.IsMaster = Constants.Inits.BOOLEAN_FALSE;
            m_DmxChannel.TransValue0 = 0;
            m_DmxChannel.TransValue1 = m_DCon.GetDmxGatewayMode() == DmxGatewayMode.Slave ? (UInt16)255 : (UInt16)1;
            m_DmxChannel.DimDown = 20;
            m_DmxChannel.DimUp = 20;
            m_DmxChannel.InitValue = 0;
            m_DmxChannel.DimBehavior1Bit = DmxChDimBehavior.jump;
            m_DmxChannel.DimBehavior1Byte = DmxChDimBehavior.jump;
            // ChannelNumber and IsMaster must already be set here, because CalcObjNumber reads
            // them to choose the regular numbering.
            objectData.ObjectNumber = CalcObjNumber(m_DmxChannel, objectData);
            m_DmxChannel.KnxObjectDataList.Add(objectData);

            return m_DmxChannel;
        }

        /// <summary>
        /// Attaches the new object straight to the channel and numbers it from the channel's
        /// current number or master ID; unlike the DmxGroupDataAdd methods, it does not consult the
        /// 1024-object total.
        /// </summary>
        public KnxObjectData AddObjectDataToChannel(Dpt dpt, UInt16 lenth, KnxObjectType objType, DmxChannelData channel)
        {
            KnxObjectData knxObject = BuildObjectData(dpt, lenth, objType);
            knxObject.ObjectNumber = CalcObjNumber(channel, knxObject);
            channel.KnxObjectDataList.Add(knxObject);
            return knxObject;
            
        }

        /// <summary>
        /// In Master gateway mode, Status objects get communication and transmit flags and all
        /// other objects get communication, update and write. In any other mode every object gets
        /// communication and transmit. ObjectNumber is left for the caller to set through
        /// CalcObjNumber.
        /// </summary>
        public KnxObjectData BuildObjectData(Dpt dpt, UInt16 lenth, KnxObjectType objType)
        {
            m_ObjectData = new KnxObjectData();
            m_ObjectData.Dpt = dpt;
            m_ObjectData.Length = lenth;
            if (m_DCon.GetDmxGatewayMode() == DmxGatewayMode.Master)
            {
                m_ObjectData.FlagCommunication = Constants.Inits.BOOLEAN_TRUE;
                if (objType == KnxObjectType.Status)
                {
                    m_ObjectData.FlagTransmit = Constants.Inits.BOOLEAN_TRUE;
                }
                else
                {
                    m_ObjectData.FlagUpdate = Constants.Inits.BOOLEAN_TRUE;
                    m_ObjectData.FlagWrite = Constants.Inits.BOOLEAN_TRUE;
                }
            }
            else
            {
                m_ObjectData.FlagCommunication = Constants.Inits.BOOLEAN_TRUE;
                m_ObjectData.FlagTransmit = Constants.Inits.BOOLEAN_TRUE;
            }

            m_ObjectData.ObjectType = objType;
            m_ObjectData.Priority = KnxObjectPriority.Low.ToString();
            // IsDirty is set even though the object is not yet attached to any channel.
            IsDirty = true;
            return m_ObjectData;
        }


        /// <summary>
        /// Fills the limit list only when it is empty, appending quantity default entries; a
        /// quantity of zero or less adds nothing, and an existing list is never extended.
        /// </summary>
        public void InitLimits(int quantity)
        {
            if (!(m_DataSource.DataRoot.LimitListe.Count > 0))
            {
                for (int i = 1; i <= quantity; i++)
                {
                    m_DataSource.DataRoot.LimitListe.Add(new LimitsData());
                    IsDirty = true;
                }
            }
        }

        /// <summary>
        /// Renumbers every object on the channel so object numbers follow the new channel number;
        /// for a master channel the numbers depend on MasterID and stay the same.
        /// </summary>
        public void SetChannelDataChannel(DmxChannelData channelData, UInt16 p)
        {
            channelData.ChannelNumber = p;
            foreach (KnxObjectData dmxObj in channelData.KnxObjectDataList)
            {
                dmxObj.ObjectNumber = CalcObjNumber(channelData, dmxObj);
            }
            IsDirty = true;
        }

        /// <summary>
        /// This setter and the ones below store the given value as is on the channel or group and
        /// mark the data dirty.
        /// </summary>
        public void SetChannelDataTransValue0(DmxChannelData channelData, UInt16 p)
        {
            channelData.TransValue0 = p;
            IsDirty = true;
        }

        public void SetChannelDataMinLimit(DmxChannelData channelData, UInt16 p)
        {
            channelData.MinLimit = p;
            IsDirty = true;
        }

        /// <summary>
        /// Keeps the SChannelType text and the ChannelType enum in step; the channel's objects and
        /// their DPTs are left as they are.
        /// </summary>
        public void SetChannelDataColour(DmxChannelData channelData, DmxChannelType p)
        {
            channelData.SChannelType = p.ToString();
            channelData.ChannelType = p;
            IsDirty = true;
        }

        public void SetChDimBehave1Bit(DmxChannelData dimBehave, DmxChDimBehavior p)
        {
            dimBehave.DimBehavior1Bit = p;
            IsDirty = true;
        }

        public void SetChDimBehave1Byte(DmxChannelData dimBehave, DmxChDimBehavior p)
        {
            dimBehave.DimBehavior1Byte = p;
            IsDirty = true;
        }

        public void SetChannelDataMaxLimit(DmxChannelData channelData, UInt16 p)
        {
            channelData.MaxLimit = p;
            IsDirty = true;
        }

        public void SetChannelDataTransValue1(DmxChannelData channelData, UInt16 p)
        {
            channelData.TransValue1 = p;
            IsDirty = true;
        }

        public void SetChannelDataDescription(DmxChannelData channelData, String p)
        {
            channelData.Description = p;
            IsDirty = true;
        }

        public void SetChannelDataDimUp(DmxChannelData channelData, UInt16 p)
        {
            channelData.DimUp = p;
            IsDirty = true;
        }

        public void SetChannelDataDimDown(DmxChannelData channelData, UInt16 p)
        {
            channelData.DimDown = p;
            IsDirty = true;
        }

        public void SetChannelDataInitValue(DmxChannelData channelData, UInt16 p)
        {
            channelData.InitValue = p;
            IsDirty = true;
        }

        public void SetGroupDataDescription(DmxGroupData groupData, String p)
        {
            groupData.Description = p;
            IsDirty = true;
        }

        /// <summary>
        /// Counts masters already in the root plus this group's master, if it has one. A group is
        /// rejected if that gives more than 200, or if its objects plus m_DCon.CountKNXObjects()
        /// exceed 1024. With 200 masters present, a group without a master is still accepted, but
        /// one with a master (201) is refused.
        /// </summary>
        public Boolean DmxRootAddGroup(DmxGroupData groupData)
        {
            int numberOfDMXMasters = GetDmxMasterConnections();
            numberOfDMXMasters = groupData.MasterChannel != null ? numberOfDMXMasters + 1 : numberOfDMXMasters;

            if (numberOfDMXMasters > 200 || ObjektSumme(groupData) > 1024)
            {
                return false;
            }
            m_DataSource.DataRoot.DmxDataRoot.DmxGroupDataList.Add(groupData);
            IsDirty = true;
            return true;
        }

        /// <summary>
        /// Rejects the channel when m_DCon.CountKNXObjects() plus the channel's own objects would
        /// exceed 1024; otherwise appends it to the group.
        /// </summary>
        public Boolean DmxGroupDataAddChannelList(DmxGroupData groupData, DmxChannelData channelData)
        {
            int objectCount = ObjektSumme(channelData);

            if (objectCount > 1024)
            {
                return false;
            }
            groupData.DmxChannelList.Add(channelData);
            IsDirty = true;
            return true;
        }

        public Boolean DmxGroupDataAddMaster(DmxGroupData groupData, DmxChannelData channelData)
        {
            int dmxMasterCount = GetDmxMasterConnections();
            int objectsCount = ObjektSumme(channelData);
            // Uses >= here because the count does not yet include the new master: 199 existing
            // masters still allow one more, 200 do not. An existing master on the group is
            // replaced, not kept.
            if (dmxMasterCount >= 200 || objectsCount > 1024)
            {
                return false;
            }
            groupData.MasterChannel = channelData;
            IsDirty = true;
            return true;
        }

        private int ObjektSumme(DmxGroupData groupData)
        {
            int objSum = 0;
            foreach (DmxChannelData chData in groupData.DmxChannelList)
            {
                objSum += chData.KnxObjectDataList.Count;
            }
            if (groupData.MasterChannel != null)
            {
                objSum += groupData.MasterChannel.KnxObjectDataList.Count;
            }
            // Object total used by the limit checks: the group's own objects, including its
            // master's, plus m_DCon.CountKNXObjects().
            return objSum + m_DCon.CountKNXObjects();
        }

        private int ObjektSumme(DmxChannelData channelData)
        {
            return m_DCon.CountKNXObjects() + channelData.KnxObjectDataList.Count;
        }

        /// <summary>
        /// Other objects on the channel keep their numbers.
        /// </summary>
        public void RemoveKnxObjectFromChannel(DmxChannelData channel, KnxObjectData objectData)
        {
            channel.KnxObjectDataList.Remove(objectData);
            IsDirty = true;
        }

        /// <summary>
        /// Chooses by the channel's IsMaster flag: a master is removed by clearing the group's
        /// MasterChannel slot, without checking that it was this group's master.
        /// </summary>
        public void DmxGroupDataRemChannel(DmxGroupData groupData, DmxChannelData channelData)
        {
            if (channelData.IsMaster)
            {
                groupData.MasterChannel = null;
            }
            else
            {
                groupData.DmxChannelList.Remove(channelData);
            }
            IsDirty = true;
        }

        /// <summary>
        /// Counts groups that have a master channel, which is the figure the 200-master limit is
        /// checked against.
        /// </summary>
        public int GetDmxMasterConnections()
        {
            int cnt = 0;
            DmxData dmxData = m_DataSource.DataRoot.DmxDataRoot;
            foreach (DmxGroupData dmxGroup in dmxData.DmxGroupDataList)
            {
                if (dmxGroup.MasterChannel != null)
                {
                    cnt++;
                }
            }
            return cnt;
        }

        /// <summary>
        /// Rejects the move if the last channel would pass 512. Four channels starting at 510 end
        /// at 513 and are rejected; starting at 509 they become 509 to 512 in list order. The
        /// group's own StartChannel property and its master channel are not changed here.
        /// </summary>
        public Boolean SetGroupDataStartChannel(DmxGroupData groupData, int startChannel)
        {
            if (groupData.DmxChannelList.Count + startChannel - 1 > 512)
            {
                return false;
            }
            foreach (DmxChannelData channelData in groupData.DmxChannelList)
            {
                SetChannelDataChannel(channelData, (UInt16)startChannel++);
            }
            return true;
        }

        /// <summary>
        /// Removes srcGroup and reinserts it directly after destGroup, reading the list through
        /// m_DCon rather than m_DataSource. If destGroup is not found, or is srcGroup itself,
        /// IndexOf gives -1 and srcGroup goes to the front. IsDirty is not set here, and any
        /// exception is logged and reported as false.
        /// </summary>
        public bool MoveGroupData(DmxGroupData srcGroup, DmxGroupData destGroup)
        {
            try
            {
                List<DmxGroupData> groupListe = m_DCon.GetDataRoot().DmxDataRoot.DmxGroupDataList;
                groupListe.Remove(srcGroup);
                int idx = groupListe.IndexOf(destGroup, 0, groupListe.Count);
                groupListe.Insert(idx + 1, srcGroup);
                return true;
            }
            catch (Exception exception)
            {
                m_Log.WriteLine(ETTLogLevel.Error, "Move GroupData failed." + exception.Message);
            }
            return false;
        }
    }
}
