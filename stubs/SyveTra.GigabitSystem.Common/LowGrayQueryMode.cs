// Replacement for the maker's low-gray query mode (a part of ScanBoardProperty).
namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 低灰查询方式
    /// </summary>
    public enum LowGrayQueryMode
    {
        TurnOnModuleCorrect
    }
}
