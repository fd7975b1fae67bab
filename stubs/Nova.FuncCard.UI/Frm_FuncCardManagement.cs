// Plain stand-in for the function-card management window: keeps and shows what the main window
// hands it and tells it (its power control is not run). Closing only hides it until the main
// window sets IsCloseFrm.
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI;
using SyveTra.Message.Client;

namespace Nova.FuncCard.UI
{
    /// <summary>
    /// 多功能卡管理窗口（替身）
    /// </summary>
    public class Frm_FuncCardManagement : ModuleStandInForm
    {
        public Frm_FuncCardManagement(LCTServerMessageProxy serverProxy)
            : base("Function card management")
        {
            IsHiddenOnClose = true;
            Hold(serverProxy, "Server proxy");
        }

        /// <summary>
        /// The stand-in runs no operation that closing could cut short.
        /// </summary>
        public bool IsAllowCloseFrm
        {
            get { return true; }
        }

        /// <summary>
        /// 为真时关闭窗口，否则关闭只隐藏窗口
        /// </summary>
        public bool IsCloseFrm
        {
            get { return !IsHiddenOnClose; }
            set { IsHiddenOnClose = !value; }
        }

        public void StartCustomPowerThread()
        {
            Hold("started", "Custom power control");
        }

        public void StopCustomPowerThread()
        {
            Hold("stopped", "Custom power control");
        }

        public void UpdateConfigSerialPort()
        {
            Hold("changed", "Serial port match");
        }

        /// <summary>
        /// 切换到某功能卡的调压页
        /// </summary>
        public void ChangePowerCtrlModePage(int funcCardAddr, PowerPageType pageType)
        {
            Hold(funcCardAddr + " (" + pageType + ")", "Power page");
        }
    }
}
