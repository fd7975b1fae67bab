// Replacement for the arguments of the calibration window's switch-change event: the calibration
// state that the main window copies into its receiving-card settings.
using System;

namespace SyveTra.GigabitSystem.Common
{
    public class CorrectionSwitchChangeEventArgs : EventArgs
    {
        /// <summary>
        /// 校正模式
        /// </summary>
        public int CorrectionMode { get; set; }

        /// <summary>
        /// 低灰校色是否开启
        /// </summary>
        public bool IsChromaCorrentionLowGray { get; set; }

        /// <summary>
        /// 校正是否开启
        /// </summary>
        public bool IsEnable { get; set; }
    }
}
