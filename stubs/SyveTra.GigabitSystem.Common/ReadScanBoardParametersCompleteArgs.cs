// Replacement for the maker's arguments of ReadScanBoardParameters.CompleteScanBoardParamtersEvent:
// the completed read request and whether the device answered it.
using System;
using SyveTra.Message.Client;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 读一块扫描板的参数已完成
    /// </summary>
    public class ReadScanBoardParametersCompleteArgs : EventArgs
    {
        public ReadScanBoardParametersCompleteArgs(bool isReadSuccess, PackageBase request)
        {
            IsReadSuccess = isReadSuccess;
            Request = request;
        }

        /// <summary>请求已发出且设备应答成功</summary>
        public bool IsReadSuccess { get; private set; }

        /// <summary>完成的读请求</summary>
        public PackageBase Request { get; private set; }
    }
}
