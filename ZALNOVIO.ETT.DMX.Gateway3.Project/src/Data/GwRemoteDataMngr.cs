using ZALNOVIO.ETT.DMX.Gateway3.Project.Compiler;
using ZALNOVIO.ETT.Gateway.Interfaces;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace ZALNOVIO.ETT.DMX.Gateway3.Project.Data
{
    /// <summary>
    /// Die DMX-Instanz übergibt alle Daten, die für den Remote-Aufbau notwendig sind, in Dieser Liste
    /// </summary>
    public class GwRemoteDataMngr : DMXGw3CompilerRemote, IETTGwRemoteData
    {
        public DMXGroupCollection Collection;

        /// <summary>
        /// The collection is created here so Add and GetXmlData never meet a null Collection.
        /// </summary>
        public GwRemoteDataMngr()
        {
            Collection = new DMXGroupCollection();
        }

        /// <summary>
        /// Fügt der Remote-Liste ein DMXGroup Objekt, welches die Remote-Informationen für eine
        /// DMX-Gruppe enthält, hinzu
        /// </summary>
        /// <param name="Group">Das Remoteobjekt in Form einer DMXGroup</param>
        public void Add(DMXGroup Group)
        {
            // Groups are serialized in the order they are added, and the page builder lists them
            // in that order too.
            this.Collection.Groups.Add(Group);
        }

        /// <summary>
        /// Serialisiert die gesammelte Remote-Liste in XML
        /// </summary>
        /// <returns>XML Text</returns>
        public string GetXmlData()
        {
            // XmlTextWriter writing into a StringWriter declares UTF-16 in the XML header,
            // whatever encoding the string is later saved with.
            StringWriter stringWriter = new StringWriter();
            XmlTextWriter xmlWriter = new XmlTextWriter(stringWriter);

            xmlWriter.Formatting = Formatting.Indented;

            XmlSerializer serializer = new XmlSerializer(typeof(DMXGroupCollection));
            serializer.Serialize(xmlWriter, this.Collection);

            // Flush before Close so everything buffered reaches the StringWriter before its text
            // is read.
            xmlWriter.Flush();
            xmlWriter.Close();

            string Xml = stringWriter.ToString();
            return Xml;
        }
    }
}
