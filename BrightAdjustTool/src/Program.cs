/*
 * Calls BesideExeResolver.Attach, then, in a separate method, sets up exception handling and
 * rendering defaults and runs the BrightAdjustTool form on the STA thread.
 */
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
            // Must come before Start; Start's NoInlining keeps the JIT from loading its library
            // types while compiling Main.
            BesideExeResolver.Attach();
            Start();
        }

        /// <summary>
        /// 启动亮度调节工具（库的类型只在此处之后加载）
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static void Start()
        {
            Nova.Diagnostics.ExceptionHandle.InitializeUIThreadExceptionHandler();
            Application.EnableVisualStyles();
            // Must run before any window is created.
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new BrightAdjustTool());
        }
    }
}
