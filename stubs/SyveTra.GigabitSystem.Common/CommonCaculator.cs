// Replacement for the maker's calculation helpers (the one the screen configuration uses).
namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 常用计算
    /// </summary>
    public static class CommonCaculator
    {
        /// <summary>
        /// 扫描板驱动该芯片的方式：在此布局中即芯片类型的编号（通用芯片为 0）
        /// </summary>
        public static int GetHWDriverFunction(ChipType chipType)
        {
            return (int)chipType;
        }
    }
}
