/*
 * Drives the global parameters window against the demo controller reached through
 * LCTServerProxyTest. The device tests run inside Run, which starts the proxy and ends it even
 * when an assertion throws. OpenWindow loads the screen list from the controller first and waits
 * for it, then builds the window; ScreenTab then insists on exactly one screen tab. The read-back
 * test resets the register copies first, so its starting state does not depend on earlier runs.
 * The no-screen test needs no proxy at all.
 */
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Nova.GigabitController;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.CommonInfoAccessor;
using SyveTra.GigabitSystem.Test;
using Xunit;

namespace NovaGigabitController.Tests
{
    /// <summary>
    /// The global parameters window (Frm_GlobalSetting, one UC_GlobalSetting per screen) on the
    /// demo controller, with the screens read from it: the calibration switch and the virtual mode
    /// are set on the device and read back, and the parameters are saved to the hardware.
    /// </summary>
    public class GlobalSettingTests
    {
        [Fact]
        public void ChangesMadeInAScreensTabAreReadBackByTheTabOfANewWindow()
        {
            // A finished run of this test leaves the switch on and the virtual mode changed in the
            // per-user copies, so without this reset the starting-state check below would fail on
            // the next run.
            ResetDemoRegisters();
            Run(proxy =>
            {
                using (Frm_GlobalSetting form = OpenWindow(proxy))
                {
                    UC_GlobalSetting tab = ScreenTab(form);
                    CheckBox calibration = (CheckBox)MainWindow.Get(tab, "checkBox_switch");
                    ComboBox virtualMode = (ComboBox)MainWindow.Get(tab, "comboBox_virtualMode");
                    // The tab fills its controls from device reads after it is shown, so the combo
                    // box text is polled; the checkbox is read once, after that wait has passed.
                    Assert.True(MainWindow.WaitFor(() => virtualMode.Text == "不虚拟") && !calibration.Checked);

                    bool written = false;
                    // Subscribed before the click so the reply cannot be missed; the |= keeps the
                    // flag true once any reply tagged SetVirtualEnable arrives, whatever replies
                    // follow.
                    proxy.BroadcastRecvedReplyEvent += (sender, e) => written |= e.Request.Tag == "SetVirtualEnable";
                    calibration.Checked = true;
                    // Index 1 is the entry the second window is expected to show as "3灯虚拟".
                    virtualMode.SelectedIndex = 1;
                    ((Button)MainWindow.Get(tab, "crystalButton_setVirtual")).PerformClick();
                    // The demo controller serves requests in order, so every earlier one is served too.
                    Assert.True(MainWindow.WaitFor(() => written));
                }
                // The first window is disposed, so this one's values can only come from a fresh
                // read of the device.
                using (Frm_GlobalSetting form = OpenWindow(proxy))
                {
                    UC_GlobalSetting tab = ScreenTab(form);
                    Assert.True(MainWindow.WaitFor(() => ((ComboBox)MainWindow.Get(tab, "comboBox_virtualMode")).Text == "3灯虚拟"));
                    Assert.True(((CheckBox)MainWindow.Get(tab, "checkBox_switch")).Checked);
                }
            });
        }

        [Fact]
        public void SaveToHardwareEndsWithTheSuccessMessage()
        {
            Run(proxy =>
            {
                // The answerer is created after the window is open, so it sees only the message
                // boxes the save raises.
                using (Frm_GlobalSetting form = OpenWindow(proxy))
                using (DialogAnswerer answerer = new DialogAnswerer())
                {
                    ((Button)MainWindow.Get(ScreenTab(form), "crystalButton_saveToHW")).PerformClick();

                    // Waiting for the first message, then comparing the whole list, means an
                    // additional error message would also fail the test.
                    Assert.True(MainWindow.WaitFor(() => answerer.Messages.Count > 0));
                    Assert.Equal(new[] { "保存参数成功！" }, answerer.Messages);
                }
            });
        }

        [Fact]
        public void WithoutScreensTheWindowShowsTheNoScreenNotice()
        {
            // An empty screen list with a null proxy; this check needs no device.
            using (Frm_GlobalSetting form = new Frm_GlobalSetting(new List<ILEDDisplayInfo>(), null, "COM4"))
            {
                // A child control reports Visible as true only while its form is shown, so the
                // label check below needs Show.
                form.Show();

                Assert.True(((Label)MainWindow.Get(form, "label_LEDListNullNotice")).Visible);
                Assert.False(((TabControl)MainWindow.Get(form, "tabControl_screenTabCtrl")).Visible);
            }
        }

        private static void Run(System.Action<LCTServerProxyTest> job)
        {
            LCTServerProxyTest proxy = new LCTServerProxyTest();
            proxy.Initalize();
            try
            {
                job(proxy);
            }
            finally
            {
                // Runs in finally so a failing assertion does not leave the demo controller
                // running for the next test.
                proxy.Terminate();
            }
        }

        /// <summary>The window as the main window opens it, with the screens the demo controller holds.</summary>
        private static Frm_GlobalSetting OpenWindow(LCTServerProxyTest proxy)
        {
            List<ILEDDisplayInfo> screens = null;
            // The callback stores the screen list; the wait below polls until it has run, and
            // fails the test if no reply comes before WaitFor gives up.
            new ScreenInfoAccessor(proxy, NSCardType.NONE, "COM4").LoadDviScreenInfoFromHW(
                (sender, e) => screens = ((ScreenDviInfoObj)e.SoftwareSpaceObj).DisplayInfoList);
            Assert.True(MainWindow.WaitFor(() => screens != null));
            Frm_GlobalSetting form = new Frm_GlobalSetting(screens, proxy, "COM4");
            form.IsDemoMode = true;
            form.Show();
            return form;
        }

        private static UC_GlobalSetting ScreenTab(Frm_GlobalSetting form)
        {
            TabControl tabs = (TabControl)MainWindow.Get(form, "tabControl_screenTabCtrl");
            // The demo controller holds one screen, so one tab; the cast below expects the
            // screen's control as the page's first child.
            Assert.Single(tabs.TabPages);
            return (UC_GlobalSetting)tabs.TabPages[0].Controls[0];
        }

        /// <summary>Calibration off and no virtual mode in the demo controller's register copies.</summary>
        private static void ResetDemoRegisters()
        {
            // APPDATA_PATH is written with backslashes; swapping them lets Path.Combine build
            // valid paths where the separator differs.
            string data = LCTServerProxyTest.APPDATA_PATH.Replace('\\', Path.DirectorySeparatorChar);
            foreach (string block in new[] { Path.Combine("Scanner", "300"), Path.Combine("Sender", "400") })
            {
                // The per-user folder may not exist on a first run.
                Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(data, block)));
                // WriteAllBytes replaces the whole file, so each block becomes exactly one zero
                // byte.
                File.WriteAllBytes(Path.Combine(data, block), new byte[] { 0 });
            }
        }
    }
}
