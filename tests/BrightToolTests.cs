/*
 * Drives the brightness tool's main form inside the test process. Most tests show the form through
 * the BrightTool wrapper, so its Load runs the start, and then read and call its private members
 * by name through MainWindow.Get, Call and WaitFor. Tests that need a system open
 * ServerTests.Server outside the tool, so the start registers, reads the demo sending card on COM4
 * and builds one adjuster. Tests without it see the reconnect path instead. The device config, the
 * sender SN list, Lang.txt and the log folder live on disk and are shared between tests, so later
 * tests find what earlier ones saved.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using BrightAdjustTool;
using SyveTra.GigabitSystem.BrightAdjustTool;
using Nova.Diagnostics;
using Nova.IO.Port;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Test;
using Xunit;

namespace NovaGigabitController.Tests
{
    /// <summary>
    /// The brightness tool as its Program.Main starts it: its start without a server, its reading of
    /// the system served by the server stand-in, the comm-port match it starts, its language, and its
    /// sweep of old adjust logs.
    /// </summary>
    public class BrightToolTests
    {
        [Fact]
        public void WithTheServerItBuildsOneAdjusterPerDisplayInAFolderNamedAfterTheSendingCardsSerialNumber()
        {
            // The demo sending card's serial number (CommonData/Demonstrate/Sender/800) as the tool writes it.
            const string SN = "0123-4567-89AB-CDEF-0123-4567-89AB-CDEF";
            // The server is opened before the tool so that the tool's Load finds it on its first
            // registration. The usings dispose in reverse order, so the tool closes before the
            // server does.
            using (new ServerTests.Server())
            using (BrightTool tool = new BrightTool())
            {
                Dictionary<string, DeviceBrightAdjust> adjusters = tool.Field<Dictionary<string, DeviceBrightAdjust>>("_allDisplayAdjustObjDic");
                // An enabled timer_Adjust is the sign waited for that the start has built the
                // adjusters. The larger limit of 20000 leaves room for registering and reading the
                // whole system first.
                Assert.True(MainWindow.WaitFor(() => tool.Field<Timer>("timer_Adjust").Enabled, 20000));

                // Single() also asserts that there is exactly one display. The path is the config
                // folder, then the SN, then \Screen1.
                Assert.Equal(ConstValue.BRIGHT_ADJUST_TOOL_CONFIG_FOLDER + SN + "\\Screen1", adjusters.Values.Single().ConfigDirPath);
                // The device config is read back from disk with XmlSerializer, so this checks the
                // file the start saved and not only the tool's memory.
                using (FileStream saved = File.OpenRead(StaticCommonInfo.DEVICECONFIGFILE))
                {
                    BrightAdjustToolConfig config = (BrightAdjustToolConfig)new XmlSerializer(typeof(BrightAdjustToolConfig)).Deserialize(saved);
                    // One saved normal-screen folder must be named after the SN, and its SnList
                    // must hold that same SN.
                    Assert.Contains(config.NormalScreenFolderInfoList, folder => folder.DeviceFolderName == SN && folder.SnList.Contains(SN));
                }

                // The tray icon's left click shows the display with the chip read from its receiving card.
                MainWindow.Call(tool.Form, "notifyIcon_MouseClick", null, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                // The display list window fills its grid on the tray click. Row 0 is the single
                // display: column 0 holds its port-and-screen name and column 3 holds its chip.
                DataGridView grid = (DataGridView)MainWindow.Get(tool.Field<Form>("_displayInfoFrm"), "dataGridView_ScreenInfo");
                Assert.Equal(new object[] { "COM4-屏1", "MBI5026" }, new[] { grid[0, 0].Value, grid[3, 0].Value });
            }
        }

        [Fact]
        public void AnSnUnreadAtTheStartIsReadByTheRetryTimerAndTheDisplayMovesToItsFolder()
        {
            // This is the same demo card SN as in the first test; it is the folder name expected
            // once the retry has read it.
            const string SN = "0123-4567-89AB-CDEF-0123-4567-89AB-CDEF";
            using (new ServerTests.Server())
            using (BrightTool tool = new BrightTool())
            {
                // The state is only changed once the start is done, so the start cannot overwrite
                // the values set below.
                Assert.True(MainWindow.WaitFor(() => tool.Field<Timer>("timer_Adjust").Enabled, 20000));
                // This adjuster reference is kept so its ConfigDirPath can be watched after the
                // retry.
                DeviceBrightAdjust adjuster = tool.Field<Dictionary<string, DeviceBrightAdjust>>("_allDisplayAdjustObjDic").Values.Single();
                // As the start leaves the display when its sending card's SN could not be read.
                tool.Field<Dictionary<string, List<string>>>("_curNormalDisplaySnDic")["COM4"] = new List<string> { "-1-1-1-1" };
                // The config path is pointed at the folder of the unread SN, so a move to the real
                // SN folder shows as a change of this property.
                adjuster.ConfigDirPath = ConstValue.BRIGHT_ADJUST_TOOL_CONFIG_FOLDER + "-1-1-1-1\\Screen1";
                object result = tool.Field<object>("_initAllAdjustObjResult");
                // _initAllAdjustObjResult is taken as an object and its ReadNormalDisplaySnSucceed
                // field is set to false by reflection. This marks the start's SN read as failed,
                // which is the case the retry timer handles.
                result.GetType().GetField("ReadNormalDisplaySnSucceed").SetValue(result, false);

                Assert.True(MainWindow.WaitFor(() => tool.Field<bool>("_isAllDisplayAdjustComplete")));
                // The retry timer's tick handler is called by hand instead of waiting for the
                // timer to fire.
                MainWindow.Call(tool.Form, "timer_ReadAllScreenInfo_Tick", null, EventArgs.Empty);

                // The move may end after the tick returns, hence a wait of up to 5000 for the path
                // to become the SN folder.
                Assert.True(MainWindow.WaitFor(() => adjuster.ConfigDirPath == ConstValue.BRIGHT_ADJUST_TOOL_CONFIG_FOLDER + SN + "\\Screen1", 5000));
            }
        }

        [Fact]
        public void ALightSensorOnTheOldPortOfAMovedSendingCardIsSavedOnItsNewPort()
        {
            // This is the kept list of sending-card SNs per port. A port match writes it after its
            // reads and compares against it at its next start.
            string snList = ConfigFile.BRIGHTTOOL_SENDERSNLIST_CONFIGFILE;
            using (new ServerTests.Server())
            using (BrightTool tool = new BrightTool())
            {
                Assert.True(MainWindow.WaitFor(() => tool.Field<Timer>("timer_Adjust").Enabled, 20000));
                DeviceBrightAdjust adjuster = tool.Field<Dictionary<string, DeviceBrightAdjust>>("_allDisplayAdjustObjDic").Values.Single();
                // The auto-bright file written next sits in the adjuster's config folder under
                // AUTOBRIGHTFILENAME.
                adjuster.SetAdjustMode(DisplayAdjustmentType.SoftAuto);
                string autoBrightFile = adjuster.ConfigDirPath + "\\" + StaticCommonInfo.AUTOBRIGHTFILENAME;
                using (FileStream stream = new FileStream(autoBrightFile, FileMode.Create))
                {
                    // One light sensor is recorded on COM3, the port the demo card is made to have
                    // used last time.
                    new XmlSerializer(typeof(AutoBrightInfo)).Serialize(stream, new AutoBrightInfo { LightSensorList = new List<LightSensorAddr> { new LightSensorAddr { FCCommPort = "COM3" } } });
                }

                // Once this start's match has kept its list: last time the demo card was on COM3, so
                // the match made at the next start maps COM3 to COM4.
                object match = tool.Field<object>("_serialPortMatch");
                MainWindow.Call(tool.Form, "StopSerilaPortMatch");
                // The match is stopped first. The wait then needs no reads pending and an SN list
                // already written with COM4, so the rewrite below cannot be overwritten by this
                // match.
                Assert.True(MainWindow.WaitFor(() => (int)MainWindow.Get(match, "_pendingReadCount") == 0 && File.Exists(snList) && File.ReadAllText(snList).Contains("COM4")));
                // Changing COM4 to COM3 in the kept list makes the next match see the card as
                // moved from COM3 to COM4.
                File.WriteAllText(snList, File.ReadAllText(snList).Replace("COM4", "COM3"));
                MainWindow.Call(tool.Form, "StartSerilaPortMatch");

                // The match rewrites the sensor's FCCommPort in the auto-bright file to the card's
                // new port.
                Assert.True(MainWindow.WaitFor(() => File.ReadAllText(autoBrightFile).Contains("<FCCommPort>COM4</FCCommPort>"), 5000));
            }
        }

        [Fact]
        public void ASendingCardNowOnAnotherPortMatchesItsOldPortToTheNewOne()
        {
            // A proxy is initialised and registered directly, without the tool, so SerialPortMatch
            // can be driven on its own. The version from Register is not checked.
            LCTServerProxyTest proxy = new LCTServerProxyTest();
            proxy.Initalize();
            string version;
            proxy.Register("", out version);
            // A fresh folder under the temp path keeps this test's match and SN list files apart
            // from the tool's own. The finally block deletes it.
            string folder = Path.Combine(Path.GetTempPath(), "SerialPortMatch-" + Guid.NewGuid().ToString("N"));
            string matchFile = Path.Combine(folder, "Match.xml");
            string snListFile = Path.Combine(folder, "SnList.xml");
            try
            {
                // The first start keeps the serial numbers it read; nothing has moved.
                SerialPortMatch first = new SerialPortMatch(proxy, matchFile, snListFile);
                // The first match reads the card on COM4 and writes the SN list. The wait is for
                // that write.
                first.Initalize();
                Assert.True(MainWindow.WaitFor(() => File.Exists(snListFile) && File.ReadAllText(snListFile).Contains("COM4")));
                first.Terminate();
                // With no port changed, the first match writes no match file.
                Assert.False(File.Exists(matchFile));

                // Last time the demo card was on COM3.
                File.WriteAllText(snListFile, File.ReadAllText(snListFile).Replace("COM4", "COM3"));
                bool changed = false;
                SerialPortMatch next = new SerialPortMatch(proxy, matchFile, snListFile);
                // The flag is set by the change event, the sign that the match found the card on a
                // different port.
                next.CommPortMatchInfoIsChangedEvent += (sender, e) => changed = true;
                next.Initalize();
                Assert.True(MainWindow.WaitFor(() => changed));
                next.Terminate();

                CommPortMatchInfo match;
                // LoadMatchInfo fills the match from the file. Its COM3 key must map to COM4, the
                // old port to the new one.
                CommPortMatchInfoFile.LoadMatchInfo(matchFile, out match);
                Assert.Equal("COM4", match.CommPortMatchDic.Single(pair => pair.Key == "COM3").Value);
            }
            finally
            {
                // The proxy is terminated before its temp folder is deleted.
                proxy.Terminate();
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void WithoutServerItKeepsRetryingAndSaysSoInItsWindow()
        {
            using (BrightTool tool = new BrightTool())
            {
                // Load made the first attempt; the 3 s timer makes the next ones.
                Assert.True(MainWindow.WaitFor(() => tool.Field<int>("_curRegistServerCnt") >= 2, 5000));
                Assert.False(tool.Field<bool>("_curServerIsValid"));
                // The reconnect timer is still enabled after the failed attempts, so the retries
                // go on.
                Assert.True(tool.Field<Timer>("timer_ReconnectController").Enabled);

                MainWindow.Call(tool.Form, "notifyIcon_MouseClick", null, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));

                // label_NoServer on the display list window is the notice. It holds the zh-CN
                // text, the language the language test also saves last.
                Label notice = (Label)MainWindow.Get(tool.Field<Form>("_displayInfoFrm"), "label_NoServer");
                Assert.True(notice.Visible);
                Assert.Equal("当前未连接到服务!", notice.Text);
            }
        }

        [Fact]
        public void TrayClickFollowsTheLanguageTheMainProgramChose()
        {
            using (BrightTool tool = new BrightTool())
            {
                Form list = tool.Field<Form>("_displayInfoFrm");
                DataGridView grid = (DataGridView)MainWindow.Get(list, "dataGridView_ScreenInfo");
                // Lang.txt as the main program writes it; then the menu item, a list header and the notice.
                string[][] cases =
                {
                    new[] { "en", "Exit", "Adjust Mode", "Not connected to the service!" },
                    new[] { "zh-CN", "退出", "调节模式", "当前未连接到服务!" },
                };
                // Each case is saved, then applied through a tray click, then checked. Ending with
                // zh-CN leaves that language saved for later tests that expect zh-CN text.
                foreach (string[] texts in cases)
                {
                    // FormMain.SaveLanguageTagForBright is the main program's own writer of the
                    // tag. It is called through MainWindow.Call on the type.
                    MainWindow.Call(typeof(Nova.GigabitController.FormMain), "SaveLanguageTagForBright", texts[0]);
                    MainWindow.Call(tool.Form, "notifyIcon_MouseClick", null, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));

                    Assert.Equal(texts[1], tool.Field<ToolStripMenuItem>("ToolStripMenuItem_Exit").Text);
                    // Column 2's header text shows that the display list window follows the
                    // language as well as the tray menu.
                    Assert.Equal(texts[2], grid.Columns[2].HeaderCell.Value);
                    Assert.Equal(texts[3], ((Label)MainWindow.Get(list, "label_NoServer")).Text);
                }
            }
        }

        [Fact]
        public void LogSweepDeletesLogsOlderThanTheKeptDaysAndKeepsNewerOnes()
        {
            using (BrightTool tool = new BrightTool())
            {
                // The cutoff comes from LogEffectiveDays in the config the tool loaded.
                int keptDays = tool.Field<BrightAdjustToolConfig>("_currentDeviceConfig").LogEffectiveDays;
                // A Display-0\Screen1 folder under ADJUSTLOGFOLDER has the layout the sweep walks.
                string screenFolder = global::BrightAdjustTool.StaticCommonInfo.ADJUSTLOGFOLDER + "Display-0\\Screen1\\";
                Directory.CreateDirectory(screenFolder);
                // One log is dated a day older than the kept days and one a day newer. For
                // example, with 30 kept days the logs are dated 31 and 29 days back.
                string oldLog = screenFolder + LogName(DateTime.Now.AddDays(-keptDays - 1));
                string newLog = screenFolder + LogName(DateTime.Now.AddDays(-keptDays + 1));
                File.WriteAllText(oldLog, "old");
                File.WriteAllText(newLog, "new");
                try
                {
                    // The sweep is run by calling its tick handler directly.
                    MainWindow.Call(tool.Form, "timer_DeleteInvalidFile_Tick", null, EventArgs.Empty);

                    Assert.False(File.Exists(oldLog));
                    Assert.True(File.Exists(newLog));
                }
                finally
                {
                    // The whole log folder is removed, so later runs start with no logs.
                    Directory.Delete(global::BrightAdjustTool.StaticCommonInfo.ADJUSTLOGFOLDER, true);
                }
            }
        }

        [Fact]
        public void ASettingMadeWhileTheConfigFileIsLockedIsKept()
        {
            using (BrightTool tool = new BrightTool())
            using (DialogAnswerer answerer = new DialogAnswerer())
            {
                // The dialog handler captures count, so setting count before the second click
                // changes the value that dialog enters.
                decimal count = 5;
                answerer.OnDialog = form =>
                {
                    ((NumericUpDown)MainWindow.Get(form, "_readLightSensorCnt")).Value = count;
                    ((Button)form.AcceptButton).PerformClick();
                };
                // Saved once as it is; set again while another program holds the file.
                MainWindow.Call(tool.Form, "ToolStripMenuItem_AdvancedConfig_Click", null, EventArgs.Empty);
                count = 3;
                // FileShare.None holds the config file for this process alone while the second
                // dialog's save runs.
                using (File.Open(StaticCommonInfo.DEVICECONFIGFILE, FileMode.Open, FileAccess.Read, FileShare.None))
                {
                    MainWindow.Call(tool.Form, "ToolStripMenuItem_AdvancedConfig_Click", null, EventArgs.Empty);
                }

                // The in-memory config must hold 3, the value set while the file was locked.
                Assert.Equal(3, tool.Field<BrightAdjustToolConfig>("_currentDeviceConfig").AutoBrightReadLuxCnt);
            }
        }

        /// <summary>
        /// Month and day are not zero-padded, so the fifth day of the third month ends in
        /// "-3-5.log".
        /// </summary>
        private static string LogName(DateTime day)
        {
            return day.Year + "-" + day.Month + "-" + day.Day + ".log";
        }

        /// <summary>
        /// The tool's window shown as Application.Run shows it (its Load does the start), closed
        /// through its own FormClosing at the end.
        /// </summary>
        private sealed class BrightTool : IDisposable
        {
            /// <summary>
            /// Show raises Load, which does the start. DoEvents then runs the messages queued so
            /// far before the test goes on.
            /// </summary>
            public BrightTool()
            {
                Form = new global::BrightAdjustTool.BrightAdjustTool();
                Form.Show();
                Application.DoEvents();
            }

            public Form Form { get; private set; }

            /// <summary>
            /// Reads a member of the form by name through MainWindow.Get and casts it. A wrong T
            /// throws InvalidCastException.
            /// </summary>
            public T Field<T>(string name)
            {
                return (T)MainWindow.Get(Form, name);
            }

            /// <summary>
            /// Close raises FormClosing, so the tool's own shutdown runs, and then Dispose frees
            /// the form.
            /// </summary>
            public void Dispose()
            {
                Form.Close();
                Form.Dispose();
                // Load hooked the tool to the process-wide exception events; unhook the closed tool.
                foreach (string name in new[] { "UIExceptionEvent", "NonUIExceptionEvent" })
                {
                    // The events are reached through their private static backing fields. Only
                    // handlers whose Target is this form are removed, and others stay.
                    System.Reflection.FieldInfo field = typeof(ExceptionHandle).GetField(name, System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic);
                    Delegate handlers = (Delegate)field.GetValue(null);
                    // A null field means no handlers, so an empty array is walked.
                    foreach (Delegate handler in handlers == null ? new Delegate[0] : handlers.GetInvocationList())
                    {
                        if (handler.Target == Form)
                        {
                            // Delegate.Remove returns a new delegate. It is kept in handlers and
                            // written back once the loop ends.
                            handlers = Delegate.Remove(handlers, handler);
                        }
                    }
                    field.SetValue(null, handlers);
                }
            }
        }
    }
}
