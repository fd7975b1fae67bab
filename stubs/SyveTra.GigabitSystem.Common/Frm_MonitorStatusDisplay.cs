// Plain stand-in for the real-time monitoring window: keeps and shows the screens the main window
// hands it and what it is told to do (its monitoring is not run), and declares the events the main
// window subscribes to. Closing only hides it until the main window sets IsCloseFrm.
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SyveTra.Common.HWMonitorProtocol;
using SyveTra.GigabitSystem.UI;
using SyveTra.Message.Client;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 实时监控窗口（替身）
    /// </summary>
    public class Frm_MonitorStatusDisplay : ModuleStandInForm
    {
        public Frm_MonitorStatusDisplay(LCTServerMessageProxy serverProxy, List<PhysicalDisplayInfo> physicalDisplayList,
            Dictionary<string, List<ILEDDisplayInfo>> allCommPortLedDisplayDic,
            Dictionary<string, List<SenderRedundancyInfo>> senderRedundancyDic)
            : base("Monitoring")
        {
            IsHiddenOnClose = true;
            Hold(serverProxy, "Server proxy");
            PhysicalScreenInfoList = physicalDisplayList;
            ScreenInfoList = allCommPortLedDisplayDic;
            CurSenderRedundancyDic = senderRedundancyDic;
        }

        public event MonitorErrNotifyEventHandler MonitorErrNotifyEvent;
        public event MonitorControlEventHandler MonitorControlEvent;
        public event SetPowerModeIsManualEventHandler SetPowerPageIsManualEvent;

        public List<PhysicalDisplayInfo> PhysicalScreenInfoList
        {
            get { return Held<List<PhysicalDisplayInfo>>(); }
            set { Hold(value); }
        }

        public Dictionary<string, List<ILEDDisplayInfo>> ScreenInfoList
        {
            get { return Held<Dictionary<string, List<ILEDDisplayInfo>>>(); }
            set { Hold(value); }
        }

        public Dictionary<string, List<SenderRedundancyInfo>> CurSenderRedundancyDic
        {
            get { return Held<Dictionary<string, List<SenderRedundancyInfo>>>(); }
            set { Hold(value); }
        }

        /// <summary>
        /// 为真时关闭窗口，否则关闭只隐藏窗口
        /// </summary>
        public bool IsCloseFrm
        {
            get { return !IsHiddenOnClose; }
            set { IsHiddenOnClose = !value; }
        }

        public void StartMonitorThread()
        {
            Hold("started", "Monitoring");
        }

        public void PauseMonitorThread()
        {
            Hold("paused", "Monitoring");
        }

        public void ResumeMonitorThread()
        {
            Hold("started", "Monitoring");
        }

        public void StopMonitorThread()
        {
            Hold("stopped", "Monitoring");
        }

        /// <summary>
        /// 显示某屏的故障或告警页
        /// </summary>
        public void SetDisplayPagesAndType(string displayName, MonitorDisplayType displayType)
        {
            Hold(displayName + " (" + displayType + ")", "Page");
        }

        /// <summary>
        /// 打开控制日志预览: the stand-in shows the log in its own list and comes to the front.
        /// </summary>
        public void OpenCtrlLogPreviewFrm(Form owner, DateTime ctrlTime, Dictionary<int, List<IMonitorCtrlRes>> ctrlResDic)
        {
            Hold(ctrlTime, "Control time");
            Hold(ctrlResDic, "Control results");
            Show();
            BringToFront();
        }
    }
}
