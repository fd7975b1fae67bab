// Replacement for the maker's answer to a read of a sending card's inherent properties.
using SyveTra.GigabitSystem.HWConfigAccessor;

namespace SyveTra.GigabitSystem.CommonInfoAccessor
{
    /// <summary>
    /// 读发送卡固有属性的结果
    /// </summary>
    public class SenderInherentCallBackInfo
    {
        public ReadConfigRes ReadRes { get; set; }

        public byte CompanyID { get; set; }

        public ushort ModelID { get; set; }
    }
}
