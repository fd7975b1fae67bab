// Replacement for the maker's result of a modulation read: one entry per sending card of the port.
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.CommonInfoAccessor
{
    /// <summary>
    /// 读出的发送卡调制方式
    /// </summary>
    public class SenderModulationInfoObject
    {
        public List<SenderModulationInfo> SenderModulationInfoList { get; set; }
    }
}
