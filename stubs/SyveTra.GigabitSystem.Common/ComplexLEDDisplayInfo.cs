// Replacement for the maker's screen made of freely placed scan boards (the screen kind this
// layout describes; see the screen-information blob in TGProtocolParser).
using System.Collections.Generic;
using Nova.IO.Port;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 由任意位置的扫描板组成的显示屏
    /// </summary>
    public class ComplexLEDDisplayInfo : ILEDDisplayInfo
    {
        private List<ScanBoardRegionInfo> _scanBoardList = new List<ScanBoardRegionInfo>();

        public int X { get; set; }

        public int Y { get; set; }

        public int Width { get; set; }

        public int Height { get; set; }

        /// <summary>组成显示屏的扫描板</summary>
        public List<ScanBoardRegionInfo> ScanBoardList
        {
            get { return _scanBoardList; }
        }

        public int GetFirstScanBoardInList(out ScanBoardRegionInfo scanBoard)
        {
            if (_scanBoardList.Count == 0)
            {
                scanBoard = null;
                return -1;
            }
            scanBoard = _scanBoardList[0];
            return 0;
        }

        public void GetScreenPortAddrInfo(out List<ScreenPortAddrInfo> portAddrList)
        {
            portAddrList = new List<ScreenPortAddrInfo>();
            foreach (ScanBoardRegionInfo scanBoard in _scanBoardList)
            {
                if (!portAddrList.Exists(p => p.SenderIndex == scanBoard.SenderIndex && p.PortIndex == scanBoard.PortIndex))
                {
                    ScreenPortAddrInfo portAddr = new ScreenPortAddrInfo();
                    portAddr.SenderIndex = scanBoard.SenderIndex;
                    portAddr.PortIndex = scanBoard.PortIndex;
                    portAddrList.Add(portAddr);
                }
            }
        }
    }
}
