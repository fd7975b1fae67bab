// Replacement for the maker's enumeration of a sending card's hardware brightness switch, as the
// protocol parser reads it (ParseSender_HWBrightAdjustType).
namespace SyveTra.GigabitSystem.BrightAdjustTool
{
    /// <summary>
    /// 发送卡的硬件亮度调节开关
    /// </summary>
    public enum HWBrightAdjustType
    {
        /// <summary>未启用</summary>
        Disable = 0,
        /// <summary>启用硬件程控</summary>
        EnableHWProgrammed = 1,
        /// <summary>启用硬件自动亮度</summary>
        EnableAuto = 2,
    }
}
