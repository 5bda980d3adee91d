using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;
using static PriroDex.Tests.WindowProcess;

namespace PriroDex.Tests
{
    public class ListTests
    {
        [Fact]
        public void ChineseRowsWriteTheirCodesToText() => Run("ListTests.ChineseRows");

        private static void ChineseRows(Form form)
        {
            // Adding each Chinese row also writes its characters to a UTF-8 text file in Folder:
            // 3760 for GB2312 and 7614 for GB2312_ALL.
            Click(form, "button1");
            Click(form, "button2");
            Assert.Equal(new[] {"GB2312", "GB2312_ALL"}, new[] {Row(form, 0)[0], Row(form, 1)[0]});
            Assert.Equal(3760, File.ReadAllText(Path.Combine(Folder, "常用汉字.txt"), Encoding.UTF8).Length);
            Assert.Equal(7614, File.ReadAllText(Path.Combine(Folder, "全部汉字.txt"), Encoding.UTF8).Length);
        }

        [Fact]
        public void RangesAreAddedAndAStartAboveTheEndIsRefused() => Run("ListTests.Ranges");

        private static void Ranges(Form form)
        {
            // Start 0x100 is above end 0x41, so nothing may be added.
            Find<ComboBox>(form, "Area_start").SelectedIndex = 0x100;
            Find<ComboBox>(form, "Area_end").SelectedIndex = 0x41;
            Click(form, "button4");
            WaitForMessage("选择起始区域大于结束区域");
            Assert.Empty(Find<ListView>(form, "listView1").Items);

            // The start stays at 0x100. Codes are shown with four hex digits.
            Find<ComboBox>(form, "Area_end").SelectedIndex = 0x1FF;
            Click(form, "button4");
            Click(form, "button7");
            Assert.Equal(new[] {"UNICODE", "0x0100", "0x01FF"}, Row(form, 0).Take(3));
            Assert.Equal("ASCII", Row(form, 1)[0]);
        }

        [Fact]
        public void ExternalFontsAreListedAsRelativePaths() => Run("ListTests.ExternalFonts");

        private static void ExternalFonts(Form form)
        {
            // The overwrite flag lets the test run again on the same folder.
            File.Copy("/usr/share/fonts/truetype/dejavu/DejaVuSans.ttf", Path.Combine(Folder, "DejaVuSans.ttf"), true);
            Find<RadioButton>(form, "radioButton_User_FontLib").Checked = true;
            // Fonts in the folder are listed as relative paths with a backslash, even on Linux.
            Assert.Contains(@".\DejaVuSans.ttf", Find<ComboBox>(form, "comboBox_Font_text").Items.Cast<string>());

            // The standard library lists family names instead of files.
            Find<RadioButton>(form, "radioButton_Standark_FontLib").Checked = true;
            Assert.Contains("DejaVu Sans", Find<ComboBox>(form, "comboBox_Font_text").Items.Cast<string>());
        }

        /// <summary>
        /// The eighth field, the custom file path, is saved and reloaded but not shown as a list
        /// column.
        /// </summary>
        private static readonly string[] SavedList =
        {
            "GB2312,常用汉字,/,WenQuanYi Zen Hei,16,0,65",
            "ASCII,英文数字,/,DejaVu Sans,12,1,70",
            "UNICODE,0x4E00,0x9FA5,WenQuanYi Zen Hei,16,0,65",
            "自定义,custom,/,WenQuanYi Zen Hei,20,0,65," + Path.Combine(Folder, "custom.txt"),
        };

        [Fact]
        public void SavedListLoadsBackWithTheSameRows()
        {
            File.WriteAllText(Path.Combine(Folder, "custom.txt"), "遥控器ABC", Encoding.UTF8);
            File.WriteAllLines(Path.Combine(Folder, "first.csv"), SavedList, Encoding.UTF8);
            Run("ListTests.SaveAndReload");
            // The save must write back every field, in the same row order.
            Assert.Equal(SavedList, File.ReadAllLines(Path.Combine(Folder, "saved.txt"), Encoding.UTF8));
        }

        private static void SaveAndReload(Form form)
        {
            var path = Find<TextBox>(form, "SavePath_textBox");
            path.Text = Path.Combine(Folder, "first.csv");
            Click(form, "ReLoad_button");
            var list = Find<ListView>(form, "listView1");
            Func<string[]> shownRows = () =>
                Enumerable.Range(0, list.Items.Count).Select(row => string.Join(",", Row(form, row))).ToArray();
            string[] rows = shownRows();
            Assert.Equal(SavedList.Select(line => string.Join(",", line.Split(',').Take(7))), rows);

            path.Text = Path.Combine(Folder, "saved.txt");
            Click(form, "Save_button");
            WaitForMessage("保存成功");
            Click(form, "clear_font");
            Assert.Empty(list.Items);

            // The second reload must replace the rows, not append duplicates.
            Click(form, "ReLoad_button");
            Click(form, "ReLoad_button");
            Assert.Equal(rows, shownRows());
        }
    }
}
