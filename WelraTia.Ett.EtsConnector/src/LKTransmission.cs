/*
 * Holds one priority string, written as an XML attribute and empty by default. Clone and the copy
 * constructor give equivalent copies, because the only field is an immutable string.
 */
using System;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace WelraTia.Ett.EtsConnector
{
    [ComVisible(false)]
    public class LKTransmission : ICloneable
    {
        [XmlAttribute]
        public string Priority;

        public LKTransmission()
        {
            Priority = "";
        }

        public LKTransmission(LKTransmission _transmission)
        {
            Priority = _transmission.Priority;
        }

        public object Clone()
        {
            return MemberwiseClone();
        }
    }
}
