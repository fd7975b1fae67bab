// Part of the replacement accessors: reads one length-prefixed blob of the sending card's software
// space in two requests (its length, then the whole blob), as the layout in TGProtocolParser says.
using System;
using Nova.Equipment.Protocol.TGProtocol;
using SyveTra.GigabitSystem.Common;
using SyveTra.Message.Client;

namespace SyveTra.GigabitSystem.CommonInfoAccessor
{
    /// <summary>
    /// 读取软件空间中的一个数据块
    /// </summary>
    internal class SoftwareSpaceReader
    {
        /// <summary>按长度组一个读该数据块的请求包</summary>
        public delegate PackageRequestReadData BuildRequest(ushort length, CompletePackageRequestEventHandler completeHandler);

        private readonly ILCTServerBaseProxy _proxy;
        private readonly BuildRequest _buildRequest;
        private readonly Action<byte[]> _complete;

        /// <param name="complete">读完后以数据块调用；读取失败时以 null 调用</param>
        public SoftwareSpaceReader(ILCTServerBaseProxy proxy, BuildRequest buildRequest, Action<byte[]> complete)
        {
            _proxy = proxy;
            _buildRequest = buildRequest;
            _complete = complete;
        }

        /// <summary>
        /// 发出第一个请求；返回 false 时不会有回调
        /// </summary>
        public bool Start()
        {
            return _proxy.SendRequestReadData(_buildRequest(TGProtocolParser.BLOB_LENGTH_BYTES, OnLengthRead));
        }

        private void OnLengthRead(object sender, CompletePackageRequestEventArgs e)
        {
            ushort length;
            if (!TGProtocolParser.ParseBlobLength(e.Request as PackageRequestReadData, out length)
                || !_proxy.SendRequestReadData(_buildRequest(length, OnBlobRead)))
            {
                _complete(null);
            }
        }

        private void OnBlobRead(object sender, CompletePackageRequestEventArgs e)
        {
            PackageRequestReadData pack = e.Request as PackageRequestReadData;
            _complete(TGProtocolParser.IsReplyOK(pack, pack.ReplyDataLength) ? pack.Data : null);
        }
    }
}
