/*
 * Reads Intel HEX records into contiguous address ranges and checks that a bad checksum makes the
 * read fail. It then splits the ranges into 16-byte flash pages, filling the gaps with 0xFF.
 */
using System.Collections.Generic;
using System.IO;
using Xunit;
using ZALNOVIO.ETT.Memory.Binaer;
using ZALNOVIO.ETT.Memory.Flash;
using ZALNOVIO.ETT.Memory.Intel;

namespace WelraTia.Ett.Tests.Core
{
    public class MemoryTests
    {
        [Fact]
        public void IntelHexFileGivesRangesAndFlashPages()
        {
            string file = Path.GetTempFileName();
            // The type 04 record sets the upper 16 address bits, so 0x0800 gives a base of
            // 0x08000000. The data at offsets 0 and 4 form one 8-byte range. Offset 0x20 starts a
            // second range because 0x08 to 0x1F is empty.
            File.WriteAllLines(file, new[] {
                ":020000040800F2",          // upper address 0x0800
                ":0400000001020304F2",
                ":0400040005060708DE",      // joins the previous record
                ":02002000AABB79",
                ":00000001FF" });

            List<BinMemory> ranges;
            Assert.True(new ETTIntel().ReadFromFile(file, out ranges));
            Assert.Equal(2, ranges.Count);
            Assert.Equal(0x08000000, ranges[0].Address);
            Assert.Equal(new byte[] { 1, 2, 3, 4, 5, 6, 7, 8 }, ranges[0].Data);
            Assert.Equal(0x08000020, ranges[1].Address);

            // The checksum of this record's bytes would be 0x42, so 0xFF makes ReadFromFile return
            // false.
            File.WriteAllLines(file, new[] { ":0400100011223344FF", ":00000001FF" }); // bad checksum
            List<BinMemory> refused;
            Assert.False(new ETTIntel().ReadFromFile(file, out refused));

            List<BinMemory> pages;
            // The 8 bytes at 0x08000000 fill half of the first page, and the other 8 bytes are
            // 0xFF. Page 0x08000010 holds no data and is not created. The range at 0x20 gives the
            // second page, and its tail is 0xFF.
            Assert.True(new ETTFlashPageCollection().FlashPageCollection(ranges, 16, 0xFF, out pages));
            Assert.Equal(2, pages.Count);
            Assert.Equal(new byte[] { 1, 2, 3, 4, 5, 6, 7, 8, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF }, pages[0].Data);
            Assert.Equal(0x08000020, pages[1].Address);
            Assert.Equal(new byte[] { 0xAA, 0xBB, 0xFF }, new[] { pages[1].Data[0], pages[1].Data[1], pages[1].Data[15] });
        }
    }
}
