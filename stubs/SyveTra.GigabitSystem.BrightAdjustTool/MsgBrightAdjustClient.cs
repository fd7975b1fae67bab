// Replacement for the maker's client of the brightness tool's message service: it connects to
// MsgBrightAdjustServer over TCP on 127.0.0.1 (the port of the tool's setting MsgServerPort), sends
// a request and waits for its result and reply, and raises the service's broadcasts (on its
// receiving thread). The frames are described at the top of MsgBrightAdjustServer.cs.
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Newtonsoft.Json.Linq;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.CommonInfoAccessor;
using SyveTra.Message.Client;

namespace SyveTra.GigabitSystem.BrightAdjustTool
{
    /// <summary>
    /// 亮度调节工具的消息客户端
    /// </summary>
    public class MsgBrightAdjustClient
    {
        #region 字段

        private readonly int _timeOut;
        private readonly BlockingCollection<JObject> _answers = new BlockingCollection<JObject>();
        private readonly object _requestLock = new object();
        private TcpClient _client;
        private IntPtr _hwnd;

        #endregion

        /// <summary>
        /// 收到服务端的广播（在接收线程上触发）
        /// </summary>
        public event EventHandler<ReceiveDataArgs> BroadcastEvent;

        /// <summary>
        /// 创建消息客户端
        /// </summary>
        /// <param name="timeOut">等待服务端处理结果的超时（毫秒）</param>
        public MsgBrightAdjustClient(int timeOut)
        {
            _timeOut = timeOut;
        }

        #region 连接

        /// <summary>
        /// 连接亮度调节工具的消息服务
        /// </summary>
        public void Initalize()
        {
            _client = new TcpClient();
            _client.Connect(IPAddress.Loopback, MsgBrightAdjustServer.ReadPort());
            _hwnd = new IntPtr((int)ServerFrame.Read(_client.GetStream())["Hwnd"]);
            Thread thread = new Thread(Receive);
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>
        /// 断开连接
        /// </summary>
        public void Terminate()
        {
            _client.Close();
        }

        #endregion

        #region 消息

        /// <summary>
        /// 发一个请求，等它的结果
        /// </summary>
        /// <param name="operation">操作</param>
        /// <param name="msgInfo">所指的显示屏（注册、反注册时可为 null）</param>
        /// <param name="data">数据（如调节模式的名字），没有时为 null</param>
        /// <param name="replyData">服务端应答的数据（调节模式的名字、次数、文件路径），没有应答时为 null</param>
        /// <returns>服务端的处理结果</returns>
        public MessageResult SendMessage(OperationProgress operation, MessageBaseInfo msgInfo, string data, out string replyData)
        {
            lock (_requestLock)
            {
                ServerFrame.Write(_client.GetStream(), MsgBrightAdjustServer.Message("Request", operation, msgInfo, data));
                replyData = null;
                while (true)
                {
                    JObject answer;
                    if (!_answers.TryTake(out answer, _timeOut))
                    {
                        throw new TimeoutException("No result from the brightness tool for " + operation);
                    }
                    if ((string)answer["Cmd"] == "Reply")
                    {
                        replyData = (string)answer["Data"];
                    }
                    else
                    {
                        return (MessageResult)Enum.Parse(typeof(MessageResult), (string)answer["Result"]);
                    }
                }
            }
        }

        private void Receive()
        {
            try
            {
                JObject message;
                while ((message = ServerFrame.Read(_client.GetStream())) != null)
                {
                    if ((string)message["Cmd"] != "Broadcast")
                    {
                        _answers.Add(message);
                    }
                    else if (BroadcastEvent != null)
                    {
                        ReceiveDataArgs args = new ReceiveDataArgs();
                        args.Operation = (OperationProgress)Enum.Parse(typeof(OperationProgress), (string)message["Operation"]);
                        args.DesHwnd = _hwnd;
                        args.MsgInfo = new MessageBaseInfo();
                        args.MsgInfo.PortNameOrSupperDisplayStr = (string)message["Port"];
                        args.MsgInfo.Index = (int)message["Index"];
                        args.Data = (string)message["Data"];
                        BroadcastEvent(this, args);
                    }
                }
            }
            catch (IOException)
            {
            }
            catch (ObjectDisposedException)
            {
            }
        }

        #endregion
    }
}
