namespace ZALNOVIO.ETT.XPort
{
    using ZALNOVIO.ETT.Net;

    /// <summary>
    /// XPort Record 04 - 126 byte
    /// </summary>
    public class XPortRecord04 : XPortRecordBase
    {
        //
        // Record size in byte
        //
        public const int RecordSize = 126;

        //
        // Offset XPort 03
        //
        public const int offsetOEM_MAC = 4;

        /// <summary>
        /// 6 Byte OEM-MAC-Address
        /// </summary>
        public ETTMAC OEM_MAC
        {
            // Each get builds a new ETTMAC over the buffer at the offset.
            get { return new ETTMAC(this.Data, offsetOEM_MAC); }
            set
            {
                // Rejects any value that is not exactly 6 bytes, so neighbouring bytes are never
                // overwritten.
                if (value.Value.Length != 6) throw new System.Exception("MAC has not 6 Byte");
                value.Value.CopyTo(this.Data, offsetOEM_MAC);
            }
        }

        /// <summary>
        /// default constructor
        /// </summary>
        public XPortRecord04()
        {
            this.m_cbData = XPortRecord04.RecordSize;           // const size 126 byte
            this.Data = new byte[this.cbData];
        }
    }
}
