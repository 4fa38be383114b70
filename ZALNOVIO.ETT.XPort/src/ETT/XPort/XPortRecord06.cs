using System;

namespace ZALNOVIO.ETT.XPort
    {
    /// <summary>
    /// Payload size without the command and count header bytes.
    /// </summary>
    public class XPortRecord06 : XPortRecordBase
        {
        private const Int32 RecordSize = 126;

        public XPortRecord06()
            {
            // just the data without command and count

            m_cbData = RecordSize;
            Data = new Byte[cbData];
            }
        }
    }
