// Plain stand-in for the receiving-card (MBI5036) capability table: keeps the OE description list
// the main window hands it.
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 5036接收卡能力（替身）
    /// </summary>
    public static class ScanBoard5036Capability
    {
        /// <summary>
        /// OE描述项列表
        /// </summary>
        public static List<OEDiscriptionItem> OEDiscriptionItemList { get; set; }
    }
}
