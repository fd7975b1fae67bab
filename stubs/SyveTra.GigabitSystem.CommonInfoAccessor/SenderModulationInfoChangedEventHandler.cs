// Replacement for the maker's handler type of the screen configuration's SenderModulationInfoChangedEvent.
namespace SyveTra.GigabitSystem.CommonInfoAccessor
{
    public delegate void SenderModulationInfoChangedEventHandler(object sender, SenderModulationInfoChangedEventArgs e);
}
