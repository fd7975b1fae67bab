// Replacement for the maker's pages of the function card's power control.
namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 功能卡电源控制页
    /// </summary>
    public enum PowerPageType
    {
        /// <summary>手动控制页</summary>
        PowerManualPage
    }
}
