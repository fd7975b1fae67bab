// Replacement for the maker's protocol parser, the brightness part: the brightness value that the
// brightness tool's adjusters (DeviceBrightAdjust) send to the receiving cards and the lux they
// read from a function card's light sensor. The addresses are those of the register layout table
// at the top of TGProtocolParser.cs.
using SyveTra.Message.Client;

namespace Nova.Equipment.Protocol.TGProtocol
{
    public static partial class TGProtocolParser
    {
        #region 亮度与光探头

        private const ushort SCANBD_BRIGHTNESS_HIGH = 0x0500;
        private const ushort FUNCARD_LIGHTSENSOR_HIGH = 0x0200;

        /// <summary>
        /// 设置接收卡亮度（1字节，百分比 0..100）
        /// </summary>
        /// <param name="portName">串口名</param>
        /// <param name="senderIndex">发送卡序号</param>
        /// <param name="portIndex">网口序号</param>
        /// <param name="scanBoardIndex">接收卡序号（0xFFFF 为该网口上所有接收卡）</param>
        /// <param name="timeout">超时（毫秒）</param>
        /// <param name="tag">请求标记</param>
        /// <param name="brightPercent">亮度百分比</param>
        /// <param name="beginHandler">开始处理请求的回调</param>
        /// <param name="completeHandler">请求完成的回调</param>
        public static PackageRequestWriteData SetBrightness(string portName, byte senderIndex, byte portIndex, ushort scanBoardIndex,
            int timeout, string tag, byte brightPercent,
            BeginPackageRequestEventHandler beginHandler, CompletePackageRequestEventHandler completeHandler)
        {
            return BuildWrite(DeviceTypeCode.ScanBd, portName, senderIndex, portIndex, scanBoardIndex, SCANBD_BRIGHTNESS_HIGH, 0x00,
                new byte[] { brightPercent }, timeout, tag, beginHandler, completeHandler);
        }

        /// <summary>
        /// 读多功能卡光探头的照度（2字节，单位 lux）
        /// </summary>
        /// <param name="funCardIndex">多功能卡在网口上的序号</param>
        public static PackageRequestReadData ReadLightSensorLux(string portName, byte senderIndex, byte portIndex, ushort funCardIndex,
            int timeout, string tag, BeginPackageRequestEventHandler beginHandler, CompletePackageRequestEventHandler completeHandler)
        {
            return BuildRead(DeviceTypeCode.FunCard, portName, senderIndex, portIndex, funCardIndex, FUNCARD_LIGHTSENSOR_HIGH, 0x00, 2,
                timeout, tag, beginHandler, completeHandler);
        }

        /// <summary>
        /// 解析光探头照度
        /// </summary>
        public static bool ParseLightSensorLux(PackageRequestReadData pack, out int lux)
        {
            lux = 0;
            if (!IsReplyOK(pack, 2))
            {
                return false;
            }
            lux = pack.Data[0] | (pack.Data[1] << 8);
            return true;
        }

        #endregion
    }
}
