// Replacement for the maker's enumeration of scan-board locations: the main window only names it
// (a using alias); no value of it is used.
namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 扫描板位置类型
    /// </summary>
    public enum ScanBoardLocationType
    {
    }
}
