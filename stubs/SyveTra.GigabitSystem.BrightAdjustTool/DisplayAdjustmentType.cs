// Replacement for the maker's enumeration of a display's brightness adjust mode. The brightness
// tool names the modes two ways (its window: Manual/Schedual/SoftAuto/Programmed/HWProgrammed;
// its message handling: NormalAdjust/StopAdjust/AutoAdjust/SchedualAdjust); the second spellings
// are aliases of the first.
namespace SyveTra.GigabitSystem.BrightAdjustTool
{
    /// <summary>
    /// 显示屏的亮度调节模式
    /// </summary>
    public enum DisplayAdjustmentType
    {
        /// <summary>手动（不自动调节）</summary>
        Manual = 0,
        /// <summary>定时调节</summary>
        Schedual = 1,
        /// <summary>软件自动调节</summary>
        SoftAuto = 2,
        /// <summary>程控</summary>
        Programmed = 3,
        /// <summary>硬件自动</summary>
        HWProgrammed = 4,

        NormalAdjust = Manual,
        StopAdjust = Manual,
        SchedualAdjust = Schedual,
        AutoAdjust = SoftAuto,
    }
}
