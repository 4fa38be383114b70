/*
 * Shared reading pipeline for hex file formats. A subclass's StringToBin turns the text into one
 * BinMemory per record. ReadFromStream then joins records that follow each other without a gap
 * into single ranges and sorts the result by address, and ReadFromFile wraps this around a file.
 * The fire helpers format debug text and send it through the inherited log events.
 */
using System;
using System.Collections.Generic;
using System.IO;

using ZALNOVIO.ETT.Memory.Binaer;
using ZALNOVIO.ETT.Memory.Hex;

namespace ZALNOVIO.ETT.Memory
{
    public abstract class ReadHexBasic : ZALNOVIO.ETT.Core.Helper.ETTLogEvents
    {
        private bool    a_Debug = false;
        public bool     Debug   { get { return a_Debug; } set { a_Debug = value; } }

        public abstract bool StringToBin(StreamReader _Stream, out List<BinMemory> _BinLines);

        internal void fireIgnored(string _Line)
        {
            base.fireMsgDebug("fireIgnored: " + _Line);
        }

        internal void fireOffset(ETTRecordTyp _Typ, int _Offset)
        {
            base.fireMsgDebug(string.Format("Offset: {0} 0x{1:X}", _Typ, _Offset));
        }

        internal void fireData(int _Addr, byte[] _Data)
        {
            // Formats the address as at least four hex digits, followed by each byte as two, for
            // example "0100: 0A FF".
            string Line = string.Format("{0:X4}:", _Addr);
            foreach (byte b in _Data)
            {
                Line += string.Format(" {0:X2}", b);
            }
            base.fireMsgDebug(Line);
        }

        /// <summary>
        /// Total byte count of the records from the first to the last index, both inclusive.
        /// </summary>
        private int GetSize(List<BinMemory> _BinLines, int _firstIndex, int _lastIndex)
        {
            int size = 0;
            for (int i = _firstIndex; i <= _lastIndex; i++ )
            {
                size += _BinLines[i].Data.Length;
            }
            return size;
        }

        /// <summary>
        /// Concatenates the data of the given records, in list order, into one new array on
        /// _Memory.
        /// </summary>
        private void FillData(ref List<BinMemory> _BinLines, int _firstIndex, int _lastIndex, ref BinMemory _Memory)
        {
            int size = GetSize(_BinLines, _firstIndex, _lastIndex);

            _Memory.Data = new byte[size];
            int iP = 0;

            for (int i = _firstIndex; i <= _lastIndex; i++)
            {
                foreach (byte b in _BinLines[i].Data)
                {
                    _Memory.Data[iP++] = b;
                }
            }
        }

        private void BinLinesToBinMemory(List<BinMemory> _BinLines, out List<BinMemory> _Data)
        {
            _Data = new List<BinMemory>();

            if (_BinLines.Count == 0)
                return;
            // A single record is passed through as the same object.
            if(_BinLines.Count == 1)
            {
                _Data.Add(_BinLines[0]);
            }
            else
            {
                List<int> idxLast = new List<int>();

                // A record ends a range when the next record does not start at its end address
                // plus one. Records at 0x100 (16 bytes), 0x110 (16 bytes) and 0x200 (8 bytes) give
                // break indexes 1 and 2, and so the ranges 0x100..0x11F and 0x200..0x207. Only
                // records that are neighbours in file order are joined.
                int nextAddr = _BinLines[0].Address + _BinLines[0].Data.Length;
                for (int i = 1; i < _BinLines.Count; i++)
                {
                    if (nextAddr != _BinLines[i].Address)
                    {
                        idxLast.Add(i-1);
                    }
                    nextAddr = _BinLines[i].Address + _BinLines[i].Data.Length;
                }
                idxLast.Add(_BinLines.Count-1);

                int idxStart = 0;
                foreach (int idxEnd in idxLast)
                {
                    BinMemory Memory = new BinMemory();
                    Memory.Address = _BinLines[idxStart].Address;
                    FillData(ref _BinLines, idxStart, idxEnd, ref Memory);
                    _Data.Add(Memory);
                    if (Debug)
                    {
                        base.fireMsgDebug(string.Format("0x{0:X6}..0x{1:X6}", Memory.Address, Memory.Address + Memory.Data.Length - 1));
                    }
                    // The next range starts right after the last record of this one.
                    idxStart = idxEnd + 1;
                }
            }
        }

        public bool ReadFromStream(StreamReader _Stream, out List<BinMemory> _Data)
        {
            List<BinMemory> BinLines = null;

            if(!StringToBin(_Stream, out BinLines))
            {
                // A failed parse yields an empty list, not the partial records.
                _Data = new List<BinMemory>();
                return false;
            }
            else
            {
                BinLinesToBinMemory(BinLines, out _Data);
                _Data.Sort();
                return true;
            }
        }

        public bool ReadFromFile(string _File, out List<BinMemory> _Data)
        {
            bool B = false;
            StreamReader R = null;
            try
            {
                R = new StreamReader(_File);
                B = ReadFromStream(R, out _Data);
                R.Close();
            }
            catch
            {
                // When an exception is thrown, the output is null, not the empty list that
                // ReadFromStream gives on a parse failure.
                _Data = null;
                B = false;

                if (R != null)
                    R.Close();
            }
            return B;
        }
    }
}
