/*
 * Holds the settings of one DMX channel, including its limits, dim values, master flag and ID, and
 * the KNX objects linked to it, and moves them through .NET custom serialization. GetObjectData
 * writes every property under a string key, and the info constructor reads each of those keys
 * back. The two member lists must therefore change together. Only the default constructor gives a
 * partial set of starting values; every other field keeps its type default until a caller sets it.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using WelraTia.Ett.Data.Knx;

namespace WelraTia.Ett.Data.Dmx
{
    [Serializable()]
    public class DmxChannelData : ISerializable
    {
        #region Private Members
        private UInt16 _Channel;
        private string _Description;
        private string _SChannelType;
        private DmxChannelType _ChannelType;
        private UInt16 _TransValue0;
        private UInt16 _TransValue1;
        private UInt16 _MinLimit;
        private UInt16 _MaxLimit;
        private UInt16 _DimUp;
        private UInt16 _DimDown;
        private UInt16 _InitValue;
        /// <summary>
        /// IsMaster and MasterID start as false and 0. These initializers run before either
        /// constructor body, so the info constructor overwrites them with stored values.
        /// </summary>
        private bool _IsMaster = false;
        private Int32 _MasterID = 0;
        private DmxChDimBehavior _DimBehavior1Bit;
        private DmxChDimBehavior _DimBehavior1Byte;
        /// <summary>
        /// The default constructor creates an empty list here; deserialization replaces it with the
        /// stored list.
        /// </summary>
        private List<KnxObjectData> _KnxObjectDataList;
        #endregion

        #region Public Members
        public UInt16 ChannelNumber
        {
            get { return _Channel; }
            set { _Channel = value; }
        }
        public string Description
        {
            get { return _Description; }
            set { _Description = value; }
        }
        public string SChannelType
        {
            get { return _SChannelType; }
            set { _SChannelType = value;}
        }
        public DmxChannelType ChannelType
        {
            get { return _ChannelType; }
            set { _ChannelType = value;}
        }
        public UInt16 TransValue0
        {
            get { return _TransValue0; }
            set { _TransValue0 = value;}
        }
        public UInt16 TransValue1
        {
            get { return _TransValue1; }
            set { _TransValue1 = value;}
        }
        public UInt16 MinLimit
        {
            get { return _MinLimit; }
            set { _MinLimit = value;}
        }
        public UInt16 MaxLimit
        {
            get { return _MaxLimit; }
            set { _MaxLimit = value;}
        }
        public UInt16 DimUp
        {
            get { return _DimUp; }
            set { _DimUp = value;}
        }
        public UInt16 DimDown
        {
            get { return _DimDown; }
            set { _DimDown = value;}
        }
        public UInt16 InitValue
        {
            get { return _InitValue; }
            set { _InitValue = value; }
        }
        public bool IsMaster
        {
            get { return _IsMaster; }
            set { _IsMaster = value; }
        }
        public Int32 MasterID
        {
            get { return _MasterID; }
            set { _MasterID = value; }
        }
        public DmxChDimBehavior DimBehavior1Bit
        {
            get { return _DimBehavior1Bit; }
            set { _DimBehavior1Bit = value; }
        }
        public DmxChDimBehavior DimBehavior1Byte
        {
            get { return _DimBehavior1Byte; }
            set { _DimBehavior1Byte = value; }
        }
        public List<KnxObjectData> KnxObjectDataList
        {
            get { return _KnxObjectDataList; }
            set { _KnxObjectDataList = value; }
        }
        #endregion

        #region Constructor
        /// <summary>
        /// Sets only the number, the description and the list. The other fields keep their type
        /// defaults: zero for numbers and enums, false for flags, null for SChannelType.
        /// </summary>
        public DmxChannelData()
        {
            this.ChannelNumber = 0;
            this.Description = string.Empty;
            // Starting with an empty list rather than null lets callers add KNX objects without a
            // null check.
            this.KnxObjectDataList = new List<KnxObjectData>();
        }
        #region ISerializable Members
        /// <summary>
        /// Custom deserialization constructor. GetValue throws SerializationException when a key is
        /// missing, so data written without any of these keys, for example before a field existed,
        /// cannot be loaded.
        /// </summary>
        public DmxChannelData(SerializationInfo info, StreamingContext ctxt)
        {
            this.ChannelNumber  = (UInt16)info.GetValue("Channel", typeof(UInt16));
            this.Description = (string)info.GetValue("Description", typeof(string));
            // SChannelType is stored under the key "Colour", not under its own name. GetObjectData
            // uses the same key, and renaming either side alone stops existing data from loading.
            this.SChannelType = (string)info.GetValue("Colour", typeof(string));
            this.ChannelType = (DmxChannelType)info.GetValue("ChannelType", typeof (DmxChannelType));
            this.TransValue0 = (UInt16)info.GetValue("TransValue0", typeof(UInt16));
            this.TransValue1 = (UInt16)info.GetValue("TransValue1", typeof(UInt16));
            this.MinLimit = (UInt16)info.GetValue("MinLimit", typeof(UInt16));
            this.MaxLimit = (UInt16)info.GetValue("MaxLimit", typeof(UInt16));
            this.DimUp = (UInt16)info.GetValue("DimUp", typeof(UInt16));
            this.DimDown = (UInt16)info.GetValue("DimDown", typeof(UInt16));
            this.InitValue = (UInt16)info.GetValue("InitValue", typeof (UInt16));
            this.IsMaster = (bool)info.GetValue("IsMaster", typeof (bool));
            this.MasterID = (Int32)info.GetValue("MasterID", typeof (int));
            this.DimBehavior1Bit = (DmxChDimBehavior)info.GetValue("DimBehavior1Bit", typeof (DmxChDimBehavior));
            this.DimBehavior1Byte = (DmxChDimBehavior) info.GetValue("DimBehavior1Byte", typeof (DmxChDimBehavior));
            this.KnxObjectDataList = (List<KnxObjectData>)info.GetValue("KnxObjectDataList", typeof(List<KnxObjectData>));
            
        }
        /// <summary>
        /// Writes each property under the key the info constructor expects. On reading, values are
        /// matched by key, not by the order they were added.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext ctxt)
        {
            info.AddValue("Channel", this.ChannelNumber);
            info.AddValue("Description", this.Description);
            info.AddValue("Colour", this.SChannelType);
            info.AddValue("ChannelType", this.ChannelType);
            info.AddValue("TransValue0", this.TransValue0);
            info.AddValue("TransValue1", this.TransValue1);
            info.AddValue("MinLimit", this.MinLimit);
            info.AddValue("MaxLimit", this.MaxLimit);
            info.AddValue("DimUp", this.DimUp);
            info.AddValue("DimDown", this.DimDown);
            info.AddValue("InitValue", this.InitValue);
            info.AddValue("IsMaster", this.IsMaster);
            info.AddValue("MasterID",this.MasterID);
            info.AddValue("DimBehavior1Bit", this.DimBehavior1Bit);
            info.AddValue("DimBehavior1Byte", this.DimBehavior1Byte);
            // The list is added as one object graph, so each KnxObjectData in it must itself be
            // serializable for the write to succeed.
            info.AddValue("KnxObjectDataList", this.KnxObjectDataList);
         }
        #endregion
        #endregion
    }
}
