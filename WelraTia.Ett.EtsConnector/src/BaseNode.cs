/*
 * XML root wrapper for one LKData sync payload, serialized under a fixed element name and
 * namespace. Copying and cloning both go through LKData's copy constructor.
 */
using System;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace WelraTia.Ett.EtsConnector
{
    [XmlRoot(Namespace = "http://www.sync-vendor.example/ETT/ETS/Sync", ElementName = "ZALNOVIO.ETT.KNXSync")]
    [ComVisible(false)]
    public class BaseNode : ICloneable
    {
        private const string ns = "http://www.sync-vendor.example/ETT/ETS/Sync";

        public LKData Data;

        public BaseNode()
        {
            Data = new LKData();
        }

        /// <summary>
        /// The copy is only one level deep: the lists inside LKData are new, but their elements are
        /// shared with _bn.
        /// </summary>
        public BaseNode(BaseNode _bn)
        {
            Data = new LKData(_bn.Data);
        }

        public object Clone()
        {
            return new BaseNode(this);
        }
    }
}
