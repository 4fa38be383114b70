/*
 * Describes a DMX channel group: a description, a master channel, a list of channels, and stored
 * quantity and value limits. The group is written and read through ISerializable under fixed keys.
 * Its start channel and channel count are not stored; they are computed from the channel list on
 * each read.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace WelraTia.Ett.Data.Dmx
{
    [Serializable]
    public class DmxGroupData : ISerializable
    {

        public string m_Description;
        public DmxChannelData m_MasterChannel;
        public List<DmxChannelData> m_DmxChannelList;
        public int m_UniqId;
 
        private ushort m_Quantity;
        private ushort m_MinValue;
        private ushort m_MaxValue;
        private DmxChannelData m_masterChannel;

        /// <summary>
        /// Computed on every read: for channels 5, 3 and 9 it returns 3, and an empty list gives 0.
        /// </summary>
        public ushort StartChannel
        {
            get { return LowestChannel(m_DmxChannelList); }
            private set { } 
        }

        /// <summary>
        /// A stored value set by callers or by deserialization; it is separate from DmxQuantity,
        /// which counts the list.
        /// </summary>
        public ushort Quantity
        {
            get
            {
                return m_Quantity;
            }
            set
            {
                this.m_Quantity = value;
            }
        }

        /// <summary>
        /// Counts the entries in the list; the cast to ushort wraps above 65535 entries.
        /// </summary>
        public ushort DmxQuantity
        {
            get
            {
                return (ushort)(m_DmxChannelList.Count);
            }
        }

        public ushort MinValue
        {
            get
            {
                return m_MinValue;
            }
            set
            {
                if (this.m_MinValue != value)
                {
                    this.m_MinValue = value;
                }
            }
        }

        public ushort MaxValue
        {
            get
            {
                return m_MaxValue;
            }
            set
            {
                if (this.m_MaxValue != value)
                {
                    this.m_MaxValue = value;
                }
            }
        }

        /// <summary>
        /// Reads and writes the private m_masterChannel, which is the value GetObjectData stores
        /// under the MasterChannel key.
        /// </summary>
        public DmxChannelData MasterChannel
        {
            get
            {
                return m_masterChannel;
            }
            set
            {
                m_masterChannel = value;

            }
        }

        public string Description
        {
            get
            {
                return m_Description;
            }
            set
            {
                m_Description = value;
            }
        }

        public List<DmxChannelData> DmxChannelList
        {
            get
            {
                return m_DmxChannelList;
            }
            set
            {
                m_DmxChannelList = value;
            }
        }

        /// <summary>
        /// Starts with an empty description and an empty list, so StartChannel and DmxQuantity work
        /// before any channel is added.
        /// </summary>
        public DmxGroupData()
        {
            m_Description = "";
            m_DmxChannelList = new List<DmxChannelData>();
        }

        /// <summary>
        /// The formatter calls this when reading. The keys must match those written in
        /// GetObjectData, and GetValue throws if a key is missing.
        /// </summary>
        public DmxGroupData(SerializationInfo info, StreamingContext ctxt)
        {
            Quantity = (ushort)info.GetValue("Quantity", typeof(ushort));
            MinValue = (ushort)info.GetValue("MinValue", typeof(ushort));
            MaxValue = (ushort)info.GetValue("MaxValue", typeof(ushort));
            MasterChannel = (DmxChannelData)info.GetValue("MasterChannel", typeof(DmxChannelData));
            m_Description = (string)info.GetValue("Description", typeof(string));
            m_DmxChannelList = (List<DmxChannelData>)info.GetValue("DmxChannelList", typeof(List<DmxChannelData>));

        }

        /// <summary>
        /// Writes the values under the keys the deserialization constructor reads; StartChannel and
        /// DmxQuantity are left out because they are computed.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext ctxt)
        {
            info.AddValue("Quantity", this.Quantity);
            info.AddValue("MinValue", this.MinValue);
            info.AddValue("MaxValue", this.MaxValue);
            info.AddValue("MasterChannel", this.MasterChannel);
            info.AddValue("Description", this.m_Description);
            info.AddValue("DmxChannelList", this.m_DmxChannelList);
        }

        private ushort LowestChannel(List<DmxChannelData> list)
        {
            // Starts at the largest ushort so that any real channel number is lower. If nothing is
            // lower, the method returns 0, which also happens when the only channel numbers are
            // 65535.
            ushort lowest = ushort.MaxValue;

            foreach (DmxChannelData item in list)
            {
                if (item.ChannelNumber < lowest)
                    lowest = item.ChannelNumber;
                
            }
            if (lowest == ushort.MaxValue)
                return 0;
            return lowest;
        }
    }
 }
