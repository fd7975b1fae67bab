// Replacement for the maker's table of file paths, names and request tags. The folders lie in the
// user's own folders of this machine (application data and documents), as the callers expect.
using System;
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 常量：配置文件路径、进程名与请求标记
    /// </summary>
    public static class ConstValue
    {
        #region 文件夹

        /// <summary>我的文档（以 \ 结尾）</summary>
        public static readonly string MYDOCUMENT_PATH = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments) + "\\";

        /// <summary>程序配置文件夹（以 \ 结尾）</summary>
        public static readonly string CONFIG_FOLDER = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\SyveTra 2012\\Config\\";

        /// <summary>亮度调节工具的配置文件夹</summary>
        public static readonly string BRIGHT_ADJUST_TOOL_CONFIG_FOLDER = CONFIG_FOLDER + "BrightAdjustTool\\Config\\";

        /// <summary>亮度调节工具的日志文件夹</summary>
        public static readonly string BRIGHT_ADJUST_TOOL_LOG_FOLDER = CONFIG_FOLDER + "BrightAdjustTool\\Log\\";

        #endregion

        #region 文件

        public static readonly string APPLICATION_CONFIG_FILE = CONFIG_FOLDER + "ProgramConfig.xml";
        public static readonly string SCANNER_PAGE_CONFIG_FILE = CONFIG_FOLDER + "ScannerPageConfig.xml";
        public static readonly string External_Program_CONFIG_FILE = CONFIG_FOLDER + "ExternalProgram.xml";
        public static readonly string NEW_OE_DISCRIPTION_FILENAME = CONFIG_FOLDER + "OEDiscription.xml";
        public static readonly string CHIP_RAMTABLE_FILENAME = CONFIG_FOLDER + "ChipRamTable\\RamTable.dat";

        #endregion

        #region 亮度调节工具

        public static readonly string BRIGHT_ADJUST_TOOL_PROC_NAME = "BrightAdjustTool";
        public static readonly string BRIGHT_ADJUST_TOOL_START_FILE = Application.StartupPath + "\\BrightAdjustTool.exe";
        public static readonly string BRIGHT_ADJUST_TOOL_FORM_NAME = "BrightAdjustTool_MsgServer";

        #endregion

        #region 请求标记

        public const string SAVE_DVISCREENINFO_TAG = "SaveDviScreenInfo";
        public const string SAVE_REDUNDANCYINFO_TAG = "SaveRedundancyInfo";
        public const string SEND_DRIVERCHIPTYPE_TAG = "SendDriverChipType";
        public const string SET_HWBRIGITADJUST_TAG = "SetHWBrightAdjust";
        public const string RELEASE_HWBRIGHTADJUST_TAG = "ReleaseHWBrightAdjust";

        #endregion
    }
}
