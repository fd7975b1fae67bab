/*
 * Exercises the brightness tool's per-display adjuster and its message service against the demo
 * controller behind LCTServerProxyTest, whose device state lies in files under APPDATA_PATH. Each
 * test builds a Display, which registers the test proxy, reads the first screen on COM4 through
 * ScreenInfoAccessor, and gives DeviceBrightAdjust a fresh temporary root for config and logs that
 * Dispose deletes. Tests put settings in place by XML-serializing them into that config folder,
 * run one pass with Adjust, and then check the brightness byte in the controller's receiving-card
 * file. The message test hosts the tool window on the test thread and sends each client request
 * from a pool thread through Ask.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml.Serialization;
using BrightAdjustTool;
using Nova.Diagnostics;
using SyveTra.GigabitSystem.BrightAdjustTool;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.CommonInfoAccessor;
using SyveTra.GigabitSystem.Test;
using Xunit;

namespace NovaGigabitController.Tests
{
    /// <summary>
    /// The brightness tool's adjuster of one display, on the demo controller's screen as the read
    /// chain gives it, and the tool's message service as a client program reaches it.
    /// </summary>
    public class BrightAdjustTests
    {
        [Fact]
        public void ScheduleModeSendsTheBrightnessDueNowAndLogsASucceededAdjustment()
        {
            using (Display display = new Display())
            {
                // The entry from this minute on is due; the one an hour later is not yet.
                DateTime now = DateTime.Now;
                // The % 24 keeps the later entry a valid hour, so a run at 23:xx gives it hour 0.
                display.Write(StaticCommonInfo.SCHEDUALFILENAME, new List<SchedualItem>
                {
                    new SchedualItem { Hour = now.Hour, Minute = now.Minute, BrightPercent = 37 },
                    new SchedualItem { Hour = (now.Hour + 1) % 24, Minute = now.Minute, BrightPercent = 90 },
                });
                // SetAdjustMode reports whether the mode was taken, so a refused switch fails here
                // rather than showing up later as a wrong brightness.
                Assert.True(display.Adjuster.SetAdjustMode(DisplayAdjustmentType.Schedual));

                CompleteAdjustArgs done = display.Adjust();

                Assert.True(done.IsSendAdjustData);
                Assert.Equal(AdjustBrightResultType.Succeed, done.AdjustInfo.AdjustResult);
                Assert.Equal(37, done.AdjustInfo.AdjustData.BrightPercent);
                // Read back from the controller's file, so this proves the 37 reached the device
                // and was not only reported in the result args.
                Assert.Equal(37, display.DeviceBrightness());
                // One line, in the folder tree the tool's log sweep walks.
                Assert.Single(File.ReadAllLines(display.Adjuster.AdjustLogDirPath + "\\Screen1\\" + now.Year + "-" + now.Month + "-" + now.Day + ".log"));
                // Applied once: the next pass has nothing to do.
                Assert.False(display.Adjuster.AdjustBright());
            }
        }

        [Fact]
        public void SoftAutoModeSendsTheBrightnessTheSensorLuxMapsTo()
        {
            using (Display display = new Display())
            {
                byte[] sensor = File.ReadAllBytes(LCTServerProxyTest.APPDATA_PATH + "FunCard\\200");
                // The sensor reading is the file's first two bytes, low byte first: bytes 0x2C and
                // 0x01 give 300.
                int lux = sensor[0] | (sensor[1] << 8);
                AutoBrightInfo autoBright = new AutoBrightInfo();
                autoBright.LightSensorList = new List<LightSensorAddr> { new LightSensorAddr { FCCommPort = "COM4" } };
                // The entries are listed out of order, with one a lux above the reading and one at
                // zero. Only an entry that matches the reading exactly gives the expected 64;
                // taking the next higher entry would give 100, and the lowest would give 10.
                autoBright.LuxBrightTable = new List<LuxBrightItem>
                {
                    new LuxBrightItem { Lux = lux + 1, BrightPercent = 100 },
                    new LuxBrightItem { Lux = 0, BrightPercent = 10 },
                    new LuxBrightItem { Lux = lux, BrightPercent = 64 },
                };
                display.Write(StaticCommonInfo.AUTOBRIGHTFILENAME, autoBright);
                display.Adjuster.SetAdjustMode(DisplayAdjustmentType.SoftAuto);
                // This lowers the 5 that Display sets for every test.
                display.Adjuster.ReadLightSensorCnt = 2;

                CompleteAdjustArgs done = display.Adjust();

                Assert.Equal(AdjustBrightResultType.Succeed, done.AdjustInfo.AdjustResult);
                Assert.Equal(64, display.DeviceBrightness());
            }
        }

        [Fact]
        public void ClientSetsTheModeByNameAndIsRefusedUnregisteredOrWithAnUndefinedName()
        {
            using (Display display = new Display())
            {
                // global:: makes the first BrightAdjustTool bind to the namespace, which the using
                // above also imports, rather than to the form class.
                Form tool = new global::BrightAdjustTool.BrightAdjustTool();
                tool.Show();
                // Showing the form and pumping once lets its Load run before any request is sent.
                Application.DoEvents();
                MsgBrightAdjustClient client = new MsgBrightAdjustClient(5000);
                try
                {
                    ((Dictionary<string, DeviceBrightAdjust>)MainWindow.Get(tool, "_allDisplayAdjustObjDic")).Add("COM4-1", display.Adjuster);
                    client.Initalize();
                    List<ReceiveDataArgs> broadcasts = new List<ReceiveDataArgs>();
                    // Broadcasts are collected from the start, so the AdjustModeChanged sent after
                    // SetAdjustMode is not missed.
                    client.BroadcastEvent += (sender, e) => broadcasts.Add(e);
                    MessageBaseInfo screen = new MessageBaseInfo { PortNameOrSupperDisplayStr = "COM4", Index = 0 };
                    string reply;

                    // This is sent before RegistSoftWare: an unregistered client is refused with
                    // ErrHwnd.
                    Assert.Equal(MessageResult.ErrHwnd, Ask(() => client.SendMessage(OperationProgress.GetAdjustMode, screen, null, out reply)));

                    Assert.Equal(MessageResult.Normalresult, Ask(() => client.SendMessage(OperationProgress.RegistSoftWare, null, null, out reply)));
                    Assert.Equal(MessageResult.Normalresult, Ask(() => client.SendMessage(OperationProgress.SetAdjustMode, screen, "Schedual", out reply)));
                    string mode = null;
                    Assert.Equal(MessageResult.Normalresult, Ask(() => client.SendMessage(OperationProgress.GetAdjustMode, screen, null, out mode)));
                    // The mode comes back as the enum member's name, so Enum.Parse turns it back
                    // into Schedual.
                    Assert.Equal(DisplayAdjustmentType.Schedual, (DisplayAdjustmentType)Enum.Parse(typeof(DisplayAdjustmentType), mode));
                    // The broadcast may arrive after the reply, so it is awaited for up to 2
                    // seconds instead of being checked at once.
                    Assert.True(MainWindow.WaitFor(() => broadcasts.Exists(b => b.Operation == OperationProgress.AdjustModeChanged), 2000));

                    // A name that is no member of DisplayAdjustmentType is refused with ErrData.
                    Assert.Equal(MessageResult.ErrData, Ask(() => client.SendMessage(OperationProgress.SetAdjustMode, screen, "Dimmed", out reply)));
                }
                finally
                {
                    client.Terminate();
                    tool.Close();
                    tool.Dispose();
                    // Otherwise the static events would keep the closed form reachable and would
                    // still call its handlers in later tests.
                    UnhookExceptionEvents(tool);
                }
            }
        }

        /// <summary>
        /// Sends from another thread while this one, the tool window's thread, runs its messages:
        /// the tool handles each request on its window's thread.
        /// </summary>
        private static MessageResult Ask(Func<MessageResult> send)
        {
            // The blocking SendMessage runs on a pool thread while this thread keeps pumping
            // inside WaitFor, so the tool can answer the request instead of waiting behind it.
            Task<MessageResult> task = Task.Run(send);
            MainWindow.WaitFor(() => task.IsCompleted, 10000);
            // If the task is still running after the 10 seconds, Result blocks until it ends and
            // rethrows any failure wrapped in an AggregateException.
            return task.Result;
        }

        /// <summary>
        /// Load hooked the tool to the process-wide exception events; unhook the closed tool.
        /// </summary>
        private static void UnhookExceptionEvents(Form tool)
        {
            foreach (string name in new[] { "UIExceptionEvent", "NonUIExceptionEvent" })
            {
                // The static non-public fields named after the events hold their handler
                // delegates.
                System.Reflection.FieldInfo field = typeof(ExceptionHandle).GetField(name, System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic);
                Delegate handlers = (Delegate)field.GetValue(null);
                // A null field means the event has no handlers, so the loop gets an empty list.
                foreach (Delegate handler in handlers == null ? new Delegate[0] : handlers.GetInvocationList())
                {
                    if (handler.Target == tool)
                    {
                        // Delegate.Remove returns a new delegate, which is why the result is
                        // written back with SetValue; removing the last handler leaves null.
                        handlers = Delegate.Remove(handlers, handler);
                    }
                }
                field.SetValue(null, handlers);
            }
        }

        /// <summary>
        /// The demo controller's first screen, read as the tool's read chain reads it, with an
        /// adjuster in a config folder and a log folder of its own.
        /// </summary>
        private sealed class Display : IDisposable
        {
            private readonly LCTServerProxyTest _proxy = new LCTServerProxyTest();
            /// <summary>
            /// A fresh GUID per Display keeps each test's config and log files apart.
            /// </summary>
            private readonly string _root = Path.Combine(Path.GetTempPath(), "BrightAdjustTests-" + Guid.NewGuid().ToString("N"));

            public Display()
            {
                _proxy.Initalize();
                string version;
                // The test proxy must be initialized and registered before the screen read uses
                // it; the window name is passed empty.
                _proxy.Register("", out version);

                List<ILEDDisplayInfo> screens = null;
                ManualResetEvent read = new ManualResetEvent(false);
                // The read completes through the callback, which stores the screens and signals
                // read, and the constructor waits up to 5 seconds for it.
                new ScreenInfoAccessor(_proxy, NSCardType.TYPE_COM, "COM4").LoadDviScreenInfoFromHW((sender, e) =>
                {
                    screens = ((ScreenDviInfoObj)e.SoftwareSpaceObj).DisplayInfoList;
                    read.Set();
                });
                Assert.True(read.WaitOne(5000));
                // The screens are grouped under their port name COM4, and the first physical
                // display built from them is the one the adjuster drives.
                PhysicalDisplayInfo physical = ConstructPhysicalDisplaynInfo.ConstructPhysicalDisplay(
                    new Dictionary<string, List<ILEDDisplayInfo>> { { "COM4", screens } }, null)[0];

                // The config folder given here becomes ConfigDirPath, where Write puts the
                // settings files.
                Adjuster = new DeviceBrightAdjust(_proxy, physical.PhysicalScreenName, ChipType.Common, physical.LedInfoDic,
                    new Dictionary<string, List<SenderRedundancyInfo>>(), _root + "\\Config\\Screen1", false, false);
                Adjuster.AdjustLogDirPath = _root + "\\Log\\Display-0";
                Adjuster.AutoBrightDetectPeriod = 60000;
                Adjuster.ReadLightSensorCnt = 5;
            }

            public DeviceBrightAdjust Adjuster { get; private set; }

            public void Write<T>(string fileName, T content)
            {
                Directory.CreateDirectory(Adjuster.ConfigDirPath);
                // FileMode.Create replaces an existing file, so each Write leaves exactly the
                // serialized content.
                using (FileStream stream = new FileStream(Adjuster.ConfigDirPath + "\\" + fileName, FileMode.Create))
                {
                    new XmlSerializer(typeof(T)).Serialize(stream, content);
                }
            }

            /// <summary>One adjustment, as the tool's pass starts it, up to its completion.</summary>
            public CompleteAdjustArgs Adjust()
            {
                CompleteAdjustArgs done = null;
                ManualResetEvent completed = new ManualResetEvent(false);
                // The handler is attached before AdjustBright, so a completion raised quickly is
                // still caught; each call to Adjust attaches another handler.
                Adjuster.CompleteAdjustEvent += (sender, e) => { done = e; completed.Set(); };
                // AdjustBright returns false when there is nothing to apply, as the schedule
                // test's second call shows, so true here means a pass started.
                Assert.True(Adjuster.AdjustBright());
                Assert.True(completed.WaitOne(10000));
                return done;
            }

            /// <summary>The brightness the demo controller's receiving cards hold.</summary>
            public byte DeviceBrightness()
            {
                // The file is read again on each call, so the value reflects what the last
                // adjustment wrote.
                return File.ReadAllBytes(LCTServerProxyTest.APPDATA_PATH + "Scanner\\500")[0];
            }

            public void Dispose()
            {
                _proxy.Terminate();
                // Directory.Delete throws on a missing folder, and a test may never have written
                // anything under the root.
                if (Directory.Exists(_root))
                {
                    Directory.Delete(_root, true);
                }
            }
        }
    }
}
