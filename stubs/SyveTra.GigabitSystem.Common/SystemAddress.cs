// Replacement for the maker's broadcast addresses of the sending card, its ports and the scan boards.
namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 广播地址
    /// </summary>
    public static class SystemAddress
    {
        /// <summary>所有发送卡</summary>
        public const byte SENDER_BROADCAST_ADDRESS = 0xFF;

        /// <summary>所有网口</summary>
        public const byte PORT_BROADCAST_ADDRESS = 0xFF;

        /// <summary>所有扫描板</summary>
        public const ushort SCANBOARD_BROADCAST_ADDRESS = 0xFFFF;
    }
}
