// Replacement for an entry of the maker's brightness schedule (the display's SchedualFile.bts, the
// XML of a List<SchedualItem>): from its time of day on, the display has its brightness.
namespace SyveTra.GigabitSystem.BrightAdjustTool
{
    /// <summary>
    /// 定时调节的一项
    /// </summary>
    public class SchedualItem
    {
        /// <summary>
        /// 开始时刻：时（0..23）
        /// </summary>
        public int Hour { get; set; }

        /// <summary>
        /// 开始时刻：分（0..59）
        /// </summary>
        public int Minute { get; set; }

        /// <summary>
        /// 亮度百分比（0..100）
        /// </summary>
        public byte BrightPercent { get; set; }
    }
}
