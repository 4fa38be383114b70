/*
 * Public entry that splits loaded ranges into flash pages of a power-of-two size, prefilled with
 * the erased value, by way of BuildDataBlocks.
 */
using System;
using System.Collections.Generic;

using ZALNOVIO.ETT.Memory.Binaer;

namespace ZALNOVIO.ETT.Memory.Flash
{
    public class ETTFlashPageCollection : ETTFlashBasic
    {
        public bool FlashPageCollection(List<BinMemory> _BinData, int _FlashPageSize, byte _ErasedValue, out List<BinMemory> _FlashPages)
        {
            return base.BuildDataBlocks(_BinData, _FlashPageSize, _ErasedValue, out _FlashPages);
        }
    }
}
