// Replacement for the arguments of the monitor window's manual-power-page event.
using System;

namespace SyveTra.GigabitSystem.Common
{
    public class SetPowerModeIsManualEventArgs : EventArgs
    {
        /// <summary>
        /// 功能卡地址
        /// </summary>
        public int CurFCAddr { get; set; }
    }
}
