// Plain stand-in for the program download / upgrade window: keeps and shows the proxy it is handed.
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI;

namespace SyveTra.GigabitSystem.LoadProgramControl
{
    /// <summary>
    /// 程序升级窗口（替身）
    /// </summary>
    public class LoadProgramsForm : ModuleStandInForm
    {
        public LoadProgramsForm(ILCTServerBaseProxy serverProxy)
            : base("Program upgrade")
        {
            Hold(serverProxy, "Server proxy");
        }
    }
}
