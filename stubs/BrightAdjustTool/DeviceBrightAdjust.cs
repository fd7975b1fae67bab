// Replacement for the maker's adjuster of one physical display (DeviceBrightAdjust). The display's
// adjust mode and retry count are kept in ScreenConfigInfo.sci in its config folder (XML of the
// tool's ScreenConfigInfo). On each pass of the tool, in schedule mode it takes the brightness due
// now from SchedualFile.bts (XML of a List<SchedualItem>); in software-auto mode, once a detection
// period, it reads the lux of the light sensors of AutoBrightFile.autobf (XML of AutoBrightInfo)
// ReadLightSensorCnt times each and maps their mean through the file's table. It sends the
// brightness to the receiving cards of the display's screens through the proxy, writes one line per
// adjustment to <AdjustLogDirPath>\<config folder name>\<y-m-d>.log (the two folder levels the
// tool's log sweep walks) and raises CompleteAdjustEvent. It raises the tool's own
// CompleteAdjustEventHandler, so it is compiled into the tool's project.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml.Serialization;
using BrightAdjustTool;
using Nova.Equipment.Protocol.TGProtocol;
using Nova.IO.Port;
using SyveTra.GigabitSystem.Common;
using SyveTra.Message.Client;

namespace SyveTra.GigabitSystem.BrightAdjustTool
{
    /// <summary>
    /// 一个物理屏（普通屏或超级屏）的亮度调节对象
    /// </summary>
    public class DeviceBrightAdjust
    {
        #region 字段

        private readonly global::SyveTra.Message.Client.LCTServerMessageProxy _serverProxy;
        private readonly string _displayName;
        private bool _isEnableHWProgrammed;
        private bool _isEnableHWAutoBright;

        /// <summary>上一次调节的亮度（-1：还未调节）</summary>
        private int _lastBright = -1;
        private bool _isLastAdjustFailed;
        private int _retriedTimes;
        private DateTime _lastAutoAdjustTime = DateTime.MinValue;

        /// <summary>本次调节的模式</summary>
        private DisplayAdjustmentType _curAdjustMode;
        private List<LightSensorAddr> _sensorList;
        private List<LuxBrightItem> _luxBrightTable;
        private int _luxReadIndex;
        private List<int> _luxList;
        private int _writeLeft;
        private bool _isAllWriteOK;
        private int _missingPortCount;

        #endregion

        #region 属性

        /// <summary>
        /// 调节完成事件
        /// </summary>
        public event CompleteAdjustEventHandler CompleteAdjustEvent;

        /// <summary>
        /// 当前驱动芯片类型
        /// </summary>
        public ChipType CurDriverChipType { get; set; }

        /// <summary>
        /// 串口名与该串口上属于本屏的屏信息列表
        /// </summary>
        public Dictionary<string, List<ILEDDisplayInfo>> CurLedInfoDic { get; set; }

        /// <summary>
        /// 串口名与该串口上的发送卡冗余信息
        /// </summary>
        public Dictionary<string, List<SenderRedundancyInfo>> CurSenderRedundancyDic { get; set; }

        /// <summary>
        /// 配置文件所在文件夹
        /// </summary>
        public string ConfigDirPath { get; set; }

        /// <summary>
        /// 调节日志所在文件夹
        /// </summary>
        public string AdjustLogDirPath { get; set; }

        /// <summary>
        /// 自动亮度检测周期（毫秒）
        /// </summary>
        public int AutoBrightDetectPeriod { get; set; }

        /// <summary>
        /// 每次检测读取每个光探头的次数
        /// </summary>
        public byte ReadLightSensorCnt { get; set; }

        /// <summary>
        /// 是否暂停调节
        /// </summary>
        public bool IsPauseAdjust { get; set; }

        #endregion

        #region 构造

        /// <summary>
        /// 创建一个物理屏的调节对象
        /// </summary>
        public DeviceBrightAdjust(global::SyveTra.Message.Client.LCTServerMessageProxy serverProxy, string displayName, ChipType chipType,
                                  Dictionary<string, List<ILEDDisplayInfo>> ledInfoDic,
                                  Dictionary<string, List<SenderRedundancyInfo>> senderRedundancyDic,
                                  string configDirPath, bool isEnableHWProgrammed, bool isEnableHWAutoBright)
        {
            _serverProxy = serverProxy;
            _displayName = displayName;
            CurDriverChipType = chipType;
            CurLedInfoDic = ledInfoDic;
            CurSenderRedundancyDic = senderRedundancyDic;
            ConfigDirPath = configDirPath;
            _isEnableHWProgrammed = isEnableHWProgrammed;
            _isEnableHWAutoBright = isEnableHWAutoBright;
        }

        #endregion

        #region 调节

        /// <summary>
        /// 按当前模式开始一次调节
        /// </summary>
        /// <returns>开始了调节（完成时触发 CompleteAdjustEvent）时为 true；此时无需调节为 false</returns>
        public bool AdjustBright()
        {
            // The hardware adjusts by itself while either of its switches is on.
            if (IsPauseAdjust || _isEnableHWProgrammed || _isEnableHWAutoBright)
            {
                return false;
            }
            ScreenConfigInfo config = LoadScreenConfig();
            _curAdjustMode = config.AdjustMode;
            bool isRetry = _isLastAdjustFailed && _retriedTimes < config.RetryAdjustTimes;
            if (config.AdjustMode == DisplayAdjustmentType.Schedual)
            {
                List<SchedualItem> schedual = LoadXml<List<SchedualItem>>(GetSchedualFileName());
                if (schedual == null || schedual.Count == 0)
                {
                    return false;
                }
                // The entry that started last at or before now; before the day's first entry the
                // day's last one (from yesterday) still holds.
                int now = DateTime.Now.Hour * 60 + DateTime.Now.Minute;
                List<SchedualItem> byTime = schedual.OrderBy(item => item.Hour * 60 + item.Minute).ToList();
                SchedualItem due = byTime.LastOrDefault(item => item.Hour * 60 + item.Minute <= now) ?? byTime.Last();
                if (due.BrightPercent == _lastBright && !isRetry)
                {
                    return false;
                }
                _retriedTimes = due.BrightPercent == _lastBright ? _retriedTimes + 1 : 0;
                SendBright(due.BrightPercent);
                return true;
            }
            if (config.AdjustMode == DisplayAdjustmentType.SoftAuto)
            {
                if (!isRetry && (DateTime.Now - _lastAutoAdjustTime).TotalMilliseconds < AutoBrightDetectPeriod)
                {
                    return false;
                }
                AutoBrightInfo autoBright = LoadXml<AutoBrightInfo>(GetAutoBrightFileName());
                if (autoBright == null || autoBright.LightSensorList == null || autoBright.LightSensorList.Count == 0
                    || autoBright.LuxBrightTable == null || autoBright.LuxBrightTable.Count == 0 || ReadLightSensorCnt == 0)
                {
                    return false;
                }
                _retriedTimes = isRetry ? _retriedTimes + 1 : 0;
                _lastAutoAdjustTime = DateTime.Now;
                _sensorList = autoBright.LightSensorList;
                _luxBrightTable = autoBright.LuxBrightTable;
                _luxList = new List<int>();
                _luxReadIndex = 0;
                ReadNextLux();
                return true;
            }
            return false;
        }

        /// <summary>
        /// 读下一次光探头的照度；都读完后按平均照度调节
        /// </summary>
        private void ReadNextLux()
        {
            while (_luxReadIndex < _sensorList.Count * ReadLightSensorCnt)
            {
                LightSensorAddr sensor = _sensorList[_luxReadIndex / ReadLightSensorCnt];
                _luxReadIndex++;
                PackageRequestReadData pack = TGProtocolParser.ReadLightSensorLux(sensor.FCCommPort, sensor.SenderIndex, sensor.PortIndex,
                    sensor.FunCardIndex, StaticCommonInfo.READOUTDEVICETIMEOUT, StaticCommonInfo.ReadFuncCardDeviceValueTag, null, CompleteReadLux);
                if (_serverProxy.SendRequestReadData(pack))
                {
                    return;
                }
            }
            if (_luxList.Count == 0)
            {
                // Nothing was read, so nothing is sent; the completion is raised off the caller's
                // thread, as when the reads were sent.
                _isLastAdjustFailed = true;
                ThreadPool.QueueUserWorkItem(state => OnCompleteAdjust(false, null));
                return;
            }
            int lux = (int)_luxList.Average();
            List<LuxBrightItem> byLux = _luxBrightTable.OrderBy(item => item.Lux).ToList();
            SendBright((byLux.LastOrDefault(item => item.Lux <= lux) ?? byLux.First()).BrightPercent);
        }

        private void CompleteReadLux(object sender, CompletePackageRequestEventArgs e)
        {
            int lux;
            if (TGProtocolParser.ParseLightSensorLux((PackageRequestReadData)e.Request, out lux))
            {
                _luxList.Add(lux);
            }
            ReadNextLux();
        }

        /// <summary>
        /// 把亮度发给本屏各显示屏所用的发送卡网口（网口上的所有接收卡）；本屏的串口不在设备表中时不发送
        /// </summary>
        private void SendBright(byte brightPercent)
        {
            _lastBright = brightPercent;
            List<PackageRequestWriteData> packs = new List<PackageRequestWriteData>();
            _missingPortCount = 0;
            foreach (KeyValuePair<string, List<ILEDDisplayInfo>> port in CurLedInfoDic)
            {
                lock (_serverProxy.EquimentObject)
                {
                    if (!_serverProxy.EquipmentTable.ContainsKey(port.Key))
                    {
                        _missingPortCount++;
                        continue;
                    }
                }
                List<ScreenPortAddrInfo> addrList = new List<ScreenPortAddrInfo>();
                foreach (ILEDDisplayInfo screen in port.Value)
                {
                    List<ScreenPortAddrInfo> screenAddrList;
                    screen.GetScreenPortAddrInfo(out screenAddrList);
                    addrList.AddRange(screenAddrList.Where(a => !addrList.Exists(b => b.SenderIndex == a.SenderIndex && b.PortIndex == a.PortIndex)));
                }
                foreach (ScreenPortAddrInfo addr in addrList)
                {
                    packs.Add(TGProtocolParser.SetBrightness(port.Key, addr.SenderIndex, addr.PortIndex, SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                        CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, StaticCommonInfo.SendGlobalBrightnessTag, brightPercent, null, CompleteWriteBright));
                }
            }
            _isAllWriteOK = packs.Count > 0;
            _writeLeft = packs.Count + 1;
            foreach (PackageRequestWriteData pack in packs)
            {
                if (!_serverProxy.SendRequestWriteData(pack))
                {
                    _isAllWriteOK = false;
                    CompleteOneWrite();
                }
            }
            // The extra count keeps the adjustment open until every request is sent; with no
            // request at all it completes here, off the caller's thread like the others.
            ThreadPool.QueueUserWorkItem(state => CompleteOneWrite());
        }

        private void CompleteWriteBright(object sender, CompletePackageRequestEventArgs e)
        {
            if (!TGProtocolParser.IsWriteReplyOK(e.Request))
            {
                _isAllWriteOK = false;
            }
            CompleteOneWrite();
        }

        private void CompleteOneWrite()
        {
            if (Interlocked.Decrement(ref _writeLeft) != 0)
            {
                return;
            }
            _isLastAdjustFailed = !_isAllWriteOK;
            OneDisplayLastAdjustInfo info = new OneDisplayLastAdjustInfo();
            info.LastAdjsutTime = DateTime.Now;
            info.AdjustData.BrightPercent = (byte)_lastBright;
            info.AdjustResult = !_isAllWriteOK ? AdjustBrightResultType.Failed
                : _missingPortCount > 0 ? AdjustBrightResultType.SomeScreenNotExit : AdjustBrightResultType.Succeed;
            WriteAdjustLog(info);
            OnCompleteAdjust(true, info);
        }

        private void OnCompleteAdjust(bool isSendAdjustData, OneDisplayLastAdjustInfo info)
        {
            if (CompleteAdjustEvent != null)
            {
                CompleteAdjustEvent(this, new CompleteAdjustArgs(isSendAdjustData, _displayName, info));
            }
        }

        /// <summary>
        /// 写一行调节日志：时间、模式、亮度、结果
        /// </summary>
        private void WriteAdjustLog(OneDisplayLastAdjustInfo info)
        {
            string screenFolder = AdjustLogDirPath + @"\" + ConfigDirPath.Substring(ConfigDirPath.LastIndexOf('\\') + 1);
            Directory.CreateDirectory(screenFolder);
            DateTime time = info.LastAdjsutTime;
            File.AppendAllText(screenFolder + @"\" + time.Year + StaticCommonInfo.LOGNAMESEPERATECHAR + time.Month + StaticCommonInfo.LOGNAMESEPERATECHAR + time.Day + ".log",
                time.ToString("HH:mm:ss") + "\t" + _displayName + "\t" + _curAdjustMode + "\t" + info.AdjustData.BrightPercent + "%\t" + info.AdjustResult + Environment.NewLine);
        }

        #endregion

        #region 模式与配置文件

        /// <summary>
        /// 获取调节模式
        /// </summary>
        public DisplayAdjustmentType GetAdjustMode()
        {
            return LoadScreenConfig().AdjustMode;
        }

        /// <summary>
        /// 设置调节模式（保存到屏配置文件），新模式从下一次调节起生效
        /// </summary>
        /// <returns>保存成功时为 true</returns>
        public bool SetAdjustMode(DisplayAdjustmentType adjustMode)
        {
            ScreenConfigInfo config = LoadScreenConfig();
            config.AdjustMode = adjustMode;
            if (!SaveScreenConfig(config))
            {
                return false;
            }
            ResetAdjustState();
            return true;
        }

        /// <summary>
        /// 获取调节失败后重复调节的次数
        /// </summary>
        public int GetRetryTimes()
        {
            return LoadScreenConfig().RetryAdjustTimes;
        }

        /// <summary>
        /// 设置调节失败后重复调节的次数（保存到屏配置文件）
        /// </summary>
        public void SetRetryTimes(int retryTimes)
        {
            ScreenConfigInfo config = LoadScreenConfig();
            config.RetryAdjustTimes = retryTimes;
            SaveScreenConfig(config);
        }

        public string GetSchedualFileName()
        {
            return ConfigDirPath + @"\" + StaticCommonInfo.SCHEDUALFILENAME;
        }

        public string GetColorTempFileName()
        {
            return ConfigDirPath + @"\" + StaticCommonInfo.CORTEMPFILENAME;
        }

        public string GetAutoBrightFileName()
        {
            return ConfigDirPath + @"\" + StaticCommonInfo.AUTOBRIGHTFILENAME;
        }

        public string GetLowBrightFileName()
        {
            return ConfigDirPath + @"\" + StaticCommonInfo.LOWBRIGHTTABLEFILENAME;
        }

        /// <summary>
        /// 定时调节文件被改变：下一次调节重新应用此时应有的亮度
        /// </summary>
        public void SchedualFileIsChanged()
        {
            ResetAdjustState();
        }

        /// <summary>
        /// 自动亮度文件被改变：下一次调节立即检测
        /// </summary>
        public void AutoBrightFileIsChanged()
        {
            ResetAdjustState();
        }

        private void ResetAdjustState()
        {
            _lastBright = -1;
            _isLastAdjustFailed = false;
            _retriedTimes = 0;
            _lastAutoAdjustTime = DateTime.MinValue;
        }

        private ScreenConfigInfo LoadScreenConfig()
        {
            return LoadXml<ScreenConfigInfo>(ConfigDirPath + @"\" + StaticCommonInfo.SCREENCONFIGSYSDATA) ?? new ScreenConfigInfo();
        }

        private bool SaveScreenConfig(ScreenConfigInfo config)
        {
            try
            {
                Directory.CreateDirectory(ConfigDirPath);
                using (FileStream stream = new FileStream(ConfigDirPath + @"\" + StaticCommonInfo.SCREENCONFIGSYSDATA, FileMode.Create))
                {
                    new XmlSerializer(typeof(ScreenConfigInfo)).Serialize(stream, config);
                }
                return true;
            }
            catch (IOException)
            {
                return false;
            }
        }

        /// <summary>
        /// 读一个 XML 配置文件；文件不存在或内容不是该类时为 null
        /// </summary>
        private static T LoadXml<T>(string fileName) where T : class
        {
            if (!File.Exists(fileName))
            {
                return null;
            }
            try
            {
                using (FileStream stream = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    return (T)new XmlSerializer(typeof(T)).Deserialize(stream);
                }
            }
            catch (InvalidOperationException)
            {
                return null;
            }
        }

        #endregion

        #region 硬件调节开关

        public bool GetIsEnableHWProgrammed()
        {
            return _isEnableHWProgrammed;
        }

        public void SetIsEnableHWProgrammed(bool isEnable)
        {
            _isEnableHWProgrammed = isEnable;
        }

        public bool GetIsEnableHWBrightAdjust()
        {
            return _isEnableHWAutoBright;
        }

        public void SetIsEnableHWAutoBright(bool isEnable)
        {
            _isEnableHWAutoBright = isEnable;
        }

        #endregion
    }
}
