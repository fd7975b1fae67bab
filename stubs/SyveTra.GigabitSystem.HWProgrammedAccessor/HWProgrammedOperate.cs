// Replacement for the maker's hardware-programmed brightness operations: of it the brightness tool
// uses only the request tags under which a client saves the switch (it follows the server's
// broadcast of those writes).
namespace SyveTra.GigabitSystem.HWProgrammedAccessor
{
    /// <summary>
    /// 硬件程控亮度调节的操作
    /// </summary>
    public class HWProgrammedOperate
    {
        #region 请求标记

        /// <summary>
        /// 保存"启用硬件程控"的请求标记
        /// </summary>
        public const string SaveEnableHWProgrammedTag = "SaveEnableHWProgrammed";

        /// <summary>
        /// 保存"禁用硬件程控"的请求标记
        /// </summary>
        public const string SaveDisableHWProgrammedTag = "SaveDisableHWProgrammed";

        #endregion
    }
}
