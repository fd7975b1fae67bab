// Replacement for the arguments of the monitor window's fault/alarm notice, which the main window
// hands on to its monitor summary (UC_ErrInfo).
using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.UI
{
    public class MonitorFaultAndAlarmInfoNotifyArgs : EventArgs
    {
        /// <summary>
        /// 各屏故障个数（屏名 → 个数）
        /// </summary>
        public Dictionary<string, int> FaultMonitorInfo { get; set; }

        /// <summary>
        /// 各屏告警个数（屏名 → 个数）
        /// </summary>
        public Dictionary<string, int> AlarmMonitorInfo { get; set; }

        /// <summary>
        /// 本次刷新的信息类型
        /// </summary>
        public MonitorDisplayType RefreshTypeInfo { get; set; }

        /// <summary>
        /// 监控数据是否有效
        /// </summary>
        public bool MonitorValidInfo { get; set; }

        /// <summary>
        /// 冗余状态错误描述
        /// </summary>
        public List<string> RedundantStateInfoErrList { get; set; }
    }
}
