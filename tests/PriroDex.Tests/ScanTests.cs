using System.IO;
using System.Windows.Forms;
using Xunit;
using static PriroDex.Tests.WindowProcess;

namespace PriroDex.Tests
{
    public class ScanTests
    {
        [Fact]
        public void ExportBeforeAScanIsRefused() => Run("ScanTests.ExportBeforeScan");

        private static void ExportBeforeScan(Form form)
        {
            // Deleted first so the existence check only sees output from this run.
            File.Delete(Path.Combine(Folder, "font.bin"));
            // button7 adds the ASCII row. There is no scan before the export.
            Click(form, "button7");
            Click(form, "button_Save_FontLib");
            WaitForMessage("字库未扫描");
            Assert.False(File.Exists(Path.Combine(Folder, "font.bin")));
        }

        [Fact]
        public void ScanRefusesAGlyphBoxOver0xFF() => Run("ScanTests.TooLarge");

        private static void TooLarge(Form form)
        {
            Find<ComboBox>(form, "comboBox_Font_text").Text = "DejaVu Sans";
            // Size 200 makes the glyph box larger than 0xFF, which the scan by button5 refuses.
            Find<NumericUpDown>(form, "numericUpDown_Font_Size").Value = 200;
            Click(form, "button7");
            Click(form, "button5");
            WaitForMessage("设置字号过大！");
        }
    }
}
