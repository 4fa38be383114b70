/*
 * Splits one binary image into download blocks by reusing the inherited list-based builder.
 */
using System;
using System.Collections.Generic;
using ZALNOVIO.ETT.Memory.Binaer;

namespace ZALNOVIO.ETT.Memory.Flash
{
    public class ETTFlashDownloadBlocks : ETTFlashBasic
    {
        public bool DownloadBlockCollection(BinMemory _BinData, int _DataBlockSize, byte _ErasedValue,
            out List<BinMemory> _DataBlocks)
        {
            // The builder takes a list, so the single image is wrapped as its only element.
            List<BinMemory> BinData = new List<BinMemory>();
            BinData.Add(_BinData);

            return BuildDataBlocks(BinData, _DataBlockSize, _ErasedValue, out _DataBlocks);
        }
    }
}
