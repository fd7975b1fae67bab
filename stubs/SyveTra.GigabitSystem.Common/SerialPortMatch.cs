// Replacement for the maker's comm-port match of a program: which old comm port is which new one,
// found from the sending cards' serial numbers. At the start and each time the server has connected
// its controllers, it reads the serial number of sender 0 on each controller port and compares the
// numbers with the list it kept last time (port -> serial number). A card now on another port gives
// a match old port -> new port; the matches are written to the match file (CommPortMatchInfo, as
// CommPortMatchInfoFile reads it) and CommPortMatchInfoIsChangedEvent is raised. The list read
// becomes the kept list.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Xml;
using Nova.Equipment.Protocol.TGProtocol;
using Nova.IO.Port;
using SyveTra.Message.Client;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 串口匹配：按发送卡序列号找出串口的新旧对应
    /// </summary>
    public class SerialPortMatch
    {
        #region 字段

        private const string READ_SN_TAG = "SerialPortMatch~ReadControllerSnHigh";

        private readonly ILCTServerBaseProxy _serverProxy;
        private readonly string _matchFileName;
        private readonly string _senderSnListFileName;
        private readonly object _readLock = new object();
        /// <summary>本次读到的序列号：通信口 → 发送卡0的序列号</summary>
        private Dictionary<string, string> _readSnDic;
        private int _pendingReadCount;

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
        /// 开始：读一次序列号，以后每当服务连接好所有控制器时再读
        /// </summary>
        public void Initalize()
        {
            _serverProxy.CompleteConnectAllController += ServerProxy_CompleteConnectAllController;
            ReadAllSenderSn();
        }

        /// <summary>
        /// 结束
        /// </summary>
        public void Terminate()
        {
            _serverProxy.CompleteConnectAllController -= ServerProxy_CompleteConnectAllController;
        }

        private void ServerProxy_CompleteConnectAllController(object sender, EventArgs e)
        {
            ReadAllSenderSn();
        }

        /// <summary>
        /// 读每个控制器通信口上发送卡0的序列号（上一轮未读完时不再开始）
        /// </summary>
        private void ReadAllSenderSn()
        {
            List<string> ports = new List<string>();
            lock (_serverProxy.EquimentObject)
            {
                foreach (KeyValuePair<string, EquipmentInfo> equipment in _serverProxy.EquipmentTable)
                {
                    if (equipment.Value != null && equipment.Value.EquipTypeCount > 0 && CustomTransform.IsSystemController(equipment.Value.ModuleID))
                    {
                        ports.Add(equipment.Key);
                    }
                }
            }
            lock (_readLock)
            {
                if (_pendingReadCount > 0 || ports.Count == 0)
                {
                    return;
                }
                _readSnDic = new Dictionary<string, string>();
                _pendingReadCount = ports.Count;
            }
            foreach (string port in ports)
            {
                if (!_serverProxy.SendRequestReadData(TGProtocolParser.ReadControllerSnHigh(port, 0, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                    READ_SN_TAG, null, CompleteReadSn)))
                {
                    OneReadDone(port, null);
                }
            }
        }

        private void CompleteReadSn(object sender, CompletePackageRequestEventArgs e)
        {
            byte[] sn;
            int length;
            TGProtocolParser.ParseControllerSnHigh(e.Request as PackageRequestReadData, out sn, out length);
            OneReadDone(e.Request.PortName, sn);
        }

        /// <summary>
        /// 记下一个通信口的序列号（读不到为 null）；所有口都完成后匹配
        /// </summary>
        private void OneReadDone(string port, byte[] sn)
        {
            lock (_readLock)
            {
                if (sn != null)
                {
                    _readSnDic[port] = BitConverter.ToString(sn);
                }
                if (--_pendingReadCount > 0)
                {
                    return;
                }
            }
            MatchPorts(_readSnDic);
        }

        /// <summary>
        /// 与上次的序列号列表比较：序列号现在在另一个通信口、原通信口上已不是它时，记为 原口 → 新口
        /// </summary>
        private void MatchPorts(Dictionary<string, string> readSnDic)
        {
            Dictionary<string, string> lastSnDic = LoadFile<Dictionary<string, string>>(_senderSnListFileName) ?? new Dictionary<string, string>();
            Dictionary<string, string> matchDic = new Dictionary<string, string>();
            foreach (KeyValuePair<string, string> last in lastSnDic)
            {
                string snNow;
                if (readSnDic.TryGetValue(last.Key, out snNow) && snNow == last.Value)
                {
                    continue;
                }
                foreach (KeyValuePair<string, string> now in readSnDic)
                {
                    if (now.Value == last.Value)
                    {
                        matchDic[last.Key] = now.Key;
                    }
                }
            }
            SaveFile(_senderSnListFileName, readSnDic);
            if (matchDic.Count > 0)
            {
                SaveFile(_matchFileName, new CommPortMatchInfo { CommPortMatchDic = matchDic });
                CommPortMatchInfoIsChangedEvent?.Invoke(this, EventArgs.Empty);
            }
        }

        private static T LoadFile<T>(string fileName) where T : class
        {
            if (!File.Exists(fileName))
            {
                return null;
            }
            try
            {
                using (FileStream stream = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    return (T)new DataContractSerializer(typeof(T)).ReadObject(stream);
                }
            }
            catch (Exception ex) when (ex is SerializationException || ex is XmlException || ex is IOException)
            {
                return null;
            }
        }

        private static void SaveFile<T>(string fileName, T content)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(fileName)));
            using (FileStream stream = new FileStream(fileName, FileMode.Create, FileAccess.Write, FileShare.Read))
            {
                new DataContractSerializer(typeof(T)).WriteObject(stream, content);
            }
        }
    }
}
