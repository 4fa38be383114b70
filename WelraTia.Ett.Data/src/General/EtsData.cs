/*
 * Keeps a set of string identifiers and descriptive texts for the KNX application, starting from
 * fixed default values. It copies them to and from a SerializationInfo under keys equal to the
 * property names.
 */
using System.Runtime.Serialization;

namespace WelraTia.Ett.Data.General
{
    [System.Serializable()]
    public class EtsData
    {
        /// <summary>
        /// The manufacturer ID, application number and version are kept as strings. They are
        /// written and read as text, and nothing here checks that they are numeric.
        /// </summary>
        private string _KNXManufacturerID;
        private string _KNXAppNumber;
        private string _KNXAppVersion;
        private string _UnaryDeviceID;
        /// <summary>
        /// The time stamp is plain text; no format is parsed or enforced here.
        /// </summary>
        private string _SyncTimeStamp;
        private string _name;
        private string _description;
        private string _projectName;

        public string KNXManufacturerID
        {
            get { return _KNXManufacturerID; }
            set { _KNXManufacturerID = value; }
        }

        public string KNXAppNumber
        {
            get { return _KNXAppNumber; }
            set { _KNXAppNumber = value; }
        }

        public string KNXAppVersion
        {
            get { return _KNXAppVersion; }
            set { _KNXAppVersion = value; }
        }

        public string UnaryDeviceID
        {
            get { return _UnaryDeviceID; }
            set { _UnaryDeviceID = value; }
        }

        public string SyncTimeStamp
        {
            get { return _SyncTimeStamp; }
            set { _SyncTimeStamp = value; }
        }

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }

        public string ProjectName
        {
            get { return _projectName; }
            set { _projectName = value; }

        }

        /// <summary>
        /// The three KNX identifiers and the name get fixed literal values. Device ID, time stamp,
        /// description and project name start as empty strings rather than null.
        /// </summary>
        public EtsData()
        {
            // These literals apply only to new instances; deserialized objects take every value
            // from the stored data instead.
            this.KNXManufacturerID = "244";
            this.KNXAppNumber = "49176";
            this.KNXAppVersion = "17";
            this.UnaryDeviceID = string.Empty;
            this.SyncTimeStamp = string.Empty;
            this.Name = "KNX Gateway DMX - Web";
            this.Description = string.Empty;
            this.ProjectName = string.Empty;
        }

        /// <summary>
        /// Every key must be present, because GetValue throws if one is missing. Data written
        /// without, for example, "ProjectName" would not load.
        /// </summary>
        public EtsData(SerializationInfo info, StreamingContext ctxt)
        {
            this.KNXManufacturerID = (string)info.GetValue("KNXManufacturerID", typeof(string));
            this.KNXAppNumber = (string)info.GetValue("KNXAppNumber", typeof(string));
            this.KNXAppVersion = (string)info.GetValue("KNXAppVersion", typeof(string));
            this.UnaryDeviceID = (string)info.GetValue("UnaryDeviceID", typeof(string));
            this.SyncTimeStamp = (string)info.GetValue("SyncTimeStamp", typeof(string));
            this.Name = (string)info.GetValue("Name", typeof(string));
            this.Description = (string)info.GetValue("Description", typeof(string));
            this.ProjectName = (string)info.GetValue("ProjectName", typeof(string));
        }

        /// <summary>
        /// Key names here equal the property names, so each key in the info constructor can be
        /// checked against this method by name.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext ctxt)
        {
            info.AddValue("KNXManufacturerID", this.KNXManufacturerID);
            info.AddValue("KNXAppNumber", this.KNXAppNumber);
            info.AddValue("KNXAppVersion", this.KNXAppVersion);
            info.AddValue("UnaryDeviceID", this.UnaryDeviceID);
            info.AddValue("SyncTimeStamp", this.SyncTimeStamp);
            info.AddValue("Name", this.Name);
            info.AddValue("Description", this.Description);
            info.AddValue("ProjectName", this.ProjectName);
        }
    }
}
