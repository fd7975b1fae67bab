// Replacement for the maker's result of starting ReadScanBoardParameters.
namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 开始读扫描板参数的结果
    /// </summary>
    public enum ReadScanBoardParametersResult
    {
        /// <summary>已开始</summary>
        Succeed,
        /// <summary>显示屏没有扫描板</summary>
        NoScanBoard,
    }
}
