// Replacement for the maker's result of reading a sending-card setting.
namespace SyveTra.GigabitSystem.HWConfigAccessor
{
    /// <summary>
    /// 读配置的结果
    /// </summary>
    public enum ReadConfigRes
    {
        Success,
        Failed
    }
}
