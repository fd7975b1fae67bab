// Replacement for the maker's arguments of the screen configuration's ScreenInfoChangedEvent: the
// screens read from one comm port.
using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.CommonInfoAccessor
{
    /// <summary>
    /// 显示屏信息已改变
    /// </summary>
    public class ScreenInfoChangedEventArgs : EventArgs
    {
        /// <summary>通信口</summary>
        public string CommPortName { get; set; }

        /// <summary>是否读取成功</summary>
        public bool IsSuccessful { get; set; }

        /// <summary>该口的显示屏</summary>
        public List<ILEDDisplayInfo> LEDDisplayInfoList { get; set; }
    }
}
