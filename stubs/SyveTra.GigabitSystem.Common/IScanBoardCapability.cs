// Replacement for the maker's description of what a scan board can do with its parameters.
namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 扫描板能力
    /// </summary>
    public interface IScanBoardCapability
    {
        /// <summary>扫描板能给出的最短OE（点亮）时间</summary>
        int MinimumOE { get; }
    }
}
