// Plain stand-in for the screen (picture) control window: keeps and shows what the main window
// hands it.
using System.Collections.Generic;
using SyveTra.GigabitSystem.UI;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 画面控制窗口（替身）
    /// </summary>
    public class Frm_ScreenCtrl : ModuleStandInForm
    {
        public Frm_ScreenCtrl(ILCTServerBaseProxy serverProxy, NSCardType cardType,
            List<PhysicalDisplayInfo> physicalDisplayList, Dictionary<string, List<SenderRedundancyInfo>> senderRedundancyDict)
            : base("Screen control")
        {
            Hold(serverProxy, "Server proxy");
            Hold(cardType, "Card type");
            Hold(physicalDisplayList, "Physical screens");
            Hold(senderRedundancyDict, "Sender redundancy");
        }
    }
}
