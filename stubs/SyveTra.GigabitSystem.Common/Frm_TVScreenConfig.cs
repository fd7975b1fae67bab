// Plain stand-in for the TV-card screen configuration dialog: keeps and shows what the main window
// hands it.
using System.Collections.Generic;
using SyveTra.GigabitSystem.UI;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 电视卡显示屏配置窗口（替身）
    /// </summary>
    public class Frm_TVScreenConfig : ModuleStandInForm
    {
        public Frm_TVScreenConfig(string selectedPortName, ILCTServerBaseProxy serverProxy, ComplexLEDDisplayInfo ledDisplayInfo,
            Dictionary<ChipType, ChipInfo> chipInherentDict, int fieldRate)
            : base("TV card screen configuration")
        {
            Hold(selectedPortName, "Port");
            Hold(serverProxy, "Server proxy");
            Hold(ledDisplayInfo, "Screen");
            Hold(chipInherentDict, "Chips");
            Hold(fieldRate, "Field rate");
        }
    }
}
