// Plain stand-in for the server (MarsServerProvider) and the device behind it. It listens on
// 127.0.0.1 at the port of its setting ServerPort (MarsServerProvider.exe.config), accepts the
// registrations of LCTServerMessageProxy and LCTServerNetProxy, reports its equipment table, and
// serves each request by handing it to the demo controller LCTServerProxyTest, which answers
// from the demo data. On the same port it answers the UDP search for asynchronous systems with its
// name. It ends when no program has been registered with it for 30 s. The frames are described at
// the top of stubs/SyveTra.Message.Client/ServerFrame.cs.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Nova.Net.Udp;
using Newtonsoft.Json.Linq;
using SyveTra.GigabitSystem.Test;
using SyveTra.Message.Client;

namespace MarsServerProvider
{
    /// <summary>
    /// 服务（替身）
    /// </summary>
    internal static class Server
    {
        #region Fields

        /// <summary>回答异步系统搜索时发送的名称</summary>
        private const string SERVER_NAME = "MarsServerProvider";

        /// <summary>
        /// 没有客户端登录这段时间（毫秒）后服务退出：启动它的程序按进程名结束它，而 Mono 下进程名是运行时的
        /// </summary>
        private const int IDLE_EXIT_TIME = 30000;

        private static readonly List<Connection> _registered = new List<Connection>();
        private static LCTServerProxyTest _device;
        private static DateTime _idleSince = DateTime.Now;
        private static Timer _idleTimer;

        #endregion

        #region Methods

        public static void Run()
        {
            int port = int.Parse(ConfigurationManager.AppSettings["ServerPort"]);
            _device = new LCTServerProxyTest();
            _device.Initalize();

            TcpListener listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();

            UdpPeer search = new UdpPeer(IPAddress.Loopback.ToString(), port);
            search.ReceiveData += (sender, e) => search.Send(Encoding.Unicode.GetBytes(SERVER_NAME), e.RemoteIP);
            search.Start();

            _idleTimer = new Timer(ExitWhenIdle, null, 1000, 1000);
            while (true)
            {
                Thread thread = new Thread(Serve);
                thread.IsBackground = true;
                thread.Start(new Connection(listener.AcceptTcpClient()));
            }
        }

        /// <summary>
        /// 一个客户端连接的线程：处理它的每一帧，直到连接关闭
        /// </summary>
        private static void Serve(object state)
        {
            Connection connection = (Connection)state;
            try
            {
                JObject message;
                while ((message = ServerFrame.Read(connection.Stream)) != null)
                {
                    Handle(connection, message);
                }
            }
            catch (IOException)
            {
            }
            lock (_registered)
            {
                _registered.Remove(connection);
                if (_registered.Count == 0)
                {
                    _idleSince = DateTime.Now;
                }
            }
            connection.Close();
        }

        private static void Handle(Connection connection, JObject message)
        {
            JObject reply = new JObject();
            reply["Cmd"] = "Reply";
            reply["Id"] = message["Id"];
            switch ((string)message["Cmd"])
            {
                case "Register":
                    lock (_registered)
                    {
                        _registered.Add(connection);
                    }
                    reply["Version"] = typeof(Server).Assembly.GetName().Version.ToString();
                    reply["ProcessId"] = Process.GetCurrentProcess().Id;
                    reply["Equipment"] = EquipmentTable();
                    connection.Send(reply);
                    break;
                case "ConnectController":
                    reply["Result"] = _device.ConnectController();
                    connection.Send(reply);
                    NotifyConnected();
                    break;
                case "Request":
                    ServeRequest(connection, (int)message["Id"], ServerFrame.GetPackage(message));
                    break;
                case "StartSpecial":
                case "EndSpecial":
                    SpecialPackageRequest special = new SpecialPackageRequest((SpecialPackID)(int)message["ID"], (SpecialPackTimeOut)(int)message["TimeOut"]);
                    int result;
                    reply["Ok"] = (string)message["Cmd"] == "StartSpecial" ? _device.SendStartRequestSpecialPacke(special, out result) : _device.SendEndRequestSpecialPacke(special, out result);
                    reply["Result"] = result;
                    connection.Send(reply);
                    break;
                case "Handshake":
                    connection.Send(message);
                    break;
            }
        }

        /// <summary>
        /// 把请求交给设备；设备开始与完成处理时通知请求方，完成的应答也转给其他客户端
        /// </summary>
        private static void ServeRequest(Connection connection, int id, PackageBase pack)
        {
            pack.BeginRequestHandler = (sender, e) =>
            {
                JObject begin = new JObject();
                begin["Cmd"] = "Begin";
                begin["Id"] = id;
                connection.Send(begin);
            };
            pack.CompleteRequestHandler = (sender, e) =>
            {
                JObject complete = ServerFrame.PackageMessage("Complete", pack);
                complete["Id"] = id;
                connection.Send(complete);
                foreach (Connection other in Registered())
                {
                    if (other != connection)
                    {
                        other.Send(ServerFrame.PackageMessage("Broadcast", pack));
                    }
                }
            };

            if (pack is PackageRequestReadData)
            {
                _device.SendRequestReadData((PackageRequestReadData)pack);
            }
            else if (pack is PackageRequestReadFile)
            {
                _device.SendRequestReadFile((PackageRequestReadFile)pack);
            }
            else if (pack is PackageRequestReadMemData)
            {
                _device.SendRequestReadMemData((PackageRequestReadMemData)pack);
            }
            else if (pack is PackageRequestWriteData)
            {
                _device.SendRequestWriteData((PackageRequestWriteData)pack);
            }
            else if (pack is PackageRequestWriteFile)
            {
                _device.SendRequestWriteFile((PackageRequestWriteFile)pack);
            }
            else if (pack is PackageRequestWriteMemData)
            {
                _device.SendRequestWriteMemData((PackageRequestWriteMemData)pack);
            }
        }

        /// <summary>
        /// 重新连接控制器之后：通知每个客户端设备表、各口的连接及全部连接完成
        /// </summary>
        private static void NotifyConnected()
        {
            foreach (Connection connection in Registered())
            {
                JObject equipment = new JObject();
                equipment["Cmd"] = "Equipment";
                equipment["Equipment"] = EquipmentTable();
                connection.Send(equipment);
                foreach (JProperty port in EquipmentTable().Properties())
                {
                    JObject connected = new JObject();
                    connected["Cmd"] = "ConnectEquipment";
                    connected["PortName"] = port.Name;
                    connection.Send(connected);
                }
                JObject all = new JObject();
                all["Cmd"] = "ConnectAllController";
                connection.Send(all);
            }
        }

        private static void ExitWhenIdle(object state)
        {
            lock (_registered)
            {
                if (_registered.Count == 0 && (DateTime.Now - _idleSince).TotalMilliseconds > IDLE_EXIT_TIME)
                {
                    Environment.Exit(0);
                }
            }
        }

        private static JObject EquipmentTable()
        {
            lock (_device.EquimentObject)
            {
                return JObject.FromObject(_device.EquipmentTable);
            }
        }

        private static Connection[] Registered()
        {
            lock (_registered)
            {
                return _registered.ToArray();
            }
        }

        #endregion

        /// <summary>
        /// 一个客户端的连接
        /// </summary>
        private class Connection
        {
            private readonly TcpClient _client;
            private readonly object _sendLock = new object();

            public Connection(TcpClient client)
            {
                _client = client;
                Stream = client.GetStream();
            }

            public NetworkStream Stream { get; private set; }

            /// <summary>
            /// 发送一帧；客户端已断开时不发送（它的线程随后结束连接）
            /// </summary>
            public void Send(JObject message)
            {
                try
                {
                    lock (_sendLock)
                    {
                        ServerFrame.Write(Stream, message);
                    }
                }
                catch (IOException)
                {
                }
                catch (ObjectDisposedException)
                {
                }
            }

            public void Close()
            {
                _client.Close();
            }
        }
    }
}
