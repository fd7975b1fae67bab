// Replacement for the fault/alarm notice event type of the monitor window.
namespace SyveTra.GigabitSystem.Common
{
    public delegate void MonitorErrNotifyEventHandler(object sender, SyveTra.GigabitSystem.UI.MonitorFaultAndAlarmInfoNotifyArgs e);
}
