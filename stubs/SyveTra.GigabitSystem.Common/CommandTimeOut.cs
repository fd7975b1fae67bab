// Replacement for the maker's request timeouts (milliseconds), as the protocol builders take them.
namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 命令超时时间（毫秒）
    /// </summary>
    public static class CommandTimeOut
    {
        /// <summary>简单命令的超时</summary>
        public const int SENDER_SIMPLYCOMMAND_TIMEOUT = 2000;

        /// <summary>保存参数命令的超时</summary>
        public const int SENDER_SAVEPARAMS_TIMEOUT = 30000;
    }
}
