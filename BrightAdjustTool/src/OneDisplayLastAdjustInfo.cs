using System;
using SyveTra.GigabitSystem.BrightAdjustTool;

namespace BrightAdjustTool
{
    /// <summary>
    /// 一个显示屏的最后调节信息
    /// </summary>
    public class OneDisplayLastAdjustInfo
    {
        /// <summary>
        /// 最后调节时间
        /// </summary>
        public DateTime LastAdjsutTime;

        /// <summary>
        /// 调节数据
        /// </summary>
        public AdjustBrightData AdjustData;

        /// <summary>
        /// 调节结果
        /// </summary>
        public AdjustBrightResultType AdjustResult;
    }
}
