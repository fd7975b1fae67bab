/*
 * Shared static settings for the brightness adjustment tool: timing periods, file and folder
 * names, config and log paths built from ConstValue folders, status images and protocol tag
 * strings. Two helpers convert data. One extracts a zero-based screen index from a per-screen
 * config folder name, and the other maps a driver chip type to a display label.
 */
using System;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.BrightAdjustTool;

namespace BrightAdjustTool
{
    /// <summary>
    /// Retry periods and timeouts are written as products of 1000. For example, 1000 * 60 * 30 is
    /// 1,800,000 (30 minutes if the unit is milliseconds) and 1000 * 60 * 5 is 300,000.
    /// </summary>
    public class StaticCommonInfo
    {
        /// <summary>
        /// 存储检测屏间隔时间
        /// </summary>
        public static readonly int RetryReadScreenInfoPeriod = 1000 * 60 * 30;
        /// <summary>
        /// 控制卡SN和芯片ic类型读取间隔
        /// </summary>
        public static readonly int RetryReadSnAndChipPeriod = 1000 * 60 * 5;
        /// <summary>
        /// 写输出设备超时时间
        /// </summary>
        public static readonly int SETOUTDEVICETIMEOUT = 1000;
        /// <summary>
        /// 读输出设备超时时间
        /// </summary>
        public static readonly int READOUTDEVICETIMEOUT = 2000;
        /// <summary>
        /// 分屏存储的文件夹名字
        /// </summary>
        public static readonly string SCREENFOLDERNAME = "Screen";
        /// <summary>
        /// 超级屏存储的文件夹名字
        /// </summary>
        public static readonly string SUPPERDISPLAYFOLDERNAME = "SupperDisplay";
        /// <summary>
        /// 调度文件
        /// </summary>
        public static readonly string SCHEDUALFILENAME = "SchedualFile.bts";
        /// <summary>
        /// 色温文件
        /// </summary>
        public static readonly string CORTEMPFILENAME = "ClrTempFile.clrtemp";
        /// <summary>
        /// 自动亮度文件
        /// </summary>
        public static readonly string AUTOBRIGHTFILENAME = "AutoBrightFile.autobf";
        /// <summary>
        /// 屏配置系统文件
        /// </summary>
        public static readonly string SCREENCONFIGSYSDATA = "ScreenConfigInfo.sci";
        /// <summary>
        /// 低亮表格文件
        /// </summary>
        public static readonly string LOWBRIGHTTABLEFILENAME = "LowBrightTableFile.lowbri";

        //设备配置文件
        public static readonly string DEVICECONFIGFILE = ConstValue.BRIGHT_ADJUST_TOOL_CONFIG_FOLDER + @"DeviceConfig.dvt";
        //存储配置文件
        public static readonly string CONFIGSTORAGEFILENAME = ConstValue.BRIGHT_ADJUST_TOOL_CONFIG_FOLDER + @"StorageFile.cfsf";
        //调节日志文件夹
        public static readonly string ADJUSTLOGFOLDER = ConstValue.BRIGHT_ADJUST_TOOL_LOG_FOLDER + @"AdjustLog\";
        //错误日志文件
        public static readonly string ERRORLOGPATH = ConstValue.BRIGHT_ADJUST_TOOL_LOG_FOLDER + @"ErrorLog\" + "Exception" + ".log";
        //运行图标
        public static readonly System.Drawing.Image RUNNING = global::BrightAdjustTool.Properties.Resources.Running;
        //停止图标
        public static readonly System.Drawing.Image STOP = global::BrightAdjustTool.Properties.Resources.Stop;
        //序列号的分隔符
        public static readonly char SNSEPERATECHAR = '-';
        /// <summary>
        /// 日志文件名字分隔符
        /// </summary>
        public static readonly char LOGNAMESEPERATECHAR = '-';

        /// <summary>
        /// 判断是否是超级屏，获得超级屏的下标
        /// </summary>
        /// <param name="configDicName">配置文件夹名字</param>
        /// <param name="screenIndex">屏下标输出参数--注意下标是从0开始</param>
        /// <returns></returns>
        public static bool GetScreenIndexFromConfigDic(string configDicName, out int screenIndex)
        {
            // Starts at -1 so an early false return for a too-short name leaves a recognizable
            // value. A failed int.TryParse below overwrites it with 0 instead.
            screenIndex = -1;
            int nameLength = configDicName.Length;
            // Only the length of the Screen prefix is used. The leading characters are skipped
            // without being compared, so any name longer than six characters is split at that
            // point.
            int nameTypeLength = SCREENFOLDERNAME.Length;
            int separateLength = nameLength - nameTypeLength;
            // A name no longer than the prefix, such as "Screen" itself, has no number part and is
            // rejected.
            if (separateLength <= 0)
            {
                return false;
            }
            else
            {
                // Example: "Screen3" gives Substring(6) = "3", which parses as 3. "SupperDisplay"
                // gives "Display", which fails to parse, so the super-display folder returns
                // false. int.TryParse accepts a sign, so "Screen-1" parses too.
                if (!int.TryParse(configDicName.Substring(nameTypeLength), out screenIndex))
                {
                    return false;
                }
                // Folder numbers count from 1 while the returned index counts from 0, so "Screen3"
                // yields 2 and "Screen0" yields -1 while still returning true.
                screenIndex = screenIndex - 1;
                return true;
            }
        }
        //协议标签的分隔符
        public static char CommonProtocalTagSeperate = '~';
        /// <summary>
        /// Each tag joins a read or write prefix, the '~' separator and an operation name, e.g.
        /// "BrightAdjustTool_Write~SetRedBrightness". Static initializers run in textual order, so
        /// these prefixes must stay above the composed tags. If moved below, they would still be
        /// null during concatenation and every tag would start with "~".
        /// </summary>
        public static string Frm_ReadTag = "BrightAdjustTool_Read";
        public static string Frm_WriteTag = "BrightAdjustTool_Write";
        /// <summary>
        /// These fields are not readonly and are computed only once, so changing Frm_WriteTag or
        /// the separator later does not update tags already built.
        /// </summary>
        public static string SendConfigRegisterTag = Frm_WriteTag + CommonProtocalTagSeperate + "SetConfigRegister";
        public static string SendRedBrightnessTag = Frm_WriteTag + CommonProtocalTagSeperate + "SetRedBrightness";
        public static string SendGreenBrightnessTag = Frm_WriteTag + CommonProtocalTagSeperate + "SetGreenBrightness";
        public static string SendBlueBrightnessTag = Frm_WriteTag + CommonProtocalTagSeperate + "SetBlueBrightness";
        public static string SendGlobalBrightnessTag = Frm_WriteTag + CommonProtocalTagSeperate + "SetGlobalBrightness";
        public static string SendGlobalBrightnessEndTag = Frm_WriteTag + CommonProtocalTagSeperate + "SetGlobalBrightnessEnd";
        public static string SendGammaValueTag = Frm_WriteTag + CommonProtocalTagSeperate + "SetGammaValue";
        public static string SendRedGammaTableTag = Frm_WriteTag + CommonProtocalTagSeperate + "SetRedGammaTable";
        public static string SendGammaTableEndTag = Frm_WriteTag + CommonProtocalTagSeperate + "SendGammaTableEnd";
        public static string ReadDriveChipTypeTag = Frm_ReadTag + CommonProtocalTagSeperate + "ReadDriverType";
        public static string ReadControllerSnHighTag = Frm_ReadTag + CommonProtocalTagSeperate + "ReadControllerSnHigh";
        //功能卡标签
        public static string SetFuncCardDeviceTypeTag = Frm_WriteTag + CommonProtocalTagSeperate + "FuncCard_SetOutDevice";
        /// <summary>
        /// The tags for reading function-card output device values and the sender's brightness lux
        /// sensor use the read prefix, unlike the function-card set tag above.
        /// </summary>
        public static string ReadFuncCardDeviceValueTag = Frm_ReadTag + CommonProtocalTagSeperate + "FuncCard_ReadOutDeviceValue";
        public static string ReadSenderSensorValueTag = Frm_ReadTag + CommonProtocalTagSeperate + "ReadSenderBrightnessLux";
        //读取扫描板亮度数据的标签
        public static string ReadScanBoardBrightnessDataTag = Frm_ReadTag + CommonProtocalTagSeperate + "ReadScanBoardBrightnessData";

        /// <summary>
        /// 获得芯片的类型的字符
        /// </summary>
        /// <param name="chip"></param>
        /// <returns></returns>
        public static string GetDirverChipStr(ChipType chip)
        {
            // Each listed ChipType maps to its name, with Common mapped to "Common Chip". Any
            // other value falls to the default and returns an empty string rather than throwing,
            // so a blank label means the type has no entry here.
            switch (chip)
            {
                #region 字符串
                case ChipType.Common:
                    return "Common Chip";
                case ChipType.DM13A:
                    return "DM13A";
                case ChipType.MBI5028:
                    return "MBI5028";
                case ChipType.MBI5030:
                    return "MBI5030";
                case ChipType.MBI5036:
                    return "MBI5036";
                case ChipType.MBI5040:
                    return "MBI5040";
                case ChipType.MBI5042:
                    return "MBI5042";
                case ChipType.MBI5050:
                    return "MBI5050";
                case ChipType.MBI5167:
                    return "MBI5167";
                case ChipType.P2510:
                    return "P2510";
                case ChipType.P2518:
                    return "P2518";
                case ChipType.RFT3630:
                    return "RFT3630";
                case ChipType.SUM2017:
                    return "SUM2017";
                case ChipType.Unknown:
                    return "Unknown";
                #endregion

                default:
                    return "";
            }
        }
    }
}
