// Replacement for the maker's direction in which modules are chained on a scan board (a part of ScanBoardProperty).
namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 模组级联方向
    /// </summary>
    public enum ModuleCascadeDiretion
    {
        Right
    }
}
