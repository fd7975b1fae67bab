// Replacement for the event type of a click on one screen's fault or alarm line of the monitor summary.
namespace SyveTra.GigabitSystem.Common
{
    public delegate void ClickOneTypeFaultOrAlarmInfoEventHandler(string displayName, MonitorDisplayType curType);
}
