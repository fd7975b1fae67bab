// Plain stand-in for the communication message window: keeps and shows the proxy it is handed. The
// main window creates it once and only shows and hides it, so closing it only hides it.
using SyveTra.GigabitSystem.UI;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 通讯信息窗口（替身）
    /// </summary>
    public class Form_CommunicationMessage : ModuleStandInForm
    {
        public Form_CommunicationMessage(ILCTServerBaseProxy serverProxy)
            : base("Communication messages")
        {
            IsHiddenOnClose = true;
            ServerProxy = serverProxy;
        }

        public ILCTServerBaseProxy ServerProxy { get { return Held<ILCTServerBaseProxy>(); } set { Hold(value); } }
    }
}
