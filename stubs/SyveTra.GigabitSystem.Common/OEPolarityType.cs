// Replacement for the maker's OE signal polarity (a part of ScanBoardProperty).
namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// OE极性
    /// </summary>
    public enum OEPolarityType
    {
        Low
    }
}
