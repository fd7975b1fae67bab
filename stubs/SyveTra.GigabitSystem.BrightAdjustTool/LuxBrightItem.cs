// Replacement for an entry of the maker's lux-to-brightness table (AutoBrightInfo.LuxBrightTable).
namespace SyveTra.GigabitSystem.BrightAdjustTool
{
    /// <summary>
    /// 照度与亮度对应表的一项
    /// </summary>
    public class LuxBrightItem
    {
        /// <summary>
        /// 照度下限（lux）
        /// </summary>
        public int Lux { get; set; }

        /// <summary>
        /// 亮度百分比（0..100）
        /// </summary>
        public byte BrightPercent { get; set; }
    }
}
