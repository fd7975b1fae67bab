// Replacement for the maker's client of an asynchronous system (one found by the UDP search): it
// registers over TCP at the address and port it is given. The client code is shared with
// LCTServerMessageProxy in LCTServerClientBase; the frames are described in ServerFrame.cs.
namespace SyveTra.Message.Client
{
    /// <summary>
    /// 与异步系统通讯的消息代理
    /// </summary>
    public class LCTServerNetProxy : LCTServerClientBase
    {
        /// <summary>登录到的服务的版本</summary>
        public string ServerVer { get; private set; }

        /// <summary>
        /// 登录异步系统
        /// </summary>
        /// <param name="ip">异步系统的地址</param>
        /// <param name="port">异步系统的端口</param>
        /// <returns>是否登录成功；没有服务应答时为 false</returns>
        public bool Register(string ip, int port)
        {
            string serverVer;
            bool result = Connect(ip, port, out serverVer);
            ServerVer = serverVer;
            return result;
        }
    }
}
