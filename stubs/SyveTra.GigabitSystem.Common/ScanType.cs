// Replacement for the maker's scan mode of a module (a part of ScanBoardProperty).
namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 扫描方式
    /// </summary>
    public enum ScanType
    {
        SCAN_16S
    }
}
