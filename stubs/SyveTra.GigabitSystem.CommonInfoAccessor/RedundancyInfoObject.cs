// Replacement for the maker's result of a redundancy read: the redundancy entries of one port.
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.CommonInfoAccessor
{
    /// <summary>
    /// 读出的冗余信息
    /// </summary>
    public class RedundancyInfoObject
    {
        public List<SenderRedundancyInfo> SenderReduInfoList { get; set; }
    }
}
