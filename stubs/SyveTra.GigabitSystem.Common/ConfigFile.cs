// Replacement for the maker's list of shared configuration files (under ConstValue.CONFIG_FOLDER).
namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 配置文件路径
    /// </summary>
    public static class ConfigFile
    {
        /// <summary>组合屏配置文件</summary>
        public static readonly string SUPPERDISPLAY_CONFIGFILE = ConstValue.CONFIG_FOLDER + "SupperDisplay.xml";

        /// <summary>发送卡SN与通信口的匹配文件</summary>
        public static readonly string SENDERSNMATCH_CONFIGFILE = ConstValue.CONFIG_FOLDER + "SenderSnMatch.xml";

        /// <summary>主程序的通信口匹配文件</summary>
        public static readonly string LCT_SERIALMATCH_CONFIGFILE = ConstValue.CONFIG_FOLDER + "LCTSerialMatch.xml";

        /// <summary>主程序的发送卡SN列表文件</summary>
        public static readonly string LCT_SENDERSNLIST_CONFIGFILE = ConstValue.CONFIG_FOLDER + "LCTSenderSnList.xml";

        /// <summary>亮度调节工具的通信口匹配文件</summary>
        public static readonly string BRIGHTTOOL_SERIALMATCH_CONFIGFILE = ConstValue.CONFIG_FOLDER + "BrightToolSerialMatch.xml";

        /// <summary>亮度调节工具的发送卡SN列表文件</summary>
        public static readonly string BRIGHTTOOL_SENDERSNLIST_CONFIGFILE = ConstValue.CONFIG_FOLDER + "BrightToolSenderSnList.xml";
    }
}
