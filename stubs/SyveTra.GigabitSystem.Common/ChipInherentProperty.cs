// Replacement for the maker's table of driver chips with built-in properties.
using System;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 芯片固有属性表
    /// </summary>
    public class ChipInherentProperty
    {
        private readonly Dictionary<ChipType, ChipInfo> _chipInherentPropertyDict = new Dictionary<ChipType, ChipInfo>();

        public ChipInherentProperty()
        {
            foreach (ChipType chipType in Enum.GetValues(typeof(ChipType)))
            {
                if (chipType != ChipType.Unknown && chipType != ChipType.InvalidChip)
                {
                    _chipInherentPropertyDict[chipType] = new ChipInfo();
                }
            }
        }

        /// <summary>芯片类型 → 芯片信息</summary>
        public Dictionary<ChipType, ChipInfo> ChipInherentPropertyDict
        {
            get { return _chipInherentPropertyDict; }
        }
    }
}
