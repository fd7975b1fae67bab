// Replacement for the maker's what a scan board shows when its port is cut (a part of ScanBoardProperty).
namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 网线断开时的显示
    /// </summary>
    public enum ShowTypeWhenPortDisconnected
    {
        NoDisplay
    }
}
