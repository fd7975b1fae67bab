// Replacement for the device types of the self-test window (the values its view model names).
namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 设备类型
    /// </summary>
    public enum DeviceTypes
    {
        None,
        BlockSender
    }
}
