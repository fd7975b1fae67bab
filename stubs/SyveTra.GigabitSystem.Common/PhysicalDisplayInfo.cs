// Replacement for the maker's physical display: one screen of one port, or a combined display
// made of screens of several ports.
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 物理屏信息
    /// </summary>
    public class PhysicalDisplayInfo
    {
        /// <summary>物理屏名称</summary>
        public string PhysicalScreenName { get; set; }

        /// <summary>组合屏信息；普通显示屏为 null</summary>
        public SupperDisplayInfo ScreenCombineInfo { get; set; }

        /// <summary>通信口 → 该口上属于本物理屏的显示屏</summary>
        public Dictionary<string, List<ILEDDisplayInfo>> LedInfoDic { get; set; }

        /// <summary>通信口 → 这些显示屏在该口显示屏列表中的索引（与 LedInfoDic 一一对应）</summary>
        public Dictionary<string, List<int>> CurConfigLedInfoIndexDic { get; set; }
    }
}
