/*
 * Wraps the list of DMX groups as one serializable root object. It writes and reads that list
 * under the single key "DmxGroupDataList", and the default constructor starts with an empty list.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace WelraTia.Ett.Data.Dmx
{
    [Serializable()]
    public class DmxData : ISerializable
    {
        #region Private Members
        private List<DmxGroupData> _dmxGroupDataList;
        #endregion

        #region Public Members
        public List<DmxGroupData> DmxGroupDataList
        {
            get { return _dmxGroupDataList; }
            set { _dmxGroupDataList = value; }
        }
        #endregion  

        #region Constructor
        public DmxData()
        {
            // An empty list, not null, so a new instance can be filled directly.
            this.DmxGroupDataList = new List<DmxGroupData>();
        }

        #region ISerializable-Implementation

        public DmxData(SerializationInfo info, StreamingContext ctxt)
        {
            // Replaces the list with the stored one. A missing key makes GetValue throw instead of
            // leaving an empty list.
            this.DmxGroupDataList = (List<DmxGroupData>)info.GetValue("DmxGroupDataList", typeof(List<DmxGroupData>));
        }

        public void GetObjectData(SerializationInfo info, StreamingContext ctxt)
        {
            info.AddValue("DmxGroupDataList", this.DmxGroupDataList);
        }
        #endregion

        #endregion Constructor
    }
}
