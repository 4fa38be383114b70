/*
 * Cuts address ranges into fixed-size, size-aligned blocks for flash pages. BuildDataBlocks first
 * turns the block size into a low-bit mask. BuildBlockPool then creates one block, prefilled with
 * the erased value, for every aligned block that any range touches, with no duplicates, and sorts
 * the blocks by address. FillMemoryIntoBlock copies each range's bytes into those blocks and
 * crosses into the next sorted block at each block end. Failures are logged through the inherited
 * log events and reported as false.
 */
using System;
using System.Collections.Generic;

using ZALNOVIO.ETT.Memory.Binaer;

namespace ZALNOVIO.ETT.Memory.Flash
{
    public class ETTFlashBasic : ZALNOVIO.ETT.Core.Helper.ETTLogEvents
    {
        private bool    a_Debug = false;
        public bool     Debug   { get { return a_Debug; } set { a_Debug = value; } }

        /// <summary>
        /// Returns true only when exactly one of the 32 bits is set, so the size must be a power of
        /// two: 0x100 passes, while 0x180 fails and logs an error.
        /// </summary>
        private bool CheckBlockSize(int _BlockSize)
        {
            bool B = true;
            int Cnt = 0;
            for(int i=0; i<32; i++)
            {
                if ((_BlockSize & 1) == 1)
                    Cnt++;
                _BlockSize >>=1;
            }

            if (Cnt != 1)
            {
                base.fireMsgError("wrong block size, not 2^n");
                B = false;
            }

            return B;
        }

        /// <summary>
        /// Builds a mask of the bits below the single set bit, so 0x100 gives 0xFF; an invalid size
        /// gives 0 after logging.
        /// </summary>
        private int BuildBlockAddrMask(int _DataBlockSize)
        {
            int Mask = 0;
            try
            {
                if (!CheckBlockSize(_DataBlockSize))
                    throw new Exception();

                for (int i = 0; i < 32; i++)
                {
                    if ((_DataBlockSize & 1) == 1)
                        break;
                    _DataBlockSize >>= 1;
                    Mask <<= 1;
                    Mask |= 1;
                }

            }
            catch (Exception Ex)
            {
                base.fireMsgException(Ex);
                Mask = 0;
            }

            return Mask;
        }

        /// <summary>
        /// A linear search by start address keeps each aligned block in the pool at most once.
        /// </summary>
        private bool IsBlockInPool(List<BinMemory> _BlockPool, int _BlockAddrStart)
        {
            foreach (BinMemory Memory in _BlockPool)
            {
                if (Memory.Address == _BlockAddrStart)
                    return true;
            }
            return false;
        }

        private bool BuildBlockPool(List<BinMemory> _BinData, int _BlockSize, byte _ErasedValue, out List<BinMemory> _BlockPool)
        {
            bool B = true;
            int BlockAddrMask = 0;

            _BlockPool = new List<BinMemory>();
            try
            {
                if (Debug) base.fireMsgDebug("BuildBlockPool");

                BlockAddrMask = BuildBlockAddrMask(_BlockSize);
                if (BlockAddrMask == 0)
                    throw new Exception();

                // Inverting the low mask lets AND round an address down to its block start: with
                // 256-byte blocks, 0x1234 & ~0xFF gives 0x1200.
                BlockAddrMask ^= -1;

                foreach (BinMemory Memory in _BinData)
                {
                    int dataStart = Memory.Address;
                    int dataEnd = Memory.EndAddress;
                    if (Debug) base.fireMsgDebug(string.Format("Memory: 0x{0:X6}..0x{1:X6}", dataStart, dataEnd));

                    // A range whose start equals its end is given the one aligned block that
                    // contains it, unless that block is already in the pool.
                    if (dataStart == dataEnd)
                    {
                        int BlockStartAddr = dataStart & BlockAddrMask;
                        int BlockEndAddr = BlockStartAddr + _BlockSize - 1;
                        if (!IsBlockInPool(_BlockPool, BlockStartAddr))
                        {
                            if (Debug) base.fireMsgDebug(string.Format("Block: 0x{0:X6}..0x{1:X6}", BlockStartAddr, BlockEndAddr));
                            _BlockPool.Add(new BinMemory(BlockStartAddr, _BlockSize, _ErasedValue));
                        }
                    }
                    else
                    {
                        int BlockStartAddr = dataStart & BlockAddrMask;
                        // Walks every block from the aligned start up to the range end. With
                        // 256-byte blocks, a range from 0x11F0 to 0x1210 adds 0x1100 and 0x1200.
                        while (BlockStartAddr <= dataEnd)
                        {
                            int BlockEndAddr = BlockStartAddr + _BlockSize - 1;
                            if (!IsBlockInPool(_BlockPool, BlockStartAddr))
                            {
                                if (Debug) base.fireMsgDebug(string.Format("Block: 0x{0:X6}..0x{1:X6}", BlockStartAddr, BlockEndAddr));
                                _BlockPool.Add(new BinMemory(BlockStartAddr, _BlockSize, _ErasedValue));
                            }
                            BlockStartAddr += _BlockSize;
                        }
                    }
                }
                // Sorting by address lets FillMemoryIntoBlock treat the next list entry as the
                // adjacent block.
                _BlockPool.Sort();
            }
            catch
            {
                B = false;
            }
            return B;
        }

        /// <summary>
        /// Returns the index of the first block whose inclusive range holds the address, or -1 if
        /// none does.
        /// </summary>
        private int GetIndexOfBlock(ref List<BinMemory> _Data, int _Address)
        {
            int index = 0;

            while (index < _Data.Count)
            {
                BinMemory Block = _Data[index];

                if (_Address >= Block.Address)
                {
                    if (_Address <= Block.EndAddress)
                    {
                        return index;
                    }
                }

                index++;
            }

            return -1;
        }

        private bool FillMemoryIntoBlock(ref List<BinMemory> _Data, BinMemory _Memory)
        {
            bool B = true;
            try
            {
                if (_Data.Count == 0)
                {
                    throw new Exception("_Data.Count == 0");
                }
                // Sorting before the search means that stepping to idxBlock + 1 reaches the next
                // higher block.
                _Data.Sort();

                int idxBlock = GetIndexOfBlock(ref _Data, _Memory.Address);
                if (idxBlock < 0)
                {
                    throw new Exception("idxBlock < 0");
                }
                BinMemory Block = _Data[idxBlock];
                // Offset of the first byte inside its block.
                int idxDes = _Memory.Address - Block.Address;

                for (int idxSrc = 0; idxSrc < _Memory.Data.Length; idxSrc++)
                {
                    // At a block end, the copy continues at offset 0 of the next block. With
                    // 256-byte blocks, 16 bytes at 0x10F8 put 8 bytes at the end of block 0x1000
                    // and 8 at the start of block 0x1100.
                    if (idxDes >= Block.Size)
                    {
                        idxDes = 0;

                        idxBlock++;
                        if (idxBlock >= _Data.Count)
                        {
                            throw new Exception("idxBlock >= _Data.Count");
                        }

                        Block = _Data[idxBlock];
                    }
                    if (idxDes >= Block.Data.Length)
                    {
                        throw new Exception("idxDes >= Block.Data.Length");
                    }
                    Block.Data[idxDes++] = _Memory.Data[idxSrc];
                }
            }
            catch(Exception Ex)
            {
                base.fireMsgException(Ex);
                B = false;
            }
            return B;
        }

        internal bool BuildDataBlocks(List<BinMemory> _BinData, int _DataBlockSize, byte _ErasedValue, out List<BinMemory> _DataBlocks)
        {
            bool B = false;
            int DataBlockAddrMask = 0;
            try
            {
                // A zero mask aborts before any pool is built; BuildBlockPool computes the mask
                // again.
                DataBlockAddrMask = BuildBlockAddrMask(_DataBlockSize);
                if (DataBlockAddrMask == 0)
                    throw new Exception();

                if(!BuildBlockPool(_BinData, _DataBlockSize, _ErasedValue, out _DataBlocks))
                    throw new Exception();

                // Ranges are copied in list order, so where two overlap, the bytes of the later
                // one stay.
                foreach(BinMemory Memory in _BinData)
                {
                    if (!FillMemoryIntoBlock(ref _DataBlocks, Memory))
                        throw new Exception();
                }

                B = true;
            }
            catch(Exception Ex)
            {
                base.fireMsgException(Ex);
                // On any failure the caller gets an empty list, never a partly filled one.
                _DataBlocks = new List<BinMemory>();
                B = false;
            }
            return B;
        }
    }
}
