using System.Windows.Forms;

namespace PriroDex
{
    /// <summary>
    /// A2 的灰度等级和渲染等级，A2 预览和导出都从这里读取。
    /// </summary>
    public partial class SettingA2_Form : Form
    {
        private static SettingA2_Form _form;

        public SettingA2_Form()
        {
            InitializeComponent();
            comboBox_Level.SelectedIndex = 0;
        }

        /// <summary>
        /// The one instance, made again when there is none or it was disposed.
        /// </summary>
        public static SettingA2_Form GetForm()
        {
            if (_form == null || _form.IsDisposed)
            {
                _form = new SettingA2_Form();
            }

            return _form;
        }

        /// <summary>
        /// 1 draws with AntiAlias, 2 with AntiAliasGridFit.
        /// </summary>
        public int GetLevel()
        {
            return comboBox_Level.SelectedIndex + 1;
        }

        /// <summary>
        /// The four grey levels a pixel's brightness is compared with.
        /// </summary>
        public byte[] GetColors()
        {
            return new byte[]
            {
                (byte) numericUpDown_Color0.Value, (byte) numericUpDown_Color1.Value,
                (byte) numericUpDown_Color2.Value, (byte) numericUpDown_Color3.Value
            };
        }

        // 关闭窗口只是隐藏，设置一直保留到程序退出。
        private void SettingA2_Form_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
        }
    }
}
