// Replacement for the maker's screen writer: writes a port's screens (the screen-information blob)
// and the modulation type of each of its sending cards, where ScreenInfoAccessor and
// SenderModulationInfoAccessor read them back.
using System;
using System.Collections.Generic;
using Nova.Equipment.Protocol.TGProtocol;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.HWConfigAccessor;
using SyveTra.Message.Client;

namespace SyveTra.GigabitSystem.CommonInfoAccessor
{
    /// <summary>
    /// 把一个通信口的屏体信息写入硬件
    /// </summary>
    public class ScreenCofigAccessor
    {
        /// <summary>屏体信息存放在通信口上第一张发送卡的软件空间</summary>
        private const byte SCREENINFO_SENDER_INDEX = 0;

        private readonly ILCTServerBaseProxy _proxy;
        private readonly GraphicsDVIPortInfo _graphicsDVIInfo;
        private readonly string _portName;
        private readonly Action<WriteConfigRes> _writeCompleted;

        /// <param name="senderProp">发送卡参数（此布局的屏体信息中没有发送卡参数）</param>
        /// <param name="graphicsDVIInfo">显卡输出信息，随显示屏一起写入</param>
        /// <param name="writeCompleted">写完或失败后调用（在代理应答的线程上）</param>
        public ScreenCofigAccessor(ILCTServerBaseProxy proxy, SenderProperty senderProp, GraphicsDVIPortInfo graphicsDVIInfo,
            string portName, Action<WriteConfigRes> writeCompleted)
        {
            _proxy = proxy;
            _graphicsDVIInfo = graphicsDVIInfo;
            _portName = portName;
            _writeCompleted = writeCompleted;
        }

        /// <summary>
        /// 写显示屏（屏体信息数据块）与各发送卡的调制方式；没有显卡输出信息时屏体信息无法组成，结果为失败
        /// </summary>
        /// <param name="reduInfoList">冗余信息（由 ReduCofigAccessor 另行写入）</param>
        public void SendScreenInfoToHW(List<ILEDDisplayInfo> ledDisplayList, List<SenderRedundancyInfo> reduInfoList,
            List<SenderModulationInfo> modulationList)
        {
            if (_graphicsDVIInfo == null)
            {
                _writeCompleted(WriteConfigRes.Failed);
                return;
            }
            List<PackageRequestWriteData> requests = new List<PackageRequestWriteData>();
            requests.Add(TGProtocolParser.WriteScreenInfo(_portName, SCREENINFO_SENDER_INDEX,
                SoftWareSpaceAnalyser.DviScreenInfoToArray(_graphicsDVIInfo, ledDisplayList),
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "WriteScreenInfo", null, null));
            foreach (SenderModulationInfo modulation in modulationList)
            {
                requests.Add(TGProtocolParser.SetSenderModulation(_portName, modulation.SenderIndex, modulation.ModulationType,
                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetSenderModulation", null, null));
            }
            new WriteSequence(_proxy, requests, _writeCompleted).Start();
        }
    }
}
