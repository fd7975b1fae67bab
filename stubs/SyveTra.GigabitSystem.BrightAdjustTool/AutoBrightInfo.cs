// Replacement for the maker's auto-brightness settings of a display (the .autobf file): the light
// sensors to read and the table that maps the lux read to a brightness.
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.BrightAdjustTool
{
    /// <summary>
    /// 自动亮度配置
    /// </summary>
    public class AutoBrightInfo
    {
        /// <summary>
        /// 光探头列表
        /// </summary>
        public List<LightSensorAddr> LightSensorList { get; set; }

        /// <summary>
        /// 照度与亮度的对应表：照度不低于某项的 Lux 时用该项的亮度（取 Lux 最大的那项）
        /// </summary>
        public List<LuxBrightItem> LuxBrightTable { get; set; }
    }
}
