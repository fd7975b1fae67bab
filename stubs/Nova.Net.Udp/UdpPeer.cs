// Replacement for the maker's UDP peer: a UDP socket on a local address and port that raises
// ReceiveData for every datagram it receives, on its own receive thread.
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace Nova.Net.Udp
{
    /// <summary>
    /// UDP 收发端
    /// </summary>
    public class UdpPeer : IDisposable
    {
        #region Fields

        private readonly UdpClient _udpClient;

        #endregion

        /// <summary>
        /// 绑定本地地址与端口
        /// </summary>
        public UdpPeer(string localIp, int port)
        {
            _udpClient = new UdpClient(new IPEndPoint(IPAddress.Parse(localIp), port));
            _udpClient.EnableBroadcast = true;
        }

        /// <summary>收到一个数据报（在接收线程上触发）</summary>
        public event ReceiveDataEventHandler ReceiveData;

        #region Methods

        /// <summary>
        /// 开始接收
        /// </summary>
        public void Start()
        {
            Thread receiveThread = new Thread(ReceiveThread);
            receiveThread.IsBackground = true;
            receiveThread.Start();
        }

        public void Send(byte[] data, IPEndPoint remoteIP)
        {
            _udpClient.Send(data, data.Length, remoteIP);
        }

        /// <summary>
        /// 关闭套接字，接收线程随之结束
        /// </summary>
        public void Dispose()
        {
            _udpClient.Close();
        }

        private void ReceiveThread()
        {
            try
            {
                while (true)
                {
                    IPEndPoint remoteIP = new IPEndPoint(IPAddress.Any, 0);
                    byte[] buffer = _udpClient.Receive(ref remoteIP);
                    ReceiveData?.Invoke(this, new ReceiveDataEventArgs(buffer, remoteIP));
                }
            }
            catch (Exception ex) when (ex is SocketException || ex is ObjectDisposedException)
            {
            }
        }

        #endregion
    }
}
