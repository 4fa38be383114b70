/*
 * Event arguments for one decoded record: the record type, address, offset and data bytes, stored
 * as given and read-only afterwards. The two short constructors cover two cases: a data event with
 * type Data and offset 0, and an offset event with address 0 and a null data array.
 */
using System;

namespace ZALNOVIO.ETT.Memory.Intel.Events
{
    /// <summary>Implements an extended EventsClass</summary>
    public class IntelHexInfoEvent : System.EventArgs
    {
        private Hex.ETTRecordTyp m_Typ;
        private int m_Address;
        private int m_Offset;
        private byte[] m_Data;

        public Hex.ETTRecordTyp Type
        {
            get { return m_Typ; }
        }

        public int Address
        {
            get { return m_Address; }
        }

        public int Offset
        {
            get { return m_Offset; }
        }

        public byte[] Data
        {
            get { return m_Data; }
        }

        public IntelHexInfoEvent(Hex.ETTRecordTyp _Typ, int _Address, int _Offset, byte[] _Data)
        {
            m_Typ = _Typ;
            m_Address = _Address;
            m_Offset = _Offset;
            m_Data = _Data;
        }

        public IntelHexInfoEvent(int _Address, byte[] _Data)
            : this(Hex.ETTRecordTyp.Data, _Address, 0, _Data)
        {
        }

        public IntelHexInfoEvent(Hex.ETTRecordTyp _Typ, int _Offset)
            : this(_Typ, 0, _Offset, null)
        {
        }
    }
}
