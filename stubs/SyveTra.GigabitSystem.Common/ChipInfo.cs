// Replacement for the maker's per-chip information (the callers only pass it on).
namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 芯片信息
    /// </summary>
    public class ChipInfo
    {
    }
}
