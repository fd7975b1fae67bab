// Plain stand-in for the line adjustment undo window: keeps and shows what the main window hands it.
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 恢复调线窗口（替身）
    /// </summary>
    public class Form_Recovery : ModuleStandInForm
    {
        public Form_Recovery(ILCTServerBaseProxy serverProxy, Dictionary<string, List<ILEDDisplayInfo>> allCommPortLedDisplayDic)
            : base("Line adjustment undo")
        {
            Hold(serverProxy, "Server proxy");
            Hold(allCommPortLedDisplayDic, "Screens");
        }
    }
}
