/*
 * Tests drive the real main window, through the MainWindow helper, against a server process
 * started by the nested Server class. They cover registration, failure without a server,
 * reconnect, the search that switches the window to an LCTServerNetProxy and back, the connection
 * details, and registering again after the server is killed and restarted. ReadScreens polls the
 * window's private screen dictionary until it holds a different instance with at least one screen,
 * so each step waits for the read the step before started. Server blocks until the server's TCP
 * port accepts connections, and its Dispose kills the process. In the using pairs the window is
 * disposed before the Server.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using Nova.GigabitController;
using SyveTra.GigabitSystem.Common;
using SyveTra.Message.Client;
using Xunit;
using Screens = System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<SyveTra.GigabitSystem.Common.ILEDDisplayInfo>>;

namespace NovaGigabitController.Tests
{
    /// <summary>
    /// The main window and the server (the stand-in MarsServerProvider): registration at start-up
    /// and without a server, reconnect, the search for asynchronous systems and back to the local
    /// system, the connection details, and a lost server started anew.
    /// </summary>
    public class ServerTests
    {
        [Fact]
        public void StartupRegistersWithTheServerAndReadsTheDemoScreen()
        {
            using (new Server())
            using (MainWindow window = new MainWindow())
            {
                // Registration happens while the window is built, so both checks hold at once with
                // no wait.
                Assert.True(window.Field<object>("_proxy") is LCTServerMessageProxy && window.Field<bool>("_isConnectServer"));
                Screens served = ReadScreens(window);

                window.Click("ToolStripMenuItem_enterDemo");

                // The screens are compared as text through Describe because entering demo mode
                // produces new screen objects.
                Assert.Equal(Describe(served), Describe(ReadScreens(window, served)));
            }
        }

        [Fact]
        public void WithoutServerRegistrationFailsAndTheWindowShowsItIsNotConnected()
        {
            using (MainWindow window = new MainWindow())
            {
                // A single assertion covers both: it fails if the window thinks it is connected or
                // if the LED button is enabled.
                Assert.False(window.Field<bool>("_isConnectServer") || window.Field<ToolStripItem>("toolStripButton_LED").Enabled);
                string notConnected;
                // The expected status text is taken from the window's own language table under
                // "UnconnectedToServer"; the lookup must succeed for the test to continue.
                Assert.True(CustomTransform.GetLanguageString("UnconnectedToServer", window.Field<Hashtable>("_hsLangTable"), out notConnected));
                Assert.Equal(notConnected, window.Field<ToolStripStatusLabel>("toolStripStatusLabel_ServerStatus").Text);
            }
        }

        [Fact]
        public void ReconnectShowsTheControllersAgain()
        {
            using (new Server())
            using (MainWindow window = new MainWindow())
            {
                Screens before = ReadScreens(window);
                Label count = window.Field<Label>("label_ControlSystemCount");

                window.Field<ToolStripItem>("toolStripMenuItem_Reconnect").PerformClick();

                // The click clears the controller count before it returns, so the count only gets
                // back to "1" after the system has been read again.
                Assert.NotEqual("1", count.Text);
                Assert.True(MainWindow.WaitFor(() => count.Text == "1"));
                ReadScreens(window, before);
            }
        }

        [Fact]
        public void SearchFindsTheServerOnThisMachineAndTheLocalSystemRegistersAgain()
        {
            using (new Server())
            using (MainWindow window = new MainWindow())
            {
                Screens local = ReadScreens(window);
                // The window sets _udpper some time after start-up, and the search relies on it,
                // so the test waits for it first.
                Assert.True(MainWindow.WaitFor(() => window.Field<object>("_udpper") != null));

                window.Click("ToolStripMenuItem_searchAsySys");

                // The search finds the server on this machine and registers through an
                // LCTServerNetProxy, so the window's proxy type changes.
                Assert.True(MainWindow.WaitFor(() => window.Field<bool>("_isConnectServer") && window.Field<object>("_proxy") is LCTServerNetProxy));
                ToolStripMenuItem found = (ToolStripMenuItem)window.Field<ToolStripMenuItem>("toolStripMenuItem_changeDevice").DropDownItems[0];
                Assert.True(found.Text == "127.0.0.1" && found.Checked);
                Assert.Equal("127.0.0.1:9966", window.Field<Label>("label_remoteAddr").Text);
                // Passing the local screens makes ReadScreens wait for a read made under the new
                // registration.
                Screens asynchronous = ReadScreens(window, local);

                window.Click("ToolStripMenuItem_synchronized");

                // Switching back to the synchronized system is finished when Click returns, so no
                // wait is needed here.
                Assert.True(window.Field<object>("_proxy") is LCTServerMessageProxy && window.Field<bool>("_isConnectServer"));
                ReadScreens(window, asynchronous);
            }
        }

        [Fact]
        public void SearchWhileAnotherProgramHoldsTheSearchPortDoesNotFail()
        {
            // ExclusiveAddressUse stops the window from binding the same address and port while
            // this socket holds them.
            using (Socket other = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp) { ExclusiveAddressUse = true })
            {
                List<string> localIPs = new List<string>();
                FormMain.GetAvaliableIPAddress(ref localIPs);
                // The socket takes the first address that FormMain itself lists, at 9966, which is
                // the endpoint the window's check tries to open.
                other.Bind(new IPEndPoint(IPAddress.Parse(localIPs[0]), 9966));
                using (MainWindow window = new MainWindow())
                {
                    // The window's check of the local address has tried to open the port.
                    MainWindow.WaitFor(() => false, 2000);
                    // The window's bind failed, so it keeps no UDP object.
                    Assert.Null(window.Field<object>("_udpper"));

                    // There is no assertion after the click: the test passes as long as searching
                    // without the UDP object throws nothing.
                    window.Click("ToolStripMenuItem_searchAsySys");
                }
            }
        }

        [Fact]
        public void ConnectionDetailsListTheServersEquipment()
        {
            using (new Server())
            using (MainWindow window = new MainWindow())
            {
                // The private link handler is called directly, with a null sender and null event
                // arguments.
                MainWindow.Call(window.Form, "linkLabel_DetailInfo_LinkClicked", null, null);

                DataGridView grid = (DataGridView)MainWindow.Get(window.Field<FrmConnectInfo>("_frmConnectInfo"), "dataGridView_ConnectInfo");
                // The first grid row must show port COM4 in column 0 and 1 in column 2.
                Assert.Equal(new object[] { "COM4", 1 }, new[] { grid[0, 0].Value, grid[2, 0].Value });
                ReadScreens(window);
            }
        }

        [Fact]
        public void WhenTheServerIsLostTheWindowRegistersAgainWithTheServerStartedAnew()
        {
            // The server is created outside a using block so it can be replaced; the finally block
            // disposes whichever instance is current.
            Server server = new Server();
            try
            {
                using (MainWindow window = new MainWindow())
                {
                    Screens before = ReadScreens(window);

                    // Killing the server closes the connection, which ends the registration, so
                    // the proxy's IsRegisted turns false.
                    server.Dispose();
                    Assert.True(MainWindow.WaitFor(() => !window.Field<ILCTServerBaseProxy>("_proxy").IsRegisted));
                    server = new Server();

                    // The window registers again 7 s after the loss and reads the screens anew.
                    ReadScreens(window, before, 20000);
                    Assert.True(window.Field<ILCTServerBaseProxy>("_proxy").IsRegisted);
                }
            }
            finally
            {
                server.Dispose();
            }
        }

        /// <summary>
        /// Waits until the window holds screens read after <paramref name="earlier"/> (a new list; the
        /// reads it starts run on after the call that starts them) and returns them.
        /// </summary>
        private static Screens ReadScreens(MainWindow window, Screens earlier = null, int milliseconds = 10000)
        {
            Screens read = null;
            // read is set inside the lambda so the last value polled is returned. The comparison
            // with earlier is by reference, and when earlier is null any non-empty read is
            // accepted.
            Assert.True(MainWindow.WaitFor(() => (read = window.Field<Screens>("_allCommPortLedDisplayDic")) != earlier && read.Values.Any(list => list.Count > 0), milliseconds));
            return read;
        }

        private static string Describe(Screens screens)
        {
            // Screens are flattened per port, for example a 256x128 screen at 16,8 on COM4 gives
            // "COM4: 16,8 256x128", and entries are joined with "; ".
            return string.Join("; ", screens.SelectMany(port => port.Value.Select(screen => port.Key + ": " + screen.X + "," + screen.Y + " " + screen.Width + "x" + screen.Height)));
        }

        /// <summary>
        /// The server, started as FormMain_Load starts it, before the window: under the test runner
        /// the window's constructor stops before it sets the server's path (it parses
        /// Application.ProductVersion, the runner's "2.9.3+…"), so the window starts none itself.
        /// The brightness tool's tests start it the same way.
        /// </summary>
        internal sealed class Server : IDisposable
        {
            /// <summary>
            /// The field initializer starts the process before the constructor body runs; the path
            /// is under the program's folder.
            /// </summary>
            private readonly Process _process = Process.Start(Application.StartupPath + "\\MarsServerProvider\\MarsServerProvider.exe");

            public Server()
            {
                // Up before anything connects to it, as FormMain_Load waits for it.
                int port = (int)MainWindow.Call(typeof(LCTServerMessageProxy), "ReadServerPort");
                // The result of WaitFor is not checked, so the constructor returns when the wait
                // ends whether or not the port ever answered.
                MainWindow.WaitFor(() =>
                {
                    try
                    {
                        // Each attempt opens a connection to the port and closes it at once; a
                        // SocketException means nothing is listening there yet.
                        new TcpClient(IPAddress.Loopback.ToString(), port).Close();
                        return true;
                    }
                    catch (SocketException)
                    {
                        return false;
                    }
                });
            }

            public void Dispose()
            {
                // The HasExited check lets Dispose run on a server that has already stopped, as
                // happens when the lost-server test disposes it twice.
                if (!_process.HasExited)
                {
                    _process.Kill();
                    // Dispose returns only after the process has actually ended.
                    _process.WaitForExit();
                }
            }
        }
    }
}
