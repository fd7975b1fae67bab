// Replacement for the monitor window's event that asks for the manual power page of a function card.
namespace SyveTra.GigabitSystem.Common
{
    public delegate void SetPowerModeIsManualEventHandler(object sender, SetPowerModeIsManualEventArgs e);
}
