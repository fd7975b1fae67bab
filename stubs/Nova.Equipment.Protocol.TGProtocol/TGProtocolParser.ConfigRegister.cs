// Replacement for the maker's protocol parser, the driver-chip configuration register writes that
// the debug page (FrmDebuger) sends to the receiving cards.
using SyveTra.Message.Client;

namespace Nova.Equipment.Protocol.TGProtocol
{
    public static partial class TGProtocolParser
    {
        #region 芯片配置寄存器

        // The addresses are those of the register layout table (TGProtocolParser.cs), on the scan
        // board: config register 1 at 0x100/0x19, config register 2 at 0x100/0x5e.
        private const ushort SCANBD_CONFIGREGISTER_HIGH = 0x0100;
        private const ushort SCANBD_CONFIGREGISTER1_LOW = 0x19;
        private const ushort SCANBD_CONFIGREGISTER2_LOW = 0x5E;

        /// <summary>
        /// 写接收卡芯片配置寄存器（第一组）
        /// </summary>
        /// <param name="portName">串口名</param>
        /// <param name="senderIndex">发送卡序号（0xFF 为所有）</param>
        /// <param name="portIndex">网口序号（0xFF 为所有）</param>
        /// <param name="scanBoardIndex">接收卡序号（0xFFFF 为所有）</param>
        /// <param name="timeout">超时（毫秒）</param>
        /// <param name="tag">请求标记，完成回调据此识别请求</param>
        /// <param name="reserved">every caller passes false; the package has no field for it</param>
        /// <param name="data">寄存器数据：芯片类型、两个掩码字节、红绿蓝配置字节</param>
        /// <param name="beginHandler">开始处理请求的回调</param>
        /// <param name="completeHandler">请求完成的回调</param>
        public static PackageRequestWriteData SetConfigRegister(string portName, byte senderIndex, byte portIndex, ushort scanBoardIndex,
            int timeout, string tag, bool reserved, byte[] data,
            BeginPackageRequestEventHandler beginHandler, CompletePackageRequestEventHandler completeHandler)
        {
            return BuildWrite(DeviceTypeCode.ScanBd, portName, senderIndex, portIndex, scanBoardIndex, SCANBD_CONFIGREGISTER_HIGH,
                SCANBD_CONFIGREGISTER1_LOW, data, timeout, tag, beginHandler, completeHandler);
        }

        /// <summary>
        /// 写接收卡芯片配置寄存器（第二组），参数同 <see cref="SetConfigRegister"/>
        /// </summary>
        public static PackageRequestWriteData SetConfigRegisterWrite3(string portName, byte senderIndex, byte portIndex, ushort scanBoardIndex,
            int timeout, string tag, bool reserved, byte[] data,
            BeginPackageRequestEventHandler beginHandler, CompletePackageRequestEventHandler completeHandler)
        {
            return BuildWrite(DeviceTypeCode.ScanBd, portName, senderIndex, portIndex, scanBoardIndex, SCANBD_CONFIGREGISTER_HIGH,
                SCANBD_CONFIGREGISTER2_LOW, data, timeout, tag, beginHandler, completeHandler);
        }

        #endregion
    }
}
