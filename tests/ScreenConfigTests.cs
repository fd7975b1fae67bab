using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;
using Nova.GigabitController;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.CommonInfoAccessor;
using SyveTra.GigabitSystem.HWConfigAccessor;
using SyveTra.GigabitSystem.Test;
using SyveTra.GigabitSystem.UI;
using Xunit;

namespace NovaGigabitController.Tests
{
    /// <summary>
    /// The screen configuration dialog (FrmSysConfigMode) loading a system profile (*.scfg) and
    /// sending it to the demo controller.
    /// </summary>
    public class ScreenConfigTests
    {
        /// <summary>The demo controller's one port, with one sending card.</summary>
        private const string PORT = "COM4";

        [Fact]
        public void ProfileSentInDemoModeBecomesTheScreenOfTheWindowAndOfTheDevice()
        {
            ComplexLEDDisplayInfo screen = NewScreen();
            string profile = WriteProfile(screen, 0);
            string expected = Describe(new[] { screen });
            RunInDemoMode((window, answerer) =>
            {
                answerer.OnDialog = Drive(profile, "crystalButton_LoadFromFile", "crystalButton_sendToHW");
                window.Click("toolStripButton_LED");

                Assert.Equal(new[] { "完成显示屏配置！" }, answerer.Messages);
                Assert.Equal(expected, Describe(window.Form.AllCommPortLedDisplayDic[PORT]));
                Assert.Equal(expected, Describe(window.Form.LEDDisplayInfoList));
                Assert.Equal(expected, Describe(ReadBack(window.Form.Proxy)));
            });
        }

        [Fact]
        public void ManualChoiceOpensTheScreenConfigurationWindowHoldingTheCurrentScreen()
        {
            RunInDemoMode((window, answerer) =>
            {
                answerer.OnDialog = Drive(null, "crystalButton_sendToHW");
                window.Click("toolStripButton_LED");

                Form_LEDScreenConfig screenConfig = window.Field<Form_LEDScreenConfig>("_ledScreenConfig");
                Assert.True(screenConfig.Visible);
                Assert.Equal(PORT, screenConfig.SelectedPortName);
                Assert.Same(window.Form.AllCommPortLedDisplayDic[PORT], screenConfig.LEDDisplayInfo);
                screenConfig.Dispose();
            });
        }

        [Theory]
        [InlineData(1, 0)]  // needs a second sending card
        [InlineData(0, 1)]  // its screen block is cut short
        public void ProfileNotFittingTheSystemIsRefusedAndNextAsksForAProfile(byte senderIndex, int missingScreenBytes)
        {
            string profile = WriteProfile(NewScreen(), senderIndex, missingScreenBytes);
            RunDialog((dialog, answerer) =>
            {
                byte[] screenBlock = File.ReadAllBytes(LCTServerProxyTest.APPDATA_PATH + @"Sender\200");
                answerer.OnDialog = Drive(profile, "crystalButton_LoadFromFile", "crystalButton_sendToHW", "crystalButton_closeFrm");

                Assert.Equal(DialogResult.Cancel, dialog.ShowDialog());

                Assert.Equal(new[] { "系统配置文件错误，请重新选择系统配置文件!", "请选择系统配置文件！" }, answerer.Messages);
                Assert.Equal(screenBlock, File.ReadAllBytes(LCTServerProxyTest.APPDATA_PATH + @"Sender\200"));
            });
        }

        /// <summary>
        /// A screen at (16, 8), 256 x 128, of two scan boards on ports 0 and 1 of sender 0.
        /// </summary>
        private static ComplexLEDDisplayInfo NewScreen()
        {
            ComplexLEDDisplayInfo screen = new ComplexLEDDisplayInfo { X = 16, Y = 8, Width = 256, Height = 128 };
            for (byte port = 0; port < 2; port++)
            {
                screen.ScanBoardList.Add(new ScanBoardRegionInfo { PortIndex = port, Y = port * 64, Width = 256, Height = 64 });
            }
            return screen;
        }

        /// <summary>
        /// Writes a profile holding the screen and one redundancy entry: port 0 of the given sending
        /// card backed up by its port 1.
        /// </summary>
        private static string WriteProfile(ComplexLEDDisplayInfo screen, byte senderIndex, int missingScreenBytes = 0)
        {
            SystemParameterConfig config = new SystemParameterConfig();
            byte[] screenBlock = SoftWareSpaceAnalyser.DviScreenInfoToArray(new GraphicsDVIPortInfo { GraphicsWidth = 1280, GraphicsHeight = 1024, DviPortCols = 1, DviPortRows = 1 },
                new List<ILEDDisplayInfo> { screen });
            config.ScreenCfgInfo = screenBlock.Take(screenBlock.Length - missingScreenBytes).ToArray();
            config.ReduInfoList = new List<SenderRedundancyInfo>
            {
                new SenderRedundancyInfo { MasterSenderIndex = senderIndex, BackupSenderIndex = senderIndex, BackupPortIndex = 1 }
            };
            config.SacnBdProp = new ScanBoardProperty();
            string fileName = Path.Combine(Path.GetTempPath(), "screen-config-test.scfg");
            using (StreamWriter writer = new StreamWriter(fileName))
            {
                new XmlSerializer(typeof(SystemParameterConfig)).Serialize(writer, config);
            }
            return fileName;
        }

        /// <summary>
        /// Starts the main window, waits for its first read of the system, enters demo mode and
        /// waits for the demo system to be read anew; the demo controller's register blocks are put
        /// back afterwards.
        /// </summary>
        private static void RunInDemoMode(Action<MainWindow, DialogAnswerer> test)
        {
            try
            {
                using (MainWindow window = new MainWindow())
                using (DialogAnswerer answerer = new DialogAnswerer())
                {
                    try
                    {
                        Assert.True(MainWindow.WaitFor(() => IsRead(window.Form, null, null), 30000));
                        object screens = window.Form.AllCommPortLedDisplayDic;
                        object modulations = window.Form.SenderModulationInfoDic;

                        window.Click("ToolStripMenuItem_enterDemo");

                        Assert.True(MainWindow.WaitFor(() => IsRead(window.Form, screens, modulations), 30000));
                        test(window, answerer);
                    }
                    finally
                    {
                        window.Form.Proxy.Terminate();
                    }
                }
            }
            finally
            {
                RestoreDemoBlocks();
            }
        }

        /// <summary>
        /// Whether the window holds screens and modulation types of the port read after the given
        /// ones (the reads replace the dictionaries).
        /// </summary>
        private static bool IsRead(FormMain window, object screens, object modulations)
        {
            return window.AllCommPortLedDisplayDic != null && window.AllCommPortLedDisplayDic != screens
                && window.AllCommPortLedDisplayDic.ContainsKey(PORT) && window.SenderModulationInfoDic != modulations
                && window.SenderModulationInfoDic.ContainsKey(PORT);
        }

        /// <summary>
        /// Opens the dialog on the demo controller with what the main window hands it.
        /// </summary>
        private static void RunDialog(Action<FrmSysConfigMode, DialogAnswerer> test)
        {
            LCTServerProxyTest proxy = new LCTServerProxyTest();
            proxy.Initalize();
            try
            {
                using (FrmSysConfigMode dialog = new FrmSysConfigMode())
                using (DialogAnswerer answerer = new DialogAnswerer())
                {
                    dialog.ServerProxy = proxy;
                    dialog.ScanBoardProp = new ScanBoardProperty();
                    dialog.AllCommPortLedDisplayDic = new Dictionary<string, List<ILEDDisplayInfo>>();
                    test(dialog, answerer);
                }
            }
            finally
            {
                proxy.Terminate();
                RestoreDemoBlocks();
            }
        }

        /// <summary>
        /// Puts the shipped register blocks the configuration writes back in place of the demo
        /// controller's per-user copies, which it never overwrites itself.
        /// </summary>
        private static void RestoreDemoBlocks()
        {
            foreach (string block in new[] { "Sender/200", "Sender/300", "Sender/310", "Scanner/700" })
            {
                File.Copy(Path.Combine(Application.StartupPath, "CommonData", "Demonstrate", block),
                    LCTServerProxyTest.APPDATA_PATH.Replace('\\', '/') + block, true);
            }
        }

        /// <summary>
        /// Returns an answer for the modal windows that clicks the dialog's buttons one after the
        /// other (in file mode when a profile is given), each once the click before has ended, and
        /// answers the file dialog with the profile's name as a user would type it.
        /// </summary>
        private static Action<Form> Drive(string profile, params string[] buttons)
        {
            Queue<string> next = new Queue<string>(buttons);
            bool isBusy = false;
            return form =>
            {
                FrmSysConfigMode dialog = form as FrmSysConfigMode;
                if (dialog != null && !isBusy && next.Count > 0)
                {
                    isBusy = true;
                    string button = next.Dequeue();
                    dialog.BeginInvoke((Action)(() =>
                    {
                        if (profile != null)
                        {
                            ((RadioButton)MainWindow.Get(dialog, "radioButton_loadCfgFile")).PerformClick();
                        }
                        ((Button)MainWindow.Get(dialog, button)).PerformClick();
                        isBusy = false;
                    }));
                }
                else if (dialog == null && form.AcceptButton != null && form.Controls.OfType<ComboBox>().Any(IsFileNameBox))
                {
                    form.Controls.OfType<ComboBox>().First(IsFileNameBox).Text = profile;
                    form.AcceptButton.PerformClick();
                }
            };
        }

        private static bool IsFileNameBox(ComboBox box)
        {
            return box.GetType() == typeof(ComboBox) && box.DropDownStyle == ComboBoxStyle.DropDown;
        }

        /// <summary>
        /// Reads the port's screens from the demo controller as the main window does.
        /// </summary>
        private static List<ILEDDisplayInfo> ReadBack(ILCTServerBaseProxy proxy)
        {
            List<ILEDDisplayInfo> screens = null;
            ManualResetEvent done = new ManualResetEvent(false);
            new ScreenInfoAccessor(proxy, NSCardType.TYPE_WIFI, PORT).LoadDviScreenInfoFromHW((sender, e) =>
            {
                screens = (e.SoftwareSpaceObj as ScreenDviInfoObj)?.DisplayInfoList;
                done.Set();
            });
            Assert.True(done.WaitOne(5000));
            return screens;
        }

        private static string Describe(IEnumerable<ILEDDisplayInfo> screens)
        {
            return string.Join("; ", screens.Select(screen => screen.X + "," + screen.Y + " " + screen.Width + "x" + screen.Height + ": "
                + string.Join(" ", ((ComplexLEDDisplayInfo)screen).ScanBoardList.Select(board => board.SenderIndex + "/" + board.PortIndex + " "
                    + board.X + "," + board.Y + " " + board.Width + "x" + board.Height))));
        }
    }
}
