// Plain stand-in for the hardware information window: keeps and shows what the main window hands it.
using System.Collections.Generic;
using SyveTra.GigabitSystem.UI;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 硬件信息窗口（替身）
    /// </summary>
    public class Frm_HWInfo : ModuleStandInForm
    {
        public Frm_HWInfo(ILCTServerBaseProxy serverProxy, string selectedPortName, UserLoginInfo userLoginInfo)
            : base("Hardware information")
        {
            Hold(serverProxy, "Server proxy");
            Hold(selectedPortName, "Port");
            Hold(userLoginInfo.UserLoginType, "User");
        }

        public Dictionary<string, List<SenderModulationInfo>> SenderModulationInfoDic
        {
            get { return Held<Dictionary<string, List<SenderModulationInfo>>>(); }
            set { Hold(value); }
        }

        public bool IsDemoMode { get { return Held<bool>(); } set { Hold(value); } }
    }
}
