// Part of the replacement accessors: sends write requests one after the other and reports once,
// after the last reply or the first failure, whether all of them were written.
using System;
using System.Collections.Generic;
using Nova.Equipment.Protocol.TGProtocol;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.HWConfigAccessor;
using SyveTra.Message.Client;

namespace SyveTra.GigabitSystem.CommonInfoAccessor
{
    /// <summary>
    /// 依次发送一组写请求
    /// </summary>
    internal class WriteSequence
    {
        private readonly ILCTServerBaseProxy _proxy;
        private readonly Queue<PackageRequestWriteData> _requests;
        private readonly Action<WriteConfigRes> _complete;

        /// <param name="complete">全部写完或第一次失败后调用一次（在代理应答的线程上）</param>
        public WriteSequence(ILCTServerBaseProxy proxy, IEnumerable<PackageRequestWriteData> requests, Action<WriteConfigRes> complete)
        {
            _proxy = proxy;
            _requests = new Queue<PackageRequestWriteData>(requests);
            _complete = complete;
        }

        /// <summary>
        /// 发出第一个请求
        /// </summary>
        public void Start()
        {
            if (_requests.Count == 0)
            {
                _complete(WriteConfigRes.Success);
                return;
            }
            PackageRequestWriteData pack = _requests.Dequeue();
            pack.CompleteRequestHandler = OnWritten;
            if (!_proxy.SendRequestWriteData(pack))
            {
                _complete(WriteConfigRes.Failed);
            }
        }

        private void OnWritten(object sender, CompletePackageRequestEventArgs e)
        {
            if (TGProtocolParser.IsWriteReplyOK(e.Request))
            {
                Start();
            }
            else
            {
                _complete(WriteConfigRes.Failed);
            }
        }
    }
}
