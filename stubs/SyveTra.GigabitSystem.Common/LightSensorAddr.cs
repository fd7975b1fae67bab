// Replacement for the maker's address of a light sensor: of it the brightness tool uses the comm
// port of the function card the sensor hangs on.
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
    }
}
