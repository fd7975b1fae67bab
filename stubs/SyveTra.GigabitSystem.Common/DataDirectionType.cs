// Replacement for the maker's module data direction (a part of ScanBoardProperty).
namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 模组数据走向
    /// </summary>
    public enum DataDirectionType
    {
        Along
    }
}
