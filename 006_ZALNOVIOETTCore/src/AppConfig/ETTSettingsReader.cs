/*
 * Loads an XML settings file once, at construction, and answers lookups by scanning its add
 * elements for a matching key attribute. The value attribute is then converted to the requested
 * type. A load failure leaves the node list null instead of throwing, so problems only surface
 * when GetValue is called.
 */
using System;
using System.Xml;

namespace ZALNOVIO.ETT.Core.AppConfig
{
    public class ETTSettingsReader
    {
        const string EXTENTION  = ".data";
        const string XMLNODE    = "/configuration/appSettings";

        const string XMLTAG     = "add";
        const string XMLKEY     = "key";
        const string XMLVALUE   = "value";

        XmlNodeList List;

        public ETTSettingsReader()
        {
            try
            {
                //Build up the location and name of the settings definition file
                string sDirPath     = AppDomain.CurrentDomain.BaseDirectory;
                string sProgramName = AppDomain.CurrentDomain.FriendlyName;
                // For a friendly name of Tool.exe, this gives Tool.exe.data in the application's
                // base directory.
                string sFile        = sDirPath + sProgramName + EXTENTION;

                XmlDocument SettingsDefinition = new XmlDocument();
                // With no resolver, external DTDs or entities referenced by the file are not
                // fetched.
                SettingsDefinition.XmlResolver = null;

                //Load the Xml document and list the nodes
                SettingsDefinition.Load(sFile);
                XmlNode Settings = SettingsDefinition.SelectSingleNode(XMLNODE);
                List = SettingsDefinition.GetElementsByTagName(XMLTAG);
            }
            catch
            {
                List = null;
            }
        }

        /// <summary>
        /// Nodes are scanned in document order and the first match returns, so with duplicate keys
        /// the earliest one wins. Key comparison is exact and case-sensitive. Conversion errors
        /// such as FormatException or OverflowException propagate to the caller, and a key with no
        /// match ends in the not-found exception.
        /// </summary>
        public object GetValue(string _Key, Type _Type)
        {
            //Loop every node at the settings table
            foreach (XmlNode node in List)
            {
                //If get the setting that you are looking for, return it's value to the caller function
                if (node.Attributes[XMLKEY].Value == _Key)
                {
                    if (_Type == typeof(string)) return node.Attributes[XMLVALUE].Value;
                    if (_Type == typeof(int)) return Convert.ToInt32(node.Attributes[XMLVALUE].Value);
                    if (_Type == typeof(long)) return Convert.ToInt64(node.Attributes[XMLVALUE].Value);
                    if (_Type == typeof(uint)) return Convert.ToUInt32(node.Attributes[XMLVALUE].Value);
                    if (_Type == typeof(ulong)) return Convert.ToUInt64(node.Attributes[XMLVALUE].Value);
                    if (_Type == typeof(Double)) return Convert.ToDouble(node.Attributes[XMLVALUE].Value);
                    if (_Type == typeof(DateTime)) return Convert.ToDateTime(node.Attributes[XMLVALUE].Value);
                    if (_Type == typeof(Boolean)) return Convert.ToBoolean(node.Attributes[XMLVALUE].Value);
                    if (_Type == typeof(char)) return Convert.ToChar(node.Attributes[XMLVALUE].Value);
                }
            }

            //Invalid setting search, error!
            throw new Exception(string.Format("Key '{0}' not found", _Key));
        }
    }
}
