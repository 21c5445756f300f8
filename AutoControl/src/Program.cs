using System;
using System.Windows.Forms;

namespace AutoControl
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。参数 One 打开单屏布局，否则打开双屏布局。
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // The match is exact and case-sensitive; "one", no argument or any other value opens
            // the two-screen form.
            if (args.Length > 0 && args[0] == "One")
                Application.Run(new FrmShowHostOne());
            else
                Application.Run(new FrmShowHostTwo());
        }
    }
}
