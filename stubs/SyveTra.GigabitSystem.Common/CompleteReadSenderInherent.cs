// Replacement for the maker's callback of a read of a sending card's inherent properties.
using SyveTra.GigabitSystem.CommonInfoAccessor;

namespace SyveTra.GigabitSystem.Common
{
    public delegate void CompleteReadSenderInherent(SenderInherentCallBackInfo info, object userToken);
}
