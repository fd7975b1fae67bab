// Replacement for the maker's callback of an accessor's read.
using SyveTra.GigabitSystem.CommonInfoAccessor;

namespace SyveTra.GigabitSystem.Common
{
    public delegate void LoadCommonInfoCompeleteCallBack(object sender, CommonInfoCompeleteArgs args);
}
