// Replacement for the kind of monitor information a summary line or a monitor page shows.
namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 监控信息类型
    /// </summary>
    public enum MonitorDisplayType
    {
        Fault,
        Alarm
    }
}
