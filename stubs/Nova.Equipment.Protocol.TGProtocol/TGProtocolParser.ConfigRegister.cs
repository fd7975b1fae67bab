// Replacement for the maker's protocol code, part 2: the driver-chip configuration register
// writes that the debug page (FrmDebuger) sends to the receiving cards.
using SyveTra.GigabitSystem.Common;
using SyveTra.Message.Client;

namespace Nova.Equipment.Protocol.TGProtocol
{
    public static partial class TGProtocolParser
    {
        #region 芯片配置寄存器

        // The addresses are those of the register layout table (TGProtocolParser.cs), on the
        // receiving (scan) board: configuration register set 1 at 0x100/0x19, set 2 at 0x100/0x5e.
        private const ushort CONFIG_REGISTER_HIGH_ADDR = 0x100;
        private const ushort CONFIG_REGISTER_LOW_ADDR = 0x19;
        private const ushort CONFIG_REGISTER_WRITE3_LOW_ADDR = 0x5e;

        /// <summary>
        /// 写接收卡芯片配置寄存器（第一组）
        /// </summary>
        /// <param name="portName">串口名</param>
        /// <param name="senderIndex">发送卡序号（0xFF 为所有）</param>
        /// <param name="portIndex">网口序号（0xFF 为所有）</param>
        /// <param name="scanBoardIndex">接收卡序号（0xFFFF 为所有）</param>
        /// <param name="timeOut">超时</param>
        /// <param name="tag">请求标记，回调中据此识别请求</param>
        /// <param name="reserved">every caller passes false; the package has no field for it</param>
        /// <param name="data">寄存器数据（芯片类型、掩码、红绿蓝配置字节）</param>
        /// <param name="beginCallBack">开始处理请求的回调</param>
        /// <param name="completeCallBack">请求完成的回调</param>
        public static PackageRequestWriteData SetConfigRegister(string portName, byte senderIndex, byte portIndex, ushort scanBoardIndex,
                                                                CommandTimeOut timeOut, string tag, bool reserved, byte[] data,
                                                                BeginPackageRequestEventHandler beginCallBack,
                                                                CompletePackageRequestEventHandler completeCallBack)
        {
            return ScanBoardWrite(CONFIG_REGISTER_LOW_ADDR, portName, senderIndex, portIndex, scanBoardIndex,
                                  timeOut, tag, data, beginCallBack, completeCallBack);
        }

        /// <summary>
        /// 写接收卡芯片配置寄存器（第二组），参数同 <see cref="SetConfigRegister"/>
        /// </summary>
        public static PackageRequestWriteData SetConfigRegisterWrite3(string portName, byte senderIndex, byte portIndex, ushort scanBoardIndex,
                                                                      CommandTimeOut timeOut, string tag, bool reserved, byte[] data,
                                                                      BeginPackageRequestEventHandler beginCallBack,
                                                                      CompletePackageRequestEventHandler completeCallBack)
        {
            return ScanBoardWrite(CONFIG_REGISTER_WRITE3_LOW_ADDR, portName, senderIndex, portIndex, scanBoardIndex,
                                  timeOut, tag, data, beginCallBack, completeCallBack);
        }

        private static PackageRequestWriteData ScanBoardWrite(ushort lowAddr, string portName, byte senderIndex, byte portIndex,
                                                              ushort scanBoardIndex, CommandTimeOut timeOut, string tag, byte[] data,
                                                              BeginPackageRequestEventHandler beginCallBack,
                                                              CompletePackageRequestEventHandler completeCallBack)
        {
            PackageRequestWriteData pack = new PackageRequestWriteData(data);
            pack.DeviceType = (byte)DeviceTypeCode.ScanBd;
            pack.HighAddr = CONFIG_REGISTER_HIGH_ADDR;
            pack.LowAddr = lowAddr;
            pack.PortName = portName;
            pack.DesAddr = senderIndex;
            pack.PortIndex = portIndex;
            pack.ScanBoardIndex = scanBoardIndex;
            pack.TimeOut = (int)timeOut;
            pack.Tag = tag;
            pack.BeginRequestHandler = beginCallBack;
            pack.CompleteRequestHandler = completeCallBack;
            return pack;
        }

        #endregion
    }
}
