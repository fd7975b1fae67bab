// Replacement for the maker's table of shared configuration files: the super (combined) display
// file, the sending-card serial number match and, for each program, its comm-port match and
// sender serial number list. All lie in the program configuration folder.
namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 共用的配置文件路径
    /// </summary>
    public static class ConfigFile
    {
        /// <summary>超级显示屏（组合屏）配置文件</summary>
        public static readonly string SUPPERDISPLAY_CONFIGFILE = ConstValue.CONFIG_FOLDER + "SupperDisplay.xml";

        /// <summary>发送卡序列号匹配文件</summary>
        public static readonly string SENDERSNMATCH_CONFIGFILE = ConstValue.CONFIG_FOLDER + "SenderSnMatch.xml";

        /// <summary>亮度调节工具的串口匹配文件</summary>
        public static readonly string BRIGHTTOOL_SERIALMATCH_CONFIGFILE = ConstValue.CONFIG_FOLDER + "BrightToolSerialMatch.xml";

        /// <summary>亮度调节工具记下的发送卡序列号列表</summary>
        public static readonly string BRIGHTTOOL_SENDERSNLIST_CONFIGFILE = ConstValue.CONFIG_FOLDER + "BrightToolSenderSnList.xml";

        /// <summary>主程序的串口匹配文件</summary>
        public static readonly string LCT_SERIALMATCH_CONFIGFILE = ConstValue.CONFIG_FOLDER + "LCTSerialMatch.xml";

        /// <summary>主程序记下的发送卡序列号列表</summary>
        public static readonly string LCT_SENDERSNLIST_CONFIGFILE = ConstValue.CONFIG_FOLDER + "LCTSenderSnList.xml";
    }
}
