// Replacement for the maker's way the gray scale is made (a part of ScanBoardProperty).
namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 灰度实现方式
    /// </summary>
    public enum GrayRealizeType
    {
        DuplicateScanCode
    }
}
