// Replacement for the maker's arguments of the screen configuration's SenderModulationInfoChangedEvent:
// the sending cards' modulation read from one comm port.
using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.CommonInfoAccessor
{
    /// <summary>
    /// 发送卡调制信息已改变
    /// </summary>
    public class SenderModulationInfoChangedEventArgs : EventArgs
    {
        /// <summary>通信口</summary>
        public string CommPortName { get; set; }

        /// <summary>是否读取成功</summary>
        public bool IsSuccessful { get; set; }

        /// <summary>该口各发送卡的调制信息</summary>
        public List<SenderModulationInfo> SenderModulationInfoList { get; set; }
    }
}
