// Replacement for the maker's protocol parser, the writes of the system configuration
// (FrmSysConfigMode): the screen, redundancy and scan-board parameter blobs, the modulation type
// and the virtual frame rate, at the addresses of the register layout table (TGProtocolParser.cs).
using SyveTra.Message.Client;

namespace Nova.Equipment.Protocol.TGProtocol
{
    public static partial class TGProtocolParser
    {
        #region 系统配置的写请求

        private const ushort SENDER_VIRTUALFRAMERATE_HIGH = 0x0410;
        private const ushort SCANBD_PARAMETERS_HIGH = 0x0700;

        /// <summary>
        /// 写屏体信息数据块（数据块 A）
        /// </summary>
        public static PackageRequestWriteData WriteScreenInfo(string portName, byte senderIndex, byte[] blob, int timeout, string tag,
            BeginPackageRequestEventHandler beginHandler, CompletePackageRequestEventHandler completeHandler)
        {
            return BuildWrite(DeviceTypeCode.SenderCard, portName, senderIndex, 0, 0, SENDER_SCREENINFO_HIGH, 0x00, blob,
                timeout, tag, beginHandler, completeHandler);
        }

        /// <summary>
        /// 写冗余信息数据块（数据块 B）
        /// </summary>
        public static PackageRequestWriteData WriteRedundancyInfo(string portName, byte senderIndex, byte[] blob, int timeout, string tag,
            BeginPackageRequestEventHandler beginHandler, CompletePackageRequestEventHandler completeHandler)
        {
            return BuildWrite(DeviceTypeCode.SenderCard, portName, senderIndex, 0, 0, SENDER_REDUNDANCY_HIGH, 0x00, blob,
                timeout, tag, beginHandler, completeHandler);
        }

        /// <summary>
        /// 写发送卡调制方式（1字节）
        /// </summary>
        public static PackageRequestWriteData SetSenderModulation(string portName, byte senderIndex, byte modulationType, int timeout,
            string tag, BeginPackageRequestEventHandler beginHandler, CompletePackageRequestEventHandler completeHandler)
        {
            return BuildWrite(DeviceTypeCode.SenderCard, portName, senderIndex, 0, 0, SENDER_MODULATION_HIGH, 0x00,
                new byte[] { modulationType }, timeout, tag, beginHandler, completeHandler);
        }

        /// <summary>
        /// 写扫描板参数数据块（数据块 C）
        /// </summary>
        /// <param name="senderIndex">发送卡序号（0xFF 为所有）</param>
        /// <param name="portIndex">网口序号（0xFF 为所有）</param>
        /// <param name="scanBoardIndex">接收卡序号（0xFFFF 为所有）</param>
        public static PackageRequestWriteData WriteScanBdParameters(string portName, byte senderIndex, byte portIndex, ushort scanBoardIndex,
            byte[] blob, int timeout, string tag, BeginPackageRequestEventHandler beginHandler, CompletePackageRequestEventHandler completeHandler)
        {
            return BuildWrite(DeviceTypeCode.ScanBd, portName, senderIndex, portIndex, scanBoardIndex, SCANBD_PARAMETERS_HIGH, 0x00, blob,
                timeout, tag, beginHandler, completeHandler);
        }

        /// <summary>
        /// 设置虚拟显示的帧率（1字节）
        /// </summary>
        /// <param name="reserved">every caller passes false; the layout has no use for it</param>
        public static PackageRequestWriteData SetVirtualFrameRate(string portName, byte senderIndex, int timeout, string tag,
            bool reserved, int frameRate, BeginPackageRequestEventHandler beginHandler, CompletePackageRequestEventHandler completeHandler)
        {
            return BuildWrite(DeviceTypeCode.SenderCard, portName, senderIndex, 0, 0, SENDER_VIRTUALFRAMERATE_HIGH, 0x00,
                new byte[] { (byte)frameRate }, timeout, tag, beginHandler, completeHandler);
        }

        /// <summary>
        /// 写请求是否得到成功的应答
        /// </summary>
        public static bool IsWriteReplyOK(PackageBase pack)
        {
            return pack != null
                && pack.PackResult == Nova.Message.Common.PackageResults.Success
                && pack.CommResult == Nova.Message.Common.CommResults.OK
                && pack.AckCode == (byte)Nova.Message.Common.AckResult.Success;
        }

        #endregion
    }
}
