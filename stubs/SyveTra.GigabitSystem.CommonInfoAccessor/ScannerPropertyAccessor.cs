// Replacement for the maker's scan-board parameter writer: writes the scan-board parameters (blob C
// of the register layout in TGProtocolParser) to the scan boards at the given positions.
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using Nova.Equipment.Protocol.TGProtocol;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.HWConfigAccessor;
using SyveTra.Message.Client;

namespace SyveTra.GigabitSystem.CommonInfoAccessor
{
    /// <summary>
    /// 把扫描板参数写入扫描板
    /// </summary>
    public class ScannerPropertyAccessor
    {
        private readonly ILCTServerBaseProxy _proxy;
        private readonly ScanBoardProperty _scanBdProperty;
        private readonly string _portName;
        private readonly BeginPackageRequestEventHandler _beginHandler;
        private readonly Action<WriteConfigRes> _writeCompleted;

        /// <param name="minimumOE">扫描板能给出的最短OE（此布局的参数块按原样存放参数，不另写）</param>
        /// <param name="chipInherentDict">驱动芯片内建参数（同上，不另写）</param>
        /// <param name="reserved">every caller passes false; the layout has no use for it</param>
        /// <param name="beginHandler">每个请求开始处理时的回调</param>
        /// <param name="writeCompleted">写完或失败后调用（在代理应答的线程上）</param>
        public ScannerPropertyAccessor(ILCTServerBaseProxy proxy, ScanBoardProperty scanBdProperty, string portName, int minimumOE,
            Dictionary<ChipType, ChipInfo> chipInherentDict, bool reserved, BeginPackageRequestEventHandler beginHandler,
            Action<WriteConfigRes> writeCompleted)
        {
            _proxy = proxy;
            _scanBdProperty = scanBdProperty;
            _portName = portName;
            _beginHandler = beginHandler;
            _writeCompleted = writeCompleted;
        }

        /// <summary>
        /// 是否同时发送扩展Gamma（此布局中Gamma随参数块一起发送）
        /// </summary>
        public bool IsSendGammaEx { get; set; }

        /// <summary>
        /// 把参数块依次写到每个位置的扫描板
        /// </summary>
        /// <param name="reserved">every caller passes false; the layout has no use for it</param>
        /// <param name="positionList">扫描板地址（0xFF、0xFF、0xFFFF 为所有扫描板）</param>
        public void SendParametersToAllScanBd(bool reserved, List<ScanBoardPosition> positionList)
        {
            byte[] blob = ToArray(_scanBdProperty);
            List<PackageRequestWriteData> requests = new List<PackageRequestWriteData>();
            foreach (ScanBoardPosition position in positionList)
            {
                requests.Add(TGProtocolParser.WriteScanBdParameters(_portName, position.SenderIndex, position.PortIndex, position.ScanBdIndex,
                    blob, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "WriteScanBdParameters", _beginHandler, null));
            }
            new WriteSequence(_proxy, requests, _writeCompleted).Start();
        }

        /// <summary>
        /// 参数块：两字节的总长度，其后为参数的XML
        /// </summary>
        private static byte[] ToArray(ScanBoardProperty scanBdProperty)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                stream.Write(new byte[TGProtocolParser.BLOB_LENGTH_BYTES], 0, TGProtocolParser.BLOB_LENGTH_BYTES);
                new XmlSerializer(typeof(ScanBoardProperty)).Serialize(stream, scanBdProperty);
                byte[] blob = stream.ToArray();
                blob[0] = (byte)blob.Length;
                blob[1] = (byte)(blob.Length >> 8);
                return blob;
            }
        }
    }
}
