using System;
using System.Windows.Forms;

namespace BrightAdjustTool
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点
        /// </summary>
        [STAThread]
        static void Main()
        {
            Nova.Diagnostics.ExceptionHandle.InitializeUIThreadExceptionHandler();
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new BrightAdjustTool());
        }
    }
}
