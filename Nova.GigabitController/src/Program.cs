/*
 * Application entry point that keeps a second copy from the same executable from opening its own
 * main form. Main reads the config and language resources first so the duplicate-instance notice
 * can be translated. It then starts FormMain, or, when another process from the same file is
 * running, shows a notice and brings that process's main window to the front. ReadConfigFile fills
 * the static _programConfig and _hsLangTable and points CustomMessageBox at the chosen language
 * file.
 */
using System;
using System.Collections;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using SyveTra.GigabitSystem.Common;
using Nova.Resource.Language;
using Nova.Windows.Forms;

namespace Nova.GigabitController
{
    internal static class Program
    {
        /// <summary>
        /// Passed to ShowWindowAsync to restore and show the existing window.
        /// </summary>
        private const int WS_SHOWNORMAL = 1;

        [DllImport("User32.dll", EntryPoint = "ShowWindowAsync")]
        private static extern bool ShowWindowAsync(IntPtr hWnd, int cmdShow);

        [DllImport("User32.dll", EntryPoint = "SetForegroundWindow")]
        private static extern bool SetForegroundWindow(IntPtr hWnd);

        [DllImport("User32.dll", EntryPoint = "AttachThreadInput")]
        private static extern bool AttachThreadInput(uint idAttach, uint idAttachTo, bool fAttach);

        [DllImport("User32.dll", EntryPoint = "GetWindowThreadProcessId")]
        private static extern uint GetWindowThreadProcessId(int hwnd, ref uint procID);

        [DllImport("kernel32.dll", EntryPoint = "GetCurrentThreadId")]
        private static extern uint GetCurrentThreadId();

        [DllImport("User32.dll", EntryPoint = "FlashWindow")]
        private static extern bool FlashWindow(int hwnd, bool bInvert);

        private static ProgramConfig _programConfig = null;
        private static readonly string STR_LANG_ZHCN = "zh-CN";
        private static string APPLICATION_LANG_PATH = Application.StartupPath + "\\Lang\\";
        private static string STR_FORMMAIN = "FormMain";
        /// <summary>
        /// Strings from the FormMain_String section, loaded by ReadConfigFile and read by Main.
        /// </summary>
        private static Hashtable _hsLangTable = null;

        /// <summary>
        /// 应用程序的主入口点
        /// </summary>
        [STAThread]
        private static void Main()
        {
            CustomMessageBox.IsShowTopMost = true;
            // Must run before the message lookup below, which reads _hsLangTable.
            ReadConfigFile();

            System.Diagnostics.Process current = System.Diagnostics.Process.GetCurrentProcess();
            System.Diagnostics.Process instance = RunningInstance(current);
            // When no other copy is found, the UI-thread exception handler is installed and the
            // main form runs; Application.Run returns only when the application exits.
            if (instance == null)
            {
                Nova.Diagnostics.ExceptionHandle.InitializeUIThreadExceptionHandler();
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                Application.Run(new FormMain());
                return;
            }

            string message = "";
            if (!CustomTransform.GetLanguageString("ProgramHasStart", _hsLangTable, out message))
            {
                message = "程序已经启动！";
            }
            using (CustomMessageBox messageBox = new CustomMessageBox())
            {
                messageBox.Message = message;
                messageBox.MessageType = MessageBoxIconType.Tick;
                messageBox.Buttons = MessageBoxButtons.OK;
                messageBox.StartPosition = FormStartPosition.CenterScreen;
                messageBox.ShowDialog();
            }
            // After the notice is dismissed, the other instance is brought forward and this
            // process ends by returning from Main.
            HandleRunningInstance(instance, current);
        }

        /// <summary>
        /// 查找已运行的同名程序实例
        /// </summary>
        public static System.Diagnostics.Process RunningInstance(System.Diagnostics.Process current)
        {
            // Candidates share this process's name. A match also needs a different Id and the same
            // executable path, and forward slashes in this assembly's location are turned into
            // backslashes before the comparison. The first match is returned, or null if none
            // matches.
            System.Diagnostics.Process[] processes = System.Diagnostics.Process.GetProcessesByName(current.ProcessName);
            foreach (System.Diagnostics.Process process in processes)
            {
                if (process.Id != current.Id &&
                    Assembly.GetExecutingAssembly().Location.Replace("/", "\\") == process.MainModule.FileName)
                {
                    return process;
                }
            }
            return null;
        }

        /// <summary>
        /// 将已运行的实例窗口显示到前台
        /// </summary>
        public static void HandleRunningInstance(System.Diagnostics.Process instance, System.Diagnostics.Process current)
        {
            // Windows limits which threads may move a window to the foreground. This thread's
            // input is therefore attached to the window's thread for the SetForegroundWindow call
            // and detached afterwards, and FlashWindow then highlights the window.
            uint currentThreadId = GetCurrentThreadId();
            uint processId = 0;
            uint windowThreadId = GetWindowThreadProcessId(instance.MainWindowHandle.ToInt32(), ref processId);
            AttachThreadInput(currentThreadId, windowThreadId, true);
            ShowWindowAsync(instance.MainWindowHandle, WS_SHOWNORMAL);
            SetForegroundWindow(instance.MainWindowHandle);
            AttachThreadInput(currentThreadId, windowThreadId, false);
            FlashWindow(instance.MainWindowHandle.ToInt32(), true);
        }

        /// <summary>
        /// 读取程序配置及语言资源
        /// </summary>
        public static void ReadConfigFile()
        {
            bool isLoaded;
            // A missing config file and one that fails to load both lead to a fresh ProgramConfig
            // with the default resolution, so _programConfig is non-null afterwards.
            if (!File.Exists(ConstValue.APPLICATION_CONFIG_FILE))
            {
                _programConfig = new ProgramConfig();
                _programConfig.SetDefaultResolution();
            }
            else
            {
                isLoaded = ProgramConfig.LoadConfigFile(ConstValue.APPLICATION_CONFIG_FILE, ref _programConfig);
                if (!isLoaded)
                {
                    _programConfig = new ProgramConfig();
                    _programConfig.SetDefaultResolution();
                }
            }

            // zh-CN is used when no last language is stored.
            string langName = STR_LANG_ZHCN;
            if (_programConfig.LastLangExtern != "")
            {
                langName = _programConfig.LastLangExtern;
            }
            string langFolder = APPLICATION_LANG_PATH + langName + "\\";
            // With zh-CN this gives the startup folder plus \Lang\zh-CN\FormMain.zh-CN.resources,
            // which is read from its FormMain_String section.
            string langFileName = langFolder + STR_FORMMAIN + "." + langName + ".resources";
            MultiLanguageUtils.ReadLanguageResource(langFileName, STR_FORMMAIN + "_String", out _hsLangTable);
            // Lets CustomMessageBox use the same language file.
            CustomMessageBox.LangFileName = langFileName;
        }
    }
}
