/*
 * Holds one transport type string, written as an XML attribute and empty by default. Clone and the
 * copy constructor give equivalent copies, because the only field is a string.
 */
using System;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace WelraTia.Ett.EtsConnector
{
    [ComVisible(false)]
    public class LKTransport : ICloneable
    {
        [XmlAttribute]
        public string Type;

        public LKTransport()
        {
            Type = "";
        }

        public LKTransport(LKTransport _transport)
        {
            Type = _transport.Type;
        }

        public object Clone()
        {
            return MemberwiseClone();
        }
    }
}
