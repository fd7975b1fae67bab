// Plain stand-in for the sender 660 settings window: keeps and shows what the main window hands it.
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 660发送卡设置窗口（替身）
    /// </summary>
    public class Frm_Sender660Setting : ModuleStandInForm
    {
        public Frm_Sender660Setting()
            : base("Sender 660 settings")
        {
        }

        public ILCTServerBaseProxy ServerProxy { get { return Held<ILCTServerBaseProxy>(); } set { Hold(value); } }

        public bool IsDemoMode { get { return Held<bool>(); } set { Hold(value); } }
    }
}
