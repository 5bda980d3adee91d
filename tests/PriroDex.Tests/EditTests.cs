using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Xunit;
using static PriroDex.Tests.WindowProcess;

namespace PriroDex.Tests
{
    public class EditTests
    {
        /// <summary>
        /// The in-place editor is a child control of listView1. Single() throws unless exactly one
        /// editor is open.
        /// </summary>
        private static T Editor<T>(Form form) where T : Control
        {
            return Find<ListView>(form, "listView1").Controls.OfType<T>().Single();
        }

        /// <summary>
        /// The On* handlers are protected, so they are called through reflection. DoEvents then
        /// runs whatever they posted.
        /// </summary>
        private static void Raise(Control control, string method, EventArgs e)
        {
            typeof(Control).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] {e});
            Application.DoEvents();
        }

        [Fact]
        public void CustomRowEditsReachTheExportAndDeletingDropsItsCodes()
        {
            File.WriteAllText(Path.Combine(Folder, "remote.txt"), "遥控器", Encoding.UTF8);
            File.WriteAllLines(Path.Combine(Folder, "edit.csv"), new[]
            {
                "ASCII,英文数字,/,DejaVu Sans,12,0,65",
                "自定义,remote,/,WenQuanYi Zen Hei,16,0,65," + Path.Combine(Folder, "remote.txt"),
            }, Encoding.UTF8);
            Run("EditTests.CustomRow");
        }

        private static void CustomRow(Form form)
        {
            Find<TextBox>(form, "SavePath_textBox").Text = Path.Combine(Folder, "edit.csv");
            Click(form, "ReLoad_button");
            // This is the 16-pixel baseline for the custom row.
            byte[] small = ScanAndExport(form).Glyph(0x9065);

            ClickCell(form, 1, 4);
            Editor<NumericUpDown>(form).Value = 32;
            // Clicking another cell commits the open editor's value to the row.
            ClickCell(form, 1, 0);
            Assert.Equal("32", Row(form, 1)[4]);
            byte[] large = ScanAndExport(form).Glyph(0x9065);
            Assert.True(large[3] > small[3]);

            // Column 6 is the last numeric field (65 in the CSV). Its combo items follow their
            // index, so index 200 reads back as "200".
            ClickCell(form, 1, 6);
            Editor<ComboBox>(form).SelectedIndex = 200;
            Assert.Equal("200", Row(form, 1)[6]);
            Assert.NotEqual(large, ScanAndExport(form).Glyph(0x9065));

            var list = Find<ListView>(form, "listView1");
            list.Items[1].Selected = true;
            // 0x9065 came only from the deleted custom row, so after the delete the export has no
            // glyph for it.
            Raise(list, "OnKeyDown", new KeyEventArgs(Keys.Delete));
            Assert.Equal(1, list.Items.Count);
            Assert.Null(ScanAndExport(form).Glyph(0x9065));
        }

        [Fact]
        public void BoundEditsAreCheckedWithCodesFrom0x8000() => Run("EditTests.BoundEdits");

        private static void BoundEdits(Form form)
        {
            Find<ComboBox>(form, "Area_start").SelectedIndex = 0x4E00;
            Find<ComboBox>(form, "Area_end").SelectedIndex = 0x9FA5;
            // This adds a UNICODE row spanning 0x4E00 to 0x9FA5.
            Click(form, "button4");

            ClickCell(form, 0, 1);
            Editor<TextBox>(form).Text = "0x5000";
            Raise(Editor<TextBox>(form), "OnLostFocus", EventArgs.Empty);
            Assert.Equal("0x5000", Row(form, 0)[1]);

            ClickCell(form, 0, 1);
            // Both 0xA000 and the end 0x9FA5 are at or above 0x8000, so the check must order them
            // as unsigned codes. The refused edit leaves the cell as it was.
            Editor<TextBox>(form).Text = "0xA000";
            Raise(Editor<TextBox>(form), "OnLostFocus", EventArgs.Empty);
            WaitForMessage("选择起始区域大于结束区域");
            Assert.Equal("0x5000", Row(form, 0)[1]);

            ClickCell(form, 0, 2);
            // 0x9000 is still above the start of 0x5000, so it is accepted.
            Editor<TextBox>(form).Text = "0x9000";
            Raise(Editor<TextBox>(form), "OnLostFocus", EventArgs.Empty);
            Assert.Equal("0x9000", Row(form, 0)[2]);
        }
    }
}
