/*
 * Pairs one group address with a transport type and is serialized as SubGroup. Copying creates new
 * GroupAddress and Transport objects, so a copy is fully independent, including its conflict flag.
 */
using System;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace WelraTia.Ett.EtsConnector
{
    [XmlType(TypeName = "SubGroup")]
    [ComVisible(false)]
    public class LKSubGroup : ICloneable
    {
        public LKGroupAddress GroupAddress;
        public LKTransport Transport;

        public LKSubGroup()
        {
            GroupAddress = new LKGroupAddress();
            Transport = new LKTransport();
        }

        public LKSubGroup(LKSubGroup _SG)
        {
            GroupAddress = new LKGroupAddress(_SG.GroupAddress);
            Transport = new LKTransport(_SG.Transport);
        }

        public object Clone()
        {
            return new LKSubGroup(this);
        }

        /// <summary>
        /// Nulls sort first at both levels, null subgroups before null names. Only Name is checked
        /// for null, so both GroupAddress fields must themselves be non-null.
        /// </summary>
        public static int CompareByName(LKSubGroup objA, LKSubGroup objB)
        {
            if (objA == null && objB == null) return 0;
            if (objA == null) return -1;
            if (objB == null) return 1;
            if (objA.GroupAddress.Name == null && objB.GroupAddress.Name == null) return 0;
            if (objA.GroupAddress.Name == null) return -1;
            if (objB.GroupAddress.Name == null) return 1;
            return objA.GroupAddress.Name.CompareTo(objB.GroupAddress.Name);
        }

        /// <summary>
        /// Ordering uses GroupAddress.Value alone, so equal values give 0 even when the names
        /// differ.
        /// </summary>
        public static int CompareByValue(LKSubGroup objA, LKSubGroup objB)
        {
            if (objA == null && objB == null) return 0;
            if (objA == null) return -1;
            if (objB == null) return 1;
            return objA.GroupAddress.Value.CompareTo(objB.GroupAddress.Value);
        }
    }
}
