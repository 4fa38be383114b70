/*
 * Plugs a Motorola reader into ReadHexBasic, but StringToBin always throws
 * NotImplementedException; ReadFromFile catches it and returns false.
 */
using System;
using System.Collections.Generic;
using ZALNOVIO.ETT.Memory.Binaer;
using System.IO;

namespace ZALNOVIO.ETT.Memory.Motorola
{
    public class ETTMotorola : ReadHexBasic
    {
        public override bool StringToBin(StreamReader _Stream, out List<BinMemory> _BinLines)
        {
            throw new NotImplementedException("ZALNOVIO.ETT.Memory.Motorola::ETTMotorola");
        }
    }
}
