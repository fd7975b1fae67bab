using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Nova.GigabitController;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.CommonInfoAccessor;
using SyveTra.GigabitSystem.UI;
using Xunit;

namespace NovaGigabitController.Tests
{
    /// <summary>
    /// The module windows that the main window opens from its toolbar, in demo mode.
    /// </summary>
    public class ModuleWindowTests
    {
        [Fact]
        public void DemoModuleWindowsAreHandedTheDemoScreen()
        {
            using (MainWindow main = StartDemo())
            {
                main.Click("toolStripButton_Brightness");
                Assert.Contains("Physical screens: 1 item(s)", Lines(main.Field<Form>("_displayAdjustment")));

                main.Click("toolStripButton_correction");
                Assert.Contains("AllCommPortLedDisplayDic: COM4 (1)", Lines(main.Field<Form>("_correctionFrm")));

                main.Click("toolStripButton_sysMonitor");
                Form monitor = main.Field<Form>("_frmMonitor");
                Assert.True(monitor.Visible);
                Assert.Contains("ScreenInfoList: COM4 (1)", Lines(monitor));
                Assert.True(main.Field<Form>("_displayAdjustment").IsDisposed);
            }
        }

        [Fact]
        public void MonitorNoticesReachTheMainWindowAndItsSummaryOpensTheMonitorPage()
        {
            using (MainWindow main = StartDemo())
            {
                Frm_MonitorStatusDisplay monitor = main.Field<Frm_MonitorStatusDisplay>("_frmMonitor");
                MonitorFaultAndAlarmInfoNotifyArgs notice = new MonitorFaultAndAlarmInfoNotifyArgs();
                notice.FaultMonitorInfo = new Dictionary<string, int> { { "Screen1", 2 } };
                notice.MonitorValidInfo = true;
                Raise(monitor, "MonitorErrNotifyEvent", notice);
                MonitorContrlInfoArgs control = new MonitorContrlInfoArgs();
                control.DisplayStr = "Screen1: power off";
                Raise(monitor, "MonitorControlEvent", control);

                Frm_OneErrInfo summary = main.Field<UC_ErrInfo>("_uc_MonitorInfo").OneErrInfoFrm;
                Assert.Equal(new[] { "Screen1: 2 Fault" }, summary.Items.Cast<string>());
                Assert.Equal("Screen1: power off", main.Field<LinkLabel>("linkLabel_LastCtrlInfo").Text);

                summary.SelectedIndex = 0;
                MainWindow.Call(summary, "OnDoubleClick", System.EventArgs.Empty);
                Assert.True(monitor.Visible);
                Assert.Contains("Page: Screen1 (Fault)", Lines(monitor));
            }
        }

        [Fact]
        public void ModuleButtonReusesItsOpenWindowAndIgnoresClicksWhileLocked()
        {
            using (MainWindow main = StartDemo())
            {
                main.Click("toolStripButton_correction");
                Form calibration = main.Field<Form>("_correctionFrm");
                main.Click("ToolStripMenuItem_calibration");
                Assert.Same(calibration, main.Field<Form>("_correctionFrm"));
                Assert.True(calibration.Visible);

                typeof(FormMain).GetField("_stripBtLockState", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(main.Form, 1);
                main.Click("toolStripButton_screenCotrol");
                Assert.Null(main.Field<Form>("_screenCtrl"));
            }
        }

        [Fact]
        public void SelfTestKeySequenceShowsTheSelfTestButtonWhoseWindowOffersTheDeviceTypes()
        {
            using (MainWindow main = StartDemo())
            {
                foreach (char key in "SelfTest")
                {
                    MainWindow.Call(main.Form, "FormMain_KeyPress", main.Form, new KeyPressEventArgs(key));
                }
                main.Click("toolStripButton_selfTest");

                Form selfTest = main.Field<Form>("_selfTestFrm");
                ComboBox deviceTypes = selfTest.Controls.OfType<ComboBox>().Single();
                Assert.Equal(DeviceTypes.BlockSender, deviceTypes.SelectedValue);
                Assert.Contains("Port: COM4", Lines(selfTest));
            }
        }

        private static void Raise(object window, string eventName, System.EventArgs args)
        {
            System.Delegate handlers = (System.Delegate)MainWindow.Get(window, eventName);
            handlers.DynamicInvoke(window, args);
        }

        private static MainWindow StartDemo()
        {
            MainWindow main = new MainWindow();
            main.Click("ToolStripMenuItem_enterDemo");
            Assert.True(MainWindow.WaitFor(() => main.Form.AllCommPortLedDisplayDic.Count > 0));
            return main;
        }

        private static List<string> Lines(Control window)
        {
            HeldItemList list = window.Controls.OfType<HeldItemList>().Single();
            return list.Items.Cast<string>().ToList();
        }
    }
}
