// Replacement for the maker's result of a screen read: the screens of one port.
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.CommonInfoAccessor
{
    /// <summary>
    /// 读出的屏体信息
    /// </summary>
    public class ScreenDviInfoObj
    {
        public List<ILEDDisplayInfo> DisplayInfoList { get; set; }
    }
}
