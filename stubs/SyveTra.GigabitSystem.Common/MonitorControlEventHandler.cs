// Replacement for the "last automatic control" event type of the monitor window.
namespace SyveTra.GigabitSystem.Common
{
    public delegate void MonitorControlEventHandler(object sender, SyveTra.GigabitSystem.CommonInfoAccessor.MonitorContrlInfoArgs e);
}
