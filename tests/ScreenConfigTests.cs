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
        public void ProfileLoadedAndSentIsReadBackAsTheNewScreen()
        {
            ComplexLEDDisplayInfo screen = NewScreen();
            string profile = WriteProfile(screen, 0);
            RunDialog((proxy, dialog, answerer) =>
            {
                Assert.Equal(DialogResult.OK, Drive(dialog, answerer, profile, "crystalButton_LoadFromFile", "crystalButton_sendToHW"));

                Assert.Equal(FrmSysConfigMode.SendSysConfigRes.Success, dialog.SendSysCfgRes);
                Assert.Equal(new[] { "完成显示屏配置！" }, answerer.Messages);
                Assert.Equal(Describe(screen), Describe(ReadBack(proxy)));
            });
        }

        [Fact]
        public void ProfileNeedingMoreSendersIsRefusedAndNextAsksForAProfile()
        {
            string profile = WriteProfile(NewScreen(), 1);
            RunDialog((proxy, dialog, answerer) =>
            {
                byte[] screenBlob = File.ReadAllBytes(LCTServerProxyTest.APPDATA_PATH + @"Sender\200");

                Assert.Equal(DialogResult.Cancel, Drive(dialog, answerer, profile, "crystalButton_LoadFromFile", "crystalButton_sendToHW", "crystalButton_closeFrm"));

                Assert.Equal(new[] { "系统配置文件错误，请重新选择系统配置文件!", "请选择系统配置文件！" }, answerer.Messages);
                Assert.Equal(screenBlob, File.ReadAllBytes(LCTServerProxyTest.APPDATA_PATH + @"Sender\200"));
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
        private static string WriteProfile(ComplexLEDDisplayInfo screen, byte senderIndex)
        {
            SystemParameterConfig config = new SystemParameterConfig();
            config.ScreenCfgInfo = SoftWareSpaceAnalyser.DviScreenInfoToArray(new GraphicsDVIPortInfo { GraphicsWidth = 1280, GraphicsHeight = 1024, DviPortCols = 1, DviPortRows = 1 },
                new List<ILEDDisplayInfo> { screen });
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
        /// Opens the dialog on the demo controller as the main window does, and puts the demo
        /// controller's register files and the scan-board page file back afterwards.
        /// </summary>
        private static void RunDialog(Action<LCTServerProxyTest, FrmSysConfigMode, DialogAnswerer> test)
        {
            LCTServerProxyTest proxy = new LCTServerProxyTest();
            proxy.Initalize();
            string[] files = new[] { @"Sender\200", @"Sender\300", @"Sender\310", @"Scanner\700" }
                .Select(name => LCTServerProxyTest.APPDATA_PATH + name).Concat(new[] { ConstValue.SCANNER_PAGE_CONFIG_FILE }).ToArray();
            Dictionary<string, byte[]> kept = files.Where(File.Exists).ToDictionary(file => file, File.ReadAllBytes);
            try
            {
                using (FrmSysConfigMode dialog = new FrmSysConfigMode())
                using (DialogAnswerer answerer = new DialogAnswerer())
                {
                    dialog.ServerProxy = proxy;
                    dialog.ScanBoardProp = new ScanBoardProperty();
                    dialog.SenderReduInfoDic = new Dictionary<string, List<SenderRedundancyInfo>>();
                    dialog.SenderModulationInfoDic = new Dictionary<string, List<SenderModulationInfo>>();
                    dialog.AllCommPortLedDisplayDic = new Dictionary<string, List<ILEDDisplayInfo>>();
                    test(proxy, dialog, answerer);
                }
            }
            finally
            {
                proxy.Terminate();
                foreach (string file in files)
                {
                    if (kept.ContainsKey(file))
                    {
                        File.WriteAllBytes(file, kept[file]);
                    }
                    else
                    {
                        File.Delete(file);
                    }
                }
            }
        }

        /// <summary>
        /// Shows the dialog and clicks its buttons one after the other, each once the window it
        /// opened before is closed again; the file dialog is answered with the profile's name.
        /// </summary>
        private static DialogResult Drive(FrmSysConfigMode dialog, DialogAnswerer answerer, string profile, params string[] buttons)
        {
            Queue<string> next = new Queue<string>(buttons);
            bool isBusy = false;
            answerer.OnDialog = form =>
            {
                if (form != dialog && form.AcceptButton != null && form.Controls.OfType<ComboBox>().Any(IsFileNameBox))
                {
                    form.Controls.OfType<ComboBox>().First(IsFileNameBox).Text = profile;
                    form.AcceptButton.PerformClick();
                }
                else if (form == dialog && !isBusy && next.Count > 0)
                {
                    isBusy = true;
                    RadioButton fileMode = (RadioButton)MainWindow.Get(dialog, "radioButton_loadCfgFile");
                    string button = next.Dequeue();
                    dialog.BeginInvoke((Action)(() =>
                    {
                        fileMode.PerformClick();
                        ((Button)MainWindow.Get(dialog, button)).PerformClick();
                        isBusy = false;
                    }));
                }
            };
            return dialog.ShowDialog();
        }

        private static bool IsFileNameBox(ComboBox box)
        {
            return box.GetType() == typeof(ComboBox) && box.DropDownStyle == ComboBoxStyle.DropDown;
        }

        /// <summary>
        /// Reads the port's screens from the demo controller as the main window does.
        /// </summary>
        private static List<ILEDDisplayInfo> ReadBack(LCTServerProxyTest proxy)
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

        private static string Describe(params ILEDDisplayInfo[] screens)
        {
            return string.Join("; ", screens.Select(screen => screen.X + "," + screen.Y + " " + screen.Width + "x" + screen.Height + ": "
                + string.Join(" ", ((ComplexLEDDisplayInfo)screen).ScanBoardList.Select(board => board.SenderIndex + "/" + board.PortIndex + " "
                    + board.X + "," + board.Y + " " + board.Width + "x" + board.Height))));
        }

        private static string Describe(List<ILEDDisplayInfo> screens)
        {
            return Describe(screens.ToArray());
        }
    }
}
