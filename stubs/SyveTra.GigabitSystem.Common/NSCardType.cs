// Replacement for the maker's card-type codes: the value is the model ID a device reports.
namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 设备（卡）类型，值为设备上报的型号ID
    /// </summary>
    public enum NSCardType
    {
        NONE = 0,
        TYPE_COM = 0x0001,          // 通讯卡
        TYPE_WIFI = 0x0101,         // WIFI卡（控制系统）
        TYPE_TV = 0x2101,           // 电视卡
        TYPE_FUNC = 0x8101,         // 多功能卡
        NSDVI19M0000 = 0x1901,
        NSTVM66M0000 = 0x6601,
        VDC150 = 0x1501,
        NS_Gigabit_DVI_Sender = 0x4101,
        NSDVIINVALID = 0xFFFE,
        NS_Unknown = 0xFFFF,
        InvalidNSCardType = -1
    }
}
