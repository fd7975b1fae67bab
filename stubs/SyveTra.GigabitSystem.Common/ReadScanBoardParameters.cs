// Replacement for the maker's reader of one screen's scan-board parameters: it takes the screen's
// first scan board, lets its user send the read of that board (BeginReadScanBoardParamtersEvent
// gives the board's address and the completion handler to put in the request) and reports the
// reply (CompleteScanBoardParamtersEvent). The brightness tool reads the driver chip this way.
using System.Collections.Generic;
using SyveTra.Message.Client;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 读一个显示屏的扫描板参数
    /// </summary>
    public class ReadScanBoardParameters
    {
        #region 字段

        private readonly string _commPort;
        private readonly ILEDDisplayInfo _ledInfo;

        #endregion

        /// <summary>
        /// 开始读一块扫描板：使用者按参数中的地址发出读请求
        /// </summary>
        public event BeginReadSBParametersEventHandler BeginReadScanBoardParamtersEvent;

        /// <summary>
        /// 该扫描板的读请求已完成
        /// </summary>
        public event CompleteReadSBParametersEventHandler CompleteScanBoardParamtersEvent;

        /// <summary>
        /// 创建读取
        /// </summary>
        /// <param name="serverProxy">服务代理（请求由使用者发出）</param>
        /// <param name="commPort">显示屏所在的通信口</param>
        /// <param name="ledInfo">显示屏</param>
        /// <param name="senderRedundancyList">该口的冗余信息（读第一块扫描板用不到）</param>
        /// <param name="reserved">the only caller passes false; the reading has no use for it</param>
        public ReadScanBoardParameters(LCTServerMessageProxy serverProxy, string commPort, ILEDDisplayInfo ledInfo,
            List<SenderRedundancyInfo> senderRedundancyList, bool reserved)
        {
            _commPort = commPort;
            _ledInfo = ledInfo;
        }

        /// <summary>
        /// 开始读显示屏第一块扫描板的参数
        /// </summary>
        /// <returns>显示屏没有扫描板时为 NoScanBoard</returns>
        public ReadScanBoardParametersResult BeginReadOneScreenScanBoardParamters()
        {
            ScanBoardRegionInfo scanBoard;
            if (_ledInfo.GetFirstScanBoardInList(out scanBoard) < 0)
            {
                return ReadScanBoardParametersResult.NoScanBoard;
            }
            BeginReadScanBoardParamtersEvent?.Invoke(this, new BeginReadScanBoardParametersArgs(_commPort, scanBoard.SenderIndex,
                scanBoard.PortIndex, scanBoard.ConnectIndex, OnReadOneScanBoardComplete));
            return ReadScanBoardParametersResult.Succeed;
        }

        private void OnReadOneScanBoardComplete(object sender, CompletePackageRequestEventArgs e)
        {
            bool isReadSuccess = e.Request.PackResult == Nova.Message.Common.PackageResults.Success
                && e.Request.CommResult == Nova.Message.Common.CommResults.OK
                && e.Request.AckCode == (byte)Nova.Message.Common.AckResult.Success;
            CompleteScanBoardParamtersEvent?.Invoke(this, new ReadScanBoardParametersCompleteArgs(isReadSuccess, e.Request));
        }
    }
}
