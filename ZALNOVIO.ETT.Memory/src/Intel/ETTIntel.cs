/*
 * Reads Intel HEX text into a list of data records. StringToBin reads the stream line by line and
 * hands each line to ReadLine, which decodes the hex pairs, checks the checksum and returns the
 * record type with its data, 16-bit address and any extended offset. The most recent extended
 * segment or linear offset is kept and added to the address of each data record that follows it.
 * Reading stops as a success at an end record and as a failure at a checksum error; other bad
 * lines are only logged and skipped.
 */
using System;
using System.IO;
using System.Collections.Generic;

using ZALNOVIO.ETT.Memory.Hex;
using ZALNOVIO.ETT.Memory.Binaer;

namespace ZALNOVIO.ETT.Memory.Intel
{
    public class ETTIntel : ReadHexBasic
    {
        /// <summary>
        /// Parses one Intel HEX record. Any error is logged with the line number; a checksum error
        /// is reported as ErrChecksum, which ends the read as failed, any other error as NoIntelHex,
        /// so such a line is skipped.
        /// </summary>
        private ETTRecordTyp ReadLine(string _Line, int _LineNr, out byte[] _Data, out int _Address, out int _Offset)
        {
            ETTRecordTyp RecordTyp = ETTRecordTyp.NoIntelHex;

            int idx = 0;
            char cTyp = (char)0;
            _Data = new byte[0];
            _Address = 0;
            _Offset = 0;

            try
            {
                //
                //  Line starts with a colon
                //
                if (String.IsNullOrEmpty(_Line))
                    throw new Exception("'Line' is empty");
                // Eleven characters is the smallest record: the colon, then count, two address
                // bytes, type and checksum as ten hex digits.
                if (_Line.Length < 11)
                    throw new Exception("'Line' is too short");

                cTyp = Helper.GetChar(_Line, ref idx);

                if (cTyp != ':')
                    throw new Exception("'Line' do not start with ':'");

                // The digits after the colon must come in pairs, so the total length must be odd.
                if ((_Line.Length & 1) == 0)
                    throw new Exception("'Line' wrong length");

                //
                //  Process entire '_Line' and produce a byte array
                //
                int lineSize = (_Line.Length - 1) / 2;
                byte[] line = new byte[lineSize];
                byte checksum = 0;
                byte bLow;
                byte bUp;

                // Decodes each pair into a byte, high digit first; a non-hex digit throws, and the
                // line is skipped.
                for (int idxBin = 0, idxLine = 1; idxBin < lineSize; idxBin++)
                {
                    bUp  = Helper.HexToBin(_Line[idxLine++]);
                    bLow = Helper.HexToBin(_Line[idxLine++]);

                    line[idxBin] = (byte)((bUp << 4) + bLow);

                    // The byte sum wraps modulo 256, so with the checksum byte included a valid
                    // record sums to zero.
                    checksum += line[idxBin];
                }
                if (checksum != 0)
                {
                    base.fireMsgInfo("#" + _LineNr + ": Wrong checksum in IntelHex record! - Line: " + _Line);
                    return ETTRecordTyp.ErrChecksum;
                }

                //
                //  Dispatch type of record
                //
                byte Size = line[0];
                // The record address is two bytes, high byte first, so bytes 0x12 0x34 give
                // 0x1234.
                _Address = (line[1] << 8) + line[2];
                _Data = new byte[Size];
                RecordTyp = (ETTRecordTyp)line[3];

                switch (RecordTyp)
                {
                    case ETTRecordTyp.Data:
                                // Data bytes start at index 4, after count, address and type. A
                                // count larger than the line holds throws, and the line is
                                // skipped.
                                for (int i = 0; i < Size; i++)
                                    _Data[i] = line[i + 4];
                                break;

                    case ETTRecordTyp.End:
                    case ETTRecordTyp.EndOfFile:    
                                break;

                    case ETTRecordTyp.ExtSegement:      
                                // Addition binds before the shift, so the segment value is shifted
                                // left by 4: 0x1200 gives offset 0x12000.
                                _Offset = (line[4] << 8) + line[5] << 4; 
                                break;

                    case ETTRecordTyp.StartSegement:
                                // Start segment records are returned as NoIntelHex, so the caller
                                // only logs them as ignored.
                                RecordTyp = ETTRecordTyp.NoIntelHex;
                                break;

                    case ETTRecordTyp.ExtLinear:       
                                // Sets the upper 16 address bits, so 0x0001 gives offset 0x10000.
                                _Offset = (line[4] << 8) + line[5] << 16; 
                                break;

                    case ETTRecordTyp.StartLinear:
                                // Throwing here ends in the catch below, so the line comes back as
                                // NoIntelHex.
                                throw new Exception("'RecordTyp.StartLinAddr' not supported");

                    default:
                                throw new Exception("Unkown IntelHex record type");
                }
            }
            catch (Exception Ex)
            {
                base.fireMsgInfo("#" + _LineNr + ": " + Ex.Message + " - Line: " + _Line);
                RecordTyp = ETTRecordTyp.NoIntelHex;
            }

            return RecordTyp;
        }

        public override bool StringToBin(StreamReader _Stream, out List<BinMemory> _BinLines)
        {
            bool B = false;
            string sLine = string.Empty;
            int LineNr = 0;
            int Offset = 0;
            bool StrIsEmpty = false;

            _BinLines = new List<BinMemory>();

            try
            {
                // LineNr counts from 1 and is used only in log messages.
                while ((sLine = _Stream.ReadLine()) != null)
                {
                    LineNr++;

                    // Once an end record or a checksum error has been seen, the remaining lines
                    // are read and, in debug mode, logged, then the loop ends.
                    if (StrIsEmpty)
                    {
                        while ((sLine = _Stream.ReadLine()) != null)
                        {
                            if (Debug) base.fireMsgDebug("ignored: " + sLine);
                        }
                        break;
                    }
                    else
                    {
                        BinMemory IntLine = new BinMemory();
                        int extOffset = 0;
                        ETTRecordTyp RecordTyp = ReadLine(sLine, LineNr, out IntLine.Data, out IntLine.Address, out extOffset);
                        switch (RecordTyp)
                        {
                            // Adds the offset from the last extended record; a file with no
                            // extended record uses offset 0.
                            case ETTRecordTyp.Data:         IntLine.Address += Offset;
                                                            _BinLines.Add(IntLine);
                                                            if (Debug)
                                                                fireData(IntLine.Address, IntLine.Data);
                                                            break;
                            case ETTRecordTyp.End:
                            case ETTRecordTyp.EndOfFile:    StrIsEmpty = true;
                                                            // Success needs an end record, so a stream that runs
                                                            // out without one returns false.
                                                            B = true;
                                                            break;
                            case ETTRecordTyp.ErrChecksum:  StrIsEmpty = true;
                                                            B = false;
                                                            break;

                            case ETTRecordTyp.ExtSegement:
                            case ETTRecordTyp.ExtLinear:
                            // Each extended record replaces the offset rather than adding to it.
                            case ETTRecordTyp.StartLinear:  Offset = extOffset;
                                                            if (Debug)
                                                                fireOffset(RecordTyp, Offset);
                                                            break;
                            case ETTRecordTyp.NoIntelHex:
                            default:                        if (Debug)
                                                                fireIgnored(sLine);
                                                            break;
                        }
                    }
                }
            }
            catch
            {
                // Any exception while reading the stream makes the read fail.
                B = false;
            }

            return B;
        }

    }
}
