// Replacement for the maker's address of a display in a message of the brightness tool's message
// service: a comm port and the screen's index on it, or "SupperDisplay" and the super display's
// index (both from 0).
namespace SyveTra.GigabitSystem.CommonInfoAccessor
{
    /// <summary>
    /// 消息所指的显示屏
    /// </summary>
    public class MessageBaseInfo
    {
        /// <summary>
        /// 序号（从0起）
        /// </summary>
        public int Index { get; set; }

        /// <summary>
        /// 串口名，或超级屏时为 "SupperDisplay"
        /// </summary>
        public string PortNameOrSupperDisplayStr { get; set; }
    }
}
