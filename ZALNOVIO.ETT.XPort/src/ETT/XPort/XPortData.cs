/*
 * Holds the product code, version, IP address and MAC of one device as strings, with binary
 * serialization through ISerializable and ordering by IP address. Clear fills each field from the
 * Default instances of the related types and runs from the parameterless constructor.
 */
namespace ZALNOVIO.ETT.XPort
{
    using System;
    using System.Runtime.Serialization;
    using System.Net;
    using ZALNOVIO.ETT.XPort.Lantronix;
    using ZALNOVIO.ETT.Net;

    /// <summary>
    /// XPortData
    /// </summary>
    [Serializable()]
    public class XPortData : ISerializable, IComparable
    {
        private string m_Product;
        private string m_Version;
        private string m_IPAddr;
        private string m_MAC;

        #region "Properties"

        public string Product { get { return this.m_Product; } set { this.m_Product = value; } }
        public string Version { get { return this.m_Version; } set { this.m_Version = value; } }
        public string IPAddr { get { return this.m_IPAddr; } set { this.m_IPAddr = value; } }
        public string MAC { get { return this.m_MAC; } set { this.m_MAC = value; } }

        #endregion
        #region "construction"

        /// <summary>
        /// constructor
        /// </summary>
        public XPortData()
        {
            this.Clear();
        }

        /// <summary>
        /// Deserialization constructor; the four keys must match those written by GetObjectData,
        /// and a missing key makes GetValue throw.
        /// </summary>
        public XPortData(SerializationInfo info, StreamingContext ctxt)
        {
            this.m_IPAddr = (string)info.GetValue("IPAddr", typeof(string));
            this.m_MAC = (string)info.GetValue("MAC", typeof(string));
            this.m_Version = (string)info.GetValue("Version", typeof(string));
            this.m_Product = (string)info.GetValue("Product", typeof(string));
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("IPAddr", this.m_IPAddr);
            info.AddValue("MAC", this.m_MAC);
            info.AddValue("Version", this.m_Version);
            info.AddValue("Product", this.m_Product);
        }

        /// <summary>
        /// ToString
        /// </summary>
        /// <returns>string</returns>
        public override string ToString()
        {
            return this.m_MAC + " - " + this.m_IPAddr;
        }

        public void Clear()
        {
            this.m_IPAddr = IPAddress.Any.ToString();
            this.m_MAC = ETTMAC.Default.ToString();
            this.m_Version = LtxVersion.Default.ToString();
            this.m_Product = LtxProduct.Default.ToString();
            // This second assignment overrides the IPAddress.Any text set above, so a cleared
            // object holds this fixed address string.
            this.m_IPAddr = "172.20.9.99";
        }

        #endregion

        #region IComparable Member

        //
        // https://msdn.microsoft.com/de-de/library/system.icomparable.compareto(v=vs.110).aspx
        //
        public int CompareTo(object obj)
        {
            // Comparing with null or with any other type throws instead of returning a sign.
            XPortData _Other = obj as XPortData;
            if (_Other == null) throw new System.Exception("not from Type 'XPortData'");

            // Both IPAddr strings must parse as IP addresses; IPAddress.Parse throws on malformed
            // text.
            IPAddress _Me = IPAddress.Parse(this.IPAddr);
            IPAddress _Other1 = IPAddress.Parse(_Other.IPAddr);
            Byte[] _lbMe = _Me.GetAddressBytes();
            Byte[] _lbOther = _Other1.GetAddressBytes();

            int _er = 0;
            // Bytes are compared most significant first and the difference of the first unequal
            // pair is returned: addresses equal up to a last byte of 5 versus 20 give 5 - 20 =
            // -15, and equal addresses give 0. The loop runs over this address's length, so both
            // must be of the same family.
            for (int i = 0; i < _lbMe.Length; i++)
            {
                int _lm = _lbMe[i];
                int _lo = _lbOther[i];
                _er = _lm - _lo;
                if (_er != 0) break;
            }
            return _er;
        }

        #endregion
    }
}
