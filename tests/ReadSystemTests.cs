using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Nova.IO.Port;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Test;
using Xunit;

namespace NovaGigabitController.Tests
{
    /// <summary>
    /// Reading the connected system into the main window: in demo mode FormMain reads the demo
    /// controller's sending card port by port and keeps the screen of the shipped data files.
    /// </summary>
    public class ReadSystemTests
    {
        [Fact]
        public void DemoModeShowsTheScreenOfTheDataFiles()
        {
            using (MainWindow window = new MainWindow())
            {
                try
                {
                    window.Click("ToolStripMenuItem_enterDemo");

                    Assert.True(MainWindow.WaitFor(() => window.Form.PhyDisplayInfoList.Count > 0));
                    Assert.Equal("test", window.Field<string>("_serverVersion"));
                    Assert.Equal("1", window.Field<Label>("label_ControlSystemCount").Text);
                    Assert.False(window.Field<Panel>("panel_noScreenInfo").Visible);
                    ILEDDisplayInfo screen = Assert.Single(window.Form.AllCommPortLedDisplayDic["COM4"]);
                    Assert.Equal(128, screen.Width);
                    Assert.Equal(64, screen.Height);
                    List<ScreenPortAddrInfo> ports;
                    screen.GetScreenPortAddrInfo(out ports);
                    Assert.Equal(0, Assert.Single(ports).PortIndex);
                    Assert.Same(screen, Assert.Single(window.Form.LEDDisplayInfoList));
                    Assert.Same(screen, Assert.Single(window.Form.PhyDisplayInfoList).LedInfoDic["COM4"][0]);
                }
                finally
                {
                    window.Form.Proxy.Terminate();
                }
            }
        }

        [Fact]
        public void ScreenReadThatFailsLeavesNoScreen()
        {
            // The demo controller answers 0xFF for bytes its register file does not hold, as a
            // sending card without screen data would; it never overwrites its per-user copy.
            string screenBlock = Path.Combine(LCTServerProxyTest.APPDATA_PATH.Replace('\\', Path.DirectorySeparatorChar), "Sender", "200");
            string shipped = Path.Combine(Application.StartupPath, "CommonData", "Demonstrate", "Sender", "200");
            Directory.CreateDirectory(Path.GetDirectoryName(screenBlock));
            File.WriteAllBytes(screenBlock, new byte[0]);
            try
            {
                using (MainWindow window = new MainWindow())
                {
                    try
                    {
                        window.Click("ToolStripMenuItem_enterDemo");

                        // The redundancy read after the failed screen read ends the chain.
                        Assert.True(MainWindow.WaitFor(() => window.Form.SenderReduInfoDic.ContainsKey("COM4")));
                        Assert.Empty(window.Form.AllCommPortLedDisplayDic);
                        Assert.Empty(window.Form.PhyDisplayInfoList);
                        Assert.Empty(window.Form.LEDDisplayInfoList);
                        Assert.True(window.Field<Panel>("panel_noScreenInfo").Visible);
                    }
                    finally
                    {
                        window.Form.Proxy.Terminate();
                    }
                }
            }
            finally
            {
                File.Copy(shipped, screenBlock, true);
            }
        }
    }
}
