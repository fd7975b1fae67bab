// Replacement for the result of one automatic control action of the monitor; the main window only
// hands lists of it on to the monitor window.
namespace SyveTra.Common.HWMonitorProtocol
{
    /// <summary>
    /// 监控自动控制结果
    /// </summary>
    public interface IMonitorCtrlRes
    {
    }
}
