// Plain stand-in for the maker's tray clean-up. On Windows it only refreshes the notification area
// so that icons left by ended processes disappear; no such stale icons exist here, so it does
// nothing.
namespace Nova.Control.Tray
{
    /// <summary>
    /// 清理系统托盘中已失效的图标
    /// </summary>
    public static class TrayClear
    {
        /// <summary>
        /// 清理托盘中无效的图标（此处无须清理）
        /// </summary>
        public static void ClearUnusedIcon()
        {
        }
    }
}
