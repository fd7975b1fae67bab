// Plain stand-in for the combined ("super") display window: keeps and shows the screens and the
// combined displays the main window hands it.
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI;

namespace SyveTra.GigabitSystem.CorrectionConfig
{
    /// <summary>
    /// 组合屏管理窗口（替身）
    /// </summary>
    public class Frm_ConfigCombineDisplay : ModuleStandInForm
    {
        public Frm_ConfigCombineDisplay(ILCTServerBaseProxy serverProxy, Dictionary<string, List<ILEDDisplayInfo>> allCommPortLedDisplayDic,
            List<SupperDisplayInfo> supperDisplayList)
            : base("Combined displays")
        {
            Hold(serverProxy, "Server proxy");
            Hold(allCommPortLedDisplayDic, "Screens");
            Hold(supperDisplayList, "Combined displays");
        }
    }
}
