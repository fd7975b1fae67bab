// Replacement for the maker's scan-board entry of a screen: where the board hangs (sending card,
// port, place in the port's chain) and the part of the screen it lights.
namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 显示屏中的一块扫描板
    /// </summary>
    public class ScanBoardRegionInfo
    {
        /// <summary>发送卡序号</summary>
        public byte SenderIndex { get; set; }

        /// <summary>发送卡网口序号</summary>
        public byte PortIndex { get; set; }

        /// <summary>在网口级联中的序号</summary>
        public ushort ConnectIndex { get; set; }

        /// <summary>在显示屏中的横坐标</summary>
        public int X { get; set; }

        /// <summary>在显示屏中的纵坐标</summary>
        public int Y { get; set; }

        public int Width { get; set; }

        public int Height { get; set; }
    }
}
