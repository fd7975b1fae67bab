// Replacement for the maker's protocol parser, the reads of the brightness tool's discovery: the
// sending card's serial number, its hardware brightness switch and the receiving cards' driver
// chip, at the addresses of the register layout table (TGProtocolParser.cs).
using System;
using SyveTra.GigabitSystem.BrightAdjustTool;
using SyveTra.GigabitSystem.Common;
using SyveTra.Message.Client;

namespace Nova.Equipment.Protocol.TGProtocol
{
    public static partial class TGProtocolParser
    {
        #region 亮度调节工具读取的寄存器

        private const ushort SENDER_SN_HIGH = 0x0800;
        private const int SENDER_SN_LENGTH = 16;
        private const ushort SENDER_HWBRIGHTADJUST_HIGH = 0x0900;
        private const ushort SCANBD_DRIVERCHIP_HIGH = 0x0400;

        /// <summary>
        /// 读发送卡序列号（16字节）
        /// </summary>
        public static PackageRequestReadData ReadControllerSnHigh(string portName, byte senderIndex, int timeout, string tag,
            BeginPackageRequestEventHandler beginHandler, CompletePackageRequestEventHandler completeHandler)
        {
            return BuildRead(DeviceTypeCode.SenderCard, portName, senderIndex, 0, 0, SENDER_SN_HIGH, 0x00, SENDER_SN_LENGTH,
                timeout, tag, beginHandler, completeHandler);
        }

        /// <summary>
        /// 解析发送卡序列号
        /// </summary>
        /// <param name="sn">序列号的字节</param>
        /// <param name="length">序列号的字节数</param>
        public static bool ParseControllerSnHigh(PackageRequestReadData pack, out byte[] sn, out int length)
        {
            sn = null;
            length = 0;
            if (!IsReplyOK(pack, SENDER_SN_LENGTH))
            {
                return false;
            }
            sn = new byte[SENDER_SN_LENGTH];
            Array.Copy(pack.Data, sn, SENDER_SN_LENGTH);
            length = SENDER_SN_LENGTH;
            return true;
        }

        /// <summary>
        /// 读发送卡的硬件亮度调节开关（1字节，HWBrightAdjustType 的值）
        /// </summary>
        public static PackageRequestReadData ReadSender_HWBrightAdjustType(string portName, byte senderIndex, int timeout, string tag,
            BeginPackageRequestEventHandler beginHandler, CompletePackageRequestEventHandler completeHandler)
        {
            return BuildRead(DeviceTypeCode.SenderCard, portName, senderIndex, 0, 0, SENDER_HWBRIGHTADJUST_HIGH, 0x00, 1,
                timeout, tag, beginHandler, completeHandler);
        }

        /// <summary>
        /// 解析硬件亮度调节开关：不对应任何开关状态的值（如未写过的 0xFF）为未启用
        /// </summary>
        public static void ParseSender_HWBrightAdjustType(PackageRequestReadData pack, out HWBrightAdjustType adjustType)
        {
            adjustType = HWBrightAdjustType.Disable;
            if (IsReplyOK(pack, 1) && Enum.IsDefined(typeof(HWBrightAdjustType), (int)pack.Data[0]))
            {
                adjustType = (HWBrightAdjustType)pack.Data[0];
            }
        }

        /// <summary>
        /// 读接收卡的驱动芯片（1字节，ChipType 的值）
        /// </summary>
        public static PackageRequestReadData ReadDriverType(string portName, byte senderIndex, byte portIndex, ushort scanBoardIndex,
            int timeout, string tag, BeginPackageRequestEventHandler beginHandler, CompletePackageRequestEventHandler completeHandler)
        {
            return BuildRead(DeviceTypeCode.ScanBd, portName, senderIndex, portIndex, scanBoardIndex, SCANBD_DRIVERCHIP_HIGH, 0x00, 1,
                timeout, tag, beginHandler, completeHandler);
        }

        /// <summary>
        /// 解析驱动芯片
        /// </summary>
        /// <returns>应答成功且其值是某一芯片类型时为 true；否则 chipType 为 InvalidChip</returns>
        public static bool ParseDriverType(PackageRequestReadData pack, out ChipType chipType)
        {
            chipType = ChipType.InvalidChip;
            if (!IsReplyOK(pack, 1) || !Enum.IsDefined(typeof(ChipType), (int)pack.Data[0]))
            {
                return false;
            }
            chipType = (ChipType)pack.Data[0];
            return true;
        }

        #endregion
    }
}
