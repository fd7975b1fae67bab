// Plain stand-in for the maker's registry helper that writes a program's start-with-Windows entry
// with raised privileges: it writes the Run value (named after the program) without raising any
// privilege. Only the tool's AutoRunWhenStart calls it, and nothing calls that.
using System.IO;
using Microsoft.Win32;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 注册表写入（开机启动项）
    /// </summary>
    public static class RaisePrivilege
    {
        private const string RUN_KEY = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Run";

        /// <summary>
        /// 设置或删除程序的开机启动项
        /// </summary>
        /// <param name="exePath">程序路径；值名为程序名</param>
        /// <param name="isAutoRun">true：写入；false：删除</param>
        public static void ApplicateRegister(string exePath, bool isAutoRun)
        {
            using (RegistryKey runKey = Registry.LocalMachine.CreateSubKey(RUN_KEY))
            {
                string name = Path.GetFileNameWithoutExtension(exePath);
                if (isAutoRun)
                {
                    runKey.SetValue(name, exePath);
                }
                else
                {
                    runKey.DeleteValue(name, false);
                }
            }
        }
    }
}
