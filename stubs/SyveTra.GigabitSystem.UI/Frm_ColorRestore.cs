// Plain stand-in for the calibration/colour data restore window: keeps and shows what the main
// window hands it.
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 校正文件还原窗口（替身）
    /// </summary>
    public class Frm_ColorRestore : ModuleStandInForm
    {
        public Frm_ColorRestore()
            : base("Colour restore")
        {
        }

        public Dictionary<string, List<ILEDDisplayInfo>> AllCommPortLedDisplayDic
        {
            get { return Held<Dictionary<string, List<ILEDDisplayInfo>>>(); }
            set { Hold(value); }
        }

        public ILCTServerBaseProxy ServerProxy { get { return Held<ILCTServerBaseProxy>(); } set { Hold(value); } }

        public bool IsDemoMode { get { return Held<bool>(); } set { Hold(value); } }
    }
}
