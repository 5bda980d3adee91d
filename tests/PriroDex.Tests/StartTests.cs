using System.Windows.Forms;
using Xunit;
using static PriroDex.Tests.WindowProcess;

namespace PriroDex.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainWindowOpensWithTheSystemFonts() => Run("StartTests.MainWindow");

        private static void MainWindow(Form form)
        {
            // The window title must match this exact string.
            Assert.Equal("PriroDex_V1.3.2", form.Text);
            // The font list is filled from installed fonts at startup, with nothing added by the
            // test.
            Assert.NotEmpty(Find<ComboBox>(form, "comboBox_Font_text").Items);
        }
    }
}
