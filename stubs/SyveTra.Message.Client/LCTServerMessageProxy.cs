// Replacement for the maker's client of the local server (the synchronized system): it registers
// with the server on this machine, stubs/MarsServerProvider (a stand-in), over TCP on 127.0.0.1 at
// the port of the server's own setting ServerPort (MarsServerProvider\MarsServerProvider.exe.config
// below the program's folder). The client code is shared with LCTServerNetProxy in LCTServerClientBase.
using System.IO;
using System.Net;
using System.Windows.Forms;
using System.Xml;

namespace SyveTra.Message.Client
{
    /// <summary>
    /// 与本地服务（同步系统）通讯的消息代理
    /// </summary>
    public class LCTServerMessageProxy : LCTServerClientBase
    {
        #region Fields

        /// <summary>服务的端口设置所在的文件（服务程序的 .config）</summary>
        private static readonly string SERVER_CONFIG_FILE = Path.Combine(Application.StartupPath, "MarsServerProvider", "MarsServerProvider.exe.config");

        /// <summary>服务的 .config 中没有端口设置时的端口</summary>
        private const int DEFAULT_SERVER_PORT = 9966;

        #endregion

        #region Events

        /// <summary>登录到的服务进程与上次登录时不同（服务重启过）</summary>
        public event System.EventHandler ServerProcessChanged;

        /// <summary>服务转来其他客户端请求的应答</summary>
        public event CompletePackageRequestEventHandler BroadcastRecvedReplyEvent;

        #endregion

        #region Methods

        /// <summary>
        /// 登录本机的服务
        /// </summary>
        /// <param name="serverWndName">服务的窗口名（服务由端口找到，不需要它）</param>
        /// <param name="serverVer">服务的版本</param>
        /// <returns>是否登录成功；没有服务应答时为 false</returns>
        public virtual bool Register(string serverWndName, out string serverVer)
        {
            return Connect(IPAddress.Loopback.ToString(), ReadServerPort(), out serverVer);
        }

        public virtual bool SendRequestReadFile(PackageRequestReadFile pack)
        {
            return SendPackage(pack);
        }

        public virtual bool SendRequestReadMemData(PackageRequestReadMemData pack)
        {
            return SendPackage(pack);
        }

        public virtual bool SendRequestWriteFile(PackageRequestWriteFile pack)
        {
            return SendPackage(pack);
        }

        public virtual bool SendRequestWriteMemData(PackageRequestWriteMemData pack)
        {
            return SendPackage(pack);
        }

        /// <summary>
        /// 组合请求：其中的封包依次发送
        /// </summary>
        public virtual bool SendCombinationRequest(PackageRequestCombination pack)
        {
            bool result = true;
            foreach (PackageBase package in pack.PackageList)
            {
                result &= SendPackage(package);
            }
            return result;
        }

        protected override void OnServerProcessChanged()
        {
            ServerProcessChanged?.Invoke(this, System.EventArgs.Empty);
        }

        protected override void OnBroadcastRecvedReply(CompletePackageRequestEventArgs e)
        {
            BroadcastRecvedReplyEvent?.Invoke(this, e);
        }

        /// <summary>
        /// 读服务的端口设置 ServerPort
        /// </summary>
        private static int ReadServerPort()
        {
            XmlDocument config = new XmlDocument();
            if (File.Exists(SERVER_CONFIG_FILE))
            {
                config.Load(SERVER_CONFIG_FILE);
            }
            XmlElement port = config.SelectSingleNode("/configuration/appSettings/add[@key='ServerPort']") as XmlElement;
            return port == null ? DEFAULT_SERVER_PORT : int.Parse(port.GetAttribute("value"));
        }

        #endregion
    }
}
