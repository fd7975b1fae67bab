// Plain stand-in for the multi-machine batch control window: keeps and shows what the main window
// hands it.
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 多机批量控制窗口（替身）
    /// </summary>
    public class Frm_MultiBatchControl : ModuleStandInForm
    {
        public Frm_MultiBatchControl()
            : base("Multi-machine batch control")
        {
        }

        public Dictionary<string, List<ILEDDisplayInfo>> AllCommPortLedDisplayDic
        {
            get { return Held<Dictionary<string, List<ILEDDisplayInfo>>>(); }
            set { Hold(value); }
        }

        public string SelectedPortName { get { return Held<string>(); } set { Hold(value); } }

        public ILCTServerBaseProxy ServerProxy { get { return Held<ILCTServerBaseProxy>(); } set { Hold(value); } }
    }
}
