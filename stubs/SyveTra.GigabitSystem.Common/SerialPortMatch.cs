// Replacement for the maker's comm-port match of a program (which old comm port is which new one,
// found from the sending cards' serial numbers), not yet done: it starts and stops; reading the
// serial numbers through the server, writing the match file and raising
// CommPortMatchInfoIsChangedEvent belong to the reading of the system (a later issue).
using System;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 串口匹配：按发送卡序列号找出串口的新旧对应
    /// </summary>
    public class SerialPortMatch
    {
        #region 字段

        private readonly ILCTServerBaseProxy _serverProxy;
        private readonly string _matchFileName;
        private readonly string _senderSnListFileName;

        #endregion

        /// <summary>
        /// 串口匹配信息已改变（匹配文件已写好）
        /// </summary>
        public event EventHandler CommPortMatchInfoIsChangedEvent;

        /// <summary>
        /// 创建串口匹配
        /// </summary>
        /// <param name="serverProxy">服务代理</param>
        /// <param name="matchFileName">串口匹配文件</param>
        /// <param name="senderSnListFileName">发送卡序列号列表文件</param>
        public SerialPortMatch(ILCTServerBaseProxy serverProxy, string matchFileName, string senderSnListFileName)
        {
            _serverProxy = serverProxy;
            _matchFileName = matchFileName;
            _senderSnListFileName = senderSnListFileName;
        }

        /// <summary>
        /// 开始
        /// </summary>
        public void Initalize()
        {
        }

        /// <summary>
        /// 结束
        /// </summary>
        public void Terminate()
        {
        }
    }
}
