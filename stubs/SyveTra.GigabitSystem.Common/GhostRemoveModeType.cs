// Replacement for the maker's ghost-removal mode (a part of ScanBoardProperty).
namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 消鬼影模式
    /// </summary>
    public enum GhostRemoveModeType
    {
        TurnOff
    }
}
