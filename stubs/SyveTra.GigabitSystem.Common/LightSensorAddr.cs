// Replacement for the maker's address of a light sensor: the function card it hangs on (comm port,
// sending card, output port and the card's position on that port). Kept in AutoBrightInfo's file.
namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 光探头地址
    /// </summary>
    public class LightSensorAddr
    {
        /// <summary>
        /// 光探头所在多功能卡的串口
        /// </summary>
        public string FCCommPort { get; set; }

        /// <summary>
        /// 多功能卡所连的发送卡序号
        /// </summary>
        public byte SenderIndex { get; set; }

        /// <summary>
        /// 多功能卡所连的网口序号
        /// </summary>
        public byte PortIndex { get; set; }

        /// <summary>
        /// 多功能卡在网口上的序号
        /// </summary>
        public ushort FunCardIndex { get; set; }
    }
}
