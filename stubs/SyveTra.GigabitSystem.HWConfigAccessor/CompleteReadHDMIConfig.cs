// Replacement for the maker's callback of a read of a sending card's HDMI settings.
namespace SyveTra.GigabitSystem.HWConfigAccessor
{
    public delegate void CompleteReadHDMIConfig(HDMIConfigCallBackInfo info, object userToken);
}
