// Replacement for the maker's OE description entry (the callers only pass it on).
namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// OE描述项
    /// </summary>
    public class OEDiscriptionItem
    {
    }
}
