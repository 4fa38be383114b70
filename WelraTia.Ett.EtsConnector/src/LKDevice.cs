/*
 * Serializable device record with name, description and physical address as XML attributes. Both
 * the copy constructor and Clone give independent copies, because every field is a string or an
 * int.
 */
using System;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace WelraTia.Ett.EtsConnector
{
    [ComVisible(false)]
    public class LKDevice : ICloneable
    {
        [XmlAttribute]
        public string Name;
        [XmlAttribute]
        public string Description;
        [XmlAttribute]
        public int PhysAddr;

        public LKDevice()
        {
            // Empty strings rather than null, so XmlSerializer writes these attributes even when
            // they are unset.
            Name = "";
            Description = "";
            PhysAddr = 0;
        }

        public LKDevice(LKDevice _device)
        {
            Name = _device.Name;
            Description = _device.Description;
            PhysAddr = _device.PhysAddr;
        }

        public object Clone()
        {
            return MemberwiseClone();
        }
    }
}
