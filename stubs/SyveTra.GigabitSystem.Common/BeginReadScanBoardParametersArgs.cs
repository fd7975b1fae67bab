// Replacement for the maker's arguments of ReadScanBoardParameters.BeginReadScanBoardParamtersEvent:
// the scan board to read and the completion handler its read request must carry.
using System;
using SyveTra.Message.Client;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 开始读一块扫描板的参数
    /// </summary>
    public class BeginReadScanBoardParametersArgs : EventArgs
    {
        public BeginReadScanBoardParametersArgs(string commPort, byte senderIndex, byte portIndex, ushort scanBoardIndex,
            CompletePackageRequestEventHandler readOneScanBoardCompleteEvent)
        {
            CommPort = commPort;
            SenderIndex = senderIndex;
            PortIndex = portIndex;
            ScanBoardIndex = scanBoardIndex;
            ReadOneScanBoardCompleteEvent = readOneScanBoardCompleteEvent;
        }

        /// <summary>通信口</summary>
        public string CommPort { get; private set; }

        /// <summary>发送卡序号</summary>
        public byte SenderIndex { get; private set; }

        /// <summary>网口序号</summary>
        public byte PortIndex { get; private set; }

        /// <summary>扫描板在网口级联中的序号</summary>
        public ushort ScanBoardIndex { get; private set; }

        /// <summary>读请求的完成回调</summary>
        public CompletePackageRequestEventHandler ReadOneScanBoardCompleteEvent { get; private set; }
    }
}
