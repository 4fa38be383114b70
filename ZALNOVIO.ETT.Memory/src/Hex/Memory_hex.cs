/*
 * Enumerations for hex file format, Intel address offset kind and record type, with status codes
 * above the record range.
 */
using System;

namespace ZALNOVIO.ETT.Memory.Hex
{
    public enum ETTHexTyp { Intel = 0, Motorola }

    public enum IntelHexTyp { Offset_None = 0, Offset_4Bit, Offset_16Bit };

    public enum ETTRecordTyp
    {
        /// <summary>
        /// Data through StartLinear take values 0 to 5, matching the Intel hex record type codes.
        /// </summary>
        Data = 0,
        End,
        ExtSegement,
        StartSegement,
        ExtLinear,
        StartLinear,

        //Allgemein
        NoIntelHex = 0x1000,
        EndOfFile = 0x1100,
        ErrChecksum = 0x1999,
    }
}
