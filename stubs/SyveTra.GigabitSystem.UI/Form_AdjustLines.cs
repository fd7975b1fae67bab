// Plain stand-in for the line adjustment window: keeps and shows what the main window hands it.
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 自动调线窗口（替身）
    /// </summary>
    public class Form_AdjustLines : ModuleStandInForm
    {
        public Form_AdjustLines(ILCTServerBaseProxy serverProxy, Dictionary<string, List<ILEDDisplayInfo>> allCommPortLedDisplayDic)
            : base("Line adjustment")
        {
            Hold(serverProxy, "Server proxy");
            Hold(allCommPortLedDisplayDic, "Screens");
        }
    }
}
