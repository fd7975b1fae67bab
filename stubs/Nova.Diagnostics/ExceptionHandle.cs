// Replacement for the maker's exception hooks: passes unhandled exceptions of the UI thread and of
// other threads to the program's handlers.
using System;
using System.Threading;
using System.Windows.Forms;

namespace Nova.Diagnostics
{
    /// <summary>
    /// 未处理异常的统一入口
    /// </summary>
    public static class ExceptionHandle
    {
        public delegate void ExceptionEventHandler(object sender, Exception ex, string exText);

        /// <summary>界面线程的未处理异常</summary>
        public static event ExceptionEventHandler UIExceptionEvent;

        /// <summary>非界面线程的未处理异常</summary>
        public static event ExceptionEventHandler NonUIExceptionEvent;

        /// <summary>
        /// 捕获界面线程的未处理异常（须在创建第一个窗体前调用）
        /// </summary>
        public static void InitializeUIThreadExceptionHandler()
        {
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
            Application.ThreadException += OnThreadException;
        }

        /// <summary>
        /// 捕获非界面线程的未处理异常
        /// </summary>
        public static void InitializeNonUIUnhandledExceptionHandler()
        {
            AppDomain.CurrentDomain.UnhandledException -= OnUnhandledException;
            AppDomain.CurrentDomain.UnhandledException += OnUnhandledException;
        }

        private static void OnThreadException(object sender, ThreadExceptionEventArgs e)
        {
            ExceptionEventHandler handler = UIExceptionEvent;
            if (handler != null)
            {
                handler(sender, e.Exception, e.Exception.ToString());
            }
        }

        private static void OnUnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            Exception ex = e.ExceptionObject as Exception;
            ExceptionEventHandler handler = NonUIExceptionEvent;
            if (handler != null && ex != null)
            {
                handler(sender, ex, ex.ToString());
            }
        }
    }
}
