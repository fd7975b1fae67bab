// Plain stand-in for the brightness / colour-temperature window: keeps and shows what the main
// window hands it.
using System.Collections.Generic;
using SyveTra.GigabitSystem.DataBase;
using SyveTra.GigabitSystem.UI;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 亮度调节窗口（替身）
    /// </summary>
    public class FrmMain_DisplayAdjustment : ModuleStandInForm
    {
        public FrmMain_DisplayAdjustment(ILCTServerBaseProxy serverProxy, ScanBoardProperty scanBoardProp,
            SenderProperty senderProp, NSCardType cardType, List<PhysicalDisplayInfo> physicalDisplayList,
            Dictionary<ChipType, ChipInfo> chipInherentDict, Dictionary<string, List<SenderRedundancyInfo>> senderRedundancyDict,
            Dictionary<string, SenderProperty> senderPropDict)
            : base("Brightness adjustment")
        {
            Hold(serverProxy, "Server proxy");
            Hold(cardType, "Card type");
            Hold(physicalDisplayList, "Physical screens");
            Hold(senderPropDict, "Senders");
            Hold(senderRedundancyDict, "Sender redundancy");
            Hold(scanBoardProp, "Receiving card");
            Hold(senderProp, "Sender");
            Hold(chipInherentDict, "Chips");
        }

        public UserLoginType CurUserLogonType { get { return Held<UserLoginType>(); } set { Hold(value); } }

        public SaveDataToHWInfo SaveDataToHW { get { return Held<SaveDataToHWInfo>(); } set { Hold(value); } }
    }
}
