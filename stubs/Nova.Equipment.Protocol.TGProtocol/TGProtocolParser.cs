// Replacement for the maker's protocol parser: builds the request packages for the registers of
// the sending card, the scan boards and the function card, and parses their replies.
//
// REGISTER LAYOUT (the one place where addresses are defined)
//
// A register is reached by device type (DeviceTypeCode), high address and low address. The demo
// controller (LCTServerProxyTest) keeps one file per register block: the HIGH address picks
// the block file (GetSenderCardFile / GetScanBdFileName / GetFunCardDataFile), the LOW address is
// the byte offset in that file. All high addresses inside one block alias the same bytes, and the
// demo ignores the sender, port and scan-board indexes, so every register below has a block and a
// low address of its own. Multi-byte values are little-endian. Each block starts at low 0x00, so a
// data file only needs to reach the last byte its registers take.
//
// | device  | block | high   | low   | bytes | register                                    | used by                  |
// |---------|-------|--------|-------|-------|---------------------------------------------|--------------------------|
// | Sender  | 0000  | 0x0000 | 0x00  | 1     | company ID                                  | sender properties (read) |
// | Sender  | 0000  | 0x0000 | 0x01  | 2     | model ID (also ReadControllerModelId)       | sender properties (read) |
// | Sender  | 0000  | 0x0000 | 0x03  | 1     | HDMI audio control                          | sender properties (read) |
// | Sender  | 0000  | 0x0000 | 0x04  | 1     | DVI select                                  | sender properties (read) |
// | Sender  | 0000  | 0x0000 | 0x05  | 1     | HD enable type                              | sender properties (read) |
// | Sender  | 200   | 0x0200 | 0x00  | 2+n   | screen information (software space, blob A) | screen read              |
// | Sender  | 300   | 0x0300 | 0x00  | 2+n   | redundancy information (blob B)             | redundancy read          |
// | Sender  | 310   | 0x0310 | 0x00  | 1     | modulation type of this sending card        | modulation read          |
// | Sender  | 400   | 0x0400 | 0x00  | 1     | virtual mode (a VirtualModeType value)      | global setting           |
// | Sender  | 410   | 0x0410 | 0x00  | 1     | virtual frame rate                          | system config (write)    |
// | Sender  | 500   | 0x0500 | 0x00  | 1     | save sending-card parameters (command)      | global setting           |
// | Sender  | 800   | 0x0800 | 0x00  | 16    | sending-card serial number                  | brightness tool (read)   |
// | Sender  | 900   | 0x0900 | 0x00  | 1     | hardware-brightness switch (a               | brightness tool (read)   |
// |         |       |        |       |       | HWBrightAdjustType value)                   |                          |
// | Scanner | 200   | 0x0100 | 0x19  | 11    | config register 1 (write; the demo merges   | debug page               |
// |         |       |        |       |       | it into block 200, low 0x8D..0x94)          |                          |
// | Scanner | 200   | 0x0100 | 0x5E  | 11    | config register 2 (write; the demo merges   | debug page               |
// |         |       |        |       |       | it into block 200, low 0xEA..0xF1)          |                          |
// | Scanner | 300   | 0x0300 | 0x00  | 1     | calibration (correction) switch, 0 = off    | global setting           |
// | Scanner | 400   | 0x0400 | 0x00  | 1     | driver chip (a ChipType value)              | brightness tool (read)   |
// | Scanner | 500   | 0x0500 | 0x00  | 1     | brightness value, in percent (0..100)       | brightness tool (adjust) |
// | Scanner | 600   | 0x0600 | 0x00  | 1     | store parameters to SPI flash (command)     | global setting           |
// | Scanner | 700   | 0x0700 | 0x00  | 2+n   | scan-board parameters (blob C)              | system config (write)    |
// | FunCard | 200   | 0x0200 | 0x00  | 2     | light-sensor lux                            | brightness tool (adjust) |
//
// Not to be used for other registers: Scanner block 200 low 0x8D..0x94 and 0xEA..0xF1 (the demo's
// redirect targets above), FunCard 0x0000/0x02 (answered by the demo itself with constants) and
// FunCard block 900 (left free for the demo controller's own test).
// The demo drops a write to a block that has no file, so every block written above ships as a
// file under CommonData/Demonstrate/ (Scanner/200: 0x100 bytes, zero where nothing is written).
//
// Blob A, screen information (SoftWareSpaceAnalyser.ArrayToDviScreenInfo):
//   0 ushort total length of the blob in bytes, these two included
//   2 ushort graphics width      4 ushort graphics height
//   6 byte DVI port columns      7 byte DVI port rows
//   8 ushort screen count, then per screen:
//     0 ushort X  2 ushort Y  4 ushort width  6 ushort height  8 ushort scan-board count,
//     then per scan board (12 bytes):
//       0 byte sender index  1 byte port index  2 ushort connect index
//       4 ushort X  6 ushort Y  8 ushort width  10 ushort height
// Blob B, redundancy information (SoftWareSpaceAnalyser.ArrayToSenderRedundanceInfo):
//   0 ushort total length of the blob in bytes, these two included
//   2 ushort entry count, then per entry (4 bytes):
//     0 byte master sender  1 byte master port  2 byte backup sender  3 byte backup port
// Blob C, scan-board parameters (ScannerPropertyAccessor):
//   0 ushort total length of the blob in bytes, these two included
//   2 the ScanBoardProperty as UTF-8 XML (XmlSerializer: the form of the scan-board page file)
// A blob is read in two steps: its two length bytes, then the whole blob from low 0x00.
// The system configuration (FrmSysConfigMode) writes blob A and each sending card's modulation
// type (ScreenCofigAccessor), blob B (ReduCofigAccessor), blob C (ScannerPropertyAccessor) and the
// virtual frame rate, each whole in one write; blobs A and B go to sender 0 of the port, where
// the readers read them.
// The brightness tool reads the serial number (16 bytes as they are), the switch and the driver
// chip (TGProtocolParser.BrightTool.cs): a switch value that is no HWBrightAdjustType reads as
// Disable, a chip value that is no ChipType as InvalidChip (an unwritten register reads 0xFF,
// which is InvalidChip).
using SyveTra.Message.Client;

namespace Nova.Equipment.Protocol.TGProtocol
{
    /// <summary>
    /// 协议组包与解析
    /// </summary>
    public static partial class TGProtocolParser
    {
        #region Register addresses

        private const ushort SENDER_INHERENT_HIGH = 0x0000;
        private const ushort SENDER_COMPANYID_LOW = 0x00;
        private const ushort SENDER_MODELID_LOW = 0x01;
        private const ushort SENDER_HDMI_LOW = 0x03;
        private const ushort SENDER_SCREENINFO_HIGH = 0x0200;
        private const ushort SENDER_REDUNDANCY_HIGH = 0x0300;
        private const ushort SENDER_MODULATION_HIGH = 0x0310;

        /// <summary>软件空间数据块开头的长度字段的字节数</summary>
        public const int BLOB_LENGTH_BYTES = 2;

        #endregion

        #region Readers of this layout

        /// <summary>
        /// 读发送卡固有属性：公司ID（1字节）与型号ID（2字节）
        /// </summary>
        public static PackageRequestReadData ReadSenderInherent(string portName, byte senderIndex, int timeout, string tag,
            BeginPackageRequestEventHandler beginHandler, CompletePackageRequestEventHandler completeHandler)
        {
            return BuildRead(DeviceTypeCode.SenderCard, portName, senderIndex, 0, 0, SENDER_INHERENT_HIGH, SENDER_COMPANYID_LOW, 3,
                timeout, tag, beginHandler, completeHandler);
        }

        /// <summary>
        /// 解析发送卡固有属性
        /// </summary>
        public static bool ParseSenderInherent(PackageRequestReadData pack, out byte companyId, out ushort modelId)
        {
            companyId = 0;
            modelId = 0;
            if (!IsReplyOK(pack, 3))
            {
                return false;
            }
            companyId = pack.Data[0];
            modelId = (ushort)(pack.Data[1] | (pack.Data[2] << 8));
            return true;
        }

        /// <summary>
        /// 读发送卡HDMI设置：音频控制、DVI选择、HD使能（各1字节）
        /// </summary>
        public static PackageRequestReadData ReadHDMIConfig(string portName, byte senderIndex, int timeout, string tag,
            BeginPackageRequestEventHandler beginHandler, CompletePackageRequestEventHandler completeHandler)
        {
            return BuildRead(DeviceTypeCode.SenderCard, portName, senderIndex, 0, 0, SENDER_INHERENT_HIGH, SENDER_HDMI_LOW, 3,
                timeout, tag, beginHandler, completeHandler);
        }

        /// <summary>
        /// 解析发送卡HDMI设置
        /// </summary>
        public static bool ParseHDMIConfig(PackageRequestReadData pack, out byte audioControl, out byte dviSelected, out byte hdEnable)
        {
            audioControl = 0;
            dviSelected = 0;
            hdEnable = 0;
            if (!IsReplyOK(pack, 3))
            {
                return false;
            }
            audioControl = pack.Data[0];
            dviSelected = pack.Data[1];
            hdEnable = pack.Data[2];
            return true;
        }

        /// <summary>
        /// 读发送卡调制方式（1字节）
        /// </summary>
        public static PackageRequestReadData ReadSenderModulation(string portName, byte senderIndex, int timeout, string tag,
            BeginPackageRequestEventHandler beginHandler, CompletePackageRequestEventHandler completeHandler)
        {
            return BuildRead(DeviceTypeCode.SenderCard, portName, senderIndex, 0, 0, SENDER_MODULATION_HIGH, 0x00, 1,
                timeout, tag, beginHandler, completeHandler);
        }

        /// <summary>
        /// 解析发送卡调制方式
        /// </summary>
        public static bool ParseSenderModulation(PackageRequestReadData pack, out byte modulationType)
        {
            modulationType = 0;
            if (!IsReplyOK(pack, 1))
            {
                return false;
            }
            modulationType = pack.Data[0];
            return true;
        }

        /// <summary>
        /// 读屏体信息（软件空间）数据块：length 为 BLOB_LENGTH_BYTES 时只读长度字段，否则读整个数据块
        /// </summary>
        public static PackageRequestReadData ReadScreenInfo(string portName, byte senderIndex, ushort length, int timeout, string tag,
            BeginPackageRequestEventHandler beginHandler, CompletePackageRequestEventHandler completeHandler)
        {
            return BuildRead(DeviceTypeCode.SenderCard, portName, senderIndex, 0, 0, SENDER_SCREENINFO_HIGH, 0x00, length,
                timeout, tag, beginHandler, completeHandler);
        }

        /// <summary>
        /// 读冗余信息数据块：length 为 BLOB_LENGTH_BYTES 时只读长度字段，否则读整个数据块
        /// </summary>
        public static PackageRequestReadData ReadRedundancyInfo(string portName, byte senderIndex, ushort length, int timeout, string tag,
            BeginPackageRequestEventHandler beginHandler, CompletePackageRequestEventHandler completeHandler)
        {
            return BuildRead(DeviceTypeCode.SenderCard, portName, senderIndex, 0, 0, SENDER_REDUNDANCY_HIGH, 0x00, length,
                timeout, tag, beginHandler, completeHandler);
        }

        /// <summary>
        /// 解析数据块开头的长度字段
        /// </summary>
        public static bool ParseBlobLength(PackageRequestReadData pack, out ushort length)
        {
            length = 0;
            if (!IsReplyOK(pack, BLOB_LENGTH_BYTES))
            {
                return false;
            }
            length = (ushort)(pack.Data[0] | (pack.Data[1] << 8));
            return length >= BLOB_LENGTH_BYTES;
        }

        /// <summary>
        /// 应答是否成功并带有至少 length 字节的数据
        /// </summary>
        public static bool IsReplyOK(PackageRequestReadData pack, int length)
        {
            return pack != null
                && pack.PackResult == Nova.Message.Common.PackageResults.Success
                && pack.CommResult == Nova.Message.Common.CommResults.OK
                && pack.AckCode == (byte)Nova.Message.Common.AckResult.Success
                && pack.Data != null
                && pack.Data.Length >= length;
        }

        /// <summary>
        /// 解析控制器型号（型号ID寄存器）
        /// </summary>
        public static void ParseControllerModelId(PackageRequestReadData pack, out int modelId)
        {
            modelId = pack.Data[0] | (pack.Data[1] << 8);
        }

        private static PackageRequestReadData BuildRead(DeviceTypeCode device, string portName, byte senderIndex, byte portIndex,
            ushort scanBoardIndex, ushort highAddr, ushort lowAddr, int length, int timeout, string tag,
            BeginPackageRequestEventHandler beginHandler, CompletePackageRequestEventHandler completeHandler)
        {
            PackageRequestReadData pack = new PackageRequestReadData(length);
            pack.DeviceType = (byte)device;
            pack.HighAddr = highAddr;
            pack.LowAddr = lowAddr;
            return Address(pack, portName, senderIndex, portIndex, scanBoardIndex, timeout, tag, beginHandler, completeHandler);
        }

        /// <summary>
        /// 填写封包的目标地址、超时、标记与回调
        /// </summary>
        private static T Address<T>(T pack, string portName, byte senderIndex, byte portIndex, ushort scanBoardIndex, int timeout,
            string tag, BeginPackageRequestEventHandler beginHandler, CompletePackageRequestEventHandler completeHandler) where T : PackageBase
        {
            pack.PortName = portName;
            pack.DesAddr = senderIndex;
            pack.PortIndex = portIndex;
            pack.ScanBoardIndex = scanBoardIndex;
            pack.TimeOut = timeout;
            pack.Tag = tag;
            pack.BeginRequestHandler = beginHandler;
            pack.CompleteRequestHandler = completeHandler;
            return pack;
        }

        private static PackageRequestWriteData BuildWrite(DeviceTypeCode device, string portName, byte senderIndex, byte portIndex,
            ushort scanBoardIndex, ushort highAddr, ushort lowAddr, byte[] data, int timeout, string tag,
            BeginPackageRequestEventHandler beginHandler, CompletePackageRequestEventHandler completeHandler)
        {
            PackageRequestWriteData pack = new PackageRequestWriteData(data);
            pack.DeviceType = (byte)device;
            pack.HighAddr = highAddr;
            pack.LowAddr = lowAddr;
            return Address(pack, portName, senderIndex, portIndex, scanBoardIndex, timeout, tag, beginHandler, completeHandler);
        }

        #endregion
    }
}
