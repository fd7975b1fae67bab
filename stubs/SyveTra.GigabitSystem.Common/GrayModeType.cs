// Replacement for the maker's gray-scale mode (a part of ScanBoardProperty).
namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 灰度模式
    /// </summary>
    public enum GrayModeType
    {
        FullScanVS
    }
}
