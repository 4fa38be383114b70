/*
 * Named integer range serialized as GroupRange, with child ranges nested in its own Ranges list to
 * form a tree. Static comparers order ranges by name, start or end, and sort null ranges first.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace WelraTia.Ett.EtsConnector
{
    [ComVisible(false)]
    [XmlType(TypeName = "GroupRange")]
    public class LKRange : ICloneable
    {
        [XmlAttribute]
        public string Name;
        [XmlAttribute]
        public int RangeStart;
        [XmlAttribute]
        public int RangeEnd;
        public List<LKRange> Ranges;

        public LKRange()
        {
            Name = "";
            RangeStart = 0;
            RangeEnd = 0;
            Ranges = new List<LKRange>();
        }

        public LKRange(LKRange _Rg)
        {
            Name = _Rg.Name;
            RangeStart = _Rg.RangeStart;
            RangeEnd = _Rg.RangeEnd;
            // The copy constructor starts with an empty Ranges list, so child ranges are dropped.
            // Clone's memberwise copy instead shares the source's child list.
            Ranges = new List<LKRange>();
        }

        public object Clone()
        {
            return MemberwiseClone();
        }

        /// <summary>
        /// The first argument's Name must not be null, and the string comparison is
        /// culture-sensitive.
        /// </summary>
        public static int CompareByName(LKRange objA, LKRange objB)
        {
            if (objA == null && objB == null) return 0;
            if (objA == null) return -1;
            if (objB == null) return 1;
            return objA.Name.CompareTo(objB.Name);
        }

        /// <summary>
        /// For example, starts of 0 and 256 give a negative result, which places the range starting
        /// at 0 first.
        /// </summary>
        public static int CompareByRangeStart(LKRange objA, LKRange objB)
        {
            if (objA == null && objB == null) return 0;
            if (objA == null) return -1;
            if (objB == null) return 1;
            return objA.RangeStart.CompareTo(objB.RangeStart);
        }

        public static int CompareByRangeEnd(LKRange objA, LKRange objB)
        {
            if (objA == null && objB == null) return 0;
            if (objA == null) return -1;
            if (objB == null) return 1;
            return objA.RangeEnd.CompareTo(objB.RangeEnd);
        }
    }
}
