// Replacement for the client code that the maker's LCTServerMessageProxy (synchronized system) and
// LCTServerNetProxy (asynchronous system) share: the registration with a server over TCP, the
// requests and the server's notices. The frames are described at the top of ServerFrame.cs.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.Message.Client
{
    /// <summary>
    /// 与服务通讯的消息代理的公共部分
    /// </summary>
    public abstract class LCTServerClientBase : ILCTServerBaseProxy
    {
        #region Fields

        /// <summary>等待服务应答的时间（毫秒）</summary>
        private const int REPLY_TIMEOUT = 5000;

        private readonly Dictionary<string, EquipmentInfo> _equipmentTable = new Dictionary<string, EquipmentInfo>();
        private readonly object _equimentObject = new object();
        private readonly Dictionary<int, PackageBase> _requests = new Dictionary<int, PackageBase>();
        private readonly Dictionary<int, TaskCompletionSource<JObject>> _calls = new Dictionary<int, TaskCompletionSource<JObject>>();
        private readonly object _sendLock = new object();
        private readonly object _eventLock = new object();
        /// <summary>事件依次在线程池上触发，读线程不会被事件处理阻塞</summary>
        private Task _eventChain = Task.FromResult(0);
        private TcpClient _client;
        private Timer _handshakeTimer;
        private DateTime _lastReceived;
        private int _nextId;
        private int _serverProcessId;
        private bool _isRegisted;

        #endregion

        #region Events

        public event EventHandler CompleteConnectAllController;
        public event ConnectEquipmentEventHandler CompleteConnectEquipment;
        public event EventHandler EquipmentChangeEvent;
        public event NotifyRegisterErrEventHandler NotifyRegisterErrEvent;

        #endregion

        #region Properties

        /// <summary>通信口名 → 该口上的设备（登录时及服务通知时更新）</summary>
        public Dictionary<string, EquipmentInfo> EquipmentTable
        {
            get { return _equipmentTable; }
        }

        /// <summary>访问 EquipmentTable 时加锁的对象</summary>
        public object EquimentObject
        {
            get { return _equimentObject; }
        }

        /// <summary>与服务握手的周期（毫秒）；两个周期内没有服务的消息即认为连接已断开。0：不握手</summary>
        public int HandshakeServerProviderInterval { get; set; }

        public virtual bool IsRegisted
        {
            get { return _isRegisted; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// 初始化：连接在登录时建立，这里无需准备
        /// </summary>
        public virtual void Initalize()
        {
        }

        /// <summary>
        /// 终结：退出登录
        /// </summary>
        public virtual void Terminate()
        {
            UnRegister();
        }

        /// <summary>
        /// 退出登录并断开与服务的连接
        /// </summary>
        /// <returns>之前是否已登录</returns>
        public virtual bool UnRegister()
        {
            TcpClient client = _client;
            Close(client, false);
            return client != null;
        }

        /// <summary>
        /// 让服务重新连接控制器；完成后服务通知设备表及各口的连接
        /// </summary>
        public virtual bool ConnectController()
        {
            JObject request = new JObject();
            request["Cmd"] = "ConnectController";
            JObject reply = Call(request);
            return reply != null && (bool)reply["Result"];
        }

        public virtual bool SendRequestReadData(PackageRequestReadData pack)
        {
            return SendPackage(pack);
        }

        public virtual bool SendRequestWriteData(PackageRequestWriteData pack)
        {
            return SendPackage(pack);
        }

        public virtual bool SendStartRequestSpecialPacke(SpecialPackageRequest pack, out int result)
        {
            return CallSpecial("StartSpecial", pack, out result);
        }

        public virtual bool SendEndRequestSpecialPacke(SpecialPackageRequest pack, out int result)
        {
            return CallSpecial("EndSpecial", pack, out result);
        }

        /// <summary>
        /// 连接服务并登录
        /// </summary>
        protected bool Connect(string host, int port, out string serverVer)
        {
            serverVer = string.Empty;
            UnRegister();
            TcpClient client = new TcpClient();
            try
            {
                client.Connect(host, port);
            }
            catch (SocketException)
            {
                client.Close();
                return false;
            }
            _client = client;
            _lastReceived = DateTime.Now;
            Thread reader = new Thread(Receive);
            reader.IsBackground = true;
            reader.Start(client);

            JObject request = new JObject();
            request["Cmd"] = "Register";
            JObject reply = Call(request);
            if (reply == null)
            {
                Close(client, false);
                return false;
            }
            serverVer = (string)reply["Version"];
            SetEquipment((JObject)reply["Equipment"]);
            int processId = (int)reply["ProcessId"];
            if (_serverProcessId != 0 && _serverProcessId != processId)
            {
                Raise(OnServerProcessChanged);
            }
            _serverProcessId = processId;
            _isRegisted = true;
            if (HandshakeServerProviderInterval > 0)
            {
                _handshakeTimer = new Timer(Handshake, client, HandshakeServerProviderInterval, HandshakeServerProviderInterval);
            }
            return true;
        }

        /// <summary>
        /// 发送一个请求封包；服务的应答填入该封包并触发其处理函数
        /// </summary>
        protected bool SendPackage(PackageBase pack)
        {
            int id = Interlocked.Increment(ref _nextId);
            lock (_requests)
            {
                _requests[id] = pack;
            }
            JObject request = ServerFrame.PackageMessage("Request", pack);
            request["Id"] = id;
            if (Send(_client, request))
            {
                return true;
            }
            lock (_requests)
            {
                _requests.Remove(id);
            }
            return false;
        }

        /// <summary>服务进程与上次登录时不同</summary>
        protected virtual void OnServerProcessChanged()
        {
        }

        /// <summary>服务转来其他客户端请求的应答</summary>
        protected virtual void OnBroadcastRecvedReply(CompletePackageRequestEventArgs e)
        {
        }

        private bool CallSpecial(string cmd, SpecialPackageRequest pack, out int result)
        {
            JObject request = new JObject();
            request["Cmd"] = cmd;
            request["ID"] = (int)pack.ID;
            request["TimeOut"] = pack.TimeOut;
            JObject reply = Call(request);
            result = reply == null ? 0 : (int)reply["Result"];
            return reply != null && (bool)reply["Ok"];
        }

        /// <summary>
        /// 发送请求并等待服务的应答；未连接、超时或连接断开时返回 null
        /// </summary>
        private JObject Call(JObject request)
        {
            TaskCompletionSource<JObject> reply = new TaskCompletionSource<JObject>();
            int id = Interlocked.Increment(ref _nextId);
            lock (_calls)
            {
                _calls[id] = reply;
            }
            request["Id"] = id;
            bool answered = Send(_client, request) && reply.Task.Wait(REPLY_TIMEOUT);
            lock (_calls)
            {
                _calls.Remove(id);
            }
            return answered ? reply.Task.Result : null;
        }

        private bool Send(TcpClient client, JObject message)
        {
            if (client == null)
            {
                return false;
            }
            try
            {
                lock (_sendLock)
                {
                    ServerFrame.Write(client.GetStream(), message);
                }
                return true;
            }
            catch (Exception ex) when (ex is IOException || ex is ObjectDisposedException || ex is InvalidOperationException)
            {
                return false;
            }
        }

        /// <summary>
        /// 读线程：处理服务发来的每一帧，直到连接关闭
        /// </summary>
        private void Receive(object state)
        {
            TcpClient client = (TcpClient)state;
            try
            {
                JObject message;
                while ((message = ServerFrame.Read(client.GetStream())) != null)
                {
                    _lastReceived = DateTime.Now;
                    Dispatch(message);
                }
            }
            catch (Exception ex) when (ex is IOException || ex is ObjectDisposedException || ex is InvalidOperationException)
            {
            }
            Close(client, true);
        }

        private void Dispatch(JObject message)
        {
            switch ((string)message["Cmd"])
            {
                case "Reply":
                    TaskCompletionSource<JObject> call;
                    lock (_calls)
                    {
                        _calls.TryGetValue((int)message["Id"], out call);
                    }
                    if (call != null)
                    {
                        call.TrySetResult(message);
                    }
                    break;
                case "Begin":
                    PackageBase begun = FindRequest((int)message["Id"], false);
                    if (begun != null)
                    {
                        Raise(() => begun.OnBeginRequest(this, new BeginPackageRequestEventArgs(begun)));
                    }
                    break;
                case "Complete":
                    PackageBase pack = FindRequest((int)message["Id"], true);
                    PackageBase reply = ServerFrame.GetPackage(message);
                    if (pack != null)
                    {
                        Raise(() => Complete(pack, reply));
                    }
                    break;
                case "Broadcast":
                    PackageBase broadcast = ServerFrame.GetPackage(message);
                    Raise(() => OnBroadcastRecvedReply(new CompletePackageRequestEventArgs(broadcast)));
                    break;
                case "Equipment":
                    Raise(() =>
                    {
                        SetEquipment((JObject)message["Equipment"]);
                        EquipmentChangeEvent?.Invoke(this, EventArgs.Empty);
                    });
                    break;
                case "ConnectEquipment":
                    Raise(() => CompleteConnectEquipment?.Invoke(this, new ConnectEquipmentEventArgs((string)message["PortName"])));
                    break;
                case "ConnectAllController":
                    Raise(() => CompleteConnectAllController?.Invoke(this, EventArgs.Empty));
                    break;
            }
        }

        private PackageBase FindRequest(int id, bool remove)
        {
            PackageBase pack;
            lock (_requests)
            {
                _requests.TryGetValue(id, out pack);
                if (remove)
                {
                    _requests.Remove(id);
                }
            }
            return pack;
        }

        /// <summary>
        /// 应答的结果与数据填入请求封包，然后通知请求完成
        /// </summary>
        private void Complete(PackageBase pack, PackageBase reply)
        {
            pack.AckCode = reply.AckCode;
            pack.PackResult = reply.PackResult;
            pack.CommResult = reply.CommResult;
            PackageRequestReadData read = pack as PackageRequestReadData;
            if (read != null)
            {
                read.Data = ((PackageRequestReadData)reply).Data;
                read.DataLength = ((PackageRequestReadData)reply).DataLength;
            }
            pack.OnCompletePackageRequest(this, new CompletePackageRequestEventArgs(pack));
        }

        private void SetEquipment(JObject equipment)
        {
            lock (_equimentObject)
            {
                _equipmentTable.Clear();
                foreach (KeyValuePair<string, EquipmentInfo> port in equipment.ToObject<Dictionary<string, EquipmentInfo>>())
                {
                    _equipmentTable.Add(port.Key, port.Value);
                }
            }
        }

        private void Handshake(object state)
        {
            TcpClient client = (TcpClient)state;
            if ((DateTime.Now - _lastReceived).TotalMilliseconds > 2 * HandshakeServerProviderInterval)
            {
                Close(client, true);
                return;
            }
            JObject handshake = new JObject();
            handshake["Cmd"] = "Handshake";
            Send(client, handshake);
        }

        /// <summary>
        /// 断开连接；lost 为 true（连接意外断开）时通知 NotifyRegisterErrEvent
        /// </summary>
        private void Close(TcpClient client, bool lost)
        {
            if (client == null || Interlocked.CompareExchange(ref _client, null, client) != client)
            {
                return;
            }
            _isRegisted = false;
            if (_handshakeTimer != null)
            {
                _handshakeTimer.Dispose();
                _handshakeTimer = null;
            }
            client.Close();
            lock (_calls)
            {
                foreach (TaskCompletionSource<JObject> call in _calls.Values)
                {
                    call.TrySetResult(null);
                }
            }
            lock (_requests)
            {
                _requests.Clear();
            }
            SetEquipment(new JObject());
            if (lost)
            {
                Raise(() => NotifyRegisterErrEvent?.Invoke(this, new NotifyRegisterErrorEventArgs("与服务的连接已断开")));
            }
        }

        private void Raise(Action action)
        {
            lock (_eventLock)
            {
                _eventChain = _eventChain.ContinueWith(previous => action());
            }
        }

        #endregion
    }
}
