/*
 * Holds one BaseNode and moves it to and from XML through XmlSerializer, reading from a file or a
 * string and writing to a file, a string or a network stream. Each load replaces BN with a newly
 * deserialized tree. File reads let exceptions propagate, while ReadFromString reports failure as
 * false.
 */
using System;
using System.IO;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace WelraTia.Ett.EtsConnector
{
    [ComVisible(false)]
    public class SyncData : ICloneable
    {
        public BaseNode BN;

        public SyncData()
        {
            BN = new BaseNode();
        }

        public SyncData(SyncData _sn)
        {
            BN = new BaseNode(_sn.BN);
        }

        public object Clone()
        {
            return new SyncData(this);
        }

        public void ReadFromFile(string sDatei)
        {
            XmlSerializer serializer = null;
            XmlTextReader reader = null;
            try
            {
                serializer = new XmlSerializer(typeof(BaseNode));
                reader = new XmlTextReader(sDatei);
                // A null resolver stops the reader from fetching external resources referenced by
                // the file, such as DTDs.
                reader.XmlResolver = null;
                BN = (BaseNode)serializer.Deserialize(reader);
            }
            finally
            {
                if (reader != null)
                    reader.Close();
            }
        }

        /// <summary>
        /// BN is assigned only after deserialization succeeds, so when the result is false the
        /// previous data stays in place.
        /// </summary>
        public bool ReadFromString(string text)
        {
            XmlSerializer serializer = null;
            try
            {
                serializer = new XmlSerializer(typeof(BaseNode));
                using (Stream stream = GenerateStreamFromString(text))
                {
                    BN = (BaseNode)serializer.Deserialize(stream);
                }
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// StreamWriter encodes as UTF-8 by default. The writer is left undisposed, because
        /// disposing it would close the stream. Rewinding to 0 lets the deserializer read from the
        /// start.
        /// </summary>
        private Stream GenerateStreamFromString(string s)
        {
            MemoryStream stream = new MemoryStream();
            StreamWriter writer = new StreamWriter(stream);
            writer.Write(s);
            writer.Flush();
            stream.Position = 0L;
            return stream;
        }

        public void WriteToFile(string sDatei)
        {
            XmlSerializer serializer = null;
            XmlTextWriter writer = null;
            try
            {
                serializer = new XmlSerializer(typeof(BaseNode));
                writer = new XmlTextWriter(sDatei, Encoding.UTF8);
                XmlSerializerNamespaces namespaces = new XmlSerializerNamespaces();
                // Binds the XML schema-instance namespace to the prefix sXSI in the output.
                namespaces.Add("sXSI", "http://www.w3.org/2001/XMLSchema-instance");
                writer.Formatting = Formatting.Indented;
                serializer.Serialize(writer, BN, namespaces);
                writer.Flush();
            }
            finally
            {
                if (writer != null)
                    writer.Close();
            }
        }

        /// <summary>
        /// Serializes the same way as WriteToFile, but into memory, then decodes the bytes as
        /// UTF-8. Exceptions propagate after the writer is closed.
        /// </summary>
        public string GetAsString()
        {
            XmlSerializer serializer = null;
            XmlTextWriter writer = null;
            MemoryStream stream = new MemoryStream();
            string result = null;
            try
            {
                serializer = new XmlSerializer(typeof(BaseNode));
                writer = new XmlTextWriter(stream, Encoding.UTF8);
                XmlSerializerNamespaces namespaces = new XmlSerializerNamespaces();
                namespaces.Add("sXSI", "http://www.w3.org/2001/XMLSchema-instance");
                writer.Formatting = Formatting.Indented;
                serializer.Serialize(writer, BN, namespaces);
                writer.Flush();
                stream.Position = 0L;
                byte[] bytes = new byte[stream.Length];
                bytes = stream.ToArray();
                result = Encoding.UTF8.GetString(bytes);
            }
            finally
            {
                if (writer != null)
                    writer.Close();
            }
            return result;
        }

        /// <summary>
        /// Sends the UTF-8 XML text with no length prefix or delimiter, so the receiver must find
        /// the end of the document itself. The network stream is flushed but not closed.
        /// </summary>
        public void WriteToStream(NetworkStream _stream)
        {
            MemoryStream buffer = new MemoryStream();
            string text = GetAsString();
            byte[] bytes = Encoding.UTF8.GetBytes(text);
            buffer.Write(bytes, 0, bytes.Length);
            buffer.Flush();
            buffer.WriteTo(_stream);
            _stream.Flush();
        }
    }
}
