/*
 * Fills a metadata XML template with an ID and a timestamp, and carries serializable base data,
 * metadata and major and minor version attributes.
 */
using System;
using System.IO;
using System.Xml.Serialization;

namespace WelraTia.Ett.EtsConnector
{
    public class BaseMetaData
    {
        public BMBaseData BaseData;
        public BMMetaData MetaData;
        [XmlAttribute]
        public int VersionMajor;
        [XmlAttribute]
        public int VersionMinor;

        /// <summary>
        /// The template path is resolved against the current working directory. Any failure, such
        /// as a missing file, returns null instead of throwing.
        /// </summary>
        public static string Create(Guid UniqueID, string timestamp)
        {
            try
            {
                string text = File.ReadAllText("..\\..\\BaseMetaData.xml");
                text = text.Replace("{UniqID}", UniqueID.ToString());
                text = text.Replace("{TimeStamp}", timestamp);
                return text;
            }
            catch
            {
                return null;
            }
        }

        public BaseMetaData()
        {
            BaseData = new BMBaseData();
            MetaData = new BMMetaData();
        }
    }
}
