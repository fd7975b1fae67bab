// Replacement for the calibration window's event type raised when its calibration switch changes.
namespace SyveTra.GigabitSystem.Common
{
    public delegate void CorrectionSwitchChangeEventHandler(object sender, CorrectionSwitchChangeEventArgs e);
}
