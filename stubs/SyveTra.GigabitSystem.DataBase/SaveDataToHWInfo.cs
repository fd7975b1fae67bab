// Replacement for the maker's record of settings not yet saved to the hardware, which the main
// window hands to the screen configuration and brightness windows and checks when it closes.
namespace SyveTra.GigabitSystem.DataBase
{
    /// <summary>
    /// 未固化到硬件的数据
    /// </summary>
    public class SaveDataToHWInfo
    {
        /// <summary>亮度调节信息未保存</summary>
        public bool IsSaveBrightAdjustInfo { get; set; }

        /// <summary>屏体信息未保存</summary>
        public bool IsSaveScreenInfo { get; set; }
    }
}
