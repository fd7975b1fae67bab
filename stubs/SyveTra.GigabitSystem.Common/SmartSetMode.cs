// Replacement for the maker's smart-setting mode (a part of ScanBoardProperty).
namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 智能设置模式
    /// </summary>
    public enum SmartSetMode
    {
        DisableSmart
    }
}
