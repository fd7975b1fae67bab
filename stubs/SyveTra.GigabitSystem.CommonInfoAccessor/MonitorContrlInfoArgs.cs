// Replacement for the arguments of the monitor window's "last automatic control" event.
using System;
using System.Collections.Generic;
using SyveTra.Common.HWMonitorProtocol;

namespace SyveTra.GigabitSystem.CommonInfoAccessor
{
    public class MonitorContrlInfoArgs : EventArgs
    {
        /// <summary>
        /// 控制结果（按屏索引）
        /// </summary>
        public Dictionary<int, List<IMonitorCtrlRes>> CtrlResDic { get; set; }

        /// <summary>
        /// 控制时间
        /// </summary>
        public DateTime CtrlTime { get; set; }

        /// <summary>
        /// 主窗体上显示的文字，空串时隐藏
        /// </summary>
        public string DisplayStr { get; set; }
    }
}
