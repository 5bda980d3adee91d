using System;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using PriroDex;
using Xunit;
using static PriroDex.Tests.WindowProcess;

namespace PriroDex.Tests
{
    public class PreviewTests
    {
        private static int Field(string previewText, string name)
        {
            // This reads the first "name = 0x…" match. The hex digits must be upper case to match.
            return System.Convert.ToInt32(Regex.Match(previewText, name + @" = 0x([0-9A-F]+)").Groups[1].Value, 16);
        }

        private static int DataLength(string previewText)
        {
            // Each packed byte appears as one "0x" token, so this count is the byte length.
            return Regex.Matches(PreviewData(previewText), "0x").Count;
        }

        [Fact]
        public void PreviewPacksTheGlyphAtEachDepthAndRotation() => Run("PreviewTests.PacksGlyph");

        private static void PacksGlyph(Form form)
        {
            Find<ComboBox>(form, "comboBox_Font_text").Text = "DejaVu Sans";
            Find<ComboBox>(form, "comboBox1").SelectedIndex = 0;
            string a1 = Preview(form, 'A');
            int width = Field(a1, "w"), height = Field(a1, "h");
            // At 1 bit per pixel a byte holds 8 pixels, e.g. 10×12 = 120 pixels gives 15 bytes.
            Assert.Equal((width * height + 7) / 8, DataLength(a1));
            Assert.Equal(width, Find<PictureBox>(form, "pictureBox_Font").Image.Width);

            Find<ComboBox>(form, "comboBox1").SelectedIndex = 1;
            // At index 1 a byte holds 4 pixels: 120 pixels gives 30 bytes.
            Assert.Equal((width * height + 3) / 4, DataLength(Preview(form, 'A')));

            Find<ComboBox>(form, "Rotate_font").SelectedIndex = 1;
            string turned = Preview(form, 'A');
            // Rotation index 1 swaps the width and height.
            Assert.Equal(new[] {height, width}, new[] {Field(turned, "w"), Field(turned, "h")});

            Click(form, "button6");
            Assert.Equal("", Find<TextBox>(form, "fnt_info").Text);
        }

        [Fact]
        public void ConvertUnicodePreviewsTheTypedCharacter() => Run("PreviewTests.ConvertUnicode");

        private static void ConvertUnicode(Form form)
        {
            Find<TextBox>(form, "textBox1").Text = "遥";
            Click(form, "button8");
            // 遥 is 0x9065: the area code is its high byte 0x90 and the bit code its low byte 0x65.
            Assert.Equal("0x90", Find<ComboBox>(form, "comboBox_areacode").Text);
            Assert.Equal("0x65", Find<ComboBox>(form, "comboBox_bitcode").Text);
            Assert.StartsWith("字体预览信息", Find<TextBox>(form, "fnt_info").Text);

            Find<TextBox>(form, "textBox1").Text = "遥控";
            Click(form, "button8");
            // More than one character is refused.
            WaitForMessage("请输入单个汉字");
        }

        [Fact]
        public void ReplacementPreviewShowsTheChosenCode() => Run("PreviewTests.Replacement");

        private static void Replacement(Form form)
        {
            Find<ComboBox>(form, "comboBox_Font_text").Text = "DejaVu Sans";
            string letter = PreviewData(Preview(form, 'B'));
            // The item index equals the code, so this picks 'B' (0x42) as the replacement.
            Find<ComboBox>(form, "comboBox_Replace").SelectedIndex = 'B';
            Click(form, "button_ShowReplace");
            // The replacement preview must match the ordinary preview of 'B' byte for byte.
            Assert.Equal(letter, PreviewData(Find<TextBox>(form, "fnt_info").Text));
        }

        [Fact]
        public void A2LevelsSetInTheDialogChangeThePackedBytes() => Run("PreviewTests.A2Levels");

        private static void A2Levels(Form form)
        {
            Find<ComboBox>(form, "comboBox_Font_text").Text = "DejaVu Sans";
            Find<ComboBox>(form, "comboBox1").SelectedIndex = 1;
            string even = PreviewData(Preview(form, 'A'));

            ((ToolStrip) form.Controls.Find("toolStrip1", false)[0]).Items["toolStripButton_SettingA2"].PerformClick();
            // GetForm returns the dialog opened by the toolbar button. Its levels feed the 2-bit
            // packing.
            Form dialog = SettingA2_Form.GetForm();
            Assert.True(dialog.Visible);
            ((NumericUpDown) dialog.Controls.Find("numericUpDown_Color1", true)[0]).Value = 0x10;
            ((NumericUpDown) dialog.Controls.Find("numericUpDown_Color2", true)[0]).Value = 0x20;
            dialog.Close();
            // DoEvents lets the close be processed before the next preview.
            Application.DoEvents();

            Assert.NotEqual(even, PreviewData(Preview(form, 'A')));
        }

        [Fact]
        public void CircleRemovalTakesTheDottedCircleAway() => Run("PreviewTests.CircleRemoval");

        private static void CircleRemoval(Form form)
        {
            // The font folder as on Windows, with the font files at its top: there GetBmp finds the
            // family's file and renders the mark with FreeType; under /usr/share/fonts it finds none,
            // and the mark comes from GDI+ renders alone.
            string windows = Path.Combine(Folder, "windir");
            Directory.CreateDirectory(Path.Combine(windows, "fonts"));
            File.Copy("/usr/share/fonts/truetype/dejavu/DejaVuSans.ttf", Path.Combine(windows, "fonts", "DejaVuSans.ttf"), true);
            Find<ComboBox>(form, "comboBox_Font_text").Text = "DejaVu Sans";
            Find<NumericUpDown>(form, "numericUpDown_Font_Size").Value = 40;
            foreach (string fontsParent in new[] {"/usr/share", windows})
            {
                // windir is read on each preview, so each loop pass uses its own font folder.
                Environment.SetEnvironmentVariable("windir", fontsParent);
                Find<CheckBox>(form, "checkBox_delect_dashed_line").Checked = false;
                string withCircle = PreviewData(Preview(form, 0x05B0));
                Find<CheckBox>(form, "checkBox_delect_dashed_line").Checked = true;
                // Removal must change the packed bytes in both folders.
                Assert.NotEqual(withCircle, PreviewData(Preview(form, 0x05B0)));
            }
        }

        [Fact]
        public void AdvanceWidthComesFromTheFontFile() => Run("PreviewTests.AdvanceWidth");

        private static void AdvanceWidth(Form form)
        {
            // A full path: GDI+ draws it by family, as libgdiplus cannot draw font files reliably.
            Find<ComboBox>(form, "comboBox_Font_text").Text = LohitPath;
            Find<CheckBox>(form, "checkBox_adv").Checked = true;
            string preview = Preview(form, 0x0915);
            // The advance read from the file is nonzero and no wider than the glyph.
            Assert.InRange(Field(preview, "adv_w"), 1, Field(preview, "w"));
        }

        [Fact]
        public void ARangeReachingTheLastCodeScansExportsAndPreviews() => Run("PreviewTests.LastCode");

        private static void LastCode(Form form)
        {
            Find<ComboBox>(form, "comboBox_Font_text").Text = "WenQuanYi Zen Hei";
            // The second range ends at 0xFFFF, the last 16-bit code, which the scan loop must
            // reach without wrapping.
            foreach (int[] range in new[] {new[] {0x4E00, 0x4E00}, new[] {0xFFFD, 0xFFFF}})
            {
                Find<ComboBox>(form, "Area_start").SelectedIndex = range[0];
                Find<ComboBox>(form, "Area_end").SelectedIndex = range[1];
                Click(form, "button4");
            }

            Assert.NotNull(ScanAndExport(form).Glyph(0xFFFF));
            // Previewing a scanned code reports it as scanned.
            Assert.Contains("已扫描", Preview(form, 0xFFFF));
        }
    }
}
