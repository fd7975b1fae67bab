// Replacement for the maker's protocol parser, the global parameters part: the calibration switch,
// the virtual-pixel mode and the two commands that save the parameters (UC_GlobalSetting).
// The addresses are those of the register layout table at the top of TGProtocolParser.cs.
using SyveTra.GigabitSystem.Common;
using SyveTra.Message.Client;

namespace Nova.Equipment.Protocol.TGProtocol
{
    public static partial class TGProtocolParser
    {
        #region 全局参数

        private const ushort SCANBD_CORRECTIONON_HIGH = 0x0300;
        private const ushort SENDER_VIRTUALMODE_HIGH = 0x0400;
        private const ushort SENDER_SAVEPARAMS_HIGH = 0x0500;
        private const ushort SCANBD_STORE2SPIFLASH_HIGH = 0x0600;

        /// <summary>
        /// 读接收卡校正开关（1字节，非0为开启）
        /// </summary>
        public static PackageRequestReadData ReadCorrectionOn(string portName, byte senderIndex, byte portIndex, ushort scanBoardIndex,
            int timeout, string tag, BeginPackageRequestEventHandler beginHandler, CompletePackageRequestEventHandler completeHandler)
        {
            return BuildRead(DeviceTypeCode.ScanBd, portName, senderIndex, portIndex, scanBoardIndex, SCANBD_CORRECTIONON_HIGH, 0x00, 1,
                timeout, tag, beginHandler, completeHandler);
        }

        /// <summary>
        /// 解析接收卡校正开关；应答不成功时 isOn 不变
        /// </summary>
        public static void ParseCorrectionOn(PackageRequestReadData pack, ref bool isOn)
        {
            if (IsReplyOK(pack, 1))
            {
                isOn = pack.Data[0] != 0;
            }
        }

        /// <summary>
        /// 设置接收卡校正开关
        /// </summary>
        public static PackageRequestWriteData SetCorrectionOn(string portName, byte senderIndex, byte portIndex, ushort scanBoardIndex,
            int timeout, string tag, bool reserved, bool isOn,
            BeginPackageRequestEventHandler beginHandler, CompletePackageRequestEventHandler completeHandler)
        {
            return BuildWrite(DeviceTypeCode.ScanBd, portName, senderIndex, portIndex, scanBoardIndex, SCANBD_CORRECTIONON_HIGH, 0x00,
                new byte[] { (byte)(isOn ? 1 : 0) }, timeout, tag, beginHandler, completeHandler);
        }

        /// <summary>
        /// 读发送卡虚拟方式（1字节，VirtualModeType 的值）
        /// </summary>
        public static PackageRequestReadData ReadVirtualEnable(string portName, byte senderIndex, int timeout, string tag,
            BeginPackageRequestEventHandler beginHandler, CompletePackageRequestEventHandler completeHandler)
        {
            return BuildRead(DeviceTypeCode.SenderCard, portName, senderIndex, 0, 0, SENDER_VIRTUALMODE_HIGH, 0x00, 1,
                timeout, tag, beginHandler, completeHandler);
        }

        /// <summary>
        /// 解析发送卡虚拟方式：不是已知方式的值为 VirtualModeUnknown；应答不成功时 mode 不变
        /// </summary>
        public static void ParseVirtualEnable(PackageRequestReadData pack, ref VirtualModeType mode)
        {
            if (IsReplyOK(pack, 1))
            {
                mode = (VirtualModeType)pack.Data[0];
                switch (mode)
                {
                    case VirtualModeType.None:
                    case VirtualModeType.ThreeVirtual:
                    case VirtualModeType.FourTypeOne:
                    case VirtualModeType.FourTypeTwo:
                        break;
                    default:
                        mode = VirtualModeType.VirtualModeUnknown;
                        break;
                }
            }
        }

        /// <summary>
        /// 设置发送卡虚拟方式
        /// </summary>
        public static PackageRequestWriteData SetVirtualEnable(string portName, byte senderIndex, int timeout, string tag,
            bool reserved, VirtualModeType mode, BeginPackageRequestEventHandler beginHandler, CompletePackageRequestEventHandler completeHandler)
        {
            return BuildWrite(DeviceTypeCode.SenderCard, portName, senderIndex, 0, 0, SENDER_VIRTUALMODE_HIGH, 0x00,
                new byte[] { (byte)mode }, timeout, tag, beginHandler, completeHandler);
        }

        /// <summary>
        /// 命令发送卡保存参数
        /// </summary>
        /// <param name="value">命令字节</param>
        public static PackageRequestWriteData SetSaveSendCardsParameters(string portName, byte senderIndex, int timeout, string tag,
            bool reserved, int value, BeginPackageRequestEventHandler beginHandler, CompletePackageRequestEventHandler completeHandler)
        {
            return BuildWrite(DeviceTypeCode.SenderCard, portName, senderIndex, 0, 0, SENDER_SAVEPARAMS_HIGH, 0x00,
                new byte[] { (byte)value }, timeout, tag, beginHandler, completeHandler);
        }

        /// <summary>
        /// 命令接收卡把参数存入SPI Flash
        /// </summary>
        /// <param name="value">命令字节</param>
        public static PackageRequestWriteData SetParameterStore2SpiFlash(string portName, byte senderIndex, byte portIndex, ushort scanBoardIndex,
            int timeout, string tag, bool reserved, int value,
            BeginPackageRequestEventHandler beginHandler, CompletePackageRequestEventHandler completeHandler)
        {
            return BuildWrite(DeviceTypeCode.ScanBd, portName, senderIndex, portIndex, scanBoardIndex, SCANBD_STORE2SPIFLASH_HIGH, 0x00,
                new byte[] { (byte)value }, timeout, tag, beginHandler, completeHandler);
        }

        #endregion
    }
}
