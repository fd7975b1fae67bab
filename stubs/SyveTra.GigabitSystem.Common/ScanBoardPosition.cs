// Replacement for the maker's address of a scan board: sending card, port and place in the port's
// chain (0xFF, 0xFF, 0xFFFF address every one). A value type: callers fill default(ScanBoardPosition).
namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 扫描板地址
    /// </summary>
    public struct ScanBoardPosition
    {
        /// <summary>发送卡序号</summary>
        public byte SenderIndex { get; set; }

        /// <summary>网口序号</summary>
        public byte PortIndex { get; set; }

        /// <summary>扫描板序号</summary>
        public ushort ScanBdIndex { get; set; }
    }
}
