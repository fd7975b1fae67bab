// Replacement for the maker's enumeration of LED driver chips. The value is what the driver-chip
// register holds (TGProtocolParser.ReadDriverType) and what the chip broadcast carries; 0 is the
// common chip (CommonCaculator.GetHWDriverFunction), 0xFF an unwritten register.
namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 驱动芯片类型
    /// </summary>
    public enum ChipType
    {
        /// <summary>通用芯片</summary>
        Common = 0,
        DM13A = 1,
        MBI5026 = 2,
        MBI5028 = 3,
        MBI5030 = 4,
        MBI5036 = 5,
        MBI5040 = 6,
        MBI5042 = 7,
        MBI5050 = 8,
        MBI5167 = 9,
        P2510 = 10,
        P2518 = 11,
        RFT3630 = 12,
        SUM2017 = 13,
        /// <summary>未知芯片</summary>
        Unknown = 0xFE,
        /// <summary>无效（未读到）</summary>
        InvalidChip = 0xFF,
    }
}
