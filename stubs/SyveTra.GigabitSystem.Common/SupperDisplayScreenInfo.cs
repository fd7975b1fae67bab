// Replacement for the maker's member entry of a combined display: which screen of which port.
namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 组合屏中的一个显示屏
    /// </summary>
    public class SupperDisplayScreenInfo
    {
        /// <summary>通信口名称</summary>
        public string PortName { get; set; }

        /// <summary>在该通信口显示屏列表中的索引</summary>
        public int ScreenIndex { get; set; }
    }
}
