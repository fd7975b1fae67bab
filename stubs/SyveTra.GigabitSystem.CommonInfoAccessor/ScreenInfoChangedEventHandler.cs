// Replacement for the maker's handler type of the screen configuration's ScreenInfoChangedEvent.
namespace SyveTra.GigabitSystem.CommonInfoAccessor
{
    public delegate void ScreenInfoChangedEventHandler(object sender, ScreenInfoChangedEventArgs e);
}
