/*
 * Named group address with an integer value, plus a conflict flag that is kept only in memory.
 * Static comparers order instances by name or by value for list sorting.
 */
using System;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace WelraTia.Ett.EtsConnector
{
    [ComVisible(false)]
    public class LKGroupAddress : ICloneable
    {
        [XmlAttribute]
        public string Name;
        [XmlAttribute]
        public int Value;
        /// <summary>
        /// XmlIgnore keeps this flag out of the XML, so after deserialization it is always false.
        /// </summary>
        [XmlIgnore]
        public bool fConflict;

        public LKGroupAddress()
        {
            Name = "";
            Value = 0;
            fConflict = false;
        }

        public LKGroupAddress(LKGroupAddress _GA)
        {
            Name = _GA.Name;
            Value = _GA.Value;
            fConflict = _GA.fConflict;
        }

        public object Clone()
        {
            return MemberwiseClone();
        }

        /// <summary>
        /// Nulls sort first. Names are compared with the culture-sensitive string.CompareTo and
        /// without a null check, so objA's Name must not be null.
        /// </summary>
        public static int CompareByName(LKGroupAddress objA, LKGroupAddress objB)
        {
            if (objA == null && objB == null) return 0;
            if (objA == null) return -1;
            if (objB == null) return 1;
            return objA.Name.CompareTo(objB.Name);
        }

        public static int CompareByValue(LKGroupAddress objA, LKGroupAddress objB)
        {
            if (objA == null && objB == null) return 0;
            if (objA == null) return -1;
            if (objB == null) return 1;
            return objA.Value.CompareTo(objB.Value);
        }
    }
}
