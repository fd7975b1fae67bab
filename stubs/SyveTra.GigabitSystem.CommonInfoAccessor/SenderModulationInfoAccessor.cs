// Replacement for the maker's modulation reader: reads the modulation register of every sending
// card on a port, one after the other.
using System.Collections.Generic;
using Nova.Equipment.Protocol.TGProtocol;
using SyveTra.GigabitSystem.Common;
using SyveTra.Message.Client;

namespace SyveTra.GigabitSystem.CommonInfoAccessor
{
    /// <summary>
    /// 读取一个通信口上各发送卡的调制方式
    /// </summary>
    public class SenderModulationInfoAccessor
    {
        private readonly ILCTServerBaseProxy _proxy;
        private readonly string _portName;
        private LoadCommonInfoCompeleteCallBack _callBack;
        private List<SenderModulationInfo> _modulationList;
        private int _senderCount;

        public SenderModulationInfoAccessor(ILCTServerBaseProxy proxy, NSCardType cardType, string portName)
        {
            _proxy = proxy;
            _portName = portName;
        }

        /// <summary>
        /// 依次读该通信口上每张发送卡（个数取自设备表）的调制方式，读完或失败后调用 callBack
        /// </summary>
        public void LoadSenderModulationInfoFromHW(LoadCommonInfoCompeleteCallBack callBack)
        {
            _callBack = callBack;
            _modulationList = new List<SenderModulationInfo>();
            lock (_proxy.EquimentObject)
            {
                EquipmentInfo equipment;
                _senderCount = _proxy.EquipmentTable.TryGetValue(_portName, out equipment) ? equipment.EquipTypeCount : 0;
            }
            ReadSender(0);
        }

        private void ReadSender(int senderIndex)
        {
            if (senderIndex >= _senderCount)
            {
                SenderModulationInfoObject modulationInfo = new SenderModulationInfoObject();
                modulationInfo.SenderModulationInfoList = _modulationList;
                _callBack(this, new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.Success, modulationInfo));
                return;
            }
            PackageRequestReadData pack = TGProtocolParser.ReadSenderModulation(_portName, (byte)senderIndex,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "ReadSenderModulation", null, OnModulationRead);
            if (!_proxy.SendRequestReadData(pack))
            {
                _callBack(this, new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.Failed, null));
            }
        }

        private void OnModulationRead(object sender, CompletePackageRequestEventArgs e)
        {
            byte modulationType;
            if (!TGProtocolParser.ParseSenderModulation(e.Request as PackageRequestReadData, out modulationType))
            {
                _callBack(this, new CommonInfoCompeleteArgs(CommonInfoCompeleteResult.Failed, null));
                return;
            }
            SenderModulationInfo info = new SenderModulationInfo();
            info.SenderIndex = e.Request.DesAddr;
            info.ModulationType = modulationType;
            _modulationList.Add(info);
            ReadSender(e.Request.DesAddr + 1);
        }
    }
}
