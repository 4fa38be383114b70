namespace ZALNOVIO.ETT.XPort
{
    /// <summary>
    /// XPort Record 02
    /// </summary>
    public class XPortRecord02 : XPortRecordBase
    {
        //
        // Record size in byte
        //
        private const int RecordSize = 126;

        /// <summary>
        /// default constructor
        /// </summary>
        public XPortRecord02()
		{
            // A fixed-size buffer with no typed fields here; callers change it only through Data.
            this.m_cbData = RecordSize;           // const size 126 byte
            this.Data = new byte[cbData];
		}
    }
}
