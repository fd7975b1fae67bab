// Replacement for the maker's UDP receive event data: one datagram and where it came from.
using System;
using System.Net;

namespace Nova.Net.Udp
{
    /// <summary>
    /// 收到的 UDP 数据
    /// </summary>
    public class ReceiveDataEventArgs : EventArgs
    {
        public ReceiveDataEventArgs(byte[] buffer, IPEndPoint remoteIP)
        {
            Buffer = buffer;
            RemoteIP = remoteIP;
        }

        /// <summary>数据报的内容</summary>
        public byte[] Buffer { get; private set; }

        /// <summary>发送方的地址与端口</summary>
        public IPEndPoint RemoteIP { get; private set; }
    }
}
