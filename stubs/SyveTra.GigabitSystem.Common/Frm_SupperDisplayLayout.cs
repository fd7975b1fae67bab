// Plain stand-in for the layout window of a combined ("super") display, which the brightness tool's
// display list opens: keeps and shows the display's name and its screens per comm port.
using SyveTra.GigabitSystem.UI;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 超级显示屏布局窗口（替身）
    /// </summary>
    public class Frm_SupperDisplayLayout : ModuleStandInForm
    {
        public Frm_SupperDisplayLayout(PhysicalDisplayInfo physicalInfo)
            : base("Super display layout")
        {
            Hold(physicalInfo.PhysicalScreenName, "Display");
            Hold(physicalInfo.LedInfoDic, "Screens");
        }
    }
}
