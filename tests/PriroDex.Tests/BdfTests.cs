using System.IO;
using System.Linq;
using System.Text;
using Xunit;

namespace PriroDex.Tests
{
    public class BdfTests
    {
        private static string Char(string name, int code, string bbx, params string[] rows)
        {
            return "STARTCHAR " + name + "\nENCODING " + code + "\nSWIDTH 500 0\nDWIDTH 8 0\nBBX " + bbx + "\nBITMAP\n" +
                   string.Join("\n", rows) + "\nENDCHAR\n";
        }

        [Fact]
        public void BdfGlyphsBecomeAreasIndexAndPackedRecords()
        {
            string bdf = Path.GetTempFileName(), bin = Path.GetTempFileName();
            File.WriteAllText(bdf, "STARTFONT 2.1\nFONT -test-8\nSIZE 8 75 75\nFONTBOUNDINGBOX 8 8 0 -1\n" +
                                   "STARTPROPERTIES 2\nFONT_ASCENT 7\nFONT_DESCENT 1\nENDPROPERTIES\nCHARS 4\n" +
                                   Char("A", 'A', "8 8 0 -1", "80", "40", "20", "10", "08", "04", "02", "01") +
                                   Char("B", 'B', "5 3 1 0", "F8", "80", "08") +
                                   Char("uni4E00", 0x4E00, "8 8 0 -1", "00", "00", "00", "FF", "FF", "00", "00", "00") +
                                   Char("u1F600", 0x1F600, "8 8 0 -1", "FF", "FF", "FF", "FF", "FF", "FF", "FF", "FF") +
                                   "ENDFONT\n");

            PriroDex.BdfConvert_Form.GetForm().ConvertBdf(bdf, bin);

            var font = new FontFile(File.ReadAllBytes(bin));
            Assert.Equal("FONT", Encoding.ASCII.GetString(font.Bytes, 0, 4));
            // A 64-byte header, two 8-byte area records and three 3-byte index entries come first,
            // then glyphs of 14, 8 and 14 bytes. U+1F600 is past 0xFFFF and is dropped.
            Assert.Equal(64 + 2 * 8 + 3 * 3 + 14 + 8 + 14, font.Bytes.Length);
            Assert.Equal((uint) font.Bytes.Length, font.UInt32(4));
            // Byte 12 holds the area count 2. Bytes 14 and 15 hold the largest x + width and y +
            // height, 8 and 8.
            Assert.Equal(new byte[] {0x40, 0, 0, 0, 2, 0, 8, 8, 1, 0, 0, 0, 1}, font.Bytes.Skip(8).Take(13));
            Assert.Equal(new[] {'A', 'B', 0x4E00, 0x4E00},
                new[] {font.AreaStart(0), font.AreaEnd(0), font.AreaStart(1), font.AreaEnd(1)});
            // Each area record's offset field sits 4 bytes in: area 0 at 64, area 1 at 72. Area
            // 1's index follows the two entries for 'A' and 'B'.
            Assert.Equal(64 + 2 * 8, (int) font.UInt32(68));
            Assert.Equal(64 + 2 * 8 + 2 * 3, (int) font.UInt32(76));
            Assert.Equal(new byte[] {0, 0, 8, 8, 0, 0, 0x01, 0x02, 0x04, 0x08, 0x10, 0x20, 0x40, 0x80}, font.Glyph('A'));
            // 5 pixels a row with no padding: the 15 bits run on from one row into the next.
            Assert.Equal(new byte[] {1, 4, 5, 3, 0, 0, 0x3F, 0x40}, font.Glyph('B'));
            Assert.Equal(new byte[] {0, 0, 8, 8, 0, 0, 0, 0, 0, 0xFF, 0xFF, 0, 0, 0}, font.Glyph(0x4E00));
        }

        [Fact]
        public void AFileWithoutStartfontIsRefused()
        {
            string text = Path.GetTempFileName(), bin = Path.GetTempFileName();
            File.WriteAllText(text, "not a bitmap font\n");
            // The output is deleted first so the assertion below shows that a refused file creates
            // no output.
            File.Delete(bin);

            Assert.Throws<InvalidDataException>(() => PriroDex.BdfConvert_Form.GetForm().ConvertBdf(text, bin));
            Assert.False(File.Exists(bin));
        }
    }
}
