// Replacement for the maker's message service of the brightness tool (client programs register
// with it, ask for and set each display's adjust mode and files, and get its broadcasts). Clients
// (MsgBrightAdjustClient) connect over TCP to 127.0.0.1 at the port of the setting MsgServerPort in
// the tool's own BrightAdjustTool.exe.config beside the programs. Each connection is one client;
// its handle (the hwnd of the tool's code) is the number the service gives it on connecting. A
// request is handed to ReceiveDataEvent on the thread that started the service (the tool's window
// thread), and the result the handler sets goes back to the client; replies and broadcasts go to
// the client whose handle they name. Frames are those of ServerFrame (length + JSON):
//   service -> client on connecting   Hwnd {Hwnd}
//   client -> service                 Request {Operation, Port, Index, Data}
//   service -> client                 Reply {Operation, Port, Index, Data} (sent by the handler), then Result {Result}
//   service -> client                 Broadcast {Operation, Port, Index, Data}
// Operation is an OperationProgress name, Port and Index those of MessageBaseInfo.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using Newtonsoft.Json.Linq;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.CommonInfoAccessor;
using SyveTra.Message.Client;

namespace SyveTra.GigabitSystem.BrightAdjustTool
{
    /// <summary>
    /// 亮度调节工具的消息服务端
    /// </summary>
    public class MsgBrightAdjustServer
    {
        #region 字段

        /// <summary>端口设置所在的文件（亮度调节工具的 .config）</summary>
        private static readonly string TOOL_CONFIG_FILE = Path.Combine(Application.StartupPath, "BrightAdjustTool.exe.config");

        /// <summary>.config 中没有端口设置时的端口</summary>
        private const int DEFAULT_PORT = 9967;

        private readonly string _serverName;
        private readonly uint _timeOut;
        private readonly Dictionary<int, TcpClient> _clients = new Dictionary<int, TcpClient>();
        private TcpListener _listener;
        private SynchronizationContext _context;
        private int _lastHwnd;

        #endregion

        /// <summary>
        /// 收到客户端消息
        /// </summary>
        public event ReceiveDataFromRemoteHandler ReceiveDataEvent;

        /// <summary>
        /// 创建消息服务端
        /// </summary>
        /// <param name="serverName">服务端名字（客户端由端口找到服务，不需要它）</param>
        /// <param name="timeOut">向客户端发送消息的超时（毫秒）</param>
        public MsgBrightAdjustServer(string serverName, uint timeOut)
        {
            _serverName = serverName;
            _timeOut = timeOut;
        }

        #region 启动与停止

        /// <summary>
        /// 启动服务；客户端的消息在调用此方法的线程上交给 ReceiveDataEvent
        /// </summary>
        public void Initalize()
        {
            _context = SynchronizationContext.Current;
            _listener = new TcpListener(IPAddress.Loopback, ReadPort());
            _listener.Server.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            _listener.Start();
            Thread thread = new Thread(Accept);
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>
        /// 停止服务，断开所有客户端
        /// </summary>
        public void Terminate()
        {
            _listener.Stop();
            lock (_clients)
            {
                foreach (TcpClient client in _clients.Values)
                {
                    client.Close();
                }
                _clients.Clear();
            }
        }

        /// <summary>
        /// 读端口设置 MsgServerPort
        /// </summary>
        internal static int ReadPort()
        {
            XmlDocument config = new XmlDocument();
            if (File.Exists(TOOL_CONFIG_FILE))
            {
                config.Load(TOOL_CONFIG_FILE);
            }
            XmlElement port = config.SelectSingleNode("/configuration/appSettings/add[@key='MsgServerPort']") as XmlElement;
            return port == null ? DEFAULT_PORT : int.Parse(port.GetAttribute("value"));
        }

        private void Accept()
        {
            try
            {
                while (true)
                {
                    TcpClient client = _listener.AcceptTcpClient();
                    client.GetStream().WriteTimeout = (int)_timeOut;
                    int hwnd;
                    lock (_clients)
                    {
                        hwnd = ++_lastHwnd;
                        _clients.Add(hwnd, client);
                    }
                    JObject hello = new JObject();
                    hello["Cmd"] = "Hwnd";
                    hello["Hwnd"] = hwnd;
                    Send(hwnd, hello);
                    Thread thread = new Thread(() => Serve(hwnd, client));
                    thread.IsBackground = true;
                    thread.Start();
                }
            }
            catch (SocketException)
            {
                // Terminate stopped the listener.
            }
            catch (ObjectDisposedException)
            {
            }
        }

        /// <summary>
        /// 一个客户端的线程：把它的每个请求交给 ReceiveDataEvent，把结果发回，直到连接关闭
        /// </summary>
        private void Serve(int hwnd, TcpClient client)
        {
            try
            {
                JObject request;
                while ((request = ServerFrame.Read(client.GetStream())) != null)
                {
                    ReceiveDataArgs args = new ReceiveDataArgs();
                    args.Operation = (OperationProgress)Enum.Parse(typeof(OperationProgress), (string)request["Operation"]);
                    args.DesHwnd = new IntPtr(hwnd);
                    args.MsgInfo = new MessageBaseInfo();
                    args.MsgInfo.PortNameOrSupperDisplayStr = (string)request["Port"];
                    args.MsgInfo.Index = (int)request["Index"];
                    args.Data = (string)request["Data"];
                    // An operation the handler does not know leaves this result.
                    MessageResult result = MessageResult.ErrData;
                    SendOrPostCallback handle = state =>
                    {
                        ReceiveDataFromRemoteHandler handler = ReceiveDataEvent;
                        if (handler != null)
                        {
                            handler(this, args, ref result);
                        }
                    };
                    if (_context != null)
                    {
                        _context.Send(handle, null);
                    }
                    else
                    {
                        handle(null);
                    }
                    JObject answer = new JObject();
                    answer["Cmd"] = "Result";
                    answer["Result"] = result.ToString();
                    Send(hwnd, answer);
                }
            }
            catch (IOException)
            {
            }
            catch (ObjectDisposedException)
            {
            }
            lock (_clients)
            {
                _clients.Remove(hwnd);
            }
            client.Close();
        }

        /// <summary>
        /// 向一个客户端发一帧
        /// </summary>
        /// <returns>发出时为 true；没有该客户端或它已断开时为 false</returns>
        private bool Send(int hwnd, JObject message)
        {
            TcpClient client;
            lock (_clients)
            {
                if (!_clients.TryGetValue(hwnd, out client))
                {
                    return false;
                }
            }
            try
            {
                lock (client)
                {
                    ServerFrame.Write(client.GetStream(), message);
                }
                return true;
            }
            catch (IOException)
            {
                return false;
            }
            catch (ObjectDisposedException)
            {
                return false;
            }
            catch (InvalidOperationException)
            {
                return false;
            }
        }

        /// <summary>
        /// 生成一条应答或广播
        /// </summary>
        internal static JObject Message(string cmd, OperationProgress operation, MessageBaseInfo msgInfo, string data)
        {
            JObject message = new JObject();
            message["Cmd"] = cmd;
            message["Operation"] = operation.ToString();
            message["Port"] = msgInfo == null ? null : msgInfo.PortNameOrSupperDisplayStr;
            message["Index"] = msgInfo == null ? 0 : msgInfo.Index;
            message["Data"] = data;
            return message;
        }

        private void Broadcast(int hwnd, OperationProgress operation, MessageBaseInfo msgInfo, string data)
        {
            Send(hwnd, Message("Broadcast", operation, msgInfo, data));
        }

        private MessageResult Reply(int hwnd, OperationProgress operation, MessageBaseInfo msgInfo, string data)
        {
            return Send(hwnd, Message("Reply", operation, msgInfo, data)) ? MessageResult.Normalresult : MessageResult.ErrHwnd;
        }

        #endregion

        #region 广播

        public void BroadcastServerCompleteStart(int hwnd)
        {
            Broadcast(hwnd, OperationProgress.ServerCompleteStart, null, null);
        }

        public void BroadcastCurrentAdjustModeChange(int hwnd, MessageBaseInfo msgInfo, DisplayAdjustmentType adjustMode)
        {
            Broadcast(hwnd, OperationProgress.AdjustModeChanged, msgInfo, adjustMode.ToString());
        }

        public void BroadcastRetryTimesChange(int hwnd, MessageBaseInfo msgInfo, int retryTimes)
        {
            Broadcast(hwnd, OperationProgress.RetryTimesChanged, msgInfo, retryTimes.ToString());
        }

        public void BroadcastIsEnableHWProgrammed(int hwnd, MessageBaseInfo msgInfo, bool isEnable)
        {
            Broadcast(hwnd, OperationProgress.IsEnableHWProgrammedChanged, msgInfo, isEnable.ToString());
        }

        #endregion

        #region 应答（发回给客户端，返回是否发出）

        public MessageResult ReplyCurrentAdjustMode(int hwnd, MessageBaseInfo msgInfo, DisplayAdjustmentType adjustMode)
        {
            return Reply(hwnd, OperationProgress.GetAdjustMode, msgInfo, adjustMode.ToString());
        }

        public MessageResult ReplyTimedAdjustFileName(int hwnd, MessageBaseInfo msgInfo, string fileName)
        {
            return Reply(hwnd, OperationProgress.GetSchedualFile, msgInfo, fileName);
        }

        public MessageResult ReplyColorTempFileName(int hwnd, MessageBaseInfo msgInfo, string fileName)
        {
            return Reply(hwnd, OperationProgress.GetColorTempFile, msgInfo, fileName);
        }

        public MessageResult ReplyAutoBrightFileName(int hwnd, MessageBaseInfo msgInfo, string fileName)
        {
            return Reply(hwnd, OperationProgress.GetAutoBrightFile, msgInfo, fileName);
        }

        public MessageResult ReplyLowBrightFileName(int hwnd, MessageBaseInfo msgInfo, string fileName)
        {
            return Reply(hwnd, OperationProgress.GetLowBrightFile, msgInfo, fileName);
        }

        public MessageResult ReplyGetRetryTimes(int hwnd, MessageBaseInfo msgInfo, int retryTimes)
        {
            return Reply(hwnd, OperationProgress.GetRetryTimes, msgInfo, retryTimes.ToString());
        }

        public MessageResult ReplyIsEnableHWProgrammed(int hwnd, MessageBaseInfo msgInfo, bool isEnable)
        {
            return Reply(hwnd, OperationProgress.GetIsEnableHWProgrammed, msgInfo, isEnable.ToString());
        }

        public MessageResult ReplyStorageFileName(int hwnd, string fileName)
        {
            return Reply(hwnd, OperationProgress.GetStorageFile, null, fileName);
        }

        #endregion
    }
}
