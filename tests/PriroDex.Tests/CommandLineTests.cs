using System.IO;
using System.Text;
using Xunit;
using static PriroDex.Tests.WindowProcess;

namespace PriroDex.Tests
{
    public class CommandLineTests
    {
        [Fact]
        public void CommandLineLoadsTheListScansAndExports()
        {
            // The CR and LF end up among the custom codes along with 遥控器 and A, B, C.
            File.WriteAllText(Path.Combine(Folder, "custom.txt"), "遥控器\r\nABC", Encoding.UTF8);
            File.WriteAllLines(Path.Combine(Folder, "cli.csv"), new[]
            {
                "GB2312,常用汉字,/,WenQuanYi Zen Hei,16,0,65",
                "ASCII,英文数字,/,DejaVu Sans,12,0,65",
                "UNICODE,0x4E00,0x4E0F,WenQuanYi Zen Hei,16,0,65",
                "自定义,custom,/,WenQuanYi Zen Hei,24,0,65," + Path.Combine(Folder, "custom.txt"),
            }, Encoding.UTF8);
            // Deleted first so that a file left by an earlier run cannot pass the checks below.
            File.Delete(Path.Combine(Folder, "cli.bin"));

            Command("-s cli.csv -o cli.bin -a 0 -rp FFFD");

            var font = new FontFile(File.ReadAllBytes(Path.Combine(Folder, "cli.bin")));
            Assert.Equal("FONT", Encoding.ASCII.GetString(font.Bytes, 0, 4));
            // The 32-bit value at offset 4 holds the total file length.
            Assert.Equal((uint) font.Bytes.Length, font.UInt32(4));
            Assert.Equal(0x40, font.Bytes[8]);
            Assert.Equal(1, font.BitsPerPixel);
            // The 常用汉字 set (3760 codes, drawn on the UI thread) leaves gaps of over 256 codes
            // only after 0x9274, 0x9B54 and 0x9CDE.
            Assert.Equal(new[] {0x20, 0x7F, 0x4E00, 0x9274, 0x9488, 0x9B54, 0x9C7C, 0x9CDE, 0x9E1F, 0x9F9F},
                new[]
                {
                    font.AreaStart(0), font.AreaEnd(0), font.AreaStart(1), font.AreaEnd(1), font.AreaStart(2),
                    font.AreaEnd(2), font.AreaStart(3), font.AreaEnd(3), font.AreaStart(4), font.AreaEnd(4)
                });
            // 0x7F is the last code of the ASCII row, 0x9065 (遥) comes only from custom.txt, and
            // 0x4E0F checks that the UNICODE row's end code is included.
            Assert.NotNull(font.Glyph(0x7F));
            Assert.NotNull(font.Glyph(0x9065));
            Assert.NotNull(font.Glyph(0x4E0F));
            Assert.NotNull(font.Glyph('中'));
            // A custom library's codes take its size, before the ASCII row's.
            Assert.True(font.Glyph('A')[3] > font.Glyph('H')[3]);
        }

        [Fact]
        public void AdvanceOptionWritesFreeTypeAdvance()
        {
            // The font is given as a file path rather than a family name.
            File.WriteAllLines(Path.Combine(Folder, "adv.csv"), new[] {"UNICODE,0x0915,0x0915," + LohitPath + ",24,0,65"},
                Encoding.UTF8);
            File.Delete(Path.Combine(Folder, "adv.bin"));

            Command("-s adv.csv -o adv.bin -adv 1");

            byte[] glyph = new FontFile(File.ReadAllBytes(Path.Combine(Folder, "adv.bin"))).Glyph(0x0915);
            // With -adv 1, byte 4 holds an advance that is at least 1 and no more than byte 2.
            Assert.InRange(glyph[4], 1, glyph[2]);
        }
    }
}
