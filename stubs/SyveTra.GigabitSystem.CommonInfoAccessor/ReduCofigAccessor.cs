// Replacement for the maker's redundancy writer: writes a port's redundancy entries (the
// redundancy blob) where RedundancyInfoAccessor reads them back.
using System;
using System.Collections.Generic;
using Nova.Equipment.Protocol.TGProtocol;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.HWConfigAccessor;
using SyveTra.Message.Client;

namespace SyveTra.GigabitSystem.CommonInfoAccessor
{
    /// <summary>
    /// 把一个通信口的冗余信息写入硬件
    /// </summary>
    public class ReduCofigAccessor
    {
        /// <summary>冗余信息存放在通信口上第一张发送卡的软件空间</summary>
        private const byte REDUNDANCY_SENDER_INDEX = 0;

        private readonly ILCTServerBaseProxy _proxy;
        private readonly string _portName;

        public ReduCofigAccessor(ILCTServerBaseProxy proxy, string portName)
        {
            _proxy = proxy;
            _portName = portName;
        }

        /// <summary>
        /// 写冗余信息数据块，写完或失败后调用 writeCompleted（在代理应答的线程上）
        /// </summary>
        public void SendReduInfo(List<SenderRedundancyInfo> reduInfoList, Action<WriteConfigRes> writeCompleted)
        {
            PackageRequestWriteData request = TGProtocolParser.WriteRedundancyInfo(_portName, REDUNDANCY_SENDER_INDEX,
                SoftWareSpaceAnalyser.SenderRedundanceInfoToArray(reduInfoList),
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "WriteRedundancyInfo", null, null);
            new WriteSequence(_proxy, new[] { request }, writeCompleted).Start();
        }
    }
}
