/*
 * KNX communication object serialized as an Object element, with its scalar fields as attributes,
 * a list of group addresses, and nested Flags, Transmission, Transport and Device elements. Both
 * copy paths create new nested objects and a new group address list, but the LKGroupAddress
 * elements in that list are shared. Static comparers sort by name, number or description, with
 * nulls first.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace WelraTia.Ett.EtsConnector
{
    [ComVisible(false)]
    [XmlType(TypeName = "Object")]
    public class LKKNXObject : ICloneable
    {
        [XmlAttribute]
        public string Name;
        [XmlAttribute]
        public uint Number;
        [XmlAttribute]
        public string FunctionText;
        [XmlAttribute]
        public string Description;
        /// <summary>
        /// Not serialized, so a deserialized object always starts with this flag false.
        /// </summary>
        [XmlIgnore]
        public bool fConflict;
        public List<LKGroupAddress> GroupAddresses;
        [XmlElement]
        public LKFlags Flags;
        public LKTransmission Transmission;
        public LKTransport Transport;
        public LKDevice Device;

        public LKKNXObject()
        {
            Name = "";
            // Because the default is uint.MaxValue, an object whose Number was never set sorts
            // after all others under CompareByNumber, and ties only with another unset object.
            Number = uint.MaxValue;
            FunctionText = "";
            Description = "";
            fConflict = false;
            GroupAddresses = new List<LKGroupAddress>();
            Flags = new LKFlags();
            Transmission = new LKTransmission();
            Transport = new LKTransport();
            Device = new LKDevice();
        }

        /// <summary>
        /// Called only by Clone. It gives the same result as the public copy constructor, copying
        /// each nested part through that part's own copy constructor.
        /// </summary>
        private LKKNXObject(string _Name, uint _Number, string _FunctionText, string _Description, bool _fConflict, List<LKGroupAddress> _GroupAddresses, LKFlags _Flags, LKTransmission _Transmission, LKTransport _Transport, LKDevice _Device)
        {
            Name = _Name;
            Number = _Number;
            FunctionText = _FunctionText;
            Description = _Description;
            fConflict = _fConflict;
            GroupAddresses = new List<LKGroupAddress>(_GroupAddresses);
            Flags = new LKFlags(_Flags);
            Transmission = new LKTransmission(_Transmission);
            Transport = new LKTransport(_Transport);
            Device = new LKDevice(_Device);
        }

        public LKKNXObject(LKKNXObject obj)
        {
            Name = obj.Name;
            Number = obj.Number;
            FunctionText = obj.FunctionText;
            Description = obj.Description;
            fConflict = obj.fConflict;
            // New list, same LKGroupAddress instances, so changing a group address through the
            // copy also changes it in obj.
            GroupAddresses = new List<LKGroupAddress>(obj.GroupAddresses);
            Flags = new LKFlags(obj.Flags);
            Transmission = new LKTransmission(obj.Transmission);
            Transport = new LKTransport(obj.Transport);
            Device = new LKDevice(obj.Device);
        }

        public object Clone()
        {
            return new LKKNXObject(Name, Number, FunctionText, Description, fConflict, GroupAddresses, Flags, Transmission, Transport, Device);
        }

        /// <summary>
        /// Null objects sort first, then null names, then the names are compared with the
        /// culture-sensitive CompareTo; for example, names "A" and null give 1.
        /// </summary>
        public static int CompareByName(LKKNXObject objA, LKKNXObject objB)
        {
            if (objA == null && objB == null) return 0;
            if (objA == null) return -1;
            if (objB == null) return 1;
            if (objA.Name == null && objB.Name == null) return 0;
            if (objA.Name == null) return -1;
            if (objB.Name == null) return 1;
            return objA.Name.CompareTo(objB.Name);
        }

        /// <summary>
        /// For example, Numbers 3 and 7 give a negative result. Number is a value type, so no null
        /// check is needed on it.
        /// </summary>
        public static int CompareByNumber(LKKNXObject objA, LKKNXObject objB)
        {
            if (objA == null && objB == null) return 0;
            if (objA == null) return -1;
            if (objB == null) return 1;
            return objA.Number.CompareTo(objB.Number);
        }

        public static int CompareByDescription(LKKNXObject objA, LKKNXObject objB)
        {
            if (objA == null && objB == null) return 0;
            if (objA == null) return -1;
            if (objB == null) return 1;
            if (objA.Description == null && objB.Description == null) return 0;
            if (objA.Description == null) return -1;
            if (objB.Description == null) return 1;
            return objA.Description.CompareTo(objB.Description);
        }
    }
}
