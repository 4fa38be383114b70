/*
 * Six serializable boolean flags for a KNX object, all false by default. Because every field is a
 * bool, Clone's memberwise copy and the copy constructor give the same independent result.
 */
using System;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace WelraTia.Ett.EtsConnector
{
    [ComVisible(false)]
    public class LKFlags : ICloneable
    {
        /// <summary>
        /// Each flag is written as an XML attribute named after its field. Renaming a field
        /// therefore changes the XML that SyncData reads and writes through BaseNode.
        /// </summary>
        [XmlAttribute]
        public bool IsReadEnabled;
        [XmlAttribute]
        public bool IsCommEnabled;
        [XmlAttribute]
        public bool IsTransmitEnabled;
        [XmlAttribute]
        public bool IsWriteEnabled;
        [XmlAttribute]
        public bool IsUpdateEnabled;
        [XmlAttribute]
        public bool IsReadOnInitEnabled;

        public LKFlags()
        {
            IsReadEnabled = false;
            IsCommEnabled = false;
            IsTransmitEnabled = false;
            IsWriteEnabled = false;
            IsUpdateEnabled = false;
            IsReadOnInitEnabled = false;
        }

        public LKFlags(LKFlags _flags)
        {
            IsReadEnabled = _flags.IsReadEnabled;
            IsCommEnabled = _flags.IsCommEnabled;
            IsTransmitEnabled = _flags.IsTransmitEnabled;
            IsWriteEnabled = _flags.IsWriteEnabled;
            IsUpdateEnabled = _flags.IsUpdateEnabled;
            IsReadOnInitEnabled = _flags.IsReadOnInitEnabled;
        }

        public object Clone()
        {
            return MemberwiseClone();
        }
    }
}
