// Replacement for the maker's row decoding of a module (a part of ScanBoardProperty).
namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 译码方式
    /// </summary>
    public enum DecodeType
    {
        FourMBI5026
    }
}
