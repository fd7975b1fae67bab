/*
 * Tests saving and restoring the main controller program's configuration. The export and import
 * buttons of Frm_ImportExportAllConfig are driven through ClickWithFile, which answers the file
 * dialog by finding its file name box and returns the messages shown. The start position is set
 * through a MainWindow's menu and then read by a second MainWindow. The program config is checked
 * by running NovaGigabitController.exe under mono as another process and closing its window
 * through the X11 helper. Files under the config folder and the documents LCT folder are shared
 * with other runs, so the tests delete what they made in finally blocks.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Nova.GigabitController;
using SyveTra.GigabitSystem.Common;
using Xunit;

namespace NovaGigabitController.Tests
{
    /// <summary>
    /// Configuration files: export and import of the config folder, the main window's start position,
    /// the program config saved on exit.
    /// </summary>
    public class ConfigFileTests
    {
        /// <summary>
        /// This is the English main-form resource file. Passed as the language file, it makes the
        /// config window show its messages in English.
        /// </summary>
        private static readonly string EnglishMainFile = Application.StartupPath + "\\Lang\\en\\FormMain.en.resources";

        [Fact]
        public void ExportThenImportGivesBackTheConfigFolder()
        {
            string configFile = ConstValue.CONFIG_FOLDER + "ExportTest\\screen.xml";
            string documentFile = ConstValue.MYDOCUMENT_PATH + "LCT\\project.txt";
            // These are all the folders the export test can create or restore. DeleteFolders
            // clears them before the import and again at the end.
            string[] folders = { ConstValue.CONFIG_FOLDER + "ExportTest", ConstValue.CONFIG_FOLDER + "LCT", ConstValue.MYDOCUMENT_PATH + "LCT" };
            Directory.CreateDirectory(Path.GetDirectoryName(configFile));
            File.WriteAllText(configFile, "<Screen Width=\"128\" />");
            string freshZip = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".zip");
            // Two zip paths under the temp folder: freshZip is exported while no project folder
            // exists, and zip is exported after one does.
            string zip = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".zip");
            try
            {
                // On a fresh home there is no project folder yet: the export makes it.
                Assert.Equal(new[] { "导出配置成功!" }, ClickWithFile("crystalButton_Export_Click", freshZip));
                File.WriteAllText(documentFile, "project");
                // A file of a subfolder that cannot be copied fails the export.
                Directory.CreateDirectory(ConstValue.MYDOCUMENT_PATH + "LCT\\Screens");
                // FileShare.None keeps this file open for this process alone, so the export cannot
                // copy it while the using lasts.
                using (File.Open(ConstValue.MYDOCUMENT_PATH + "LCT\\Screens\\screen.xml", FileMode.Create, FileAccess.ReadWrite, FileShare.None))
                {
                    Assert.Equal(new[] { "导出配置失败!" }, ClickWithFile("crystalButton_Export_Click", zip));
                }
                // Once the lock is released, the same export succeeds into zip.
                Assert.Equal(new[] { "导出配置成功!" }, ClickWithFile("crystalButton_Export_Click", zip));

                // Deleting the folders first shows that the import recreates them from the zip.
                DeleteFolders(folders);
                Assert.Equal(new[] { "导入配置成功!" }, ClickWithFile("crystalButton_Import_Click", zip));

                Assert.Equal("<Screen Width=\"128\" />", File.ReadAllText(configFile));
                Assert.Equal("project", File.ReadAllText(documentFile));

                // A failed import leaves the project folder as it is.
                File.WriteAllText(documentFile, "current");
                // freshZip is reused and overwritten with text, so it is no longer a zip.
                File.WriteAllText(freshZip, "not a zip");
                Assert.Equal(new[] { "导入配置失败!" }, ClickWithFile("crystalButton_Import_Click", freshZip));
                Assert.Equal("current", File.ReadAllText(documentFile));
            }
            finally
            {
                File.Delete(freshZip);
                File.Delete(zip);
                DeleteFolders(folders);
            }
        }

        [Fact]
        public void ImportOfAFileThatIsNoZipReportsUnZipFailed()
        {
            string notZip = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".zip");
            File.WriteAllText(notZip, "not a zip");
            try
            {
                // With the English resources, the failure message is the English one.
                Assert.Equal(new[] { "Failed to import the configuration!" }, ClickWithFile("crystalButton_Import_Click", notZip, EnglishMainFile));
            }
            finally
            {
                File.Delete(notZip);
            }
        }

        [Fact]
        public void StartPositionSetInTheWindowIsReadAtTheNextStart()
        {
            using (MainWindow first = new MainWindow())
            using (DialogAnswerer answerer = new DialogAnswerer())
            {
                // The position dialog gets StartX 50 and StartY 40 and is confirmed with its ok
                // button.
                answerer.OnDialog = form =>
                {
                    Frm_SetMainPosition position = (Frm_SetMainPosition)form;
                    position.StartX = 50;
                    position.StartY = 40;
                    ((Button)MainWindow.Get(position, "crystalButton_ok")).PerformClick();
                };
                first.Click("ToolStripMenuItem_SetStart");
                Assert.Equal(new Point(50, 40), first.Form.Location);
            }

            using (MainWindow next = new MainWindow())
            {
                // A second window, made after the first is disposed, must start at (50, 40), the
                // position saved by the first.
                Assert.Equal(new Point(50, 40), next.Form.Location);
            }
        }

        [Fact]
        public void ProgramConfigSavedOnExitIsTheOneReadAtTheNextStart()
        {
            // A config with the language chosen and no resolutions: the start puts the default
            // resolutions in, the exit saves both.
            ProgramConfig config = new ProgramConfig();
            config.LastLangExtern = "en";
            ProgramConfig.SaveConfigFile(ConstValue.APPLICATION_CONFIG_FILE, config);
            // The scanner page config is deleted here; its return after the run shows the program
            // wrote it.
            File.Delete(ConstValue.SCANNER_PAGE_CONFIG_FILE);
            // The start ends by writing the start position file when there is none.
            string positionFile = ConstValue.CONFIG_FOLDER + "SyveTraexeconfig.xml";
            // With no position file, its appearance marks the end of the program's start.
            File.Delete(positionFile);
            try
            {
                // The program runs in its own process, launched with mono from the start-up
                // folder. UseShellExecute false starts the executable directly.
                ProcessStartInfo start = new ProcessStartInfo("mono", "NovaGigabitController.exe");
                start.WorkingDirectory = Application.StartupPath;
                start.UseShellExecute = false;
                using (Process program = Process.Start(start))
                {
                    try
                    {
                        // SpinUntil polls up to 60000 ms for the position file.
                        Assert.True(SpinWait.SpinUntil(() => File.Exists(positionFile), 60000));
                        // No main window of this process may carry the title: its exit would end the tests.
                        Assert.Empty(Application.OpenForms.OfType<FormMain>());
                        // Closing through X11, as the close box would, lets the program leave
                        // through its own exit path, which saves the config.
                        Assert.True(X11.CloseWindow("LED显示屏控制系统"));
                        Assert.True(program.WaitForExit(30000));
                    }
                    finally
                    {
                        // The kill runs only when the program is still alive, so a hung program
                        // does not outlive the test.
                        if (!program.HasExited)
                        {
                            program.Kill();
                        }
                    }
                }

                Assert.True(File.Exists(ConstValue.SCANNER_PAGE_CONFIG_FILE));
                // Program is looked up by name in FormMain's assembly. ReadConfigFile loads
                // _programConfig, which is then read out.
                Type programType = typeof(FormMain).Assembly.GetType("Nova.GigabitController.Program");
                MainWindow.Call(programType, "ReadConfigFile");
                ProgramConfig loaded = (ProgramConfig)MainWindow.Get(programType, "_programConfig");
                // SetDefaultResolution gives the test's config the resolutions the start is
                // expected to have added.
                config.SetDefaultResolution();
                Assert.Equal("en", loaded.LastLangExtern);
                Assert.Equal(config.DviResolutionInfoList, loaded.DviResolutionInfoList);
            }
            finally
            {
                // The saved program config is deleted so later starts do not read the language set
                // here.
                File.Delete(ConstValue.APPLICATION_CONFIG_FILE);
            }
        }

        /// <summary>
        /// Clicks a button of the config file window and answers its file dialog with the given file;
        /// gives the messages shown.
        /// </summary>
        private static string[] ClickWithFile(string handler, string fileName, string langFile = null)
        {
            using (Frm_ImportExportAllConfig frm = new Frm_ImportExportAllConfig())
            using (DialogAnswerer answerer = new DialogAnswerer())
            {
                // The zh-CN resources are used unless a language file is given, so the default
                // messages are the zh-CN ones.
                frm.UpdateLanguage(langFile ?? Application.StartupPath + "\\Lang\\zh-CN\\FormMain.zh-CN.resources", null);
                answerer.OnDialog = dialog =>
                {
                    FileNameBox(dialog).Text = fileName;
                    ((Button)dialog.AcceptButton).PerformClick();
                };
                MainWindow.Call(frm, handler, null, EventArgs.Empty);
                // These are the messages the answerer collected while the handler ran.
                return answerer.Messages.ToArray();
            }
        }

        /// <summary>The file name box of a file dialog (Mono shows it as a managed form).</summary>
        private static ComboBox FileNameBox(System.Windows.Forms.Control parent)
        {
            foreach (System.Windows.Forms.Control child in parent.Controls)
            {
                // The search is depth-first. A child that is not a ComboBox is searched itself,
                // while a ComboBox that is not in DropDown style is skipped without searching
                // inside it.
                ComboBox box = child as ComboBox ?? FileNameBox(child);
                if (box != null && box.DropDownStyle == ComboBoxStyle.DropDown)
                {
                    return box;
                }
            }
            // Null means no editable combo box was found at any depth.
            return null;
        }

        /// <summary>
        /// Closes another program's window as its close box does: the X display sends the window
        /// WM_DELETE_WINDOW.
        /// </summary>
        private static class X11
        {
            /// <summary>
            /// This is Xlib's event type code for ClientMessage.
            /// </summary>
            private const int CLIENT_MESSAGE = 33;

            [StructLayout(LayoutKind.Sequential)]
            private struct ClientMessageEvent
            {
                public int Type;
                public IntPtr Serial;
                public bool SendEvent;
                public IntPtr Display;
                public IntPtr Window;
                public IntPtr MessageType;
                public int Format;
                public IntPtr Data0, Data1, Data2, Data3, Data4;
            }

            [DllImport("libX11")] private static extern IntPtr XOpenDisplay(IntPtr name);
            [DllImport("libX11")] private static extern int XCloseDisplay(IntPtr display);
            [DllImport("libX11")] private static extern IntPtr XDefaultRootWindow(IntPtr display);
            [DllImport("libX11")] private static extern int XQueryTree(IntPtr display, IntPtr window, out IntPtr root, out IntPtr parent, out IntPtr children, out int count);
            [DllImport("libX11")] private static extern int XFetchName(IntPtr display, IntPtr window, out IntPtr name);
            [DllImport("libX11")] private static extern int XFree(IntPtr data);
            [DllImport("libX11")] private static extern IntPtr XInternAtom(IntPtr display, string name, bool onlyIfExists);
            [DllImport("libX11")] private static extern int XSendEvent(IntPtr display, IntPtr window, bool propagate, IntPtr mask, ref ClientMessageEvent e);

            /// <summary>Closes the top-level window whose title starts with the given text.</summary>
            public static bool CloseWindow(string titleStart)
            {
                // A null name opens the default display named by the DISPLAY environment variable.
                IntPtr display = XOpenDisplay(IntPtr.Zero);
                IntPtr root, parent, children, name;
                int count;
                // XQueryTree lists the root's direct children as an Xlib-allocated array of count
                // window ids. The array is freed in finally.
                XQueryTree(display, XDefaultRootWindow(display), out root, out parent, out children, out count);
                try
                {
                    for (int i = 0; i < count; i++)
                    {
                        // The i-th window id is read at offset i times the pointer size.
                        IntPtr window = Marshal.ReadIntPtr(children, i * IntPtr.Size);
                        // Windows without a name are skipped.
                        if (XFetchName(display, window, out name) == 0 || name == IntPtr.Zero)
                        {
                            continue;
                        }
                        string title = Marshal.PtrToStringAnsi(name);
                        // The title is copied to a managed string before the Xlib buffer is freed.
                        XFree(name);
                        if (title.StartsWith(titleStart, StringComparison.Ordinal))
                        {
                            ClientMessageEvent e = new ClientMessageEvent();
                            e.Type = CLIENT_MESSAGE;
                            e.Window = window;
                            e.MessageType = XInternAtom(display, "WM_PROTOCOLS", false);
                            e.Format = 32;
                            // A WM_PROTOCOLS message of format 32 with WM_DELETE_WINDOW in its
                            // first data slot is the window-manager close request.
                            e.Data0 = XInternAtom(display, "WM_DELETE_WINDOW", false);
                            // An event mask of zero sends the event to the client that owns the
                            // window. A nonzero status only means it was sent, so the caller still
                            // waits for the exit.
                            return XSendEvent(display, window, false, IntPtr.Zero, ref e) != 0;
                        }
                    }
                    return false;
                }
                finally
                {
                    XFree(children);
                    // The children array is freed before the display connection is closed.
                    XCloseDisplay(display);
                }
            }
        }

        /// <summary>
        /// Deletes each folder that exists, with everything in it. Missing folders are skipped.
        /// </summary>
        private static void DeleteFolders(string[] folders)
        {
            foreach (string folder in folders)
            {
                if (Directory.Exists(folder))
                {
                    Directory.Delete(folder, true);
                }
            }
        }
    }
}
