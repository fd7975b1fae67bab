// Plain stand-in for the distributed program download window: keeps and shows what the main window
// hands it.
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI;
using SyveTra.Message.Client;

namespace DistributeLoadProgram
{
    /// <summary>
    /// 程序下载窗口（替身）
    /// </summary>
    public class Frm_LoadProgram : ModuleStandInForm
    {
        public Frm_LoadProgram()
            : base("Program download")
        {
        }

        public LCTServerMessageProxy LCTServerProxy { get { return Held<LCTServerMessageProxy>(); } set { Hold(value); } }

        public Dictionary<string, List<SenderModulationInfo>> SenderModulationInfoDic
        {
            get { return Held<Dictionary<string, List<SenderModulationInfo>>>(); }
            set { Hold(value); }
        }
    }
}
