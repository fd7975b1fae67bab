// Replacement for the maker's message service of the brightness tool (client programs register
// with it, ask for and set each display's adjust mode and files, and get its broadcasts), not yet
// done: it takes the tool's handler and starts and stops; the transport to the clients, the
// replies and the broadcasts are a later issue and throw NotImplementedException until then.
using System;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.CommonInfoAccessor;

namespace SyveTra.GigabitSystem.BrightAdjustTool
{
    /// <summary>
    /// 亮度调节工具的消息服务端
    /// </summary>
    public class MsgBrightAdjustServer
    {
        #region 字段

        private readonly string _serverName;
        private readonly uint _timeOut;

        #endregion

        /// <summary>
        /// 收到客户端消息
        /// </summary>
        public event ReceiveDataFromRemoteHandler ReceiveDataEvent;

        /// <summary>
        /// 创建消息服务端
        /// </summary>
        /// <param name="serverName">服务端名字（客户端按此名字找到它）</param>
        /// <param name="timeOut">消息超时（毫秒）</param>
        public MsgBrightAdjustServer(string serverName, uint timeOut)
        {
            _serverName = serverName;
            _timeOut = timeOut;
        }

        #region 启动与停止

        /// <summary>
        /// 启动服务
        /// </summary>
        public void Initalize()
        {
        }

        /// <summary>
        /// 停止服务
        /// </summary>
        public void Terminate()
        {
        }

        #endregion

        #region 广播（后续实现）

        public void BroadcastServerCompleteStart(int hwnd)
        {
            throw new NotImplementedException();
        }

        public void BroadcastCurrentAdjustModeChange(int hwnd, MessageBaseInfo msgInfo, DisplayAdjustmentType adjustMode)
        {
            throw new NotImplementedException();
        }

        public void BroadcastRetryTimesChange(int hwnd, MessageBaseInfo msgInfo, int retryTimes)
        {
            throw new NotImplementedException();
        }

        public void BroadcastIsEnableHWProgrammed(int hwnd, MessageBaseInfo msgInfo, bool isEnable)
        {
            throw new NotImplementedException();
        }

        #endregion

        #region 应答（后续实现）

        public MessageResult ReplyCurrentAdjustMode(int hwnd, MessageBaseInfo msgInfo, DisplayAdjustmentType adjustMode)
        {
            throw new NotImplementedException();
        }

        public MessageResult ReplyTimedAdjustFileName(int hwnd, MessageBaseInfo msgInfo, string fileName)
        {
            throw new NotImplementedException();
        }

        public MessageResult ReplyColorTempFileName(int hwnd, MessageBaseInfo msgInfo, string fileName)
        {
            throw new NotImplementedException();
        }

        public MessageResult ReplyAutoBrightFileName(int hwnd, MessageBaseInfo msgInfo, string fileName)
        {
            throw new NotImplementedException();
        }

        public MessageResult ReplyLowBrightFileName(int hwnd, MessageBaseInfo msgInfo, string fileName)
        {
            throw new NotImplementedException();
        }

        public MessageResult ReplyGetRetryTimes(int hwnd, MessageBaseInfo msgInfo, int retryTimes)
        {
            throw new NotImplementedException();
        }

        public MessageResult ReplyIsEnableHWProgrammed(int hwnd, MessageBaseInfo msgInfo, bool isEnable)
        {
            throw new NotImplementedException();
        }

        public MessageResult ReplyStorageFileName(int hwnd, string fileName)
        {
            throw new NotImplementedException();
        }

        #endregion
    }
}
