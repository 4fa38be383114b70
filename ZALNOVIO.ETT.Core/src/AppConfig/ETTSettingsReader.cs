using System;
using System.IO;
using System.Xml;
using System.Collections.Generic;

namespace ZALNOVIO.ETT.Core.AppConfig
{
    /// <summary>
    /// Class to reading application settings
    /// </summary>
    public class ETTSettingsReader
    {
        //-----------------------------------------------------------------------
        // Private constants
        //-----------------------------------------------------------------------
        private const string EXTENTION = ".data";	                        ///< Default settings extension
        /// <summary>
        /// Only this path is selected; the keys below are still read from every "add" element in
        /// the file.
        /// </summary>
        private const string XMLNODE = "/configuration/appSettings";        ///< XML settings node
        private const string XMLTAG = "add";                                ///< Settings tag
        /// <summary>
        /// Each setting has the form &lt;add key="..." value="..."/&gt;, as in app.config.
        /// </summary>
        private const string XMLKEY = "key";                                ///< Settings key
        private const string XMLVALUE = "value";                            ///< Settings value

        //-----------------------------------------------------------------------
        // Private variables
        //-----------------------------------------------------------------------
        private XmlNodeList List;                                           ///< List of XML settings nodes



        //-----------------------------------------------------------------------
        // Constructor
        //-----------------------------------------------------------------------
        public ETTSettingsReader()
        {
            // Any load or parse failure leaves List null rather than throwing from the
            // constructor.
            try
            {
                //Path settings
                string path = AppDomain.CurrentDomain.BaseDirectory;
                // FriendlyName is usually the executable file name, so "Tool.exe" in BaseDirectory
                // gives the file "Tool.exe.data" beside it.
                string proc = AppDomain.CurrentDomain.FriendlyName;

                // My settings path is different than the app.config
                string strPath = path + proc + EXTENTION;

                //Initiate and setup the Xml
                XmlDocument Source = new XmlDocument();
                // Throws if the file is missing or is not well-formed XML; the catch below handles
                // both.
                Source.Load(strPath);

                //Look for the node that has the appSettings
                XmlNode node = Source.SelectSingleNode(XMLNODE);

                //Get the nodes to a nodelist
                List = Source.GetElementsByTagName(XMLTAG);
            }
            catch
            {
                // Exception ignored !!!
                List = null;
            }
        }



        //-----------------------------------------------------------------------
        // Public Methods
        //-----------------------------------------------------------------------
        /// <summary>
        /// Gets the setting value of the key string
        /// </summary>
        /// <param name="_Key">Settings key</param>
        /// <param name="_Type">Expected type of value data</param>
        /// <returns>Setting data as object</returns>
        public object GetValue(string _Key, Type _Type)
        {
            // Loop through the list 
            foreach (XmlNode nodes in List)
            {
                // Does the key of this node match the passed key, return the correct type
                if (nodes.Attributes[XMLKEY].Value == _Key)
                {
                    // Keys are compared by exact, case-sensitive match, and the first matching
                    // element wins. A type not in this list matches nothing and ends in the "not
                    // found" exception.
                    if (_Type == typeof(string)) return nodes.Attributes[XMLVALUE].Value;
                    if (_Type == typeof(int)) return Convert.ToInt32(nodes.Attributes[XMLVALUE].Value);
                    if (_Type == typeof(long)) return Convert.ToInt64(nodes.Attributes[XMLVALUE].Value);
                    if (_Type == typeof(uint)) return Convert.ToUInt32(nodes.Attributes[XMLVALUE].Value);
                    if (_Type == typeof(ulong)) return Convert.ToUInt64(nodes.Attributes[XMLVALUE].Value);
                    // Convert follows the current culture, so "1.5" may not parse as a number on a
                    // machine that uses a comma decimal separator.
                    if (_Type == typeof(double)) return Convert.ToDouble(nodes.Attributes[XMLVALUE].Value);
                    // Dates are also parsed in the current culture, so the stored format must
                    // match that of the running machine.
                    if (_Type == typeof(DateTime)) return Convert.ToDateTime(nodes.Attributes[XMLVALUE].Value);
                    if (_Type == typeof(bool)) return Convert.ToBoolean(nodes.Attributes[XMLVALUE].Value);
                    if (_Type == typeof(char)) return Convert.ToChar(nodes.Attributes[XMLVALUE].Value);
                }
            }

            // no value found with the supplied key
            throw new Exception(string.Format("Key '{0}' not found", _Key));
        }

    }
}
