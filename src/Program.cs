using System;
using System.Windows.Forms;

namespace 测试程序
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。Form1_Load reads the command line itself.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1());
        }
    }
}
