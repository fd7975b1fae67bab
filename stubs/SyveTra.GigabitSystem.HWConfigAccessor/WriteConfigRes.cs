// Replacement for the maker's result of a configuration write to the hardware.
namespace SyveTra.GigabitSystem.HWConfigAccessor
{
    /// <summary>
    /// 配置写入硬件的结果
    /// </summary>
    public enum WriteConfigRes
    {
        Success,
        Failed
    }
}
