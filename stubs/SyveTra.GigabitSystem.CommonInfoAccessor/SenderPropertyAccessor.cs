// Replacement for the maker's sending-card property reader: company/model ID and HDMI settings.
using Nova.Equipment.Protocol.TGProtocol;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.HWConfigAccessor;
using SyveTra.Message.Client;

namespace SyveTra.GigabitSystem.CommonInfoAccessor
{
    /// <summary>
    /// 读取一个通信口上发送卡的属性
    /// </summary>
    public class SenderPropertyAccessor
    {
        private readonly ILCTServerBaseProxy _proxy;
        private readonly string _portName;

        public SenderPropertyAccessor(ILCTServerBaseProxy proxy, string portName)
        {
            _proxy = proxy;
            _portName = portName;
        }

        /// <summary>
        /// 读发送卡的公司ID与型号ID，读完（或发送失败）后以 userToken 调用 callBack
        /// </summary>
        public void GetInherentSetting(int senderIndex, CompleteReadSenderInherent callBack, object userToken)
        {
            PackageRequestReadData pack = TGProtocolParser.ReadSenderInherent(_portName, (byte)senderIndex,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "ReadSenderInherent", null,
                (sender, e) => callBack(ToInherentInfo(e.Request as PackageRequestReadData), userToken));
            if (!_proxy.SendRequestReadData(pack))
            {
                callBack(ToInherentInfo(null), userToken);
            }
        }

        /// <summary>
        /// 读发送卡的HDMI设置，读完（或发送失败）后以 userToken 调用 callBack
        /// </summary>
        public void GetHDMISetting(int senderIndex, CompleteReadHDMIConfig callBack, object userToken)
        {
            PackageRequestReadData pack = TGProtocolParser.ReadHDMIConfig(_portName, (byte)senderIndex,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "ReadHDMIConfig", null,
                (sender, e) => callBack(ToHDMIInfo(e.Request as PackageRequestReadData), userToken));
            if (!_proxy.SendRequestReadData(pack))
            {
                callBack(ToHDMIInfo(null), userToken);
            }
        }

        private static SenderInherentCallBackInfo ToInherentInfo(PackageRequestReadData reply)
        {
            byte companyId;
            ushort modelId;
            SenderInherentCallBackInfo info = new SenderInherentCallBackInfo();
            info.ReadRes = TGProtocolParser.ParseSenderInherent(reply, out companyId, out modelId) ? ReadConfigRes.Success : ReadConfigRes.Failed;
            info.CompanyID = companyId;
            info.ModelID = modelId;
            return info;
        }

        private static HDMIConfigCallBackInfo ToHDMIInfo(PackageRequestReadData reply)
        {
            byte audioControl;
            byte dviSelected;
            byte hdEnable;
            HDMIConfigCallBackInfo info = new HDMIConfigCallBackInfo();
            info.ReadRes = TGProtocolParser.ParseHDMIConfig(reply, out audioControl, out dviSelected, out hdEnable) ? ReadConfigRes.Success : ReadConfigRes.Failed;
            info.AudioControl = audioControl;
            info.DviSelected = dviSelected;
            info.HDEnableType = hdEnable;
            return info;
        }
    }
}
