using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Nova.GigabitController;

namespace NovaGigabitController.Tests
{
    /// <summary>
    /// The main window as Program.Main starts it, reached through its own members: its fields,
    /// handlers and menu items are private, so the tests look them up by name.
    /// </summary>
    public sealed class MainWindow : IDisposable
    {
        private const BindingFlags ANY = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        private static Exception _uiException;

        static MainWindow()
        {
            // An exception of the window's own code fails the test that caused it.
            Application.ThreadException += (sender, e) => _uiException = _uiException ?? e.Exception;
        }

        public MainWindow()
        {
            _uiException = null;
            Form = new FormMain();
            Form.Show();
            Application.DoEvents();
            ThrowUIException();
        }

        public FormMain Form { get; private set; }

        /// <summary>A private field of the window (a control, a list, the proxy ...).</summary>
        public T Field<T>(string name)
        {
            return (T)Get(Form, name);
        }

        /// <summary>Clicks a menu item or toolbar button of the window, as a user would.</summary>
        public void Click(string itemName)
        {
            Field<ToolStripItem>(itemName).PerformClick();
            Application.DoEvents();
            ThrowUIException();
        }

        /// <summary>Rethrows the first exception the window's code raised on the UI thread.</summary>
        public static void ThrowUIException()
        {
            Exception ex = _uiException;
            _uiException = null;
            if (ex != null)
            {
                throw new InvalidOperationException("The window's code failed", ex);
            }
        }

        /// <summary>Runs the window's message loop until the condition holds (or the time is up).</summary>
        public static bool WaitFor(Func<bool> condition, int milliseconds = 10000)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!condition())
            {
                if (watch.ElapsedMilliseconds > milliseconds)
                {
                    return false;
                }
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            return true;
        }

        /// <summary>A private field or property of any object of the program.</summary>
        public static object Get(object target, string name)
        {
            Type type = target as Type ?? target.GetType();
            object instance = target is Type ? null : target;
            for (; type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, ANY);
                if (field != null)
                {
                    return field.GetValue(instance);
                }
                PropertyInfo property = type.GetProperty(name, ANY);
                if (property != null)
                {
                    return property.GetValue(instance, null);
                }
            }
            throw new MissingMemberException(target.ToString(), name);
        }

        /// <summary>Calls a private method of any object of the program.</summary>
        public static object Call(object target, string name, params object[] args)
        {
            Type type = target as Type ?? target.GetType();
            return type.GetMethod(name, ANY).Invoke(target is Type ? null : target, args);
        }

        public void Dispose()
        {
            // The window's connections end first, as its closing would end them, so that no notice
            // of the server stopped below reaches the closed window.
            Call(Form, "TerminateServerProxy");
            Call(Form, "UnInitializeUDP");
            Field<System.Threading.Timer>("_reRegisterTimer")?.Dispose();
            Form.Dispose();
            // The window starts the server and the brightness tool; neither outlives the test.
            Stop("BrightAdjustTool");
            Stop("MarsServerProvider");
        }

        /// <summary>
        /// Ends the processes of the named program that the window started from this folder. Under
        /// Mono their process name is the runtime's, so they are found by the .exe they run.
        /// </summary>
        public static void Stop(string programName)
        {
            foreach (string folder in Directory.GetDirectories("/proc"))
            {
                int id;
                string commandLine;
                try
                {
                    commandLine = File.ReadAllText(Path.Combine(folder, "cmdline"));
                }
                catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
                {
                    continue;
                }
                if (int.TryParse(Path.GetFileName(folder), out id) && commandLine.Contains(Application.StartupPath) && commandLine.Contains(programName + ".exe"))
                {
                    try
                    {
                        Process process = Process.GetProcessById(id);
                        process.Kill();
                        process.WaitForExit(5000);
                    }
                    catch (Exception ex) when (ex is ArgumentException || ex is InvalidOperationException)
                    {
                    }
                }
            }
        }
    }
}
