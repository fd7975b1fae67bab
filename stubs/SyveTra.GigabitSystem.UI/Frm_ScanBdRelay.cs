// Plain stand-in for the receiving-card relay window: keeps and shows what the main window hands it.
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 洗版模块窗口（替身）
    /// </summary>
    public class Frm_ScanBdRelay : ModuleStandInForm
    {
        public Frm_ScanBdRelay()
            : base("Receiving-card relay")
        {
        }

        public Dictionary<string, List<ILEDDisplayInfo>> AllCommPortLedDisplayDic
        {
            get { return Held<Dictionary<string, List<ILEDDisplayInfo>>>(); }
            set { Hold(value); }
        }

        public ILCTServerBaseProxy ServerProxy { get { return Held<ILCTServerBaseProxy>(); } set { Hold(value); } }
    }
}
