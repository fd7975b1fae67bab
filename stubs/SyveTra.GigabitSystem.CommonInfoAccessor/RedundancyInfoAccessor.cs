// Replacement for the maker's redundancy reader: reads the redundancy blob of a port's first
// sending card and decodes it into redundancy entries.
using System.Collections.Generic;
using Nova.Equipment.Protocol.TGProtocol;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.HWProgrammedAccessor;
using SyveTra.Message.Client;

namespace SyveTra.GigabitSystem.CommonInfoAccessor
{
    /// <summary>
    /// 读取一个通信口的发送卡冗余信息
    /// </summary>
    public class RedundancyInfoAccessor
    {
        /// <summary>冗余信息存放在通信口上第一张发送卡的软件空间</summary>
        private const byte REDUNDANCY_SENDER_INDEX = 0;

        private readonly ILCTServerBaseProxy _proxy;
        private readonly string _portName;
        private LoadCommonInfoCompeleteCallBack _callBack;

        public RedundancyInfoAccessor(ILCTServerBaseProxy proxy, NSCardType cardType, string portName)
        {
            _proxy = proxy;
            _portName = portName;
        }

        /// <summary>
        /// 从硬件读冗余信息，读完后调用 callBack
        /// </summary>
        /// <returns>请求已发出时为 Succeeded；否则不会有回调</returns>
        public HWSoftwareSpaceRes LoadReduInfoFromHW(LoadCommonInfoCompeleteCallBack callBack)
        {
            _callBack = callBack;
            SoftwareSpaceReader reader = new SoftwareSpaceReader(_proxy, BuildRequest, OnBlobRead);
            return reader.Start() ? HWSoftwareSpaceRes.Succeeded : HWSoftwareSpaceRes.Failed;
        }

        private PackageRequestReadData BuildRequest(ushort length, CompletePackageRequestEventHandler completeHandler)
        {
            return TGProtocolParser.ReadRedundancyInfo(_portName, REDUNDANCY_SENDER_INDEX, length,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "ReadRedundancyInfo", null, completeHandler);
        }

        private void OnBlobRead(byte[] blob)
        {
            List<SenderRedundancyInfo> reduInfoList = null;
            ushort reduCount;
            if (blob != null && SoftWareSpaceAnalyser.ArrayToSenderRedundanceInfo(blob, ref reduInfoList, out reduCount))
            {
                RedundancyInfoObject reduInfo = new RedundancyInfoObject();
                reduInfo.SenderReduInfoList = reduInfoList;
                _callBack(this, new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.Success, reduInfo));
            }
            else
            {
                _callBack(this, new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.Failed, null));
            }
        }
    }
}
