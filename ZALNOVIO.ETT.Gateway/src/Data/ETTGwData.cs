using System.Collections.Generic;

namespace ZALNOVIO.ETT.Gateway.Data
{
    /// <summary>
    /// A run of bytes for the gateway memory starting at Addr. Data is always a list of its own,
    /// so a sender may consume it.
    /// </summary>
    public class ETTGwData
    {
        public int Addr;
        public List<byte> Data;

        public ETTGwData(int _Addr, List<byte> _Data) : this(_Addr, _Data.ToArray()) { }
        public ETTGwData(int _Addr, byte _Data) : this(_Addr, new byte[] { _Data }) { }
        public ETTGwData(int _Addr, byte[] _Data)
        {
            Addr = _Addr;
            Data = new List<byte>(_Data);
        }
    }
}
