// Plain stand-in for the module-board flash (identification) window: keeps and shows what the main
// window hands it.
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 灯板闪灯窗口（替身）
    /// </summary>
    public class Frm_LightPlankFlash : ModuleStandInForm
    {
        public Frm_LightPlankFlash(ILCTServerBaseProxy serverProxy, string selectedPortName)
            : base("Module board flash")
        {
            Hold(serverProxy, "Server proxy");
            Hold(selectedPortName, "Port");
        }

        public Dictionary<string, List<ILEDDisplayInfo>> AllCommPortLedDisplayDic
        {
            get { return Held<Dictionary<string, List<ILEDDisplayInfo>>>(); }
            set { Hold(value); }
        }

        public bool IsDemoMode { get { return Held<bool>(); } set { Hold(value); } }
    }
}
