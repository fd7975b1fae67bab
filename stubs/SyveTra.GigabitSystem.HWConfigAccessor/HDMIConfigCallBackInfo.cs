// Replacement for the maker's answer to a read of a sending card's HDMI settings.
namespace SyveTra.GigabitSystem.HWConfigAccessor
{
    /// <summary>
    /// 读HDMI设置的结果
    /// </summary>
    public class HDMIConfigCallBackInfo
    {
        public ReadConfigRes ReadRes { get; set; }

        public byte AudioControl { get; set; }

        public byte DviSelected { get; set; }

        public byte HDEnableType { get; set; }
    }
}
