using System;

namespace ZALNOVIO.ETT.XPort
    {
    /// <summary>
    /// Payload size without the command and count header bytes.
    /// </summary>
    public class XPortRecord07: XPortRecordBase
        {
        private const Int32 RecordSize = 126;

        public XPortRecord07()
            {
            // just the data without command and count

            m_cbData = RecordSize;
            Data = new Byte[cbData];
            }
        }
    }
