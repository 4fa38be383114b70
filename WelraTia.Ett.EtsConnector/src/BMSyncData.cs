using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace WelraTia.Ett.EtsConnector
{
    /// <summary>
    /// Wraps the base/meta data node (device identity, sync stamp, project name) and reads and
    /// writes it as XML on a stream, as SyncData does for the project data.
    /// </summary>
    [ComVisible(false)]
    public class BMSyncData
    {
        public BMBaseNode BN;

        public BMSyncData()
        {
            BN = new BMBaseNode();
        }

        /// <summary>
        /// Reads from the current position; exceptions from parsing reach the caller.
        /// </summary>
        public void ReadFromStream(Stream _stream)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(BMBaseNode));
            XmlTextReader reader = new XmlTextReader(_stream);
            reader.XmlResolver = null;
            BN = (BMBaseNode)serializer.Deserialize(reader);
        }

        /// <summary>
        /// Writes UTF-8 XML and leaves the stream open at its end; the caller rewinds.
        /// </summary>
        public void WriteToStream(Stream _stream)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(BMBaseNode));
            XmlTextWriter writer = new XmlTextWriter(_stream, Encoding.UTF8);
            XmlSerializerNamespaces namespaces = new XmlSerializerNamespaces();
            namespaces.Add("sXSI", "http://www.w3.org/2001/XMLSchema-instance");
            writer.Formatting = Formatting.Indented;
            serializer.Serialize(writer, BN, namespaces);
            writer.Flush();
        }
    }

    [XmlRoot(Namespace = "http://www.sync-vendor.example/ETT/ETS/Sync", ElementName = "ZALNOVIO.ETT.KNXSync")]
    [ComVisible(false)]
    public class BMBaseNode
    {
        public BaseMetaData BaseMetaData;

        public BMBaseNode()
        {
            BaseMetaData = new BaseMetaData();
        }
    }

    /// <summary>
    /// KNX identity of the gateway application and the id/stamp of the last sync.
    /// </summary>
    [ComVisible(false)]
    public class BMBaseData
    {
        [XmlAttribute]
        public int KNXManufacturerID;
        [XmlAttribute]
        public int KNXAppNumber;
        [XmlAttribute]
        public int KNXAppVersion;
        [XmlAttribute]
        public string UnaryDeviceID = "";
        [XmlAttribute]
        public string SyncTimeStamp = "";
    }

    [ComVisible(false)]
    public class BMMetaData
    {
        public BMDevice Device = new BMDevice();
        public BMEts ETS = new BMEts();
    }

    /// <summary>
    /// Device name, description and physical address as text "area.line.device".
    /// </summary>
    [ComVisible(false)]
    public class BMDevice
    {
        [XmlAttribute]
        public string Name = "";
        [XmlAttribute]
        public string Description = "";
        [XmlAttribute]
        public string PhysAddress = "";
    }

    [ComVisible(false)]
    public class BMEts
    {
        public BMDatabase Database = new BMDatabase();
    }

    [ComVisible(false)]
    public class BMDatabase
    {
        [XmlAttribute]
        public string ProjectName = "";
    }
}
