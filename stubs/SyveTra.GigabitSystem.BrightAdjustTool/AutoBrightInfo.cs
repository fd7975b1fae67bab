// Replacement for the maker's auto-brightness settings of a display (the .autobf file): of them the
// brightness tool itself uses the list of light sensors.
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
    }
}
