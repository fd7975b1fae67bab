/*
 * Per-screen adjustment settings: the adjustment mode and a retry count that defaults to 2.
 */
using Nova.Control.GammaAdjust;
using System.Windows.Forms;
using SyveTra.GigabitSystem.BrightAdjustTool;


namespace BrightAdjustTool
{
    /// <summary>
    /// 屏体配置信息
    /// </summary>
    public class ScreenConfigInfo
    {
        public DisplayAdjustmentType AdjustMode;
        public int RetryAdjustTimes = 2;
    }
}
