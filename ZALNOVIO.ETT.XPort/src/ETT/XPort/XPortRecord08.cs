using System;

namespace ZALNOVIO.ETT.XPort
    {
    /// <summary>
    /// Payload size without the command and count header bytes.
    /// </summary>
    public class XPortRecord08 : XPortRecordBase
        {
        private const Int32 RecordSize = 126;

        public XPortRecord08()
            {
            // just the data without command and count
            
            m_cbData = RecordSize;
            Data = new Byte[cbData];
            }
        }
    }
