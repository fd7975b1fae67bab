// Replacement for the maker's screen (LED display) description: a rectangle of the graphics
// output, lit by scan boards that hang on the ports of the sending cards.
using System.Collections.Generic;
using Nova.IO.Port;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 一个显示屏的信息
    /// </summary>
    public interface ILEDDisplayInfo
    {
        /// <summary>显示屏在显卡输出中的横坐标</summary>
        int X { get; }

        /// <summary>显示屏在显卡输出中的纵坐标</summary>
        int Y { get; }

        /// <summary>显示屏宽度（像素）</summary>
        int Width { get; }

        /// <summary>显示屏高度（像素）</summary>
        int Height { get; }

        /// <summary>
        /// 取扫描板列表中的第一块扫描板
        /// </summary>
        /// <returns>其在列表中的索引；没有扫描板时为 -1</returns>
        int GetFirstScanBoardInList(out ScanBoardRegionInfo scanBoard);

        /// <summary>
        /// 取显示屏用到的（发送卡, 网口）对，每对一次
        /// </summary>
        void GetScreenPortAddrInfo(out List<ScreenPortAddrInfo> portAddrList);
    }
}
