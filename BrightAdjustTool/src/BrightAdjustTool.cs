/*
 * Runs a hidden tray window that adjusts LED display brightness through a controller server proxy
 * and answers client programs over a message server. ReadAllCommPortScreenInfoList starts a
 * callback chain that reads, port by port, screen layouts, sender redundancy and the hardware
 * brightness switch. It then combines the physical displays, reads each display's driver chip and
 * each port's sender SNs, and builds one DeviceBrightAdjust per display. timer_Adjust then adjusts
 * the displays one at a time in list order. Changes that arrive while _curSoftwareRunStep or
 * _isAllDisplayAdjustComplete mark work in progress only set flags, which DetectIsContinue acts on
 * when that work ends.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using Nova.Assistant;
using Nova.Control.Tray;
using Nova.Diagnostics;
using Nova.IO.Port;
using SyveTra.GigabitSystem.BrightAdjustTool;
using SyveTra.GigabitSystem.CommonInfoAccessor;
using SyveTra.GigabitSystem.Files;
using SyveTra.GigabitSystem.HWProgrammedAccessor;
using SyveTra.GigabitSystem.Language;
using SyveTra.Message.Client;
using Nova.Message.Common;
using Nova.Resource.Language;
using Nova.Windows.Forms;
using Nova.Xml;
using Microsoft.Win32;
using Nova.Equipment.Protocol.TGProtocol;
using System.Diagnostics;
using SyveTra.GigabitSystem.Common;

namespace BrightAdjustTool
{
    /// <summary>
    /// The form stays hidden, and its work starts from its timers, the tray menu, and server and
    /// message events. Completion handlers that check InvokeRequired re-run themselves through
    /// Invoke, so the shared fields below are updated on the form's thread. None of these fields
    /// takes a lock of its own.
    /// </summary>
    public class BrightAdjustTool : Form
    {
        /// <summary>
        /// Lookup table for GetLangControlText. UpdateLanguage fills it twice: first from the
        /// CLASS_NAME section to label the menu items, then from the BrightAdjustToolInfo section,
        /// which is what later lookups see. Until UpdateLanguage first runs it is null, and
        /// GetLangControlText returns the default text.
        /// </summary>
        public static Hashtable LangHashTable = null;
        /// <summary>
        /// Filled by UpdateLanguage from the ProtocolEnum_Interface section of the protocol
        /// resource file; this class only writes it.
        /// </summary>
        public static Hashtable ProtocalHashTable = null;
        /// <summary>
        /// Path of the tool's resource file for the chosen language, under the Lang subfolder of
        /// the start-up folder. UpdateLanguage also hands it to CustomMessageBox.
        /// </summary>
        public static string LanFileName = "";
        /// <summary>
        /// UpdateLanguage replaces this with a parser built on ProtocalLangFileName, so code that
        /// uses it gets the language chosen at the last tray click.
        /// </summary>
        public static ProtocalLanguageParser ProtocalLangParser = new ProtocalLanguageParser("");
		/// <summary>
		/// The constructor sets these to the zh-CN defaults. UpdateLanguage rebuilds the two
		/// resource paths from AppLangPath and the language read from LangTypeFileName.
		/// </summary>
		private static string ProtocalLangFileName = "";
		private static string LangTypeFileName = "";
        private static string AppLangPath = "";
		
		/// <summary>
		/// One dialog reused by both exception handlers; BrightAdjustTool_Load fills its software
		/// name, version and recipients once.
		/// </summary>
		private Form_ErrorNotice _errorNoticeDlg = new Form_ErrorNotice();

        /// <summary>
        /// Extra attempts after a failed driver-chip or SN read. With 2, the shared counter
        /// _curReadScreenChipAndSnTimes goes 0, 1, 2, so a read is sent at most three times. After
        /// that the display is given up (chip) or the sender gets InvalidSnStr (SN).
        /// </summary>
        private static int ReadScreenChipAndSnRetryTimes = 2;

		
		/// <summary>
		/// Placeholder put into a port's SN list for a sender whose SN could not be read, so the
		/// list still has an entry for that sender. SaveSnListAndGetFolderName matches lists by any
		/// shared entry, so two lists that hold this placeholder match the same stored device. A
		/// new list that starts with it gets it as its folder name.
		/// </summary>
		private static string InvalidSnStr = "-1-1-1-1";
		//调试信息格式定义
        private static string NormalInfoBeginStr = ": >>>>";
        private static string SeriousErrorBeginStr      = ":@@@@@@@@";
        private static string NormalClassNameSeperate   = "--";
        private static string NormalInfoEnd = "=====";
        private static string SeriousErrorInfEnd = "XXXXXX";

		/// <summary>
		/// Timeout handed to MsgBrightAdjustServer when BrightAdjustTool_Load creates it.
		/// </summary>
		private static uint MsgTimeOut = 5000;
		
		/// <summary>
		/// Number of failed registrations allowed during start-up before StartServer restarts the
		/// server process. Load makes the first attempt and timer_ReconnectController repeats it
		/// every 3000 ms, so the fourth failure restarts the server. _frmIsLoadRegistServer is then
		/// cleared, so this happens once per start.
		/// </summary>
		private static int FrmLoadMaxRegistServerCnt = 4;

		/// <summary>
		/// Text of the last SN converted by GetSnStrByBytes; CompleteRequestReadSn appends it to
		/// _oneCommPortSnList.
		/// </summary>
		private string _snStr = "";

        private static object _obj = new object();

        /// <summary>
        /// Section name read from the language resource file for the menu texts.
        /// </summary>
        private readonly string CLASS_NAME = "BrightAdjustTool";
        #region ===================字段、属性及委托声明块======================

        #region 与硬件处理相关
        /// <summary>
        /// 是否已有一个软件实例在运行
        /// </summary>
        private bool _isHasOneProcess;

        /// <summary>
        /// 窗体是否正在加载并初始化所有信息
        /// </summary>
        private bool _isInitAllInfo;

        /// <summary>
        /// 当前读芯片（sn）次数
        /// </summary>
        private int _curReadScreenChipAndSnTimes;

        private readonly object _readSerialSnList = new object();

        /// <summary>
        /// 当前读取到的sn字节
        /// </summary>
        private byte[] _oneSnBytes;

        private int _oneSnLength;

        /// <summary>
        /// Ports whose senders' SNs are read. ReadAllNormalDisplaySn builds it with one entry per
        /// port, taken from the first port of each normal display.
        /// ServerProxy_CompleteConnectAllController and BeginPeriodReadSenderSn reuse it unchanged,
        /// so it must stay in step with _allDisplayAdjustInfoList. Each rebuild clears it.
        /// </summary>
        private List<string> _curReadSnPortList = new List<string>();

        /// <summary>
        /// 串口与sn列表的映射
        /// </summary>
        private Dictionary<string, List<string>> _curNormalDisplaySnDic;

        /// <summary>
        /// 当前读取到的一个串口中的所有sn
        /// </summary>
        private List<string> _oneCommPortSnList;

        /// <summary>
        /// 已注册的客户端窗口句柄列表
        /// </summary>
        private List<IntPtr> _registFrmHwndList = new List<IntPtr>();

        /// <summary>
        /// Message server that clients register with. Replies go to the handle of the asking
        /// client, and broadcasts go to every handle in _registFrmHwndList.
        /// </summary>
        private MsgBrightAdjustServer _msgBrightAdjustServer;
        #region 用于硬件重新注册,以及接收注册硬件相关的消息
        /// <summary>
        /// Shared by SaveCurrentDeviceConfig, SaveStorageFilePath, LoadCurrentDeviceConfig and
        /// LoadStorageFilePath. Each call overwrites them and closes its own writer or reader
        /// before returning, so their contents mean nothing between calls.
        /// </summary>
        private XmlSerializer _xmlSerialize ;
        private Stream _fileStream;
        private XmlWriter _xmlWriter ;
        private XmlReader _xmlRead;
        #endregion
        /// <summary>
        /// Connection to the controller server. Its EquipmentTable maps port names to connected
        /// equipment and is read under EquimentObject. Its events start screen rereads, SN rereads
        /// and reconnection.
        /// </summary>
        private LCTServerMessageProxy _serverProxy;
        private readonly string REGISTSOFTWARENAME = "BrightAdjustTool";
        /// <summary>
        /// True from BrightAdjustTool_Load until the first successful registration, or until the
        /// restart after FrmLoadMaxRegistServerCnt failures. Failures are counted in
        /// _curRegistServerCnt only while it is true.
        /// </summary>
        private bool _frmIsLoadRegistServer;
        private int _curRegistServerCnt;
        #endregion

        #region 文件监控
        //存储所有调节模式文件夹、低亮模式表文件等全路径的工程文件                 ---对应1个LCT
        private DeviceConfigFileInfo _configFileStorage;                            //存储所有配置文件和文件夹路径的文件 的控制器
        /// <summary>
        /// Loaded from DEVICECONFIGFILE at start and saved back after every SN-to-folder match,
        /// after every advanced-setting change and at close. It holds the SN list and folder name
        /// of each normal device, the super display folder names by position, the log age limit,
        /// the auto-bright period and the light sensor read count.
        /// </summary>
        private BrightAdjustToolConfig _currentDeviceConfig;                        //当前所有配置的文件
        /// <summary>
        /// Created by StartSupperDisplayFileMonitor; raises FileMonitorWatcher_FileIsChangedEvent
        /// when the watched combine or SN-match files change.
        /// </summary>
        private CombineDisplayFileWatcher _fileMonitorWatcher;                      //用于监控组合屏配置文件
        /// <summary>
        /// Loaded by LoadSupperDisplayInfoList. It is null after a failed load and is passed as is
        /// to ConstructPhysicalDisplay.
        /// </summary>
        private List<SupperDisplayInfo> _curSupperDisplayInfoList;                  //组合信息列表

        /// <summary>
        /// Set by the outcome of each registration. The tray click shows the display list only
        /// while it is true, and otherwise shows the no-server notice.
        /// </summary>
        private bool _curServerIsValid;
		
		/// <summary>
		/// Created in BrightAdjustTool_Load and ended in BrightAdjustTool_FormClosing; its change
		/// event rewrites the light sensor ports in auto-bright files.
		/// </summary>
		private SerialPortMatch _serialPortMatch;
        #endregion

        #region  UI类
        /// <summary>
        /// Created once in the constructor and shown or hidden on each tray click instead of being
        /// rebuilt.
        /// </summary>
        private Frm_DisplayInfo _displayInfoFrm;                                    //主界面
        /// <summary>
        /// Rebuilt on each Advanced Config click; a tray click closes one that is still open.
        /// </summary>
        private Frm_AdvancedConfig _advanceConfigFrm;                               //高级设置的界面
        #endregion

        #region 窗体控件
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Timer timer_ReconnectController;
        private System.Windows.Forms.NotifyIcon notifyIcon;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_Main;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_ReconnectServer;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_Exit;
        private System.Windows.Forms.Timer timer_Adjust;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_AdvancedConfig;
        private System.Windows.Forms.Timer timer_DeleteInvalidLog;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_ReadLEDInfo;
        private System.Windows.Forms.Timer timer_ReadAllScreenInfo;
        #endregion

        #region 读显示屏信息相关
        /// <summary>
        /// Position in _allDisplayAdjustInfoList of the display whose driver chip is being read. To
        /// retry the same display, the completion handler moves it back one before its own
        /// increment.
        /// </summary>
        private int _readDisplayChipIndex;                                      //当前读芯片类型的物理屏索引
        /// <summary>
        /// Position in _readInfoCommPortList of the port whose screens, redundancy and hardware
        /// switch are being read. The three completion handlers read the port from this index, so
        /// only one of those reads may be in flight.
        /// </summary>
        private int _curReadScreenCommPortIndex;                                //当前需要读显示屏信息的串口索引
        /// <summary>
        /// Position in _curReadSnPortList of the port whose SNs are being read.
        /// </summary>
        private int _curReadSnCommPortIndex;
        /// <summary>
        /// Parallel with _readLEDInfoCommPortCardTypeList: entry i of both describes the same
        /// controller port. GetCommPortListForReadScreenInfo clears and fills them together, so
        /// they have equal length.
        /// </summary>
        private List<string> _readInfoCommPortList;                           //当前读屏体信息的串口，这些串口连接的都是控制器
        private List<NSCardType> _readLEDInfoCommPortCardTypeList;             //当前读屏体信息的串口，这些串口连接的通讯类型

        /// <summary>
        /// Screens per port, taken from the last hardware read or from a saved screen-info
        /// broadcast; this is the input to CombinePhysicalDisplayInfo. A combine-file change reuses
        /// it without reading hardware.
        /// </summary>
        private Dictionary<string, List<ILEDDisplayInfo>> _curAllCommPortScreenListDic;    //更换组合屏信息库时:匹配屏信息
        private List<ILEDDisplayInfo> _oneCommPortScreenList;                                  //一个串口中的所有表示小屏的对象

        /// <summary>
        /// Sender redundancy per port. Ports whose read failed or returned an empty list have no
        /// entry. This dictionary object is handed to each adjuster when it is created or
        /// refreshed.
        /// </summary>
        private Dictionary<string, List<SenderRedundancyInfo>> _senderRedundancyDic;
        private List<SenderRedundancyInfo> _oneCommPortRedundancyInfo;
		
		/// <summary>
		/// Hardware brightness switch read from sender 0 of each controller port; a failed read is
		/// stored as Disable. CombinePhysicalDisplayInfo turns it into the two per-display flags.
		/// </summary>
		private Dictionary<string, HWBrightAdjustType> _hwBrightAdjustTypeDic;

        /// <summary>
        /// Each accessor and reader below is replaced on every read. The completion handlers find
        /// their port through the index fields, not through these objects.
        /// </summary>
        private RedundancyInfoAccessor _readRedundancyInfoAccessor;
        private ScreenInfoAccessor _readScreenInfoAccessor;
        private ReadScanBoardParameters _readScanBoardParameter;
        private HWProgrammedOperate _readSenderHWProgrammed;
        #endregion

        #region 调节相关
        //调节类相关的字典、字符（串口或超级显示屏文件夹名） 、对应调节类的调节模式、做配置信息的存储、后续：硬件自身自动调节使能和硬件程控调节使能等的存储

        private Dictionary<string, DeviceBrightAdjust> _allDisplayAdjustObjDic;             //物理屏的Tag和物理屏调节类的对应关系表
        private DeviceBrightAdjust _oneDisplayAdjustTemp;                                   //一个物理屏调节类的临时对象;
        /// <summary>
        /// Built by CombinePhysicalDisplayInfo in combine order. Tags are set only later, by
        /// CreateAllDisplayObj. AdjustOneDisplayBright, the broadcast handlers and the tray list
        /// all walk this list by position.
        /// </summary>
        private List<OneAdjustObjInfo> _allDisplayAdjustInfoList;                            //所有通过保存显示屏信息得到的显示屏信息列表
        private OneAdjustObjInfo _oneAdjustObjTempInfo;                                     //保存物理屏信息的对象
        /// <summary>
        /// Index into _allDisplayAdjustInfoList of the display being adjusted.
        /// OneSerialAdjust_completeAdjustEvent writes the result at this index, so only one display
        /// may be adjusted at a time.
        /// </summary>
        private int _curAdjustObjIndex;                                                     //调节的物理显示屏的索引
        /// <summary>
        /// False while an adjustment pass is walking the displays. It starts true so that the first
        /// timer_Adjust tick can start a pass. Every rebuild trigger checks it and defers while it
        /// is false.
        /// </summary>
        private bool _isAllDisplayAdjustComplete;
        /// <summary>
        /// 是否需要不再需要读sn，且重新读屏体信息
        /// </summary>
        private bool _isNeedReadAllScreenInfo;



        /// <summary>
        /// 是否需要加载组合屏配置文件
        /// </summary>
        private bool _isNeedLoadSupperDisplayFile;

        /// <summary>
        /// 初始化调节对象过程中的检测结果
        /// </summary>
        private class InitAdjustObjResult
        {
            /// <summary>
            /// ReadAllCommPortScreenInfoList sets each flag true when it starts, and the step that
            /// fails clears it; timer_ReadAllScreenInfo_Tick retries the failed steps.
            /// </summary>
            public bool ReadScreenOrRedundancySucceed;
            public bool ReadDriverChipSucceed;
            public bool ReadNormalDisplaySnSucceed;
        }

        /// <summary>
        /// Created once in the constructor and reset field by field at the start of every full
        /// reread.
        /// </summary>
        private InitAdjustObjResult _initAllAdjustObjResult;

        /// <summary>
        /// 软件当前执行的步骤
        /// </summary>
        private enum RunStep
        {
            /// <summary>
            /// 初始化所有调节对象
            /// </summary>
            InitAllAdjustObj = 0,

            /// <summary>
            /// 读sn
            /// </summary>
            ReadSnWhenServerConnect,

            /// <summary>
            /// 组合屏文件改变后正在重新组合
            /// </summary>
            CombineInfoWhenScreenOrSupperFileChanged,

            /// <summary>
            /// 周期性读sn
            /// </summary>
            PeriodReadSnOrDirverChip,

            /// <summary>
            /// 空闲
            /// </summary>
            None,
        }

        /// <summary>
        /// 软件当前执行的步骤
        /// </summary>
        private RunStep _curSoftwareRunStep;

        /// <summary>
        /// 当前读sn的类型
        /// </summary>
        private enum ReadSnType
        {
            /// <summary>
            /// 服务重连
            /// </summary>
            ServerIsReconnect,

            /// <summary>
            /// 初始化失败，周期性重读
            /// </summary>
            InitFailedRetryRead,

            /// <summary>
            /// 初始化调节对象时读sn
            /// </summary>
            InitAllAdjustObj,
        }

        /// <summary>
        /// 当前读屏体芯片的类型
        /// </summary>
        public enum ReadDriverChipType
        {
            /// <summary>
            /// 周期性重新读屏体芯片
            /// </summary>
            InitFailedRetryRead = 0,

            /// <summary>
            /// 初始化调节对象时读屏体芯片
            /// </summary>
            InitAllAdjustObj,
        }
        #endregion
        #endregion
        #region ===================函数定义块==================================



        #region 构造函数
		/// <summary>
		/// Sets the idle starting state and the default resource and server paths; hardware and
		/// server work begins only in BrightAdjustTool_Load.
		/// </summary>
		public BrightAdjustTool()
        {
            // Must come first: it creates the timers and menu items that later methods switch on
            // and off.
            InitializeComponent();

            _curServerIsValid = false;
            _frmIsLoadRegistServer = false;
            // With the pass marked complete and the run step at None, the first rebuild is not
            // treated as busy, and the first timer tick may start a pass.
            _isAllDisplayAdjustComplete = true;
            _curSoftwareRunStep = RunStep.None;
            _initAllAdjustObjResult = new InitAdjustObjResult();
            
            _displayInfoFrm = new Frm_DisplayInfo();

            _oneCommPortSnList = new List<string>();
            _curNormalDisplaySnDic = new Dictionary<string, List<string>>();

            _readInfoCommPortList = new List<string>();
            _readLEDInfoCommPortCardTypeList = new List<NSCardType>();
            _senderRedundancyDic = new Dictionary<string, List<SenderRedundancyInfo>>();

            _curAllCommPortScreenListDic = new Dictionary<string, List<ILEDDisplayInfo>>();

            _hwBrightAdjustTypeDic = new Dictionary<string, HWBrightAdjustType>();

            _allDisplayAdjustInfoList = new List<OneAdjustObjInfo>();
            _allDisplayAdjustObjDic = new Dictionary<string, DeviceBrightAdjust>();
			
			// Defaults until UpdateLanguage runs on a tray click: the zh-CN resource files in the
			// Lang subfolder of the start-up folder.
			AppLangPath = Application.StartupPath + @"\Lang\";
            ProtocalLangFileName = AppLangPath + @"zh-CN\Protocal.zh-CN.resources";
            LanFileName = AppLangPath  + @"zh-CN\BrightAdjustTool.zh-CN.resources";
            LangTypeFileName = ConstValue.CONFIG_FOLDER + @"\Lang.txt";
			// The initializer of the readonly SERVER_NAME has already run when the constructor
			// body starts, so SERVER_PATH can be built from it here. A readonly field can be
			// assigned only in an initializer or a constructor.
			SERVER_PATH = Application.StartupPath + @"\MarsServerProvider\" + SERVER_NAME + ".exe";
        }
        #endregion

        #region 更新语言函数
		/// <summary>
		/// Keys are lower-cased before lookup, so the table must hold lower-case keys; for example,
		/// "ToolStripMenuItem_Exit" is looked up as "toolstripmenuitem_exit". A null table or a
		/// missing key returns defaultText.
		/// </summary>
		public static string GetLangControlText(string controlName, string defaultText)
        {
            if (LangHashTable != null && LangHashTable.Contains(controlName.ToLower()))
            {
                return (string)LangHashTable[controlName.ToLower()];
            }
            else
            {
                return defaultText;
            }
        }
		#endregion
		#region 启动注册服务的进程
		private readonly string SERVER_NAME = "MarsServerProvider";
		private readonly string SERVER_PATH = "";
		/// <summary>
		/// Passed to _serverProxy.Register as the form name.
		/// </summary>
		private readonly string SERVER_FORM_NAME = "A7F89E4D-04F4-46a6-9754-A334B3E8FEE5";
		/// <summary>
		/// Receives the version reported by Register.
		/// </summary>
		private string _serverVer = "";
		//启动注册服务的进程
		private void StartServer()
		{
			// Restarts the server process. Called from OnNotifyRegisterErrEvent and after repeated
			// start-up registration failures.
			WriteText(@"开始+StartServer ");
			// A call from another thread is re-run on the form's thread through Invoke, which
			// waits until the re-run finishes.
			if (this.InvokeRequired)
			{
				this.Invoke(new StartServerDele(StartServer));
			}
			else
			{
				// If the executable is missing, nothing is killed or started. Otherwise every
				// process named SERVER_NAME is killed first, so the fresh copy does not run next
				// to an old one.
				if (System.IO.File.Exists(SERVER_PATH))
				{
					Process[] ps = Process.GetProcesses();
					foreach (Process p in ps)
					{
						if (p.ProcessName == SERVER_NAME)
						{
							p.Kill();
						}
					}
					Process.Start(SERVER_PATH);
				}
			}
			WriteText(@"结束+StartServer 1");
		}
		#endregion

		#region 使能周期性注册服务的定时器
		/// <summary>
		/// 使能周期性向服务注册的定时器
		/// </summary>
		private void ServerRegistErrEnbleTimer(bool bEnable)
		{
			WriteText(@"开始+ServerRegistErrEnbleTimer ");
			// Same Invoke pattern as StartServer, because registration errors can be reported off
			// the form's thread. While enabled, timer_ReconnectController calls
			// ToolStripMenuItem_ReconnectServer_Click every 3000 ms until a registration succeeds.
			if (this.InvokeRequired)
			{
				this.Invoke(new EnableControlDelegate(ServerRegistErrEnbleTimer), bEnable);
			}
			else
			{
				timer_ReconnectController.Enabled = bEnable;
				OutputDebugInfoStr(false,"周期性向服务注册的Timer使能状态改为:" + bEnable);
			}
			WriteText(@"结束+ServerRegistErrEnbleTimer ");
		}
		#endregion
		#region 使能调节timer
		/// <summary>
		/// 使能周期性发送调节信息的定时器
		/// </summary>
		public void EnableAdjustTimer(bool bEnable)
		{
			WriteText(@"开始+EnableAdjustTimer ");
			// Same Invoke pattern. Disabling stops new passes only: a pass already running
			// continues, because OneSerialAdjust_completeAdjustEvent starts the next display
			// itself.
			if (this.InvokeRequired)
			{
				this.Invoke(new EnableControlDelegate(EnableAdjustTimer), bEnable);
			}
			else
			{
				timer_Adjust.Enabled = bEnable;
				OutputDebugInfoStr(false, "周期性发送调节信息的Timer使能状态改为:" + bEnable);
			}
			WriteText(@"结束+EnableAdjustTimer ");
		}
        #endregion

        #region 定时调节的硬件相关函数

        #region 广播服务端初始化完成
        /// <summary>
        /// 广播服务端初始化完成
        /// </summary>
        private void BroadcastServerCompleteInitDevice()
        {
            // Tells every registered client that the adjusters are ready; CreateAllDisplayObj
            // calls it after each rebuild. Handles are passed as int, because that is what the
            // message server methods take.
            foreach (IntPtr hwnd in _registFrmHwndList)
            {
                _msgBrightAdjustServer.BroadcastServerCompleteStart(hwnd.ToInt32());
            }

            OutputDebugInfoStr(false, "结束广播完成启动定时调节软件!" );
        }

        /// <summary>
        /// Broadcast to all registered clients after SetAdjustMode changes a display's mode; it
        /// carries the MessageBaseInfo the requesting client sent.
        /// </summary>
        private void BrightAdjustTool_adjustModeIsChanged(MessageBaseInfo msgbaseInfo, DisplayAdjustmentType curAdjustMode)
        {
            foreach (IntPtr hwnd in _registFrmHwndList)
            {
                _msgBrightAdjustServer.BroadcastCurrentAdjustModeChange(hwnd.ToInt32(), msgbaseInfo, curAdjustMode);
            }

            OutputDebugInfoStr(false, "串口(或超大屏):" + msgbaseInfo.PortNameOrSupperDisplayStr + ",屏索引:" + msgbaseInfo.Index.ToString() + "的调节模式被改变，广播当前调节模式为:" + curAdjustMode);
        }

        /// <summary>
        /// Broadcast when SetRetryTimes changes a display's retry count, before the adjuster stores
        /// the new value.
        /// </summary>
        private void BrightAdjustTool_retryTimesIsChanged(MessageBaseInfo msgbaseInfo, int curRetryTimes)
        {
            foreach (IntPtr hwnd in _registFrmHwndList)
            {
                _msgBrightAdjustServer.BroadcastRetryTimesChange(hwnd.ToInt32(), msgbaseInfo, curRetryTimes);
            }

            OutputDebugInfoStr(false, "串口(或超大屏):" + msgbaseInfo.PortNameOrSupperDisplayStr + ",屏索引：" + msgbaseInfo.Index.ToString() + "的重复调节次数被改变，广播重复调节次数为：" + curRetryTimes.ToString());
        }

        /// <summary>
        /// Sent from the hardware-programmed broadcast branch, and only when a display's flag
        /// actually changes.
        /// </summary>
        private void BrightAdjustTool_IsEnableHWProgrammed(MessageBaseInfo msgbaseInfo, bool isEnable)
        {
            foreach (IntPtr hwnd in _registFrmHwndList)
            {
                _msgBrightAdjustServer.BroadcastIsEnableHWProgrammed(hwnd.ToInt32(), msgbaseInfo, isEnable);
            }

            OutputDebugInfoStr(false, "串口(或超大屏):" + msgbaseInfo.PortNameOrSupperDisplayStr + ",屏索引：" + msgbaseInfo.Index.ToString() + "的是否启用硬件程控被改变，是否启用硬件程控为："  + isEnable.ToString());
        }
        #endregion

        #region 管理接收到的消息
        /// <summary>
        /// 管理接收到的消息
        /// </summary>
        /// <param name="sender">事件触发者</param>
        /// <param name="args">接收到的Message</param>
        /// <param name="lpResult">处理结果</param>
        private void ManageReceiveMessage(object sender, ReceiveDataArgs args, ref MessageResult lpResult)
        {
            WriteText(@"开始+ManageReceiveMessage ");
            string adjustObjTag = "";
            int curListIndex;
            // Each case logs and answers through lpResult. Display-specific requests first run
            // DetectMessageIsValid, which also resolves the adjuster's tag. An operation with no
            // case leaves lpResult as the caller passed it.
            switch (args.Operation)
            {
                case OperationProgress.RegistSoftWare://软件注册
                    OutputDebugInfoStr(false,"接收到客户端注册调节软件的时间为：" + System.DateTime.Now.ToLongTimeString());
                    // Registering twice keeps a single entry, and both calls answer Normalresult.
                    curListIndex = _registFrmHwndList.IndexOf(args.DesHwnd);
                    if (curListIndex == -1)
                    {
                        _registFrmHwndList.Add(args.DesHwnd);
                    }
                    lpResult = MessageResult.Normalresult;

                    OutputDebugInfoStr(false, "服务端收到注册消息，结果为：" + lpResult);
                    break;

                case OperationProgress.UnRegistSoftWare://软件反注册
                    OutputDebugInfoStr(false, "接收到客户端反注册调节软件的时间为：" + System.DateTime.Now.ToLongTimeString());
                    // Unregistering an unknown handle answers ErrHwnd and changes nothing.
                    curListIndex = _registFrmHwndList.IndexOf(args.DesHwnd);
                    if (curListIndex == -1)
                    {
                        lpResult = MessageResult.ErrHwnd;
                    }
                    else
                    {
                        _registFrmHwndList.Remove(args.DesHwnd);
                        lpResult = MessageResult.Normalresult;
                    }
                    OutputDebugInfoStr(false, "服务端收到反注册消息，结果为：" + lpResult);
                    break;

                case OperationProgress.SetAdjustMode://设置调节模式
                    OutputDebugInfoStr(false, "接收到客户端设置调节方式的时间为：" + System.DateTime.Now.ToLongTimeString());
                    if (DetectMessageIsValid(args, ref lpResult, out adjustObjTag))
                    {
                        DisplayAdjustmentType curAdjustType = DisplayAdjustmentType.NormalAdjust;
                        // Enum.IsDefined with a string matches member names exactly, including
                        // case. "AutoAdjust" passes, while "autoadjust" or a numeric string such
                        // as "1" answers ErrData.
                        if (!Enum.IsDefined(typeof(DisplayAdjustmentType), args.Data.ToString()))
                        {
                            lpResult = MessageResult.ErrData;
                        }
                        else
                        {
                            curAdjustType = (DisplayAdjustmentType)Enum.Parse(typeof(DisplayAdjustmentType),args.Data.ToString());
                            DisplayAdjustmentType oldAdjustType = _allDisplayAdjustObjDic[adjustObjTag].GetAdjustMode();
                            // An unchanged mode is neither re-applied nor broadcast, but still
                            // answers Normalresult.
                            if (curAdjustType != oldAdjustType)
                            {
                                if (_allDisplayAdjustObjDic[adjustObjTag].SetAdjustMode(curAdjustType))
                                {
                                    // Leaving StopAdjust for automatic or scheduled mode marks the
                                    // pass complete, so the next timer_Adjust tick can start one.
                                    if (oldAdjustType == DisplayAdjustmentType.StopAdjust)
                                    {
                                        if (curAdjustType == DisplayAdjustmentType.AutoAdjust || curAdjustType == DisplayAdjustmentType.SchedualAdjust)
                                        {
                                            _isAllDisplayAdjustComplete = true;
                                        }
                                    }
                                    OutputDebugInfoStr(false,"设置调节模式成功,开始广播显示屏调节模式的时间为：" + System.DateTime.Now.ToLongTimeString());
                                    BrightAdjustTool_adjustModeIsChanged(args.MsgInfo, curAdjustType);
                                }
                                else
                                {
                                    OutputDebugInfoStr(false, "设置调节模式失败,时间为：" + System.DateTime.Now.ToLongTimeString());
                                }
                            }
                            // Normalresult is answered even when SetAdjustMode fails; only the log
                            // tells the two outcomes apart.
                            lpResult = MessageResult.Normalresult;
                            OutputDebugInfoStr(false, "服务端收到Tag为:" + adjustObjTag + "的屏调节模式为：" + curAdjustType);
                        }
                    }
                    OutputDebugInfoStr(false, "服务端收到Tag为:" + adjustObjTag + "的屏调节模式结果为：" + lpResult);
                    break;
                case OperationProgress.SetRetryTimes://设置调节失败后重复调节次数
                    OutputDebugInfoStr(false, "接收到设置调节失败后的调节次数的时间为：" + System.DateTime.Now.ToLongTimeString());
                    if (DetectMessageIsValid(args, ref lpResult, out adjustObjTag))
                    {
                        int retryTimes = -1;
                        // Int32.TryParse accepts any integer text, including negative values: "3"
                        // sets three retries, while "abc" answers ErrData.
                        if (!Int32.TryParse(args.Data.ToString(),out retryTimes))
                        {
                            lpResult = MessageResult.ErrData;
                        }
                        else
                        {
                            // The broadcast goes out before SetRetryTimes stores the value. An
                            // unchanged count is neither broadcast nor stored.
                            if (retryTimes != _allDisplayAdjustObjDic[adjustObjTag].GetRetryTimes())
                            {
                                OutputDebugInfoStr(false, "开始广播重复调节次数的时间为：" + System.DateTime.Now.ToLongTimeString());
                                BrightAdjustTool_retryTimesIsChanged(args.MsgInfo, retryTimes);
                                _allDisplayAdjustObjDic[adjustObjTag].SetRetryTimes(retryTimes);
                            }
                            lpResult = MessageResult.Normalresult;
                            OutputDebugInfoStr(false, "服务端收到Tag为:" + adjustObjTag + "的屏重复调节次数为：" + retryTimes);
                        }
                    }
                    OutputDebugInfoStr(false, "服务端收到Tag为:" + adjustObjTag + "的屏重复调节次数结果为：" + lpResult);
                    break;



                case OperationProgress.GetAdjustMode://获取调节模式
                OutputDebugInfoStr(false, "接收到获取显示屏调节模式的时间为：" + System.DateTime.Now.ToLongTimeString());
                DisplayAdjustmentType curAdjustModeTmp;
                if (DetectMessageIsValid(args, ref lpResult,out adjustObjTag))
                {
                    OutputDebugInfoStr(false, "回复显示屏调节模式的时间为：" + System.DateTime.Now.ToLongTimeString());
                    curAdjustModeTmp = _allDisplayAdjustObjDic[adjustObjTag].GetAdjustMode();
                    // In the Get cases, lpResult is whatever the reply call returns, not a fixed
                    // Normalresult.
                    lpResult = _msgBrightAdjustServer.ReplyCurrentAdjustMode(args.DesHwnd.ToInt32(), args.MsgInfo, curAdjustModeTmp);
                }
                OutputDebugInfoStr(false, "服务端收到Tag为:" + adjustObjTag + "的屏调节模式结果为：" + lpResult);
                break;

                case OperationProgress.GetSchedualFile://获取定时调节文件路径
                OutputDebugInfoStr(false, "接收到获取定时调节文件路径的时间为：" + System.DateTime.Now.ToLongTimeString());
                string schedualFileName;
                if (DetectMessageIsValid(args, ref lpResult,out adjustObjTag))
                {
                    OutputDebugInfoStr(false,"回复定时调节文件路径的时间为：" + System.DateTime.Now.ToLongTimeString());
                    schedualFileName = _allDisplayAdjustObjDic[adjustObjTag].GetSchedualFileName();
                    lpResult = _msgBrightAdjustServer.ReplyTimedAdjustFileName(args.DesHwnd.ToInt32(), args.MsgInfo, schedualFileName);
                }
                OutputDebugInfoStr(false, "服务端收到Tag为:" + adjustObjTag + "的屏定时调节文件路径结果为：" + lpResult);
                break;

                case OperationProgress.GetColorTempFile://获取校色温文件路径
                OutputDebugInfoStr(false, "接收到获取色温表文件路径的时间为：" + System.DateTime.Now.ToLongTimeString());
                string colorTempFileName;
                if (DetectMessageIsValid(args, ref lpResult,out adjustObjTag))
                {
                    OutputDebugInfoStr(false,"回复色温表文件路径的时间为：" + System.DateTime.Now.ToLongTimeString());
                    colorTempFileName = _allDisplayAdjustObjDic[adjustObjTag].GetColorTempFileName();
                    lpResult = _msgBrightAdjustServer.ReplyColorTempFileName(args.DesHwnd.ToInt32(), args.MsgInfo, colorTempFileName);
                }
                OutputDebugInfoStr(false, "服务端收到Tag为:" + adjustObjTag + "的屏色温表文件路径结果为：" + lpResult);
                break;

                case OperationProgress.GetAutoBrightFile://获取自动调节文件路径
                OutputDebugInfoStr(false, "接收到获取自动亮度文件路径的时间为：" + System.DateTime.Now.ToLongTimeString());
                string autoBrightFileName;
                if (DetectMessageIsValid(args, ref lpResult,out adjustObjTag))
                {
                    OutputDebugInfoStr(false,"回复自动亮度文件路径的时间为：" + System.DateTime.Now.ToLongTimeString());
                    autoBrightFileName = _allDisplayAdjustObjDic[adjustObjTag].GetAutoBrightFileName();
                    lpResult = _msgBrightAdjustServer.ReplyAutoBrightFileName(args.DesHwnd.ToInt32(), args.MsgInfo, autoBrightFileName);
                }
                OutputDebugInfoStr(false, "服务端收到Tag为:" + adjustObjTag + "的屏色温表文件路径结果为：" + lpResult);
                break;
                
				
				case OperationProgress.GetLowBrightFile://获取低亮文件路径
                OutputDebugInfoStr(false, "接收到获取低亮模式表文件路径的时间为：" + System.DateTime.Now.ToLongTimeString());
                string lowBrightFileName;
                if (DetectMessageIsValid(args, ref lpResult,out adjustObjTag))
                {
                    OutputDebugInfoStr(false,"回复低亮模式表文件路径的时间为：" + System.DateTime.Now.ToLongTimeString());
                    lowBrightFileName = _allDisplayAdjustObjDic[adjustObjTag].GetLowBrightFileName();
                    lpResult = _msgBrightAdjustServer.ReplyLowBrightFileName(args.DesHwnd.ToInt32(), args.MsgInfo, lowBrightFileName);
                }
                OutputDebugInfoStr(false, "服务端收到Tag为:" + adjustObjTag + "的屏低亮模式表文件路径结果为：" + lpResult);
                break;
				
				
                case OperationProgress.GetRetryTimes://获取调节失败后重复调节次数
                OutputDebugInfoStr(false, "接收到获取调节失败后重复调节次数的时间为：" + System.DateTime.Now.ToLongTimeString());
                int retryTimesTmp;
                if (DetectMessageIsValid(args, ref lpResult,out adjustObjTag))
                {
                    OutputDebugInfoStr(false,"回复调节失败后重复调节次数的时间为：" + System.DateTime.Now.ToLongTimeString());
                    retryTimesTmp = _allDisplayAdjustObjDic[adjustObjTag].GetRetryTimes();
                    lpResult = _msgBrightAdjustServer.ReplyGetRetryTimes(args.DesHwnd.ToInt32(), args.MsgInfo, retryTimesTmp);
                }
                OutputDebugInfoStr(false, "服务端收到Tag为:" + adjustObjTag + "的屏重复调节次数结果为：" + lpResult);
                break;

                case OperationProgress.SchedualFileIsChanged://定时调节文件被改变
                OutputDebugInfoStr(false, "接收到定时调节文件被改变的时间为：" + System.DateTime.Now.ToLongTimeString());
                if (DetectMessageIsValid(args, ref lpResult,out adjustObjTag))
                {
                    // Only the adjuster is notified; the file itself is not read here.
                    _allDisplayAdjustObjDic[adjustObjTag].SchedualFileIsChanged();
                    lpResult = MessageResult.Normalresult;
                }
                OutputDebugInfoStr(false, "服务端收到Tag为:" + adjustObjTag + "的屏定时调节文件被改变的通知，结果为：" + lpResult);
                break;

                case OperationProgress.AutoBrightFileIsChanged://自动亮度调节文件被改变
                OutputDebugInfoStr(false, "接收到自动亮度配置文件被改变的时间为：" + System.DateTime.Now.ToLongTimeString());
                if (DetectMessageIsValid(args, ref lpResult,out adjustObjTag))
                {
                    _allDisplayAdjustObjDic[adjustObjTag].AutoBrightFileIsChanged();
                    lpResult = MessageResult.Normalresult;
                }
                OutputDebugInfoStr(false, "服务端收到Tag为:" + adjustObjTag + "的屏自动亮度配置文件被改变的通知，结果为：" + lpResult);
                break;

                case OperationProgress.GetStorageFile://返回定时调节和自动调节文件路径
                OutputDebugInfoStr(false, "接收到获取存储色温表、定时指令表的文件路径的时间为：" + System.DateTime.Now.ToLongTimeString());
                if (DetectMessageIsValid(args, ref lpResult,out adjustObjTag))
                {
                    // Rebuilds _configFileStorage before answering. The reply carries the fixed
                    // CONFIGSTORAGEFILENAME path, not the storage contents.
                    GetAndSaveAllConfigFileName();
                    OutputDebugInfoStr(false, "回复获取存储色温表、定时指令表的文件路径的时间为：" + System.DateTime.Now.ToLongTimeString());
                    lpResult = _msgBrightAdjustServer.ReplyStorageFileName(args.DesHwnd.ToInt32(), StaticCommonInfo.CONFIGSTORAGEFILENAME);
                }
                OutputDebugInfoStr(false, "服务端收到Tag为:" + adjustObjTag + "的屏获取存储色温表、定时指令表的文件路径结果为：" + lpResult);
                break;

                case OperationProgress.PauseAutoAdjust:
                OutputDebugInfoStr(false, "接收到暂停某一显示屏定时调节和自动调节的通知时间为：" + System.DateTime.Now.ToLongTimeString());
                if (DetectMessageIsValid(args, ref lpResult,out adjustObjTag))
                {
                    // Only sets the adjuster's pause flag.
                    _allDisplayAdjustObjDic[adjustObjTag].IsPauseAdjust = true;
                    lpResult = MessageResult.Normalresult;
                }
                OutputDebugInfoStr(false, "服务端收到Tag为:" + adjustObjTag + "的屏暂停定时调节和自动调节的通知，结果为：" + lpResult);
                break;


                case OperationProgress.GetIsEnableHWProgrammed:
                OutputDebugInfoStr(false, "接收到获取是否启用硬件程控亮度的时间为：" + System.DateTime.Now.ToLongTimeString());
                bool isEnableHWProgrammed;
                if (DetectMessageIsValid(args, ref lpResult,out adjustObjTag))
                {
                    OutputDebugInfoStr(false, "回复是否启用硬件程控亮度的时间为：" + System.DateTime.Now.ToLongTimeString());
                    isEnableHWProgrammed = _allDisplayAdjustObjDic[adjustObjTag].GetIsEnableHWProgrammed();
                    lpResult = _msgBrightAdjustServer.ReplyIsEnableHWProgrammed(args.DesHwnd.ToInt32(), args.MsgInfo, isEnableHWProgrammed);
                }
                OutputDebugInfoStr(false, "服务端收到Tag为:" + adjustObjTag + "的屏是否启用硬件程控亮度的结果为：" + lpResult);
                break;
            }
            WriteText(@"结束+ManageReceiveMessage ");
        }

        /// <summary>
        /// 检测待发送的消息是否有效
        /// </summary>
        /// <param name="msg">带检测的消息</param>
        /// <param name="lpResult">消息的返回值</param>
        /// <param name="adjustObjTag">消息对应的调节对象Tag</param>
        /// <returns>处理成功返回true;否则返回false</returns>
        /// <remarks>
        /// <para>1.校验是否满足当前调节需要;</para>
        /// <para>2.校验数据是否有效;</para>
        /// <para>3.校验串口和发送卡索引是否有效;</para>
        /// </remarks>
        private bool DetectMessageIsValid(ReceiveDataArgs msg,
                                                 ref MessageResult lpResult,
                                                 out string adjustObjTag)
        {
            WriteText(@"开始+DetectMessageIsValid ");
            // The checks run in a fixed order and the first failure decides lpResult. An
            // unregistered handle gives ErrHwnd, a rebuild or start-up in progress gives
            // ErrWaiteResult, and no matching display gives ErrNoScreen.
            int indexTemp = _registFrmHwndList.IndexOf(msg.DesHwnd);
            // The tag is built first so that even failed requests log it. GetOneAdjustObjTag turns
            // port "COM3" and index 0 into "COM3-1". Super displays are stored under tags of this
            // form, but normal displays are stored under PhysicalScreenName. For normal displays,
            // the fallback search below finds the tag unless the name happens to have this form.
            adjustObjTag = GetOneAdjustObjTag(msg.MsgInfo.PortNameOrSupperDisplayStr,msg.MsgInfo.Index);
            if (indexTemp == -1)
            {
                lpResult = MessageResult.ErrHwnd;
                WriteText(@"结束+DetectMessageIsValid 1");
                return false;
            }
            // _isInitAllInfo covers BrightAdjustTool_Load. The two run steps cover a rebuild,
            // while the adjuster dictionary is cleared or half built.
            if (_curSoftwareRunStep == RunStep.CombineInfoWhenScreenOrSupperFileChanged || _curSoftwareRunStep == RunStep.InitAllAdjustObj
                || _isInitAllInfo)
            {
                lpResult = MessageResult.ErrWaiteResult;
                WriteText(@"结束+DetectMessageIsValid 2");
                return false;
            }
            if (!_allDisplayAdjustObjDic.ContainsKey(adjustObjTag))
            {
                // The fallback search by port and screen index overwrites adjustObjTag, so callers
                // index _allDisplayAdjustObjDic with the tag it found.
                if (!FindDisplayTagByCommAndScreenIndex(msg.MsgInfo.PortNameOrSupperDisplayStr, msg.MsgInfo.Index, out adjustObjTag))
                {
                    lpResult = MessageResult.ErrNoScreen;
                    WriteText(@"结束+DetectMessageIsValid 3");
                    return false;
                }
            }
            WriteText(@"结束+DetectMessageIsValid 4");
            return true;
        }
        #endregion

        #region 服务端列表发生变化后

        #region 读显示屏芯片和sn

        /// <summary>
        /// 当前读sn的类型
        /// </summary>
        private ReadSnType _curReadSnType = ReadSnType.InitAllAdjustObj;

        /// <summary>
        /// 当前读屏体芯片的类型
        /// </summary>
        private ReadDriverChipType _curReadChipType = ReadDriverChipType.InitAllAdjustObj;

        /// <summary>
        /// 服务产生连接完成的通知
        /// </summary>
        /// <param name="sender">事件触发者</param>
        /// <param name="e">传递的参数</param>
        private void ServerProxy_CompleteConnectAllController(object sender, EventArgs e)
        {
            // After the server reconnects, the SNs are read again over the existing port list, and
            // each successful read refreshes the config folders of that port's displays. Nothing
            // happens while any chain is running, when the list is empty, or when no port's read
            // can start.
            WriteText(@"开始+ServerProxy_CompleteConnectAllController ");
            if (_curSoftwareRunStep != RunStep.None)
            {
                WriteText(@"结束+ServerProxy_CompleteConnectAllController 1");
                return;
            }
            _curReadSnCommPortIndex = 0;
            _oneCommPortSnList = new List<string>();
            if (_curReadSnCommPortIndex < _curReadSnPortList.Count)
            {
                if (BeginReadOneCommPortSenderSn(_curReadSnPortList[_curReadSnCommPortIndex]))
                {
                    // The read type and run step are set only after a read has started, so a
                    // reconnect with nothing to read leaves both as they were.
                    _curReadSnType = ReadSnType.ServerIsReconnect;
                    _curSoftwareRunStep = RunStep.ReadSnWhenServerConnect;
                    WriteText(@"结束+ServerProxy_CompleteConnectAllController 2");
                    return;
                }
            }
            WriteText(@"结束+ServerProxy_CompleteConnectAllController 3");
        }

        /// <summary>
        /// 注册失败通知事件
        /// </summary>
        /// <param name="sender">事件触发者</param>
        /// <param name="e">传递的参数</param>
        private void OnNotifyRegisterErrEvent(object sender, NotifyRegisterErrorEventArgs e)
        {
            // Runs when the server reports that this client's registration broke. It stops
            // adjusting, restarts the server process and lets timer_ReconnectController try to
            // register every 3000 ms.
            WriteText(@"开始+OnNotifyRegisterErrEvent ");
            _curServerIsValid = false;
            OutputDebugInfoStr(false, "服务与软件断开，停止定时调节线程！");
            EnableAdjustTimer(false);
            StartServer();
            ServerRegistErrEnbleTimer(true);
            WriteText(@"结束+OnNotifyRegisterErrEvent ");
        }

        /// <summary>
        /// 组合文件更改或者列表更改等客户端产生的事件通知
        /// </summary>
        /// <param name="sender">事件触发者</param>
        /// <param name="e">传递的参数</param>
        private void BroadcastCompleteEvent(object sender, CompletePackageRequestEventArgs e)
        {
            // Handles broadcasts that the server relays after another program writes to a
            // controller. The request tag selects the branch, and any other tag is ignored.
            WriteText(@"开始+BroadcastCompleteEvent ");
            WriteText(@"开始+" + e.Request.Tag);
            //根据e的不同类型选择不同的操作
            if (e.Request.Tag == ConstValue.SAVE_DVISCREENINFO_TAG)//接收到屏幕信息改变的广播通知
            {
                // New screen layout for one port. While busy, this only sets
                // _isNeedReadAllScreenInfo, which DetectIsContinue later turns into a full
                // hardware reread rather than this one-port update.
                EnableAdjustTimer(false);
                OutputDebugInfoStr(false,"接收到显示屏信息变化的通知！" );
                if ((_curSoftwareRunStep != RunStep.None) || _isAllDisplayAdjustComplete == false)
                {
                    _isNeedReadAllScreenInfo = true;
                    WriteText(@"结束+BroadcastCompleteEvent 1");
                    return;
                }

                PackageRequestWriteFile packge = e.Request as PackageRequestWriteFile;
                GraphicsDVIPortInfo oneComPortScreenInTmp = null;
                _oneCommPortScreenList = new List<ILEDDisplayInfo>();
                // The saved file replaces only this port's screen list; other ports keep their
                // lists from the last read. If loading fails, the old list stays, but the rebuild
                // below still runs.
                if (_readScreenInfoAccessor.LoadDviScreenInfoFromFile(packge.FileNameWithPath, ref _oneCommPortScreenList, ref oneComPortScreenInTmp))
                {
                    if (_curAllCommPortScreenListDic.ContainsKey(packge.PortName))
                    {
                        _curAllCommPortScreenListDic[packge.PortName] = _oneCommPortScreenList;
                    }
                    else
                    {
                        _curAllCommPortScreenListDic.Add(packge.PortName, _oneCommPortScreenList);
                    }
                }

                // Rebuild without reading hardware screens: combine the cached lists, then run the
                // chip and SN chain, which ends in CreateAllDisplayObj. timer_Adjust stays off
                // until then.
                _curSoftwareRunStep = RunStep.CombineInfoWhenScreenOrSupperFileChanged;
                _allDisplayAdjustObjDic.Clear();
                _allDisplayAdjustInfoList.Clear();
                _curNormalDisplaySnDic.Clear();
                _curReadSnPortList.Clear();
                CombinePhysicalDisplayInfo();
                ReadAllPhysicalDisplayDriverChip();
            }
            else if (e.Request.Tag == ConstValue.SAVE_REDUNDANCYINFO_TAG)//接收到级联信息改变的广播通知
            {
                PackageRequestWriteData packge = e.Request as PackageRequestWriteData;
                ushort portId = 0;
                _oneCommPortRedundancyInfo = new List<SenderRedundancyInfo>();
                // When the bytes parse, this port's redundancy entry is replaced or added, and
                // every adjuster is handed the updated dictionary. When they do not parse, nothing
                // changes.
                if (SoftWareSpaceAnalyser.ArrayToSenderRedundanceInfo(packge.Data,ref _oneCommPortRedundancyInfo,out portId))
                {
                    if (_senderRedundancyDic.ContainsKey(packge.PortName))
                    {
                        _senderRedundancyDic[packge.PortName] = _oneCommPortRedundancyInfo;
                    }
                    else
                    {
                        _senderRedundancyDic.Add(packge.PortName, _oneCommPortRedundancyInfo);
                    }

                    foreach (string key in _allDisplayAdjustObjDic.Keys)
                    {
                        _allDisplayAdjustObjDic[key].CurSenderRedundancyDic = _senderRedundancyDic;
                    }
                }
            }
            else if (e.Request.Tag == ConstValue.SEND_DRIVERCHIPTYPE_TAG)//更改显示屏屏体驱动芯片
            {
                PackageRequestWriteData packge = e.Request as PackageRequestWriteData;
                // GetChipTypeAfterChanged reads the chip type from the broadcast bytes; every
                // display that includes this port gets it in both its adjuster and the info list.
                ChipType chipType = GetChipTypeAfterChanged(packge.Data);
                // listIndex walks _allDisplayAdjustInfoList in step with the adjuster dictionary.
                // This assumes the dictionary returns tags in the order the displays were added,
                // and that each display has its own tag.
                int listIndex = 0;
                foreach (string key in _allDisplayAdjustObjDic.Keys)
                {
                    if (_allDisplayAdjustObjDic[key].CurLedInfoDic != null)
                    {
                        if (_allDisplayAdjustObjDic[key].CurLedInfoDic.ContainsKey(packge.PortName))
                        {
                            _allDisplayAdjustObjDic[key].CurDriverChipType = chipType;
                            _allDisplayAdjustInfoList[listIndex].DirverChip = chipType;
                        }
                    }
                    listIndex++;
                }
            }
            else if (e.Request.Tag == HWProgrammedOperate.SaveDisableHWProgrammedTag || 
                e.Request.Tag == HWProgrammedOperate.SaveEnableHWProgrammedTag)//启用或者禁用硬件程控亮度调节
            {
                // The tag sets the new value: SaveEnableHWProgrammedTag enables and
                // SaveDisableHWProgrammedTag disables.
                bool isEnable = false;
                if (e.Request.Tag == HWProgrammedOperate.SaveEnableHWProgrammedTag)
                {
                    isEnable = true;
                }
                PackageRequestWriteData packge = e.Request as PackageRequestWriteData;

                int listIndex = 0;
                // index counts the super displays seen so far and is what each message reports.
                // For displays [normal, super, normal], the messages carry index 0, 0 and 1; the
                // normal ones name this port and the super one names SUPPERDISPLAYFOLDERNAME.
                int index = 0 ;
                bool wasEnableHWProgrammed = false;
                foreach (string key in _allDisplayAdjustObjDic.Keys)
                {
                    MessageBaseInfo msgBaseInfo = new MessageBaseInfo();
                    if (_allDisplayAdjustInfoList[listIndex].CurDisplayType == DisplayType.SupperDisplay)
                    {
                        msgBaseInfo.PortNameOrSupperDisplayStr = StaticCommonInfo.SUPPERDISPLAYFOLDERNAME;
                        msgBaseInfo.Index = index;
                        index++;
                    }
                    else if (_allDisplayAdjustInfoList[listIndex].CurDisplayType == DisplayType.NormalScreen)
                    {
                        msgBaseInfo.PortNameOrSupperDisplayStr = packge.PortName;
                        msgBaseInfo.Index = index;
                    }

                    if (_allDisplayAdjustObjDic[key].CurLedInfoDic != null)
                    {
                        if (_allDisplayAdjustObjDic[key].CurLedInfoDic.ContainsKey(packge.PortName))
                        {
                            // The old value is read before setting, so clients are told only about
                            // a real change.
                            wasEnableHWProgrammed = _allDisplayAdjustObjDic[key].GetIsEnableHWProgrammed();
                            _allDisplayAdjustObjDic[key].SetIsEnableHWProgrammed(isEnable);
                            _allDisplayAdjustInfoList[listIndex].IsEnableHWProgrammed = isEnable;
                            if (wasEnableHWProgrammed != isEnable)
                            {
                                BrightAdjustTool_IsEnableHWProgrammed(msgBaseInfo, isEnable);
                            }
                        }
                    }
                    listIndex++;
                }
            }
            else if (e.Request.Tag == ConstValue.SET_HWBRIGITADJUST_TAG || 
                e.Request.Tag == ConstValue.RELEASE_HWBRIGHTADJUST_TAG)//启用或者禁用硬件自动调节
            {
                // Same port match as the branch above, for the hardware automatic brightness
                // switch; this branch sends no broadcast.
                bool isEnable = false;
                if (e.Request.Tag == ConstValue.SET_HWBRIGITADJUST_TAG)
                {
                    isEnable = true;
                }
                PackageRequestWriteData packge = e.Request as PackageRequestWriteData;
                int listIndex = 0;
                foreach (string key in _allDisplayAdjustObjDic.Keys)
                {
                    if (_allDisplayAdjustObjDic[key].CurLedInfoDic != null)
                    {
                        if (_allDisplayAdjustObjDic[key].CurLedInfoDic.ContainsKey(packge.PortName))
                        {
                            _allDisplayAdjustObjDic[key].GetIsEnableHWBrightAdjust();
                            _allDisplayAdjustObjDic[key].SetIsEnableHWAutoBright(isEnable);
                            _allDisplayAdjustInfoList[listIndex].IsEnableHWAutoBright = isEnable;
                        }
                    }
                    listIndex++;
                }
            }
            WriteText(@"结束+BroadcastCompleteEvent 2");
        }

        /// <summary>
        /// 设备列表发生变化的通知
        /// </summary>
        /// <param name="sender">事件触发者</param>
        /// <param name="e">传递的参数</param>
        private void ServerProx_EquipmentChangeEvent(object sender, EventArgs e)
        {
            // When raised off the form's thread, the handler re-runs itself through Invoke, so the
            // rebuild state is touched only on the form's thread.
            if (!this.InvokeRequired)
            {
                WriteText(@"开始+ServerProx_EquipmentChangeEvent ");
                OutputDebugInfoStr(false, "设备列表变化后连接到的硬件设备数量为: " + _serverProxy.EquipmentTable.Count + "，停止定时调节Timer！");
                EnableAdjustTimer(false);
                // While busy, the reread is deferred through _isNeedReadAllScreenInfo, which
                // DetectIsContinue picks up when the running chain or pass ends.
                if ((_curSoftwareRunStep != RunStep.None) || _isAllDisplayAdjustComplete == false)
                {
                    _isNeedReadAllScreenInfo = true;
                    WriteText(@"结束+ServerProx_EquipmentChangeEvent 1");
                    return;
                }
                ReadAllCommPortScreenInfoList();
                WriteText(@"结束+ServerProx_EquipmentChangeEvent 2");
            }
            else
            {
                this.Invoke(new EventHandler(ServerProx_EquipmentChangeEvent), sender, e);
            }
        }
        #endregion

        #region 文件配置
        /// <summary>
        /// 保存当前所有建立的设备的关联关系(设备中包括显示屏，显示屏中包括级联关系，级联关系中包括显示屏的索引）
        /// </summary>
        private void SaveCurrentDeviceConfig()
        {
            // Writes _currentDeviceConfig as XML to DEVICECONFIGFILE, creating its folder first.
            // FileMode.Create truncates an existing file, and the parameterless UTF8Encoding
            // writes no byte order mark.
            WriteText(@"开始+SaveCurrentDeviceConfig ");
            try
            {
                if (!Directory.Exists(Path.GetDirectoryName(StaticCommonInfo.DEVICECONFIGFILE)))
                {
                    OutputDebugInfoStr(false,"新建当前设备表所在的文件夹，设备表文件路径为:" + StaticCommonInfo.DEVICECONFIGFILE);
                    Directory.CreateDirectory(Path.GetDirectoryName(StaticCommonInfo.DEVICECONFIGFILE));
                }
                _xmlSerialize = new XmlSerializer(typeof(BrightAdjustToolConfig));
                _fileStream = new FileStream(StaticCommonInfo.DEVICECONFIGFILE, FileMode.Create);
                _xmlWriter = new XmlTextWriter(_fileStream, new UTF8Encoding());
                _xmlSerialize.Serialize(_xmlWriter, _currentDeviceConfig);
                _xmlWriter.Close();
            }
            catch (Exception e)
            {
                WriteText(@"结束+SaveCurrentDeviceConfig 1");
                // On failure, the in-memory config is kept as it is, so the next save writes it.
                OutputDebugInfoStr(false, "保存sn列表配置文件异常:" + e.Message);
            }
            finally
            {
                // The writer is also closed in finally, so a failed Serialize still releases the
                // file.
                if (_xmlWriter != null)
                {
                    _xmlWriter.Close();
                }
            }
            WriteText(@"结束+SaveCurrentDeviceConfig 2");
        }

        /// <summary>
        /// 保存显示屏调节文件的路径存储
        /// </summary>
        private void SaveStorageFilePath()
        {
            // Same pattern as SaveCurrentDeviceConfig, for _configFileStorage and
            // CONFIGSTORAGEFILENAME; errors are swallowed without a log message.
            WriteText(@"开始+SaveStorageFilePath ");
            try
            {
                if (!Directory.Exists(Path.GetDirectoryName(StaticCommonInfo.CONFIGSTORAGEFILENAME)))
                {
                    OutputDebugInfoStr(false,"新建色温表和定时表文件路径存储文件所在的文件夹，存储文件路径为:" + StaticCommonInfo.CONFIGSTORAGEFILENAME);
                    Directory.CreateDirectory(Path.GetDirectoryName(StaticCommonInfo.CONFIGSTORAGEFILENAME));
                }
                _xmlSerialize = new XmlSerializer(typeof(DeviceConfigFileInfo));
                _fileStream = new FileStream(StaticCommonInfo.CONFIGSTORAGEFILENAME, FileMode.Create);
                _xmlWriter = new XmlTextWriter(_fileStream, new UTF8Encoding());
                _xmlSerialize.Serialize(_xmlWriter, _configFileStorage);
            }
            catch
            {
                WriteText(@"结束+SaveStorageFilePath 1");
            }
            finally 
            {
                if (_xmlWriter != null)
                {
                    _xmlWriter.Close();
                }
            }
            WriteText(@"结束+SaveStorageFilePath 2");
        }

        /// <summary>
        /// 载入当前所有建立的设备的关联关系(设备中包括显示屏，显示屏中包括级联关系，级联关系中包括显示屏的索引）
        /// </summary>
        private void LoadCurrentDeviceConfig()
        {
            // Reads DEVICECONFIGFILE into _currentDeviceConfig. FileMode.Open throws when the file
            // does not exist, so on first start the catch builds an empty config with empty folder
            // lists. Later code relies on the config not being null after this call.
            WriteText(@"开始+SaveStorageFilePath ");
            try
            {                
                if (!Directory.Exists(Path.GetDirectoryName(StaticCommonInfo.DEVICECONFIGFILE)))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(StaticCommonInfo.DEVICECONFIGFILE));
                }
                _xmlSerialize = new XmlSerializer(typeof(BrightAdjustToolConfig));
                _fileStream = new FileStream(StaticCommonInfo.DEVICECONFIGFILE, FileMode.Open);
                // With XmlResolver set to null, the reader does not resolve external resources
                // referenced by the file.
                _xmlRead = new XmlTextReader(_fileStream) { XmlResolver = null };
                _currentDeviceConfig = (BrightAdjustToolConfig)_xmlSerialize.Deserialize(_xmlRead);
                if (_currentDeviceConfig == null)
                {
                    OutputDebugInfoStr(false, "载入sn列表配置文件后，配置信息对象为空,重新构造对象!");
                    _currentDeviceConfig = new BrightAdjustToolConfig();
                    _currentDeviceConfig.NormalScreenFolderInfoList = new List<NormalScreenFolderInfo>();
                    _currentDeviceConfig.SupperDisplayFolderList = new List<string>();
                }
            }
            catch
            {
                _currentDeviceConfig = new BrightAdjustToolConfig();
                _currentDeviceConfig.NormalScreenFolderInfoList = new List<NormalScreenFolderInfo>();
                _currentDeviceConfig.SupperDisplayFolderList = new List<string>();
               
                WriteText(@"结束+SaveStorageFilePath 1");
            }
            finally 
            {
                if (_xmlRead != null)
                {
                    _xmlRead.Close();
                }
            }
            WriteText(@"结束+SaveStorageFilePath 2");
        }

        /// <summary>
        /// 载入显示屏调节文件的路径存储
        /// </summary>
        private void LoadStorageFilePath()
        {
            // Same pattern for CONFIGSTORAGEFILENAME and _configFileStorage; a missing or
            // unreadable file yields an empty device table.
            WriteText(@"开始+LoadStorageFilePath ");
            try
            {
                if (!Directory.Exists(Path.GetDirectoryName(StaticCommonInfo.CONFIGSTORAGEFILENAME)))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(StaticCommonInfo.CONFIGSTORAGEFILENAME));
                }
                _xmlSerialize = new XmlSerializer(typeof(DeviceConfigFileInfo));
                _fileStream = new FileStream(StaticCommonInfo.CONFIGSTORAGEFILENAME, FileMode.Open);
                _xmlRead = new XmlTextReader(_fileStream) { XmlResolver = null };
                _configFileStorage = (DeviceConfigFileInfo) _xmlSerialize.Deserialize(_xmlRead);
                if (_configFileStorage == null)
                {
                    OutputDebugInfoStr(false, "载入所有配置文件路径的存储信息后，文件路径存储对象为空,重新构造对象!");
                    _configFileStorage = new DeviceConfigFileInfo();
                    _configFileStorage.DeviceTable = new List<DeviceConfigFileInfo.DeviceInfo>();
                }
            }
            catch
            {
                WriteText(@"结束+LoadStorageFilePath 1");
                _configFileStorage = new DeviceConfigFileInfo();
                _configFileStorage.DeviceTable = new List<DeviceConfigFileInfo.DeviceInfo>();
            }
            if (_xmlRead != null)
            {
                _xmlRead.Close();
            }
            WriteText(@"结束+LoadStorageFilePath 2");
        }
		#endregion

		#region 修改组合屏的配置信息后软件响应
		/// <summary>
		/// 开始组合屏监控
		/// </summary>
        private void StartSupperDisplayFileMonitor()
		{
            // Watches the combine-display file and the sender SN match file through the server
            // proxy, so it must run after _serverProxy exists. A failure here is only logged.
            WriteText(@"开始+StartSupperDisplayFileMonitor ");
            try
            {
                _fileMonitorWatcher = new CombineDisplayFileWatcher(_serverProxy, ConfigFile.SUPPERDISPLAY_CONFIGFILE, ConfigFile.SENDERSNMATCH_CONFIGFILE);
                _fileMonitorWatcher.CombineDisplayFileIsChangedEvent += new EventHandler(FileMonitorWatcher_FileIsChangedEvent);
                _fileMonitorWatcher.StartWatcher();
            }
            catch (Exception e)
            {
                WriteText(@"结束+StartSupperDisplayFileMonitor 1");
                OutputDebugInfoStr(false, "启动组合屏配置文件的串口和sn列表匹配监控异常:" + e.Message);
            }
		    WriteText(@"结束+StartSupperDisplayFileMonitor 2");
		}
		
		/// <summary>
		/// 停止组合屏监控
		/// </summary>
        private void StopSupperDisplayFileMonitor()
		{
            // Removing a newly created delegate works because two delegates are equal when they
            // wrap the same method on the same object. The watcher is set to null, so a second
            // call does nothing.
            WriteText(@"开始+StopSupperDisplayFileMonitor ");
            try
            {
                if (_fileMonitorWatcher != null)
                {
                    _fileMonitorWatcher.StopWatcher();
                    _fileMonitorWatcher.CombineDisplayFileIsChangedEvent -= new EventHandler(FileMonitorWatcher_FileIsChangedEvent);
                    _fileMonitorWatcher = null;
                }
            }
            catch (Exception e)
            {
                WriteText(@"结束+StopSupperDisplayFileMonitor 1");
                OutputDebugInfoStr(false, "停止组合屏配置文件的串口和sn列表匹配监控异常:" + e.Message);
            }
		    WriteText(@"结束+StopSupperDisplayFileMonitor 2");
		}
		
		/// <summary>
        /// 配置文件改变后执行相应的操作
		/// </summary>
		/// <param name="sender">事件触发者</param>
		/// <param name="e">传递的参数</param>
		private void FileMonitorWatcher_FileIsChangedEvent(object sender, EventArgs e)
		{
            // Runs on a combine-file change and from DetectIsContinue, which passes null arguments
            // after resetting the run step. While busy, the change is only recorded in
            // _isNeedLoadSupperDisplayFile.
            WriteText(@"开始+FileMonitorWatcher_FileIsChangedEvent ");
            if ((_curSoftwareRunStep != RunStep.None) || _isAllDisplayAdjustComplete == false)
            {
                _isNeedLoadSupperDisplayFile = true;
                WriteText(@"结束+FileMonitorWatcher_FileIsChangedEvent 1");
                return;
            }
            // Rebuild order: stop adjusting, drop all adjusters and SN data, reload the combine
            // file, and recombine with the cached per-port screens. Then run the chip and SN
            // chain, which ends in CreateAllDisplayObj.
            timer_Adjust.Enabled = false;
            _curSoftwareRunStep = RunStep.CombineInfoWhenScreenOrSupperFileChanged;
            _allDisplayAdjustObjDic.Clear();
            _allDisplayAdjustInfoList.Clear();
            _curNormalDisplaySnDic.Clear();
            _curReadSnPortList.Clear();
            LoadSupperDisplayInfoList();
            CombinePhysicalDisplayInfo();
            ReadAllPhysicalDisplayDriverChip();
            WriteText(@"结束+FileMonitorWatcher_FileIsChangedEvent 2");
		}
		#endregion
		
		#region  链接超大屏转发串口列表同ss端转发列表匹配
		private void StartSerilaPortMatch()
		{
			// Watches the port match file and the sender SN list file through the server proxy, so
			// it runs after _serverProxy is created.
			WriteText(@"开始+StartSerilaPortMatch ");
			_serialPortMatch = new SerialPortMatch(_serverProxy,ConfigFile.BRIGHTTOOL_SERIALMATCH_CONFIGFILE,ConfigFile.BRIGHTTOOL_SENDERSNLIST_CONFIGFILE);
			_serialPortMatch.CommPortMatchInfoIsChangedEvent += new EventHandler(SerialPortMatch_CommPortMatchInfoIsChangedEvent);
			_serialPortMatch.Initalize();
			WriteText(@"结束+StartSerilaPortMatch ");
		}
		
		private void StopSerilaPortMatch()
		{
			WriteText(@"开始+StopSerilaPortMatch ");
			// Called only from BrightAdjustTool_FormClosing. That handler returns early for a
			// duplicate instance, whose Load never created _serialPortMatch.
			_serialPortMatch.CommPortMatchInfoIsChangedEvent -= new EventHandler(SerialPortMatch_CommPortMatchInfoIsChangedEvent);
			_serialPortMatch.Terminate();
			_serialPortMatch = null;
			WriteText(@"结束+StopSerilaPortMatch ");
		}
		
		/// <summary>
		/// 串口匹配信息改变后执行的函数
		/// </summary>
		/// <param name="sender">事件触发者</param>
		/// <param name="e">传递的参数</param>
		private void SerialPortMatch_CommPortMatchInfoIsChangedEvent(object sender, EventArgs e)
		{
			WriteText(@"开始+SerialPortMatch_CommPortMatchInfoIsChangedEvent ");
			CommPortMatchInfo matchInfo = null ;
			// The match file maps an old port name to a new one; with no entries there is nothing
			// to rewrite.
			CommPortMatchInfoFile.LoadMatchInfo(ConfigFile.BRIGHTTOOL_SERIALMATCH_CONFIGFILE,out matchInfo);
            if (matchInfo == null || matchInfo.CommPortMatchDic == null || matchInfo.CommPortMatchDic.Count <= 0)
            {
                WriteText(@"结束+SerialPortMatch_CommPortMatchInfoIsChangedEvent 1");
                return;
            }
            string baseFolder = ConstValue.BRIGHT_ADJUST_TOOL_CONFIG_FOLDER;
            try
            {
            if (!Directory.Exists(baseFolder))
            {
                WriteText(@"结束+SerialPortMatch_CommPortMatchInfoIsChangedEvent 2");
                return;
            }
                // Only two levels are visited: files directly in each device folder and files in
                // each of its subfolders. Files in the base folder itself or in deeper levels are
                // not touched.
                string[] foldsTmp = Directory.GetDirectories(baseFolder);
            if (foldsTmp == null || foldsTmp.Length == 0)
            {
                WriteText(@"结束+SerialPortMatch_CommPortMatchInfoIsChangedEvent 3");
                return;
            }


            string[] filesTmp = null;
            string[] deeperFolds = null;
            for (int i = 0 ; i < foldsTmp.Length ; i++)
            {
                filesTmp = Directory.GetFiles(foldsTmp[i]);
                if (filesTmp != null && filesTmp.Length > 0)
                {
                    for (int j = 0 ; j < filesTmp.Length ; j++)
                    {
                        if (GetFileType(filesTmp[j]) == OneScreenConfigFileType.AutoBrightFile)
                        {
                            ModifyAutoBrightFileInfo(filesTmp[j],matchInfo); 
                        }
                    }
                }

                deeperFolds = Directory.GetDirectories(foldsTmp[i]);
                if (deeperFolds == null || deeperFolds.Length == 0)
                {
                    continue;
                }
                
                for (int j = 0 ; j < deeperFolds.Length ; j++)
                {
                    filesTmp = Directory.GetFiles(deeperFolds[j]);
                    if (filesTmp != null && filesTmp.Length > 0)
                    {
                        for (int k = 0 ; k < filesTmp.Length ; k++)
                        {
                            if (GetFileType(filesTmp[k]) == OneScreenConfigFileType.AutoBrightFile)
                            {
                                ModifyAutoBrightFileInfo(filesTmp[k],matchInfo); 
                            }
                        }
                    }
                }
            }
                // After the files are rewritten, every adjuster is told that its auto-bright file
                // changed.
                foreach (string tag in _allDisplayAdjustObjDic.Keys)
                {
                    _allDisplayAdjustObjDic[tag].AutoBrightFileIsChanged();
                }
		}
            catch (Exception ex)
            {
                WriteText(@"结束+SerialPortMatch_CommPortMatchInfoIsChangedEvent 4");
                OutputDebugInfoStr(false,"修改自动亮度配置信息中的串口时异常,异常为:" + ex.Message);
            }
            WriteText(@"结束+SerialPortMatch_CommPortMatchInfoIsChangedEvent 5");
        }
		
		/// <summary>
		/// 修改自动亮度配置文件中串口转发列表
		/// </summary>
		/// <param name="filePath">自动亮度配置文件路径</param>
		/// <param name="matchInfo">之前的匹配信息</param>
		private void ModifyAutoBrightFileInfo(string filePath , CommPortMatchInfo matchInfo)
		{
			WriteText(@"开始+ModifyAutoBrightFileInfo ");
			try
			{
				AutoBrightInfo autoBrightInfoTmp = null;
                bool isLoadSucceed = false;
				AutoBrightInfoFile fileOperTem = new AutoBrightInfoFile(filePath, XmlFile.XmlFileFlag.Create, out isLoadSucceed);

                // A file that cannot be loaded is left as it is.
                if (!isLoadSucceed)
                {
                    WriteText(@"结束+ModifyAutoBrightFileInfo 1");
                    return;
                }
				fileOperTem.LoadAutoBrightInfo(out autoBrightInfoTmp);
                if (autoBrightInfoTmp == null || autoBrightInfoTmp.LightSensorList == null || autoBrightInfoTmp.LightSensorList.Count <= 0)
                {
                    WriteText(@"结束+ModifyAutoBrightFileInfo 2");
                    return;
                }
                LightSensorAddr lightSensorTemp ;
                for (int i = 0 ; i < autoBrightInfoTmp.LightSensorList.Count ; i++)
                {
                    lightSensorTemp = autoBrightInfoTmp.LightSensorList[i];
                    // Each sensor whose FCCommPort is a key of the match map gets the mapped name.
                    // With COM3 mapped to COM5, a sensor on COM3 moves to COM5 and one on COM4
                    // stays. The element is stored back into the list, which is needed if
                    // LightSensorAddr is a value type.
                    if (matchInfo.CommPortMatchDic.ContainsKey(lightSensorTemp.FCCommPort))
                    {
                        lightSensorTemp.FCCommPort = matchInfo.CommPortMatchDic[lightSensorTemp.FCCommPort];
                        autoBrightInfoTmp.LightSensorList[i] = lightSensorTemp;
                    }
                }
                // The file is saved even when no sensor matched.
                fileOperTem.SaveAutoBrightInfo(autoBrightInfoTmp);
            }
            catch (Exception e)
            {
                WriteText(@"结束+ModifyAutoBrightFileInfo 3");
                OutputDebugInfoStr(false, "获取自动亮度配置信息异常," + e.Message);
            }
			WriteText(@"结束+ModifyAutoBrightFileInfo 4");
		}
		#endregion

		#region 读组合屏信息系列操作
		/// <summary>
        /// 读取所有控制器对应的完整的控制区域信息列表
		/// </summary>
        private void GetCommPortListForReadScreenInfo()
        {
            WriteText(@"开始+GetCommPortListForReadScreenInfo ");
            _readInfoCommPortList.Clear();
            _readLEDInfoCommPortCardTypeList.Clear();
            NSCardType cardType = NSCardType.InvalidNSCardType;
            // Under the equipment lock, collects the ports whose equipment is a system controller
            // with at least one unit, together with the card type of each. The order follows the
            // dictionary's enumeration, and each port appears once because the ports are
            // dictionary keys.
            lock (_serverProxy.EquimentObject)
            {
                cardType = NSCardType.InvalidNSCardType;
                WriteText(@"开始+_serverProxy.EquipmentTable " + _serverProxy.EquipmentTable.Count);
                foreach (string key in _serverProxy.EquipmentTable.Keys)
                {
                    if (_serverProxy.EquipmentTable[key] != null && _serverProxy.EquipmentTable[key].EquipTypeCount > 0)
                    {
                        WriteText(@"开始+_serverProxy.EquipmentTable " + key + " " + _serverProxy.EquipmentTable.Count);
                        if (CustomTransform.IsSystemController(_serverProxy.EquipmentTable[key].ModuleID))
                        {
                            cardType = CustomTransform.ModelIdToNSCarType(_serverProxy.EquipmentTable[key].ModuleID);
                            _readInfoCommPortList.Add(key);
                            _readLEDInfoCommPortCardTypeList.Add(cardType);
                        }
                    }
                }      
            }
            WriteText(@"结束+GetCommPortListForReadScreenInfo ");
        } 

        /// <summary>
		/// 读取所有控制器对应的完整的控制区域信息列表,并保存相应的级联信息
		/// </summary>
        private void ReadAllCommPortScreenInfoList()
        {
            WriteText(@"开始+ReadAllCommPortScreenInfoList ");
            // Entry point of the full rebuild, used at registration, on equipment changes, from
            // the tray menu and from DetectIsContinue. Every success flag starts true and every
            // cache is cleared, so later steps only need to record failures.
            GetCommPortListForReadScreenInfo();
            _isNeedReadAllScreenInfo = false;
            _curSoftwareRunStep = RunStep.InitAllAdjustObj;
            _initAllAdjustObjResult.ReadScreenOrRedundancySucceed = true;
            _initAllAdjustObjResult.ReadNormalDisplaySnSucceed = true;
            _initAllAdjustObjResult.ReadDriverChipSucceed = true;
            _allDisplayAdjustInfoList.Clear();
            _allDisplayAdjustObjDic.Clear();
            _curAllCommPortScreenListDic.Clear();
            _senderRedundancyDic.Clear();
            _hwBrightAdjustTypeDic.Clear();
            _curNormalDisplaySnDic.Clear();
            _curReadSnPortList.Clear();

            _curReadScreenCommPortIndex = 0 ;
            // If no controller is connected or no port's read can start, the run step goes back to
            // None and the screen step counts as failed. timer_ReadAllScreenInfo then tries again
            // at its current interval, and the adjusters stay cleared meanwhile.
            if (_readLEDInfoCommPortCardTypeList.Count <= 0 || !ReadOneCommPortScreenInfo())
            {
                _curSoftwareRunStep = RunStep.None;
                _initAllAdjustObjResult.ReadScreenOrRedundancySucceed = false;
                timer_ReadAllScreenInfo.Enabled = true;
            }
            WriteText(@"结束+ReadAllCommPortScreenInfoList ");
        }

        /// <summary>
        /// Starts the screen-info read for the port at _curReadScreenCommPortIndex, moving past
        /// ports whose read cannot start. Returns true when a read is in flight, whose result
        /// arrives in ReadOneCommPortScreenInfoComplete, and false once the index passes the last
        /// port. Skipping a port here does not clear ReadScreenOrRedundancySucceed.
        /// </summary>
        private bool ReadOneCommPortScreenInfo()
        {
            WriteText(@"开始+ReadOneCommPortScreenInfo ");
            bool isStartReadOneCompleteSucceed = false;
            while (!isStartReadOneCompleteSucceed)
            {
                if (_curReadScreenCommPortIndex >= _readInfoCommPortList.Count)
                {
                    WriteText(@"结束+ReadOneCommPortScreenInfo 1");
                    return false;
                }
                _readScreenInfoAccessor = new ScreenInfoAccessor(_serverProxy, _readLEDInfoCommPortCardTypeList[_curReadScreenCommPortIndex], _readInfoCommPortList[_curReadScreenCommPortIndex]);
                if (_readScreenInfoAccessor.LoadDviScreenInfoFromHW(ReadOneCommPortScreenInfoComplete) == HWSoftwareSpaceRes.Succeeded)
                {
                    WriteText(@"结束+ReadOneCommPortScreenInfo 2");
                    return true;
                }
                _curReadScreenCommPortIndex++;
            }
            WriteText(@"结束+ReadOneCommPortScreenInfo 3");
            return false;
        }

        private void ReadOneCommPortScreenInfoComplete(object sender, CommonInfoCompeleteArgs args)
        {
            WriteText(@"开始+ReadOneCommPortScreenInfoComplete ");
            // For each port the chain is screens, then redundancy, then the hardware switch, and
            // only the switch handler advances the index in the normal case. A failed or empty
            // result skips the rest of this port's chain.
            if (args.Result == CommonInfoCompeleteResult.Succeed)
            {
                if (args.SoftwareSpaceObj is ScreenDviInfoObj)
                {
                    _oneCommPortScreenList = (args.SoftwareSpaceObj as ScreenDviInfoObj).DisplayInfoList;
                    if (_oneCommPortScreenList != null && _oneCommPortScreenList.Count > 0)
                    {
                        string port = _readInfoCommPortList[_curReadScreenCommPortIndex];
                        NSCardType type = _readLEDInfoCommPortCardTypeList[_curReadScreenCommPortIndex];
                        // Add cannot collide within one pass: the dictionary was cleared when the
                        // pass started, and each port is listed once.
                        _curAllCommPortScreenListDic.Add(port, _oneCommPortScreenList);
                        if (ReadOneCommPortSenderRedundancyInfo(port,type))
                        {
                            WriteText(@"结束+ReadOneCommPortScreenInfoComplete 1");
                            return;
                        }
                    }
                }
            }
            else
            {
                _initAllAdjustObjResult.ReadScreenOrRedundancySucceed = false;
            }
            // When no port remains, the screen phase ends here and the combine and chip phase
            // starts.
            _curReadScreenCommPortIndex++;
            if (ReadOneCommPortScreenInfo())
            {
                WriteText(@"结束+ReadOneCommPortScreenInfoComplete 3");
                return;
            }
            CombinePhysicalDisplayInfo();
            ReadAllPhysicalDisplayDriverChip();
            WriteText(@"结束+ReadOneCommPortScreenInfoComplete 4");
        }
        
        #region 读取级联信息
        /// <summary>
        /// 调用组包类加载单个控制器后的显示屏级联信息
        /// </summary>
        /// <param name="commPort">串口号</param>
        /// <param name="cardType">控制器的类型</param>
        /// <returns>开始读取成功返回true;否则返回false</returns>
        private bool ReadOneCommPortSenderRedundancyInfo(string commPort , NSCardType cardType)
        {
            WriteText(@"开始+ReadOneCommPortSenderRedundancyInfo ");
            // Returns false when the request cannot be started; the caller then moves to the next
            // port without reading the hardware switch.
            _readRedundancyInfoAccessor = new RedundancyInfoAccessor(_serverProxy, cardType, commPort);
            if (_readRedundancyInfoAccessor.LoadReduInfoFromHW(ReadRedundancyInfoComplete) == HWSoftwareSpaceRes.Succeeded)
            {
                WriteText(@"结束+ReadOneCommPortSenderRedundancyInfo 1");
                return true;
            }
            WriteText(@"结束+ReadOneCommPortSenderRedundancyInfo 2");
            return false;
        }

        /// <summary>
        /// 读级联信息完成后
        /// </summary>
        /// <param name="sender">事件触发者</param>
        /// <param name="args">读取级联信息后返回的参数</param>
        private void ReadRedundancyInfoComplete(object sender, CommonInfoCompeleteArgs args)
        {
            WriteText(@"开始+ReadRedundancyInfoComplete ");
            // The port comes from the shared index, which still points at the port whose screens
            // were just read.
            string port = _readInfoCommPortList[_curReadScreenCommPortIndex];
            if (args.Result == CommonInfoCompeleteResult.Succeed)
            {
                if (args.SoftwareSpaceObj is RedundancyInfoObject)
                {
                    _oneCommPortRedundancyInfo = (args.SoftwareSpaceObj as RedundancyInfoObject).SenderReduInfoList;
                    // An empty redundancy list is treated as none and is not stored.
                    if (_oneCommPortRedundancyInfo != null && _oneCommPortRedundancyInfo.Count > 0)
                    {
                        _senderRedundancyDic.Add(port, _oneCommPortRedundancyInfo);
                    }  
                }  
            }
            else
            {
                _initAllAdjustObjResult.ReadScreenOrRedundancySucceed = false;
            }
     
            // The hardware switch read follows for the same port. Only if it cannot be sent does
            // this handler move to the next port itself.
            if (ReadOneCommPortIsEnableProgrammed(port))
            {
                WriteText(@"结束+ReadRedundancyInfoComplete 2");
                return;
            }
            _curReadScreenCommPortIndex++;
            if (ReadOneCommPortScreenInfo())
            {
                WriteText(@"结束+ReadRedundancyInfoComplete 3");
                return;
            }
            CombinePhysicalDisplayInfo();
            ReadAllPhysicalDisplayDriverChip();
            WriteText(@"结束+ReadRedundancyInfoComplete 4");
        }
        #endregion

        #region 发送卡读硬件程控读开关
        private bool ReadOneCommPortIsEnableProgrammed(string commPort)
        {
            WriteText(@"开始+ReadOneCommPortIsEnableProgrammed ");
            // Asks sender 0 of the port for its hardware brightness type. The return value says
            // only whether the request was queued.
            PackageRequestReadData packet = TGProtocolParser.ReadSender_HWBrightAdjustType(commPort, 
                                                                                           0, 
                                                                                           CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, 
                                                                                           "ReadSender_HWBrightAdjustType",
                                                                                           null,
                                                                                           ReadSenderHWProgrammed_ReadEnableHWProgrammedCompleteEvent);
            WriteText(@"结束+ReadOneCommPortIsEnableProgrammed ");
            return _serverProxy.SendRequestReadData(packet);
        }

        private void ReadSenderHWProgrammed_ReadEnableHWProgrammedCompleteEvent(object sender, CompletePackageRequestEventArgs e)
        {
            WriteText(@"开始+ReadSenderHWProgrammed_ReadEnableHWProgrammedCompleteEvent ");
            if (!this.InvokeRequired)
            {
                // Disable is kept as the default when the packet failed, the link failed or the
                // controller answered with a non-zero AckCode.
                HWBrightAdjustType hwBrightAdjustType = HWBrightAdjustType.Disable;
                if (e.Request.PackResult == PackageResults.Success && e.Request.CommResult == CommResults.OK)
                {
                    if (e.Request.AckCode == 0)
                    {
                        TGProtocolParser.ParseSender_HWBrightAdjustType((e.Request as PackageRequestReadData), out hwBrightAdjustType);
                    }
                }
                string port = _readInfoCommPortList[_curReadScreenCommPortIndex];
                if (_hwBrightAdjustTypeDic.ContainsKey(port))
                {
                    _hwBrightAdjustTypeDic[port] = hwBrightAdjustType;
                }
                else
                {
                    _hwBrightAdjustTypeDic.Add(port, hwBrightAdjustType);
                }

                // This is where the screen phase normally moves to the next port.
                _curReadScreenCommPortIndex++;
                if (ReadOneCommPortScreenInfo())
                {
                    WriteText(@"结束+ReadSenderHWProgrammed_ReadEnableHWProgrammedCompleteEvent 2");
                    return;
                }
                CombinePhysicalDisplayInfo();
                ReadAllPhysicalDisplayDriverChip();
                WriteText(@"结束+ReadSenderHWProgrammed_ReadEnableHWProgrammedCompleteEvent 3");
            }
            else
            {
                this.Invoke(new CompletePackageRequestEventHandler(ReadSenderHWProgrammed_ReadEnableHWProgrammedCompleteEvent), sender, e);
            }
        }
        #endregion
        

        #region 组合物理屏系列
        /// <summary>
        /// 根据的显示屏信息和超级显示屏信息组合物理屏信息
        /// </summary>
        private void CombinePhysicalDisplayInfo()
        {
            WriteText(@"开始+CombinePhysicalDisplayInfo ");
            // Builds the display list from the cached per-port screens and the combine-file
            // entries. A display with no combine info or with ScreenCount 0 is normal; otherwise
            // it is a super display. Tags stay empty until CreateAllDisplayObj.
            List<PhysicalDisplayInfo> combineResTmp = ConstructPhysicalDisplaynInfo.ConstructPhysicalDisplay(_curAllCommPortScreenListDic, _curSupperDisplayInfoList);
            _allDisplayAdjustInfoList = new List<OneAdjustObjInfo>();
            if (combineResTmp != null)
            {
                for (int i = 0; i < combineResTmp.Count; i++)
                {
                    if (combineResTmp[i] != null)
                    {
                        _oneAdjustObjTempInfo = new OneAdjustObjInfo();
                        if (combineResTmp[i].ScreenCombineInfo == null || combineResTmp[i].ScreenCombineInfo.ScreenCount <= 0)
                        {
                            _oneAdjustObjTempInfo.CurDisplayType = DisplayType.NormalScreen;
                        }
                        else//超级显示屏
                        {
                            _oneAdjustObjTempInfo.CurDisplayType = DisplayType.SupperDisplay;
                        }
                        OutputDebugInfoStr(false, "组合物理屏--配置物理屏的信息--名称为:" + _oneAdjustObjTempInfo.DisplayName + "屏模式为：" + _oneAdjustObjTempInfo.CurDisplayType);
                        _oneAdjustObjTempInfo.PhysicalInfo = combineResTmp[i];
                        _oneAdjustObjTempInfo.DisplayName = combineResTmp[i].PhysicalScreenName;
                        _oneAdjustObjTempInfo.DirverChip = ChipType.InvalidChip;

                        #region 获取硬件自动调节开关状态,和硬件程控调节的开关状态
                        _oneAdjustObjTempInfo.IsEnableHWProgrammed = false;
                        _oneAdjustObjTempInfo.IsEnableHWAutoBright = false;
                        // Only the first of the display's ports that is found in
                        // _hwBrightAdjustTypeDic decides, because every branch ends the loop. With
                        // ports A (Disable) then B (EnableHWProgrammed), both flags stay false;
                        // with A (EnableAuto) first, only IsEnableHWAutoBright is set.
                        if (_oneAdjustObjTempInfo.PhysicalInfo != null && _oneAdjustObjTempInfo.PhysicalInfo.LedInfoDic != null)
                        {
                            foreach (string commPort in _oneAdjustObjTempInfo.PhysicalInfo.LedInfoDic.Keys)
                            {
                                if (_hwBrightAdjustTypeDic.ContainsKey(commPort))
                                {
                                    if (_hwBrightAdjustTypeDic[commPort] == HWBrightAdjustType.EnableHWProgrammed)
                                    {
                                        _oneAdjustObjTempInfo.IsEnableHWProgrammed = true;
                                        break;
                                    }
                                    else if (_hwBrightAdjustTypeDic[commPort] == HWBrightAdjustType.EnableAuto)
                                    {
                                        _oneAdjustObjTempInfo.IsEnableHWAutoBright = true;
                                        break;
                                    } 
                                    break;
                                }
                            }
                        }
                        #endregion
                        _allDisplayAdjustInfoList.Add(_oneAdjustObjTempInfo);
                    }
                }
            }
            else
            {
                // With no combine result, the adjuster dictionary is replaced by an empty one and
                // the display list stays empty.
                _allDisplayAdjustObjDic = new Dictionary<string, DeviceBrightAdjust>();
            }
            WriteText(@"结束+CombinePhysicalDisplayInfo ");
        }
        #endregion

        #region 读物理屏的屏体芯片类型
        /// <summary>
        /// 读取所有物理屏的屏体驱动芯片
        /// </summary>
        private void ReadAllPhysicalDisplayDriverChip()
        {
            WriteText(@"开始+ReadAllPhysicalDisplayDriverChip ");
            // Starts the chip phase in InitAllAdjustObj mode at display 0 with a fresh retry
            // count. If no chip read starts, the SN phase starts at once; if that has nothing to
            // read either, the adjusters are created now.
            _curReadChipType = ReadDriverChipType.InitAllAdjustObj;
            _readDisplayChipIndex = 0;
            _curReadScreenChipAndSnTimes = 0;
            if (ReadOnePhysicalScreenDriverChip())
            {
                WriteText(@"结束+ReadAllPhysicalDisplayDriverChip 1");
                return;
            }
            if (!ReadAllNormalDisplaySn())
            {
                CreateAllDisplayObj();
            }
            WriteText(@"结束+ReadAllPhysicalDisplayDriverChip 2");
        }

        /// <summary>
        /// 读取每个物理屏的屏体驱动芯片(每个物理屏按串口从小到大的顺序读取第一个发送卡及其第一个智能模组的驱动芯片类型)
        /// </summary>
        /// <returns>开始读取成功返回true;否则返回false</returns>
        private bool ReadOnePhysicalScreenDriverChip()
        {
            // Starts a chip read for the display at _readDisplayChipIndex and returns true when
            // one is in flight. Each display uses the first screen of its first port that has
            // screens. If that read cannot start, the display gets InvalidChip during init, and
            // the search moves to the next display instead of trying other screens. Returns false
            // once no display is left.
            WriteText(@"开始+ReadOnePhysicalScreenDriverChip ");
            List<SenderRedundancyInfo> senderRedundancyInfoList = null;
            bool isNeedToReadChip = false;
            bool isOneDisplayReadChipFailed = false;
            ILEDDisplayInfo ledDisPlayInfo = null;
            while (!isNeedToReadChip)
            {
                if (_readDisplayChipIndex >= _allDisplayAdjustInfoList.Count)//遍历显示屏配置列表已经结束
                {
                    WriteText(@"结束+ReadOnePhysicalScreenDriverChip 1");
                    return false;
                }
                isOneDisplayReadChipFailed = false;
                foreach (string commPortTmp in _allDisplayAdjustInfoList[_readDisplayChipIndex].PhysicalInfo.LedInfoDic.Keys)
                {
                    for (int i = 0; i < _allDisplayAdjustInfoList[_readDisplayChipIndex].PhysicalInfo.LedInfoDic[commPortTmp].Count; i++)
                    {
                        if (_allDisplayAdjustInfoList[_readDisplayChipIndex].PhysicalInfo.LedInfoDic[commPortTmp] != null)
                        {
                            ledDisPlayInfo = _allDisplayAdjustInfoList[_readDisplayChipIndex].PhysicalInfo.LedInfoDic[commPortTmp][i];
                            if (_senderRedundancyDic.ContainsKey(commPortTmp))
                            {
                                senderRedundancyInfoList = _senderRedundancyDic[commPortTmp];
                            }

                            // The handlers are attached before
                            // BeginReadOneScreenScanBoardParamters, whose begin event sends the
                            // actual chip request through ReadSBDriverChip.
                            _readScanBoardParameter = new ReadScanBoardParameters(_serverProxy, commPortTmp, ledDisPlayInfo, senderRedundancyInfoList, false);
                            _readScanBoardParameter.BeginReadScanBoardParamtersEvent +=new BeginReadSBParametersEventHandler(ReadScanBoardParameter_BeginReadParamtersEvent);
                            _readScanBoardParameter.CompleteScanBoardParamtersEvent +=new CompleteReadSBParametersEventHandler(ReadScanBoardParameter_CompleteParamtersEvent);
                            ReadScanBoardParametersResult res = _readScanBoardParameter.BeginReadOneScreenScanBoardParamters();
                            if (res == ReadScanBoardParametersResult.Succeed)
                            {
                                WriteText(@"结束+ReadOnePhysicalScreenDriverChip 2");
                                return true;
                            }
                            else
                            {
                                // After a start failure the handlers are detached, so this reader
                                // never calls back.
                                _readScanBoardParameter.BeginReadScanBoardParamtersEvent -=new BeginReadSBParametersEventHandler(ReadScanBoardParameter_BeginReadParamtersEvent);
                                _readScanBoardParameter.CompleteScanBoardParamtersEvent -=new CompleteReadSBParametersEventHandler(ReadScanBoardParameter_CompleteParamtersEvent);
                                if (_curReadChipType == ReadDriverChipType.InitAllAdjustObj)
                                {
                                    _allDisplayAdjustInfoList[_readDisplayChipIndex].DirverChip = ChipType.InvalidChip;
                                }
                                isOneDisplayReadChipFailed = true;
                                break;
                            }

                        }
                    }
                    if (isOneDisplayReadChipFailed)
                    {
                        break;
                    }
                }
                _readDisplayChipIndex++;
            }
            WriteText(@"结束+ReadOnePhysicalScreenDriverChip 3");
            return false;
        }

        /// <summary>
        /// 读单个点屏体驱动的驱动芯片类型
        /// </summary>
        private void ReadSBDriverChip(string commPort, byte senderIndex, byte portIndex, ushort scanBoardIndex , CompletePackageRequestEventHandler callBack)
        {
            WriteText(@"开始+ReadSBDriverChip ");
            OutputDebugInfoStr(false, "开始读显示屏驱动芯片类型......");
            // The request's callback is the reader's own completion, which later raises
            // CompleteScanBoardParamtersEvent. Whether SendRequestReadData queued the request is
            // not checked here.
            PackageRequestReadData packet = TGProtocolParser.ReadDriverType(commPort, senderIndex, portIndex, scanBoardIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, StaticCommonInfo.ReadDriveChipTypeTag, null, callBack);
            _serverProxy.SendRequestReadData(packet);
            WriteText(@"结束+ReadSBDriverChip ");
        }

        /// <summary>
        /// 读单块屏体驱动结束后的响应
        /// </summary>
        /// <param name="sender">触发者</param>
        /// <param name="e">传递的参数</param>
        private void ReadScanBoardParameter_CompleteParamtersEvent(object sender, ReadScanBoardParametersCompleteArgs e)
        {
            WriteText(@"开始+ReadScanBoardParameter_CompleteParamtersEvent " );
            // Only the chip read and the red gamma table read end this step. Completions with
            // other tags are ignored and leave the handlers attached.
            if (e.Request.Tag != StaticCommonInfo.ReadDriveChipTypeTag && e.Request.Tag != "ReadRedGammaTable")
            {
                WriteText(@"结束+ReadScanBoardParameter_CompleteParamtersEvent 1");
                return;
            }
            // Because the handlers are detached before the Invoke check, the re-run on the form's
            // thread removes handlers that are already gone, which events allow.
            _readScanBoardParameter.BeginReadScanBoardParamtersEvent -= ReadScanBoardParameter_BeginReadParamtersEvent;
            _readScanBoardParameter.CompleteScanBoardParamtersEvent -= ReadScanBoardParameter_CompleteParamtersEvent;
            if (!this.InvokeRequired)
            {
                if (e.IsReadSuccess)
                {
                    // A success resets the shared retry counter. In InitFailedRetryRead mode the
                    // adjuster already exists, so it is updated along with the info list.
                    _curReadScreenChipAndSnTimes = 0;
                    ChipType chipTypeTemp = ChipType.InvalidChip;
                    if (TGProtocolParser.ParseDriverType((e.Request as PackageRequestReadData), out chipTypeTemp))
                    {
                        if (_readDisplayChipIndex < _allDisplayAdjustInfoList.Count)
                        {

                            _allDisplayAdjustInfoList[_readDisplayChipIndex].DirverChip = chipTypeTemp;
                            if (_curReadChipType == ReadDriverChipType.InitFailedRetryRead)
                            {
                                string tag = _allDisplayAdjustInfoList[_readDisplayChipIndex].Tag;
                                _allDisplayAdjustObjDic[tag].CurDriverChipType = _allDisplayAdjustInfoList[_readDisplayChipIndex].DirverChip;
                            }
                        }
                    }
                    else
                    {
                        // A reply that cannot be parsed is not retried; during init the display
                        // gets InvalidChip.
                        if (_curReadChipType == ReadDriverChipType.InitAllAdjustObj)
                        {
                            if (_readDisplayChipIndex < _allDisplayAdjustInfoList.Count)
                            {
                                _allDisplayAdjustInfoList[_readDisplayChipIndex].DirverChip = ChipType.InvalidChip;
                            }
                        }
                    }
                }
                else
                {
                    // Retry trace with ReadScreenChipAndSnRetryTimes 2: the counter goes from 0 to
                    // 1 and the index steps back, so the increment below reads the same display
                    // again. From 1 to 2 it retries once more. At 2 the counter resets,
                    // ReadDriverChipSucceed is cleared and the next display is read.
                    if (_curReadScreenChipAndSnTimes < ReadScreenChipAndSnRetryTimes)
                    {
                        _curReadScreenChipAndSnTimes++;
                        _readDisplayChipIndex--;
                    }
                    else
                    {
                        _curReadScreenChipAndSnTimes = 0;
                        _initAllAdjustObjResult.ReadDriverChipSucceed = false;
                    }
                }
                // When no further display can start a read, the chip phase ends and the read mode
                // decides what follows.
                _readDisplayChipIndex++;
                if (_readDisplayChipIndex < _allDisplayAdjustInfoList.Count)
                {
                    if (ReadOnePhysicalScreenDriverChip())
                    {
                        WriteText(@"结束+ReadScanBoardParameter_CompleteParamtersEvent 2");
                        return;
                    }
                }

                // During init, the chain goes on to the SN reads. During a periodic re-read, it
                // either re-reads the failed SNs or returns to idle, re-arming the retry timer
                // while a chip read still fails.
                if (_curReadChipType == ReadDriverChipType.InitAllAdjustObj)
                {
                    if (!ReadAllNormalDisplaySn())
                    {
                        CreateAllDisplayObj();
                    }
                }
                else if (_curReadChipType == ReadDriverChipType.InitFailedRetryRead)
                {
                    if (!_initAllAdjustObjResult.ReadNormalDisplaySnSucceed)
                    {
                        if (!BeginPeriodReadSenderSn())
                        {
                            _curSoftwareRunStep = RunStep.None;
                            timer_ReadAllScreenInfo.Enabled = true;
                        }
                        else
                        {
                            _curSoftwareRunStep = RunStep.PeriodReadSnOrDirverChip;
                            _curReadChipType = ReadDriverChipType.InitFailedRetryRead;
                            _initAllAdjustObjResult.ReadNormalDisplaySnSucceed = true;
                        }
                    }
                    else
                    {
                        _curSoftwareRunStep = RunStep.None;
                        timer_ReadAllScreenInfo.Enabled = !_initAllAdjustObjResult.ReadDriverChipSucceed;
                    }
                }
            }
            else
            {
                this.Invoke(new CompleteReadSBParametersEventHandler(ReadScanBoardParameter_CompleteParamtersEvent), sender, e);
            }
            WriteText(@"结束+ReadScanBoardParameter_CompleteParamtersEvent 3");
        }

        /// <summary>
        /// 读单块屏体开始前的响应
        /// </summary>
        /// <param name="sender">触发者</param>
        /// <param name="e">传递的参数</param>
        private void ReadScanBoardParameter_BeginReadParamtersEvent(object sender, BeginReadScanBoardParametersArgs e)
        {
            WriteText(@"开始+ReadScanBoardParameter_BeginReadParamtersEvent ");
            // Forwards the reader's begin event as a chip type request for the given sender, port
            // and scan board.
            ReadSBDriverChip(e.CommPort, e.SenderIndex, e.PortIndex, e.ScanBoardIndex, e.ReadOneScanBoardCompleteEvent);
            WriteText(@"结束+ReadScanBoardParameter_BeginReadParamtersEvent ");
        } 
        #endregion

        #region 读每个显示屏自身的配置信息,即sn号
        /// <summary>
        /// 读显示屏非组合屏的sn
        /// </summary>
        /// <returns>开始读取成功返回true;否则返回false</returns>
        private bool ReadAllNormalDisplaySn()
        {
            // Builds the SN port list from the first port of every normal display, skipping ports
            // already listed: displays on COM3, COM3 and COM4 give [COM3, COM4]. Super displays
            // add nothing. Returns true when an SN read is in flight, and false when the list is
            // empty or no port's read could start.
            WriteText(@"开始+ReadAllNormalDisplaySn ");
            //只有在非周期性读发送卡号且读屏体芯片结束后，才开始读sn
            _curReadSnType = ReadSnType.InitAllAdjustObj;
            _curReadSnPortList.Clear();

            for (int i = 0; i < _allDisplayAdjustInfoList.Count; i++)
            {
                if (_allDisplayAdjustInfoList[i].CurDisplayType == DisplayType.NormalScreen)
                {
                    foreach (string commPortTmp in _allDisplayAdjustInfoList[i].PhysicalInfo.LedInfoDic.Keys)
                    {
                        OutputDebugInfoStr(false, "获取第" + i + "个屏需要读sn的串口为:" + commPortTmp);
                        //假设每个物理屏只有一个串口
                        if (!_curReadSnPortList.Contains(commPortTmp))
                        {
                            _curReadSnPortList.Add(commPortTmp);
                        }
                        else
                        {
                            break;
                        }
                        break;

                    }
                }
            }
            _curReadSnCommPortIndex = 0;
            if (_curReadSnCommPortIndex < _curReadSnPortList.Count)
            {
                WriteText(@"结束+ReadAllNormalDisplaySn 1");
                return BeginReadOneCommPortSenderSn(_curReadSnPortList[_curReadSnCommPortIndex]);
            }
            else
            {
                WriteText(@"结束+ReadAllNormalDisplaySn 2");
                return false;    
            }
        }
        #endregion
        /// <summary>
        /// 开始周期性读发送卡号
        /// </summary>
        /// <returns>无需读取或开始读取成功返回true;否则返回false</returns>
        private bool BeginPeriodReadSenderSn()
        {
            // Used by the retry timer and by the chip handler. Returns true without starting
            // anything when the SN step has not failed.
            WriteText(@"开始+BeginPeriodReadSenderSn ");
            if (!_initAllAdjustObjResult.ReadNormalDisplaySnSucceed)
            {
                _curReadSnCommPortIndex = 0;
                _oneCommPortSnList = new List<string>();
                if (_curReadSnCommPortIndex < _curReadSnPortList.Count)
                {
                    // The failure flag is set back to true once a read starts;
                    // CompleteRequestReadSn clears it again if a sender still fails after its
                    // retries.
                    _curReadSnType = ReadSnType.InitFailedRetryRead;
                    if (BeginReadOneCommPortSenderSn(_curReadSnPortList[_curReadSnCommPortIndex]))
                    {
                        _initAllAdjustObjResult.ReadNormalDisplaySnSucceed = true;
                        _curSoftwareRunStep = RunStep.PeriodReadSnOrDirverChip;
                        WriteText(@"结束+BeginPeriodReadSenderSn 1");
                        return true;
                    }

                    // When the list is empty, false is returned and the run step is unchanged;
                    // both callers then set the step to None and re-arm the retry timer.
                    _curSoftwareRunStep = RunStep.None;
                }
                WriteText(@"结束+BeginPeriodReadSenderSn 2");
                return false;
            }
            WriteText(@"结束+BeginPeriodReadSenderSn 3");
            return true;
        }

        #region 读取单个串口发送卡的sn
        /// <summary>
        /// 读一个串口发送卡的sn
        /// </summary>
        /// <returns>若读成功返回true;否则返回false</returns>
        private bool BeginReadOneCommPortSenderSn(string commPort)
        {
            // Starts reading sender 0 of the port at _curReadSnCommPortIndex; callers pass that
            // same port as commPort. Ports whose request cannot be queued are skipped, and during
            // init they are stored with a placeholder SN. Returns true when a request is in
            // flight.
            WriteText(@"开始+BeginReadOneCommPortSenderSn ");
            bool isReadSucceed = false;
            string curCommPort = "";
            _oneCommPortSnList = new List<string>();
            while (!isReadSucceed)
            {
                if (_curReadSnCommPortIndex < _curReadSnPortList.Count)
                {
                    OutputDebugInfoStr(false, "准备读串口" + curCommPort + "第一个发送卡的sn");
                    curCommPort = _curReadSnPortList[_curReadSnCommPortIndex];
                    isReadSucceed = ReadOneSenderSn(curCommPort,0);
                    if (!isReadSucceed)
                    {
                        OutputDebugInfoStr(false,"读串口"+curCommPort +"的sn时，发现服务无法读，将读初始化调节对象是否失败的标志置为True给该串口添加默认sn，并开始读下一串口的sn");
                        if (_curReadSnType == ReadSnType.InitAllAdjustObj)
                        {
                            _oneCommPortSnList.Add(InvalidSnStr);
                            if (!_curNormalDisplaySnDic.ContainsKey(curCommPort))
                            {
                                _curNormalDisplaySnDic.Add(curCommPort, _oneCommPortSnList);
                            }
                            else
                            {
                                _curNormalDisplaySnDic[curCommPort] = _oneCommPortSnList;
                            }
                        }
                        _curReadSnCommPortIndex++; 
                    }
                    else
                    {
                        WriteText(@"结束+BeginReadOneCommPortSenderSn 1");
                        return true;
                    }    
                }
                else
                {
                    OutputDebugInfoStr(false,"当前已不存在需要读sn的串口,退出读sn的函数");
                    WriteText(@"结束+BeginReadOneCommPortSenderSn 2");
                    return false;
                }
            }
            WriteText(@"结束+BeginReadOneCommPortSenderSn 3");
            return false;
        }

        /// <summary>
        /// 读取sn号
        /// </summary>
        /// <param name="portName">串口的名称</param>
        /// <param name="senderIndex">该串口对应的发送卡索引</param>
        private bool ReadOneSenderSn(string portName, byte senderIndex)
        {
            WriteText(@"开始+ReadOneSenderSn ");
            OutputDebugInfoStr(false, "开始读串口:" + portName + ",发送卡:" + senderIndex + "的sn号");
            // Queues a high SN read for one sender of the port, whose reply arrives in
            // CompleteRequestReadSn. Returns whether the request was queued.
            PackageRequestReadData packetPackage = TGProtocolParser.ReadControllerSnHigh(portName, senderIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, StaticCommonInfo.ReadControllerSnHighTag, null, CompleteRequestReadSn);
            WriteText(@"结束+ReadOneSenderSn ");
            return _serverProxy.SendRequestReadData(packetPackage);
        }

        /// <summary>
        /// 检测要读取sn的串口和发送卡索引是否有效
        /// </summary>
        /// <param name="portName">串口名称</param>
        /// <param name="senderIndex">串口对应的发送卡索引</param>
        /// <returns>若有效则返回true；否则返回false</returns>
        private bool DetectIsNeedToReadSN(string portName, int senderIndex)
        {
            // Tells whether sender senderIndex exists on portName, treating EquipTypeCount as the
            // number of senders. With EquipTypeCount 2, indices 0 and 1 return true and 2 returns
            // false, which ends that port's SN list.
            WriteText(@"开始+DetectIsNeedToReadSN ");
            if (_serverProxy == null)
            {
                OutputDebugInfoStr(false,"当前服务对象为空");
                WriteText(@"结束+DetectIsNeedToReadSN 1");
                return false;
            }
            lock (_serverProxy.EquimentObject)
            {
                if (_serverProxy.EquipmentTable.Count <= 0)
                {
                    OutputDebugInfoStr(false,"当前未连接到控制系统！");
                    WriteText(@"结束+DetectIsNeedToReadSN 2");
                    return false;
                }
                if (!_serverProxy.EquipmentTable.ContainsKey(portName))
                {
                    OutputDebugInfoStr(false,"串口："+ portName + "未连接到设备！");
                    WriteText(@"结束+DetectIsNeedToReadSN 3");
                    return false;
                }
                if (_serverProxy.EquipmentTable[portName].EquipTypeCount <= senderIndex)
                {
                    OutputDebugInfoStr(false,"串口：" + portName + "已经无需要读sn的发送卡");
                    WriteText(@"结束+DetectIsNeedToReadSN 4");
                    return false;
                }

                WriteText(@"结束+DetectIsNeedToReadSN 5");
                return true;
            }
        }
		
		/// <summary>
        /// 读发送卡的sn Response
        /// </summary>
		/// <param name="sender">回调参数</param>
		/// <param name="e">回调参数</param>
        private void CompleteRequestReadSn(object sender, CompletePackageRequestEventArgs e)
		{
			// Handles each SN reply. It stores or retries this sender, then moves to the next
			// sender, then to the next port. At the end it creates the adjusters (init) or settles
			// the run step (reconnect or retry). Replies with another tag are ignored.
			WriteText(@"开始+CompleteRequestReadSn ");
			if (!this.InvokeRequired)
			{
			    #region 1.读取sn加入到存储列表
                bool isReadSNSucceed = false;
                PackageRequestReadData request;
                if (e.Request.Tag == StaticCommonInfo.ReadControllerSnHighTag)
                {
                    // A read counts only if the packet succeeded with AckCode 0 and its bytes
                    // parse and convert.
                    if (e.Request.PackResult == PackageResults.Success && e.Request.CommResult == CommResults.OK && e.Request.AckCode == 0)
                    {
                        request = e.Request as PackageRequestReadData;
                        if (TGProtocolParser.ParseControllerSnHigh(request, out _oneSnBytes, out _oneSnLength))
                        {
                            _curReadScreenChipAndSnTimes = 0;
                            if (GetSnStrByBytes((byte[])_oneSnBytes.Clone(), out _snStr))
                            {
                                isReadSNSucceed = true;
                                OutputDebugInfoStr(false, "读到串口:" + e.Request.PortName + ",发送卡:" + e.Request.DesAddr + "的sn号:" + _snStr);
                                _oneCommPortSnList.Add(_snStr);
                            }
                            else
                            {
                                OutputDebugInfoStr(false, "读到串口:" + e.Request.PortName + ",发送卡:" + e.Request.DesAddr + "的sn号转换为字符串时失败！");
                            }
                        }
                        else
                        {
                            OutputDebugInfoStr(false, "读到串口:" + e.Request.PortName + ",发送卡:" + e.Request.DesAddr + "的sn号解析失败！");
                        }
                    }
                    else
                    {
                        OutputDebugInfoStr(false, "读串口:" + e.Request.PortName + ",发送卡:" + e.Request.DesAddr + "的sn号失败！");
                    }
                    
                #endregion

                    #region 2.数据相关的处理,第一种为已经读到sn或者超过读sn次数,另一种为没有读到并小于次数，将读次数+1

                    // A sender is finished once it is read or its retries run out. Trace for COM3
                    // with two senders during init: sender 0 reads "A"; sender 1 fails three times
                    // and gets InvalidSnStr. DetectIsNeedToReadSN(COM3, 2) is then false, so COM3
                    // is stored as ["A", InvalidSnStr].
                    if (isReadSNSucceed || _curReadScreenChipAndSnTimes >= ReadScreenChipAndSnRetryTimes)
                    {
                        // Outside init, each successful read stores the port's list read so far
                        // and refreshes the config folders of the screens on this port straight
                        // away.
                        if (isReadSNSucceed && (_curReadSnType != ReadSnType.InitAllAdjustObj))
                        {
                            OutputDebugInfoStr(false, "当前不是初始化调节对象,且读sn成功，开始刷新串口:" + e.Request.PortName + "的sn列表和对应普通屏的配置文件夹路径！");
                            _curNormalDisplaySnDic[e.Request.PortName] = _oneCommPortSnList;
                            UpdateOneAdjustObjConfigPath(e.Request.PortName);
                        }
                        else if (!isReadSNSucceed && _curReadScreenChipAndSnTimes >= ReadScreenChipAndSnRetryTimes)
                        {
                            OutputDebugInfoStr(false, "重读串口:" + e.Request.PortName + "的sn失败，开始添加默认sn字符串！");
                            // Only init and retry reads count a placeholder as a failure; a
                            // reconnect read does not clear the flag.
                            if (_curReadSnType == ReadSnType.InitAllAdjustObj || _curReadSnType == ReadSnType.InitFailedRetryRead)
                            {
                                _initAllAdjustObjResult.ReadNormalDisplaySnSucceed = false;
                            }
                            _oneCommPortSnList.Add(InvalidSnStr);
                        }
                        // Next, the following sender on the same port is read; once its request is
                        // queued, the work for this reply is done.
                        _curReadScreenChipAndSnTimes = 0;
                        //开始读一个发送卡
                        if (DetectIsNeedToReadSN(e.Request.PortName, e.Request.DesAddr + 1))
                        {
                            OutputDebugInfoStr(false, "开始读串口:" + e.Request.PortName + ",发送卡:" + (e.Request.DesAddr +1 ) + "的sn号...");
                            if (ReadOneSenderSn(e.Request.PortName, (byte)(e.Request.DesAddr + 1)))
                            {
                                WriteText(@"结束+CompleteRequestReadSn 1");
                                return;
                            }
                            // If the next sender's request cannot be queued, init stores the list
                            // with a placeholder and the handler falls through to the next port.
                            if (_curReadSnType == ReadSnType.InitAllAdjustObj)
                            {
                                _oneCommPortSnList.Add(InvalidSnStr);
                                if (!_curNormalDisplaySnDic.ContainsKey(e.Request.PortName))
                                {
                                    _curNormalDisplaySnDic.Add(e.Request.PortName, _oneCommPortSnList);
                                }
                                else
                                {
                                    _curNormalDisplaySnDic[e.Request.PortName] = _oneCommPortSnList;
                                }
                            }
                        }
                        else
                        {
                            // During init, the port's list is always stored, placeholders
                            // included. Otherwise it is stored on each successful read (above),
                            // and once more here when the last sender was read successfully.
                            if (_curReadSnType == ReadSnType.InitAllAdjustObj)
                            {
                                if (!_curNormalDisplaySnDic.ContainsKey(e.Request.PortName))
                                {
                                    _curNormalDisplaySnDic.Add(e.Request.PortName, _oneCommPortSnList);
                                }
                                else
                                {
                                    _curNormalDisplaySnDic[e.Request.PortName] = _oneCommPortSnList;
                                }
                            }
                            else if (isReadSNSucceed)
                            {
                                _curNormalDisplaySnDic[e.Request.PortName] = _oneCommPortSnList;
                            }
                        }
                    }
                    else
                    {
                        // Not read, with retries left: the same sender is read again. If that
                        // cannot be queued, init stores a placeholder and the next port follows.
                        _curReadScreenChipAndSnTimes++;
                        if (ReadOneSenderSn(e.Request.PortName, e.Request.DesAddr))
                        {
                            WriteText(@"结束+CompleteRequestReadSn 2");
                            return;
                        }
                        if (_curReadSnType == ReadSnType.InitAllAdjustObj) 
                        {
                            _oneCommPortSnList.Add(InvalidSnStr);
                            if (!_curNormalDisplaySnDic.ContainsKey(e.Request.PortName))
                            {
                                _curNormalDisplaySnDic.Add(e.Request.PortName, _oneCommPortSnList);
                            }
                            else
                            {
                                _curNormalDisplaySnDic[e.Request.PortName] = _oneCommPortSnList;
                            }
                        }
                     }
                    
                    #endregion
                    #region 3.读下一个串口的sn
                    // A fresh list for the next port; the stored one keeps the previous port's
                    // entries.
                    _oneCommPortSnList = new List<string>();
                    _curReadSnCommPortIndex++;
                    if (_curReadSnCommPortIndex < _curReadSnPortList.Count)
                    {
                        if (BeginReadOneCommPortSenderSn(_curReadSnPortList[_curReadSnCommPortIndex]))
                        {
                            OutputDebugInfoStr(false, "开始读串口:" + _curReadSnPortList[_curReadSnCommPortIndex] + "第一个发送卡的sn号");
                            WriteText(@"结束+CompleteRequestReadSn 3");
                            return;
                        }
                    }

                    #endregion
                    #region 4.根据读串口sn的事件执行相关的操作
                    OutputDebugInfoStr(false, "读普通屏对应串口的sn号结束");

                    // All ports are done. Init creates the adjusters. Reconnect and retry first
                    // let DetectIsContinue start any deferred rebuild, and otherwise return to
                    // idle.
                    if (_curReadSnType == ReadSnType.InitAllAdjustObj)
                    {
                        OutputDebugInfoStr(false, "当前是初始化所有调节对象而读普通屏的sn号，所以开始创建调节对象");
                        CreateAllDisplayObj();
                    }
                    else
                    {
                        OutputDebugInfoStr(false, "当前是服务重连而读普通屏的sn号，所以准备更新每个普通屏对应调节对象的配置文件夹路径");
                        if (DetectIsContinue())
                        {
                            _curSoftwareRunStep = RunStep.None;
                            // If a retry still left the SN or chip step failed,
                            // timer_ReadAllScreenInfo is re-armed with RetryReadSnAndChipPeriod.
                            if (_curReadSnType == ReadSnType.InitFailedRetryRead)
                            {
                                if (!_initAllAdjustObjResult.ReadNormalDisplaySnSucceed || !_initAllAdjustObjResult.ReadDriverChipSucceed)
                                {
                                    OutputDebugInfoStr(false, "周期性读sn失败失败,所以启动重读所有屏体信息的Timer");
                                    timer_ReadAllScreenInfo.Interval = StaticCommonInfo.RetryReadSnAndChipPeriod;
                                    timer_ReadAllScreenInfo.Enabled = true;
                                }
                            }
                        }   
                    }
                    #endregion
                }
            }
            else
            {
                this.Invoke(new CompletePackageRequestEventHandler(CompleteRequestReadSn), sender, e);
            }
            WriteText(@"结束+CompleteRequestReadSn 4");
        }

        
        /// <summary>
        /// 保存一个普通屏的sn列表并获取对应的设备的文件夹名称
        /// </summary>
        /// <param name="snList">设备屏的sn列表</param>
        /// <param name="folderName">设备对应文件夹名称</param>
        private void SaveSnListAndGetFolderName(List<string> snList, out string folderName)
        {
            // Finds the stored device whose SN list shares an SN with snList, checking snList in
            // order against the stored devices in order, and takes the first hit. A hit replaces
            // that device's list and keeps its folder; a miss appends a device named after
            // snList[0]. Example: stored {[A1, B2], folder A1} with snList [C3, B2] gives folder
            // A1 and stored list [C3, B2]. Every call saves the config.
            WriteText(@"开始+SaveSnListAndGetFolderName ");
            int screenIndex = -1;
            if (_currentDeviceConfig != null && _currentDeviceConfig.NormalScreenFolderInfoList != null)
            {
                for (int i = 0 ; i < snList.Count ; i++)
    	        {
                    for (int j = 0; j < _currentDeviceConfig.NormalScreenFolderInfoList.Count; j++)
		            {
                        if (_currentDeviceConfig.NormalScreenFolderInfoList[j].SnList != null)
                        {
                            for (int k = 0; k < _currentDeviceConfig.NormalScreenFolderInfoList[j].SnList.Count; k++)
                            {
                                if (snList[i] == _currentDeviceConfig.NormalScreenFolderInfoList[j].SnList[k])
                                {
                                    screenIndex = j;
                                    break;
                                }
                            }
                            if (screenIndex != -1)
                            {
                                break;
                            }
                        }
		            }
                    if (screenIndex != -1)
                    {
                        break;
                    }
	            }
            }
            if (screenIndex != -1)
            {
                _currentDeviceConfig.NormalScreenFolderInfoList[screenIndex].SnList = snList;
                folderName = _currentDeviceConfig.NormalScreenFolderInfoList[screenIndex].DeviceFolderName;
            }
            else
            {
                // On a miss, snList needs at least one entry, because snList[0] becomes the folder
                // name.
                if (_currentDeviceConfig.NormalScreenFolderInfoList == null)
                {
                    _currentDeviceConfig.NormalScreenFolderInfoList = new List<NormalScreenFolderInfo>();
                }
                screenIndex = _currentDeviceConfig.NormalScreenFolderInfoList.Count;
                _currentDeviceConfig.NormalScreenFolderInfoList.Add(new NormalScreenFolderInfo());
                _currentDeviceConfig.NormalScreenFolderInfoList[screenIndex].SnList = snList;
                _currentDeviceConfig.NormalScreenFolderInfoList[screenIndex].DeviceFolderName = snList[0];
                folderName = snList[0];
            }
            SaveCurrentDeviceConfig();
            WriteText(@"结束+SaveSnListAndGetFolderName ");
        }

        /// <summary>
        /// 更新显示屏调节类的配置文件夹路径
        /// </summary>
        /// <param name="commPort"> 显示找所在的串口</param>
        private void UpdateOneAdjustObjConfigPath(string commPort)
        {
            // For every normal display on commPort, recomputes its config folder from the port's
            // current SN list: base folder, device folder, then SCREENFOLDERNAME with (first
            // screen index + 1), so first index 0 gives suffix 1. Each such display's adjuster
            // must already exist under its tag.
            WriteText(@"开始+UpdateOneAdjustObjConfigPath ");
            string deviceFolderName = "";
            string folderNameForConfig = "";
            string tagTmp = "";
            int index = 0;
            for (int i = 0; i < _allDisplayAdjustInfoList.Count; i++)
            {
                if (_allDisplayAdjustInfoList[i].CurDisplayType == DisplayType.NormalScreen &&
                   _allDisplayAdjustInfoList[i].PhysicalInfo != null &&
                    _allDisplayAdjustInfoList[i].PhysicalInfo.LedInfoDic != null &&
                    _allDisplayAdjustInfoList[i].PhysicalInfo.LedInfoDic.ContainsKey(commPort))
                {
                    index = _allDisplayAdjustInfoList[i].PhysicalInfo.CurConfigLedInfoIndexDic[commPort][0];
                    SaveSnListAndGetFolderName(_curNormalDisplaySnDic[commPort], out deviceFolderName);
                    folderNameForConfig = ConstValue.BRIGHT_ADJUST_TOOL_CONFIG_FOLDER
                        + deviceFolderName + @"\" 
                        + StaticCommonInfo.SCREENFOLDERNAME + (index + 1);
                    tagTmp = _allDisplayAdjustInfoList[i].Tag;
                    _allDisplayAdjustObjDic[tagTmp].ConfigDirPath = folderNameForConfig;
                }
            }
            WriteText(@"结束+UpdateOneAdjustObjConfigPath ");
        }

        private bool DetectIsContinue()
        {
            // Runs any rebuild deferred while busy, and returns false if it started one, so the
            // caller stops its own chain; returns true when nothing was pending. Both flags reload
            // the combine file and reread everything, the screen flag alone rereads everything,
            // and the combine flag alone recombines from the cached screens.
            WriteText(@"开始+DetectIsContinue ");
            if (_isNeedLoadSupperDisplayFile && _isNeedReadAllScreenInfo)
            {
                _isNeedReadAllScreenInfo = false;
                _isNeedLoadSupperDisplayFile = false;
                LoadSupperDisplayInfoList();
                ReadAllCommPortScreenInfoList();
                WriteText(@"结束+DetectIsContinue 1");
                return false;
            }
            else if (_isNeedReadAllScreenInfo)
            {
                _isNeedReadAllScreenInfo = false;
                _isNeedLoadSupperDisplayFile = false;
                ReadAllCommPortScreenInfoList();
                WriteText(@"结束+DetectIsContinue 2");
                return false;
            }
            else if (_isNeedLoadSupperDisplayFile)
            {
                _isNeedLoadSupperDisplayFile = false;
                // The run step is reset first, because the file-change handler will not run while
                // a step is active.
                _curSoftwareRunStep = RunStep.None;
                FileMonitorWatcher_FileIsChangedEvent(null, null);
                WriteText(@"结束+DetectIsContinue 3");
                return false;
            }
            WriteText(@"结束+DetectIsContinue 4");
            return true;
        }
        #endregion

        /// <summary>
        /// 创建调节类
        /// </summary>
        private void CreateAllDisplayObj()
        {
            // Assigns tags and config folders, creates or refreshes one adjuster per display, then
            // saves the config. Super displays get tags SUPPERDISPLAYFOLDERNAME-1, -2 and so on in
            // list order, with folders taken from the saved folder list at the same position.
            // Normal displays are tagged by PhysicalScreenName and get their folder from the SNs
            // of their first port.
            WriteText(@"开始+CreateAllDisplayObj ");
            int normalScreenIndex = 0;
            int spperDisplayIndex = 0;
            string deviceFolderName = "";
            string folderNameForConfig = "";
            string tagTmp = "";
            for (int i = 0; i < _allDisplayAdjustInfoList.Count; i++)
            {
                if (_allDisplayAdjustInfoList[i].CurDisplayType == DisplayType.SupperDisplay)
                {
                    tagTmp = GetOneAdjustObjTag(StaticCommonInfo.SUPPERDISPLAYFOLDERNAME, spperDisplayIndex);
                    // A super display beyond the saved list gets a new folder,
                    // SUPPERDISPLAYFOLDERNAME plus (position + 1), which is appended so it keeps
                    // that name next time. With two saved names, the third super display gets
                    // suffix 3.
                    if (_currentDeviceConfig.SupperDisplayFolderList != null && spperDisplayIndex < _currentDeviceConfig.SupperDisplayFolderList.Count )
                    {
                        deviceFolderName = _currentDeviceConfig.SupperDisplayFolderList[spperDisplayIndex];
                    }
                    else
                    {
                        deviceFolderName = StaticCommonInfo.SUPPERDISPLAYFOLDERNAME + (spperDisplayIndex + 1);
                        _currentDeviceConfig.SupperDisplayFolderList.Add(deviceFolderName);
                    }
                    folderNameForConfig = ConstValue.BRIGHT_ADJUST_TOOL_CONFIG_FOLDER + deviceFolderName;
                    _allDisplayAdjustInfoList[i].Tag = tagTmp;
                    CreatOneSupperDisplayAdjustObj(i, tagTmp, folderNameForConfig);
                    spperDisplayIndex++;
                }
                else if (_allDisplayAdjustInfoList[i].CurDisplayType == DisplayType.NormalScreen
                    && _allDisplayAdjustInfoList[i].PhysicalInfo != null
                    && _allDisplayAdjustInfoList[i].PhysicalInfo.LedInfoDic != null
                    && _allDisplayAdjustInfoList[i].PhysicalInfo.CurConfigLedInfoIndexDic != null 
                    && _allDisplayAdjustInfoList[i].PhysicalInfo.CurConfigLedInfoIndexDic.Count >= 0)
                {
                    foreach (string key in _allDisplayAdjustInfoList[i].PhysicalInfo.CurConfigLedInfoIndexDic.Keys)
                    {
                        if (_allDisplayAdjustInfoList[i].PhysicalInfo.CurConfigLedInfoIndexDic[key] != null
                            && _allDisplayAdjustInfoList[i].PhysicalInfo.CurConfigLedInfoIndexDic[key].Count >= 0)
                        {

                            tagTmp = _allDisplayAdjustInfoList[i].PhysicalInfo.PhysicalScreenName;
                            // Only the first port with an index list is used, and its first screen
                            // index names the screen folder.
                            normalScreenIndex = _allDisplayAdjustInfoList[i].PhysicalInfo.CurConfigLedInfoIndexDic[key][0];
                            SaveSnListAndGetFolderName(_curNormalDisplaySnDic[key], out deviceFolderName);
                            folderNameForConfig = ConstValue.BRIGHT_ADJUST_TOOL_CONFIG_FOLDER
                                + deviceFolderName + @"\"
                                + StaticCommonInfo.SCREENFOLDERNAME + (normalScreenIndex + 1);
                            _allDisplayAdjustInfoList[i].Tag = tagTmp;
                            CreateOneNormalDisplayObj(i, tagTmp, folderNameForConfig);
                            break;
                        }
                    }
                    //假设每个物理屏只有一个串口
                }
            }

            #region  保存硬件调节信息
            // Saved once more after the loop, so new super display folder names reach the disk.
            SaveCurrentDeviceConfig();
            #endregion
            
            // Unless a deferred rebuild started, clients are told the adjusters are ready, the
            // pass state is reset and timer_Adjust is re-enabled.
            if (DetectIsContinue())
            {
                BroadcastServerCompleteInitDevice();
                _curSoftwareRunStep = RunStep.None;
                _isAllDisplayAdjustComplete = true;
                timer_Adjust.Enabled = true;

                // Failures arm timer_ReadAllScreenInfo. If both the screen step and a chip or SN
                // step failed, the chip and SN period wins because it is assigned last.
                if (!_initAllAdjustObjResult.ReadDriverChipSucceed || !_initAllAdjustObjResult.ReadNormalDisplaySnSucceed || !_initAllAdjustObjResult.ReadScreenOrRedundancySucceed)
                {
                    if (!_initAllAdjustObjResult.ReadScreenOrRedundancySucceed)
                    {
                        OutputDebugInfoStr(false, "初始化调节对象时失败,所以启动重读所有屏体信息的Timer");
                        timer_ReadAllScreenInfo.Interval = StaticCommonInfo.RetryReadScreenInfoPeriod;
                    }
                    if (!_initAllAdjustObjResult.ReadDriverChipSucceed || !_initAllAdjustObjResult.ReadNormalDisplaySnSucceed)
                    {
                        OutputDebugInfoStr(false, "初始化调节对象时失败,所以启动重读所有屏体信息的Timer");
                        timer_ReadAllScreenInfo.Interval = StaticCommonInfo.RetryReadSnAndChipPeriod;
                    }
                    timer_ReadAllScreenInfo.Enabled = true;
                }
            }
            WriteText(@"开始+CreateAllDisplayObj ");
        }

        /// <summary>
        /// 创建表示一个普通屏的调节对象
        /// </summary>
        /// <param name="displayIndex">屏在整个同步到显示屏集合的链表中的索引</param>
        /// <param name="tag">标示调节对象的关键字</param>
        /// <param name="folderPath">调节对象对应的显示屏配置信息和日志文件在硬盘上路径</param>
        private void CreateOneNormalDisplayObj(int displayIndex, string tag, string folderPath)
        {
            // Creates the adjuster for a normal display, or refreshes the one already under tag.
            // Its log folder follows the list position: the display at position 2 logs under
            // ADJUSTLOGFOLDER plus "Display-2".
            WriteText(@"开始+CreateOneNormalDisplayObj ");
            PhysicalDisplayInfo physicalDisplayInfoTmp = _allDisplayAdjustInfoList[displayIndex].PhysicalInfo;
            string adjustLogFoderPath = StaticCommonInfo.ADJUSTLOGFOLDER + @"Display-" + displayIndex;
            if (!_allDisplayAdjustObjDic.ContainsKey(tag))
            {
                _oneDisplayAdjustTemp = new DeviceBrightAdjust(_serverProxy,
                                                               physicalDisplayInfoTmp.PhysicalScreenName,
                                                               _allDisplayAdjustInfoList[displayIndex].DirverChip,
                                                               physicalDisplayInfoTmp.LedInfoDic,
                                                               _senderRedundancyDic,
                                                               folderPath,
                                                               _allDisplayAdjustInfoList[displayIndex].IsEnableHWProgrammed,
                                                               _allDisplayAdjustInfoList[displayIndex].IsEnableHWAutoBright);

                _allDisplayAdjustObjDic.Add(tag, _oneDisplayAdjustTemp);
            }
            else
            {
                _allDisplayAdjustObjDic[tag].CurDriverChipType = _allDisplayAdjustInfoList[displayIndex].DirverChip;
                _allDisplayAdjustObjDic[tag].ConfigDirPath = folderPath;
                _allDisplayAdjustObjDic[tag].CurSenderRedundancyDic = _senderRedundancyDic;
                _allDisplayAdjustObjDic[tag].CurLedInfoDic = physicalDisplayInfoTmp.LedInfoDic;
            }

            // On both paths, the auto-bright period and the sensor read count come from the saved
            // config. CompleteAdjustEvent feeds OneSerialAdjust_completeAdjustEvent, which relies
            // on _curAdjustObjIndex.
            _allDisplayAdjustObjDic[tag].AutoBrightDetectPeriod = _currentDeviceConfig.AutoAdjustPeriod;
            _allDisplayAdjustObjDic[tag].ReadLightSensorCnt = _currentDeviceConfig.AutoBrightReadLuxCnt;
            _allDisplayAdjustObjDic[tag].AdjustLogDirPath = adjustLogFoderPath;
            _allDisplayAdjustObjDic[tag].CompleteAdjustEvent += new CompleteAdjustEventHandler(OneSerialAdjust_completeAdjustEvent);
            WriteText(@"结束+CreateOneNormalDisplayObj ");
        }

        /// <summary>
        /// 创建表示一个组合屏的调节对象
        /// </summary>
        /// <param name="displayIndex">组合屏在整个同步到显示屏集合的链表中的索引</param>
        /// <param name="tag">标示调节对象的关键字</param>
        /// <param name="folderPath">调节对象对应的显示屏配置信息和日志文件在硬盘上路径</param>
        private void CreatOneSupperDisplayAdjustObj(int displayIndex, string tag, string folderPath)
        {
            // Same as CreateOneNormalDisplayObj, for a display combined from several screens.
            WriteText(@"开始+CreatOneSupperDisplayAdjustObj ");
            PhysicalDisplayInfo physicalDisplayInfoTmp = _allDisplayAdjustInfoList[displayIndex].PhysicalInfo;
            string adjustLogFoderPath = StaticCommonInfo.ADJUSTLOGFOLDER + @"Display-" + displayIndex;

            if (!_allDisplayAdjustObjDic.ContainsKey(tag))
            {
                _oneDisplayAdjustTemp = new DeviceBrightAdjust(_serverProxy,
															   physicalDisplayInfoTmp.PhysicalScreenName,
                                                               _allDisplayAdjustInfoList[displayIndex].DirverChip,
                                                               physicalDisplayInfoTmp.LedInfoDic,
                                                               _senderRedundancyDic,
                                                               folderPath, 
                                                               _allDisplayAdjustInfoList[displayIndex].IsEnableHWProgrammed,
                                                               _allDisplayAdjustInfoList[displayIndex].IsEnableHWAutoBright);

                _allDisplayAdjustObjDic.Add(tag, _oneDisplayAdjustTemp);
            }
            else
            {
                _allDisplayAdjustObjDic[tag].CurDriverChipType = _allDisplayAdjustInfoList[displayIndex].DirverChip;
                _allDisplayAdjustObjDic[tag].ConfigDirPath = folderPath;
                _allDisplayAdjustObjDic[tag].CurSenderRedundancyDic = _senderRedundancyDic;
                _allDisplayAdjustObjDic[tag].CurLedInfoDic = physicalDisplayInfoTmp.LedInfoDic;
            }

            _allDisplayAdjustObjDic[tag].AutoBrightDetectPeriod = _currentDeviceConfig.AutoAdjustPeriod;
            _allDisplayAdjustObjDic[tag].ReadLightSensorCnt = _currentDeviceConfig.AutoBrightReadLuxCnt;
            _allDisplayAdjustObjDic[tag].AdjustLogDirPath = adjustLogFoderPath;
            _allDisplayAdjustObjDic[tag].CompleteAdjustEvent += new CompleteAdjustEventHandler(OneSerialAdjust_completeAdjustEvent);
            WriteText(@"结束+CreatOneSupperDisplayAdjustObj ");
        }

        #region 调节函数
          /// <summary>
        /// 调用组包类，开始处理硬件数据包
        /// </summary>
        private bool AdjustOneDisplayBright()
        {
            // Asks the displays from _curAdjustObjIndex onward to start adjusting and stops at the
            // first that starts, leaving the index on it for OneSerialAdjust_completeAdjustEvent.
            // Displays whose AdjustBright returns false are skipped. Returns false when none is
            // left. Any exception, such as a tag missing from the dictionary, also returns false
            // and so ends the pass.
            WriteText(@"开始+AdjustOneDisplayBright ");
            try
            {
                bool beginOneAdjustSucceed = false;
                string tag = "";
                while (!beginOneAdjustSucceed)
                {
                    if (_curAdjustObjIndex >= _allDisplayAdjustInfoList.Count)//遍历显示屏配置列表已经结束
                    {
                        WriteText(@"结束+AdjustOneDisplayBright 1");
                        return false;
                    }
                    tag = _allDisplayAdjustInfoList[_curAdjustObjIndex].Tag;
                    if (_allDisplayAdjustObjDic[tag].AdjustBright())
                    {
                        WriteText(@"结束+AdjustOneDisplayBright 2");
                        return true;
                    }
                    _curAdjustObjIndex++;
                }
                WriteText(@"结束+AdjustOneDisplayBright 3");
                return false;
            }
            catch(Exception e)
            {
                WriteText(@"结束+AdjustOneDisplayBright 4");
                OutputDebugInfoStr(false, "调用调节函数异常:" + e.Message);
                return false;
            }
        }
        #endregion




        #endregion

        #endregion

        #endregion

        #region 一般性逻辑操作
        /// <summary>
        /// 查询串口和屏索引对应的调节对象Tag
        /// </summary>
        /// <param name="findCommPort">需要查找的串口</param>
        /// <param name="screenIndex">物理屏索引</param>
        /// <param name="tag">调节对象Tag</param>
        /// <returns>若查询成功返回true;否则返回false</returns>
        private bool FindDisplayTagByCommAndScreenIndex(string findCommPort, int screenIndex, out string tag)
        {
            // Finds the first display whose index list for findCommPort contains screenIndex. The
            // index is cast to byte first, so in an unchecked context 256 matches screen 0.
            WriteText(@"开始+FindDisplayTagByCommAndScreenIndex ");
            tag = "";
            byte screenIndexTmp = (byte)screenIndex;
            for (int i = 0; i < _allDisplayAdjustInfoList.Count; i++)
            {
                if (_allDisplayAdjustInfoList[i].PhysicalInfo != null &&
                    _allDisplayAdjustInfoList[i].PhysicalInfo.CurConfigLedInfoIndexDic != null)
                {
                    foreach (string commPort in _allDisplayAdjustInfoList[i].PhysicalInfo.CurConfigLedInfoIndexDic.Keys)
                    {
                        if (findCommPort == commPort && _allDisplayAdjustInfoList[i].PhysicalInfo.CurConfigLedInfoIndexDic[commPort].Contains(screenIndexTmp))
                        {
                            tag = _allDisplayAdjustInfoList[i].Tag;
                            WriteText(@"结束+FindDisplayTagByCommAndScreenIndex 1");
                            return true;
                        }
                    }
                }
            }
            WriteText(@"结束+FindDisplayTagByCommAndScreenIndex 2");
            return false;
        }

        #region  更新语言
        /// <summary>
        /// 更新语言
        /// </summary>
        private void UpdateLanguage()
        {
            // Runs again on every tray click, so a change to the language file shows on the next
            // click.
            WriteText(@"开始+UpdateLanguage ");
            string strLangType = "zh-CN";
            try
            {
                if (File.Exists(LangTypeFileName))
                {
                    // Opening and closing the file first makes a lock or access error land in the
                    // catch, which falls back to zh-CN, before the text is read.
                    File.Open(LangTypeFileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite).Dispose();
                    strLangType = File.ReadAllText(LangTypeFileName);
                    // Anything other than zh-cn or en, compared without case, becomes en: "fr"
                    // gives en, while "ZH-CN" is kept as written and used in the file names.
                    if (strLangType.ToLower() != "zh-cn" && strLangType.ToLower() != "en")
                    {
                        strLangType = "en";
                    }
                    OutputDebugInfoStr(false, "获取语言资源类型OK,类型为：" + strLangType);
                }
            }
            catch (Exception e)
            {
                WriteText(@"结束+UpdateLanguage 1");
                strLangType = "zh-CN";

                OutputDebugInfoStr(false, "获取语言资源类型异常:" +  e.Message);
            }

            ProtocalLangFileName = AppLangPath  + strLangType + @"\Protocal." + strLangType + ".resources";
            LanFileName = AppLangPath  + strLangType +  @"\BrightAdjustTool." + strLangType + ".resources";

            // The menu texts come from the CLASS_NAME section; the table is then replaced by the
            // BrightAdjustToolInfo section for other text lookups.
            MultiLanguageUtils.ReadLanguageResource(LanFileName, CLASS_NAME, out LangHashTable);
            ToolStripMenuItem_ReconnectServer.Text     = GetLangControlText("ToolStripMenuItem_ReconnectServer", "重新向服务注册");
            ToolStripMenuItem_ReadLEDInfo.Text			= GetLangControlText("ToolStripMenuItem_ReadLEDInfo", "重读屏体信息");
            ToolStripMenuItem_AdvancedConfig.Text      = GetLangControlText("ToolStripMenuItem_AdvancedConfig", "高级配置");
            ToolStripMenuItem_Exit.Text                = GetLangControlText("ToolStripMenuItem_Exit", "退出");
            ProtocalLangParser = new ProtocalLanguageParser(ProtocalLangFileName);

            MultiLanguageUtils.ReadLanguageResource(LanFileName, "BrightAdjustToolInfo", out LangHashTable);
            MultiLanguageUtils.ReadLanguageResource(ProtocalLangFileName, "ProtocolEnum_Interface", out ProtocalHashTable);
            CustomMessageBox.LangFileName = LanFileName;
            WriteText(@"结束+UpdateLanguage 2");
        }
        #endregion


        /// <summary>
        /// Builds a tag of the form port-(index + 1): ("COM3", 0) gives "COM3-1".
        /// CreateAllDisplayObj uses it for super displays, and DetectMessageIsValid uses it for its
        /// first lookup.
        /// </summary>
        private string GetOneAdjustObjTag(string portNameOrSupperDisplayStr, int index)
        {
            return portNameOrSupperDisplayStr + "-" + (index + 1);
        }

        
        #region  加载超级显示屏信息列表
        /// <summary>
        /// An exception leaves _curSupperDisplayInfoList null, and the next combine receives null.
        /// </summary>
        private void LoadSupperDisplayInfoList()
        {
            WriteText(@"开始+LoadSupperDisplayInfoList ");
            try
            {
                SupperDisplayConfigFile.LoadAllSupperDisplayInfo(ConfigFile.SUPPERDISPLAY_CONFIGFILE, out _curSupperDisplayInfoList);
                if (_curSupperDisplayInfoList == null)
                {
                    OutputDebugInfoStr(false, "载入组合屏为空！");
                }
                else
                {
                    OutputDebugInfoStr(false, "载入组合屏个数为" + _curSupperDisplayInfoList.Count);
                }
            }
            catch (Exception e)
            {
                OutputDebugInfoStr(false, "载入组合屏配置信息异常:" + e.Message);
                _curSupperDisplayInfoList = null;
                WriteText(@"结束+LoadSupperDisplayInfoList 1");
            }
            WriteText(@"结束+LoadSupperDisplayInfoList 2");
        }
        #endregion

        #region 增加子菜单处理事件
        private void ToolStripMenuItem_ReconnectServer_Click(object sender, EventArgs e)
        {
            WriteText(@"开始+ToolStripMenuItem_ReconnectServer_Click ");
            // The item is disabled during the attempt, so a click cannot start a second one.
            ToolStripMenuItem_ReconnectServer.Enabled = false;
            // Also called by BrightAdjustTool_Load, and every 3000 ms by timer_ReconnectController
            // while registration keeps failing.
            if (!_serverProxy.Register(SERVER_FORM_NAME, out _serverVer))
            {
				_curServerIsValid = false;
                EnableAdjustTimer(false);
                // Start-up failures are counted; failure number FrmLoadMaxRegistServerCnt restarts
                // the server process and ends the counting.
                if (_frmIsLoadRegistServer)
                {
                    _curRegistServerCnt++;
                    if (_curRegistServerCnt >= FrmLoadMaxRegistServerCnt)
                    {
                        _curRegistServerCnt = 0;
                        _frmIsLoadRegistServer = false;
                        StartServer();
                    }
                }
                // The timer is switched on only if it is not already running.
                if (!timer_ReconnectController.Enabled)
                {
                    ServerRegistErrEnbleTimer(true);
                }
                OutputDebugInfoStr(false,"调节软件向注册服务失败，进入周期性循环检测并注册");
                ToolStripMenuItem_ReconnectServer.Image = StaticCommonInfo.STOP;
            }
            else
            {
                _curRegistServerCnt = 0;
                _frmIsLoadRegistServer = false;
				_curServerIsValid = true;
                ServerRegistErrEnbleTimer(false);
                OutputDebugInfoStr(false, "调节软件向注册服务成功");
                ToolStripMenuItem_ReconnectServer.Image = StaticCommonInfo.RUNNING;

                // A successful registration starts a full reread, or defers it while another chain
                // or pass is running.
                if (_curSoftwareRunStep != RunStep.None || _isAllDisplayAdjustComplete == false)
                {
                    _isNeedReadAllScreenInfo = true;
                }
                else
                {
                    ReadAllCommPortScreenInfoList();
                }
            }
            ToolStripMenuItem_ReconnectServer.Enabled = true;
            WriteText(@"结束+ToolStripMenuItem_ReconnectServer_Click ");
        }

        private void ToolStripMenuItem_Exit_Click(object sender, EventArgs e)
        {
            WriteText(@"开始+ToolStripMenuItem_Exit_Click ");
            Close();
        }

        private void ToolStripMenuItem_AdvancedConfig_Click(object sender, EventArgs e)
        {
            WriteText(@"开始+ToolStripMenuItem_AdvancedConfig_Click ");
            // Closes any earlier dialog and opens a fresh modal one with the current log, period
            // and sensor count settings.
            if (_advanceConfigFrm != null && !_advanceConfigFrm.IsDisposed)
            {
                _advanceConfigFrm.Close();
                _advanceConfigFrm = null;
            }
            _advanceConfigFrm = new Frm_AdvancedConfig(_currentDeviceConfig.LogEffectiveDays, _currentDeviceConfig.AutoAdjustPeriod, _currentDeviceConfig.AutoBrightReadLuxCnt);

            _advanceConfigFrm.ShowDialog();

            // On OK, the settings are saved and pushed to every adjuster; the log age limit takes
            // effect at the next log cleanup.
            if (_advanceConfigFrm.DialogResult == DialogResult.OK)
            {
                _currentDeviceConfig.LogEffectiveDays = _advanceConfigFrm.LogEffectiveDays;
                _currentDeviceConfig.AutoAdjustPeriod = _advanceConfigFrm.AutoBrightDetectPeriod;
                _currentDeviceConfig.AutoBrightReadLuxCnt = _advanceConfigFrm.ReadLightSensorCnt;
                SaveCurrentDeviceConfig();
                foreach (string tag in _allDisplayAdjustObjDic.Keys)
                {
                    _allDisplayAdjustObjDic[tag].AutoBrightDetectPeriod = _advanceConfigFrm.AutoBrightDetectPeriod;
                    _allDisplayAdjustObjDic[tag].ReadLightSensorCnt = _advanceConfigFrm.ReadLightSensorCnt;
                }
            }
            WriteText(@"结束+ToolStripMenuItem_AdvancedConfig_Click ");
        }

      

        /// <summary>
        /// 重读屏体信息
        /// </summary>
        private void ToolStripMenuItem_ReadLEDInfo_Click(object sender, EventArgs e)
        {
            WriteText(@"开始+ToolStripMenuItem_ReadLEDInfo_Click ");
            // Adjustment is stopped in both cases; it restarts only when the reread ends in
            // CreateAllDisplayObj.
            timer_Adjust.Enabled = false;
            if (_curSoftwareRunStep != RunStep.None || _isAllDisplayAdjustComplete == false)
            {
                _isNeedReadAllScreenInfo = true;
                WriteText(@"结束+ToolStripMenuItem_ReadLEDInfo_Click 1");
                return;
            }
            ReadAllCommPortScreenInfoList();
            WriteText(@"结束+ToolStripMenuItem_ReadLEDInfo_Click 2");
        }
        #endregion

        #region 处理最小化窗口
        private void notifyIcon_MouseClick(object sender, MouseEventArgs e)
        {
            WriteText(@"开始+notifyIcon_MouseClick ");
            UpdateLanguage();
            if (_advanceConfigFrm != null && !_advanceConfigFrm.IsDisposed)
            {
                _advanceConfigFrm.Close();
                _advanceConfigFrm = null;
            }

            // A left click shows the status window at the bottom right of the work area. With a
            // 1920 by 1040 work area and a 300 by 200 window, it is placed at (1618, 836). Any
            // other button hides it.
            if (e.Button == MouseButtons.Left)
            {
                System.Drawing.Rectangle workingArea = SystemInformation.WorkingArea;
                int x = (workingArea.Width - _displayInfoFrm.Width) - 2;
                int y = (workingArea.Height - _displayInfoFrm.Height) - 4;
                _displayInfoFrm.Location = new Point(x, y);
                // The window is shown transparent and then set to 0.9 opacity. TopMost is switched
                // on and then off to bring it to the front without keeping it above other windows.
                _displayInfoFrm.Opacity = 0;
                _displayInfoFrm.Show();
                _displayInfoFrm.Opacity = 0.9f;
                _displayInfoFrm.TopMost = true;
                _displayInfoFrm.BringToFront();
                _displayInfoFrm.TopMost = false;
                _displayInfoFrm.Activate();
                _displayInfoFrm.SetFrmRegion();
                _displayInfoFrm.UpdateLanguage();
				if (_curServerIsValid)
				{
					string tag;
			    	// The modes are copied from the adjusters into the info list just before the
			    	// list is shown.
			    	for (int i = 0; i < _allDisplayAdjustInfoList.Count; i++)
                	{
                    	tag = _allDisplayAdjustInfoList[i].Tag;
                    	if (_allDisplayAdjustObjDic.ContainsKey(tag))
                    	{
                        	_allDisplayAdjustInfoList[i].AjustMode = _allDisplayAdjustObjDic[tag].GetAdjustMode();
                    	}
                	}
					_displayInfoFrm.UpdateScreenList(_allDisplayAdjustInfoList);
				}
				else
				{
					_displayInfoFrm.UpdateNoServerNotice();	
				}
                
            }
            else
            {
                _displayInfoFrm.Hide();
               
            }
            WriteText(@"结束+notifyIcon_MouseClick ");
        }

        /// <summary>
        /// 读所有屏体信息的定时器
        /// </summary>
        private void timer_ReadAllScreenInfo_Tick(object sender, EventArgs e)
        {
            WriteText(@"开始+timer_ReadAllScreenInfo_Tick ");
            // While busy, the tick returns with the timer still running, so it tries again at the
            // next interval.
            if (_curSoftwareRunStep != RunStep.None || _isAllDisplayAdjustComplete == false)
            {
                WriteText(@"结束+timer_ReadAllScreenInfo_Tick 1");
                return;
            }
            timer_ReadAllScreenInfo.Enabled = false;
            // If every read succeeded, the timer simply stops. A failed screen read resets its
            // flag and starts a full reread, just as from the menu item; otherwise the failed chip
            // and SN reads are read again.
            if (_initAllAdjustObjResult.ReadScreenOrRedundancySucceed && _initAllAdjustObjResult.ReadDriverChipSucceed && _initAllAdjustObjResult.ReadNormalDisplaySnSucceed)
            {
                WriteText(@"结束+timer_ReadAllScreenInfo_Tick 2");
                return;
            }
            else if (!_initAllAdjustObjResult.ReadScreenOrRedundancySucceed)
            {
                _initAllAdjustObjResult.ReadScreenOrRedundancySucceed = true;
                ToolStripMenuItem_ReadLEDInfo_Click(null, null);
                WriteText(@"结束+timer_ReadAllScreenInfo_Tick 3");
                return;
            }
            else if (!_initAllAdjustObjResult.ReadDriverChipSucceed)
            {
                // The chip retry runs in InitFailedRetryRead mode from display 0. Its flag is set
                // true while it runs, and when it ends the chip handler starts any SN retry.
                _curReadChipType = ReadDriverChipType.InitFailedRetryRead ;
                _readDisplayChipIndex = 0;
                if (ReadOnePhysicalScreenDriverChip())
                {
                    _initAllAdjustObjResult.ReadDriverChipSucceed = true;
                    _curSoftwareRunStep = RunStep.PeriodReadSnOrDirverChip;
                    WriteText(@"结束+timer_ReadAllScreenInfo_Tick 4");
                    return;
                }
            }
            // Reached when the chip step did not fail, or when its retry could not start.
            if (!_initAllAdjustObjResult.ReadNormalDisplaySnSucceed)
            {
                if (!BeginPeriodReadSenderSn())
                {
                    _curSoftwareRunStep = RunStep.None;
                    timer_ReadAllScreenInfo.Enabled = true;
                }
                else
                {
                    _initAllAdjustObjResult.ReadNormalDisplaySnSucceed = true;
                    _curSoftwareRunStep = RunStep.PeriodReadSnOrDirverChip;
                    
                }
            }
             WriteText(@"结束+timer_ReadAllScreenInfo_Tick 5");
        }


        #endregion

        #region 窗体加载、关闭处理
        /// <summary>
        /// 加载主窗口
        /// </summary>
        /// <param name="sender">事件触发者</param>
        /// <param name="e">传递的参数</param>
        private void BrightAdjustTool_Load(object sender, EventArgs e)
        {
            // Start-up order: hide the window, check for another instance, then set up the
            // exception handlers, the message server and the saved data. Next come the server
            // proxy and registration, which starts the first reread. _isInitAllInfo makes client
            // requests answer ErrWaiteResult until the end.
            _isInitAllInfo = true;
            _isHasOneProcess = false;
            this.Visible = false;

            TrayClear.ClearUnusedIcon();
            notifyIcon.Visible = true;

            //1.单实例检测
            if(GetCurrentProcessCount("BrightAdjustTool") > 1)
            {
                // GetCurrentProcessCount also counts this process, so more than one means another
                // copy is running. The flag makes FormClosing skip all cleanup.
                OutputDebugInfoStr(false, "软件已经启动");
                _isHasOneProcess = true;
                Close();
                return;
            }
            //2.设置错误收集信息
            _errorNoticeDlg.Owner = null;
            _errorNoticeDlg.SoftwareName = "BrightAdjustTool";
            _errorNoticeDlg.SoftVersion = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
            _errorNoticeDlg.RecipientEmailList.Clear();
            _errorNoticeDlg.RecipientEmailList.Add("support.a@mail.example");
            _errorNoticeDlg.RecipientEmailList.Add("support.b@mail.example");
            _errorNoticeDlg.RecipientEmailList.Add("support.c@mail.example");
            // Unhandled UI and non-UI exceptions go to the two handlers below, which log them and
            // show the error dialog.
            ExceptionHandle.InitializeNonUIUnhandledExceptionHandler();
            ExceptionHandle.UIExceptionEvent += new ExceptionHandle.ExceptionEventHandler(UIExceptionHandlerDelegate);
            ExceptionHandle.NonUIExceptionEvent += new ExceptionHandle.ExceptionEventHandler(NonUIExceptionHandlerDelegate);

            //3.开启软件间消息传输机制服务
            _msgBrightAdjustServer = new MsgBrightAdjustServer(SyveTra.GigabitSystem.Common.ConstValue.BRIGHT_ADJUST_TOOL_FORM_NAME, MsgTimeOut);
            // The message server starts before the proxy, so client requests can arrive early;
            // DetectMessageIsValid turns them away while loading.
            _msgBrightAdjustServer.ReceiveDataEvent += new ReceiveDataFromRemoteHandler(ManageReceiveMessage);
            _msgBrightAdjustServer.Initalize();

            //4.加载数据(设备关联构图、超级显示屏信息等)
            LoadCurrentDeviceConfig();
            // The saved data is loaded before registration, because the rebuild that registration
            // starts reads _currentDeviceConfig and _curSupperDisplayInfoList.
            LoadStorageFilePath();
            LoadSupperDisplayInfoList();

            #region 硬件相关的初始化操作
            _frmIsLoadRegistServer = true;
            _curRegistServerCnt = 0;
            _serverProxy = new LCTServerMessageProxy();
            _serverProxy.CompleteConnectAllController += new EventHandler(ServerProxy_CompleteConnectAllController);
            _serverProxy.NotifyRegisterErrEvent += new NotifyRegisterErrEventHandler(OnNotifyRegisterErrEvent);
            _serverProxy.BroadcastRecvedReplyEvent += new CompletePackageRequestEventHandler(BroadcastCompleteEvent);
            _serverProxy.EquipmentChangeEvent += new EventHandler(ServerProx_EquipmentChangeEvent);
            _serverProxy.Initalize();
            // First registration attempt; on success it starts ReadAllCommPortScreenInfoList.
            ToolStripMenuItem_ReconnectServer_Click(null, null);	
			GetAndSaveAllConfigFileName();
            SaveStorageFilePath();
			timer_DeleteInvalidLog.Enabled = true;
            timer_DeleteInvalidLog.Interval = 7200000;//每隔2小时调1次 
            // Runs once now, so old logs are removed without waiting for the first tick.
            timer_DeleteInvalidFile_Tick(null,null);//加载显示屏调节后，先执行1次

			// Both watchers take _serverProxy, so they start after it is created.
			StartSupperDisplayFileMonitor(); 
			StartSerilaPortMatch();
            #endregion
            _isInitAllInfo = false;
        }

        /// <summary>
        /// 关闭窗口
        /// </summary>
        /// <param name="sender">事件触发者</param>
        /// <param name="e">传递的参数</param>
        private void BrightAdjustTool_FormClosing(object sender, FormClosingEventArgs e)
        {
            WriteText(@"开始+BrightAdjustTool_FormClosing ");
            // A duplicate instance closes before anything was created, so cleanup is skipped.
            if (_isHasOneProcess)
            {
                WriteText(@"结束+BrightAdjustTool_FormClosing 1");
                return;
            }

            #region 停止网络处理
            if (_serverProxy != null)
            {
                // Unregisters and detaches the proxy events before Terminate, so no server event
                // reaches the half-closed form.
                _serverProxy.UnRegister();
                _serverProxy.CompleteConnectAllController -= new EventHandler(ServerProxy_CompleteConnectAllController);
                _serverProxy.NotifyRegisterErrEvent -= new NotifyRegisterErrEventHandler(OnNotifyRegisterErrEvent);
                _serverProxy.BroadcastRecvedReplyEvent -= new CompletePackageRequestEventHandler(BroadcastCompleteEvent);
                _serverProxy.EquipmentChangeEvent -= new EventHandler(ServerProx_EquipmentChangeEvent);
                _serverProxy.Terminate(); 
            }
            #endregion

            #region 停止消息库管理
            if (_msgBrightAdjustServer != null)
            {
                _msgBrightAdjustServer.ReceiveDataEvent -= new ReceiveDataFromRemoteHandler(ManageReceiveMessage);
                _msgBrightAdjustServer.Terminate();
            }
            #endregion

            #region 释放定时器资源
            timer_ReconnectController.Enabled = false;
            timer_ReconnectController.Dispose();
            timer_Adjust.Enabled = false;
            timer_Adjust.Dispose();
            timer_DeleteInvalidLog.Enabled = false;
            timer_DeleteInvalidLog.Dispose();
            #endregion

            #region 保存配置信息
            // The configs are saved after the server and message links have stopped.
            SaveCurrentDeviceConfig();
            SaveStorageFilePath();
            #endregion

            #region 资源释放
            StopSupperDisplayFileMonitor();
			StopSerilaPortMatch();
            #endregion

            #region 清理trayIco
            TrayClear.ClearUnusedIcon();
            #endregion
            WriteText(@"结束+BrightAdjustTool_FormClosing 2");
        }





        /// <summary>
        /// 硬件控制器重新连接
        /// </summary>
        /// <param name="sender">事件触发者</param>
        /// <param name="e">传递的参数</param>
        private void timer_ReconnectController_Tick(object sender, EventArgs e)
        {
            ToolStripMenuItem_ReconnectServer_Click(null, null);
        }

        /// <summary>
        /// 定时调节定时器
        /// </summary>
        /// <param name="sender">事件触发者</param>
        /// <param name="e">传递的参数</param>
        private void timer_Adjust_Tick(object sender, EventArgs e)
        {
            WriteText(@"555666+进入调节+timer_Adjust_Tick +" + _isAllDisplayAdjustComplete);
            // Fires every 3000 ms while enabled and starts a new pass only when the previous one
            // has finished; each pass starts again at display 0.
            if (_isAllDisplayAdjustComplete == false)
            {
                WriteText(@"结束+timer_Adjust_Tick 1");
                return;        
            }
            _curAdjustObjIndex = 0;
            // If no display starts, the pass counts as complete at once.
            _isAllDisplayAdjustComplete = !AdjustOneDisplayBright();
            WriteText(@"555555+第一次开始调节+timer_Adjust_Tick+" + _isAllDisplayAdjustComplete);
        }
        #endregion

        private void timer_DeleteInvalidFile_Tick(object sender, EventArgs e)
        {
			WriteText(@"开始+timer_DeleteInvalidFile_Tick ");
            DeleteOperInvalidFiles();
            WriteText(@"结束+timer_DeleteInvalidFile_Tick ");
        }

        private void BrightAdjustTool_SizeChanged(object sender, EventArgs e)
        {
            WriteText(@"开始+BrightAdjustTool_SizeChanged ");
            // Minimising hides the window, leaving only the tray icon.
            if (this.WindowState == FormWindowState.Minimized)
            {
                this.Hide();
                notifyIcon.Visible = true;
            }
            WriteText(@"结束+BrightAdjustTool_SizeChanged ");
        }

       


        #region 启动注册服务的进程
        private delegate void StartServerDele();
        #endregion

        #region  委托
        private delegate void EnableControlDelegate(bool bEnable);
        #endregion

        #region  处理文件操作

        /// <summary>
        /// ClrTempFile and AutoBrightFile share the value 0, and SchedualFile and
        /// ScreenCofigInfoFile share 1. Comparing a result with either name of a pair therefore
        /// gives the same answer.
        /// </summary>
        private enum OneScreenConfigFileType
        {
            ClrTempFile             = 0,
            SchedualFile            = 1,
            AutoBrightFile          = 0,
            ScreenCofigInfoFile     = 1,
            Unkown                  = 2,
        }
        /// <summary>
        /// 根据传入的文件路径得到该文件的类型
        /// </summary>
        /// <param name="filePath">文件路径</param>
        /// <returns>文件的类型; 若文件类型不属于上诉枚举类型中的任何一个返回OneScreenConfigFileType.Unkown</returns>
        private OneScreenConfigFileType GetFileType(string filePath)
        {
            // Classifies a path by comparing its extension with the extensions of the known file
            // names. The comparison is ordinal and case-sensitive, so ".Abc" does not match
            // ".abc". A path without an extension is Unkown. The auto-bright extension returns
            // ClrTempFile and the screen config extension returns SchedualFile, values the enum
            // shares with its other names. If two known names share an extension, the earlier
            // branch wins.
            WriteText(@"开始+GetFileType ");
            string schedualFileExtension = Path.GetExtension(StaticCommonInfo.SCHEDUALFILENAME);
            string autoBrightFileExtension = Path.GetExtension(StaticCommonInfo.AUTOBRIGHTFILENAME);
            string clrTempFileExtension = Path.GetExtension(StaticCommonInfo.CORTEMPFILENAME);
            string ScreenCofigInfoFileExtension = Path.GetExtension(StaticCommonInfo.SCREENCONFIGSYSDATA);
            string curFileType = Path.GetExtension(filePath);

            if (curFileType == "")
            {
                WriteText(@"结束+GetFileType 1");
                return OneScreenConfigFileType.Unkown;
            }
            else if (curFileType == schedualFileExtension)
            {
                WriteText(@"结束+GetFileType 2");
                return OneScreenConfigFileType.SchedualFile;
            }
            else if (curFileType == clrTempFileExtension)
            {
                WriteText(@"结束+GetFileType 3");
                return OneScreenConfigFileType.ClrTempFile;
            }
            else if (curFileType == autoBrightFileExtension)
            {
                WriteText(@"结束+GetFileType 4");
                return OneScreenConfigFileType.ClrTempFile;
            }
            else if (curFileType == ScreenCofigInfoFileExtension)
            {
                WriteText(@"结束+GetFileType 5");
                return OneScreenConfigFileType.SchedualFile;
            }
            WriteText(@"结束+GetFileType 6");
            return OneScreenConfigFileType.Unkown;
        }

		/// <summary>
        /// 重建显示屏配置文件路径的存储对象
        /// </summary>
        private void GetAndSaveAllConfigFileName()
        {
			// Resets _configFileStorage to an empty device table when the config folder exists; a
			// missing folder leaves it unchanged. Nothing is written to disk here.
			WriteText(@"开始+GetAndSaveAllConfigFileName ");
			if (!Directory.Exists(ConstValue.BRIGHT_ADJUST_TOOL_CONFIG_FOLDER))
			{
			    WriteText(@"结束+GetAndSaveAllConfigFileName 1");
    		    return;
			}
            _configFileStorage = new DeviceConfigFileInfo();
            _configFileStorage.DeviceTable = new List<DeviceConfigFileInfo.DeviceInfo>();
			string[] foldPaths = Directory.GetDirectories(ConstValue.BRIGHT_ADJUST_TOOL_CONFIG_FOLDER);
			if (foldPaths == null || foldPaths.Length == 0) 
			{
				_configFileStorage = new DeviceConfigFileInfo();
            	_configFileStorage.DeviceTable = new List<DeviceConfigFileInfo.DeviceInfo>();
				WriteText(@"结束+GetAndSaveAllConfigFileName 2");
				return;
			} 
			WriteText(@"结束+GetAndSaveAllConfigFileName 3");
           
        }       
        #endregion
		
		#region 得到sn字符串
		/// <summary>
		/// 根据捕获到的Byte类型的sn得到string类型的sn字符串
		/// </summary>
		/// <param name="snValue">Byte类型的sn字符串</param>
		/// <param name="snStr">string类型的sn字符串</param>
		/// <returns>转换成功返回true;否则返回false</returns>
		private bool GetSnStrByBytes(byte[] snValue ,out string snStr)
		{
			// Formats the bytes as upper-case hex in groups of two bytes joined by SNSEPERATECHAR;
			// an odd last byte forms a group alone. {0x12, 0xAB, 0x3C} gives "12AB", the
			// separator, then "3C". An empty array gives an empty string and still returns true;
			// only null returns false.
			WriteText(@"开始+GetSnStrByBytes ");
			snStr = "";
			if (snValue == null)
			{
			    WriteText(@"结束+GetSnStrByBytes 1");
    			return false;
			}
            string oneGroup = "";
            for (int j = 0; j < snValue.Length; j+=2)
            {
                if (j + 1 < snValue.Length)
                {
                    oneGroup = snValue[j].ToString("X2") + snValue[j + 1].ToString("X2");
                }
                else
                {
                    oneGroup = snValue[j].ToString("X2");
                }
                if (j == 0)
                {
                    snStr = snStr + oneGroup;
                }
                else
                {
                    snStr = snStr + StaticCommonInfo.SNSEPERATECHAR + oneGroup;
                }
            }
            WriteText(@"结束+GetSnStrByBytes 2");
            return true;
		}

        #endregion

        #region 获取改变后的屏体驱动芯片类型
        /// <summary>
        /// 根据广播的数据得到改变后的屏体驱动芯片类型
        /// </summary>
        /// <param name="dataBytes">广播的数据</param>
        /// <returns>芯片类型; 若数据不对应任何芯片类型返回ChipType.InvalidChip</returns>
        private ChipType GetChipTypeAfterChanged(byte[] dataBytes)
        {
            // Reads the bytes little-endian: {0x02, 0x01} gives 2 + (1 << 8) = 258. Enum.Parse
            // accepts any numeric string even when no member matches, so Enum.IsDefined decides
            // whether the value is kept or replaced by InvalidChip. An empty array gives 0.
            WriteText(@"开始+GetChipTypeAfterChanged ");
            ChipType chipType;
            int chipValue = 0;
            int shiftBits = 0;
            for (int i = 0; i < dataBytes.Length; i++)
            {
                chipValue += dataBytes[i] << shiftBits;
                shiftBits += 8;
            }
            object parsedValue = Enum.Parse(typeof(ChipType), chipValue.ToString());
            if (Enum.IsDefined(typeof(ChipType), parsedValue))
            {
                chipType = (ChipType)parsedValue;
            }
            else
            {
                chipType = ChipType.InvalidChip;
            }
            WriteText(@"结束+GetChipTypeAfterChanged ");
            return chipType;
        }
        #endregion

        #region 定时调节的一些操作
        
        /// <summary>
        /// 删除无效日志文件
        /// </summary>
        private void DeleteOperInvalidFiles()
        {
			// Deletes log files older than LogEffectiveDays under ADJUSTLOGFOLDER, which holds
			// device folders, then screen folders, then log files. It also removes folders left
			// empty, both before and after deleting. A file counts only when its name without
			// extension splits on LOGNAMESEPERATECHAR into three integers, read as year, month and
			// day; other files are kept.
			WriteText(@"开始+DeleteOperInvalidFiles ");
		    try
		    {
            //1.文件夹是否存在判断
            if (!Directory.Exists(StaticCommonInfo.ADJUSTLOGFOLDER))
            {
                WriteText(@"结束+DeleteOperInvalidFiles 1");
                return;
            }

            //2.获取设备文件夹路径信息
            string[] deviceFolders = Directory.GetDirectories(StaticCommonInfo.ADJUSTLOGFOLDER);
            if (deviceFolders == null || deviceFolders.Length == 0)
            {
                OutputDebugInfoStr(false, "获取的设备文件夹为空，日志文件夹路径为:" + StaticCommonInfo.ADJUSTLOGFOLDER);
                WriteText(@"结束+DeleteOperInvalidFiles 2");
                return;
            }

            //3.循环遍历找出设备文件夹路径下显示屏文件夹路径信息
            int year = 0;
            int month = 0;
            int day = 0;
            string[] screenFolders = null;
            string[] logFileNames = null;
            string getFileName = "";
            for (int i = 0; i < deviceFolders.Length; i++)
            {
                screenFolders = Directory.GetDirectories(deviceFolders[i]);
                if (screenFolders == null || screenFolders.Length == 0)
                {
                    OutputDebugInfoStr(false, "获取的指定设备文件夹的显示屏文件夹为空，设备文件夹路径为:" + deviceFolders[i]);
                    // Directory.Delete without the recursive flag removes only an empty folder.
                    Directory.Delete(deviceFolders[i]);
                    continue;
                }

                for (int j = 0; j < screenFolders.Length; j++)
                {
                    logFileNames = Directory.GetFiles(screenFolders[j]);
                    if (logFileNames == null || logFileNames.Length == 0)
                    {
                        OutputDebugInfoStr(false, "获取的指定显示屏的日志文件为空，指定显示屏文件夹路径为:" + screenFolders[j]);
                        Directory.Delete(screenFolders[j]);
                        continue;
                    }

                    //4.找出显示屏文件夹路径下日志文件信息
                    for (int k = 0; k < logFileNames.Length; k++)
                    {
                        getFileName = Path.GetFileNameWithoutExtension(logFileNames[k]);
                        // GetFileNameWithoutExtension leaves no backslash, so LastIndexOf returns
                        // -1 and dateName is the whole name.
                        string dateName = getFileName.Substring(getFileName.LastIndexOf(@"\")+1);
                        string[] dateParts = dateName.Split(new char[] { StaticCommonInfo.LOGNAMESEPERATECHAR });

                        if (dateParts.Length == 3
                            && int.TryParse(dateParts[0], out year)
                            && int.TryParse(dateParts[1], out month) 
                            && int.TryParse(dateParts[2], out day))
                        {
                            // A part out of range, such as month 13, throws here, and the catch
                            // below ends the whole cleanup.
                            DateTime curTime = new DateTime(year, month, day);
                            TimeSpan span = DateTime.Now.Subtract(curTime);
                            // The age includes the time of day: with LogEffectiveDays 7, a log
                            // named for seven days ago is 7.5 days old at noon and is deleted.
                            if (span.TotalDays > _currentDeviceConfig.LogEffectiveDays)
                            {
                                OutputDebugInfoStr(false, "删除过期日志文件路径，路径为:" + logFileNames[k]);
                                File.Delete(logFileNames[k]);
                                if (File.Exists(logFileNames[k]))
                                {
                                    File.Delete(logFileNames[k]);
                                }
                            }
                        }
                    }
                    logFileNames = Directory.GetFiles(screenFolders[j]);
                    if (logFileNames == null || logFileNames.Length == 0)
                    {
                        OutputDebugInfoStr(false, "获取的指定显示屏的日志文件为空，指定显示屏文件夹路径为:" + screenFolders[j]);
                        Directory.Delete(screenFolders[j]);
                        continue;
                    }
                }
                screenFolders = Directory.GetDirectories(deviceFolders[i]);
                if (screenFolders == null || screenFolders.Length == 0)
                {
                    OutputDebugInfoStr(false, "获取的指定设备文件夹的显示屏文件夹为空，设备文件夹路径为:" + deviceFolders[i]);
                    Directory.Delete(deviceFolders[i]);
                    continue;
                }
            }
		    }
		    catch (Exception e)
		    {
		        WriteText(@"结束+DeleteOperInvalidFiles 3");
    			OutputDebugInfoStr(false, "删除日志文件异常,异常为:" + e.Message);

			}
			WriteText(@"结束+DeleteOperInvalidFiles 4");
        }

        /// <summary>
        /// 删除文档目录下Tool文件夹中的所有文件
        /// </summary>
        private void DeleteFile()
        {
            // Deletes the files directly inside the Tool folder under MYDOCUMENT_PATH; subfolders
            // stay, and any error is ignored.
            try
            {
                string toolFolder = ConstValue.MYDOCUMENT_PATH + @"Tool\";
                if (Directory.Exists(toolFolder))
                {
                    string[] files = Directory.GetFiles(toolFolder);
                    if (files != null)
                    {
                        for (int i = 0; i < files.Length; i++)
                        {
                            File.Delete(files[i]);
                        }
                    }
                }
            }
            catch
            {
            }
        }
        #endregion


        #region 计算当前程序的个数
        /// <summary>
        /// 计算当前程序的个数
        /// </summary>
        /// <param name="sExeName">进程的名称</param>
        private int GetCurrentProcessCount(string sExeName)
        {
            // Counts the running processes with exactly this name, the current one included.
            WriteText(@"开始+GetCurrentProcessCount ");
            Process[] myProcesses;
            int iExeCount = 0;
            myProcesses = Process.GetProcesses();
            for (int i = 0; i < myProcesses.Length; i++)
            {
                if (myProcesses[i].ProcessName == sExeName)
                {
                    iExeCount++;
                }
            }
			WriteText(@"结束+GetCurrentProcessCount ");
            return iExeCount;
        }
        #endregion

        #region  开机启动
        /// <summary>
        /// 软件启动的时候，添加到自动启动项程序中，以便实现开机启动功能 
        /// </summary>
        private void AutoRunWhenStart()
        {
			// Checks the machine-wide Run key for a value named REGISTSOFTWARENAME equal to this
			// executable's path. If it is missing or different, RaisePrivilege.ApplicateRegister
			// is asked to write it. A missing Run key leaves runKey null, and the resulting
			// exception is only logged.
			WriteText(@"开始+AutoRunWhenStart ");
            String pathFile = Application.ExecutablePath;
            RegistryKey localMachineKey = Registry.LocalMachine;
            RegistryKey runKey = localMachineKey.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Run");
            try
            {
                if (runKey.GetValue(REGISTSOFTWARENAME) == null || runKey.GetValue(REGISTSOFTWARENAME).ToString() != pathFile)
                {
                   RaisePrivilege.ApplicateRegister(pathFile, true);
                }
                localMachineKey.Close();
            }
            catch (Exception ex)
            {
                WriteText(@"结束+AutoRunWhenStart 1");
                OutputDebugInfoStr(false, ex.Message);
            }
			WriteText(@"结束+AutoRunWhenStart 2");

        }
        #endregion

        #region  执行完成调节后的处理事件
        /// <summary>
        /// 执行完成调节后的处理事件
        /// </summary>
        /// <param name="sender">事件触发者</param>
        /// <param name="e">传递的参数</param>
        private void OneSerialAdjust_completeAdjustEvent(object sender, CompleteAdjustArgs e)
        {
            // Called when the adjuster at _curAdjustObjIndex finishes. It moves the pass on to the
            // next display, so only one adjustment is in flight.
            WriteText(@"开始+OneSerialAdjust_completeAdjustEvent ");
            if (this.InvokeRequired)
            {
                this.Invoke(new CompleteAdjustEventHandler(OneSerialAdjust_completeAdjustEvent), sender, e);
            }
            else
            {
                WriteText(@"进入完成事件+OneSerialAdjust_completeAdjustEvent+");
                //1.保存调节参数
                if (e.IsSendAdjustData )//当屏的各项参数读取成功且当前显示屏的调节模式是正常调节时,需要保存调节参数
                {
                    // The adjuster's result is stored only when it actually sent adjustment data.
                    _allDisplayAdjustInfoList[_curAdjustObjIndex].AdjustInfo = e.AdjustInfo;
                }
                
                //2.在每一屏发送完调节参数后或者屏的各参数读取不成功时，判断检测是否继续
                if (DetectIsContinue())
                {
                    // The index moves past the finished display; AdjustOneDisplayBright then skips
                    // displays that do not start.
                    _curAdjustObjIndex++;
                    _isAllDisplayAdjustComplete  = !AdjustOneDisplayBright();
                    if (_isAllDisplayAdjustComplete)
                    {
                        OutputDebugInfoStr(false, "此次所有屏发送调节数据结束");
                        // When the pass ends, the run step returns to None unless an SN read chain
                        // is using it.
                        if (_curSoftwareRunStep != RunStep.ReadSnWhenServerConnect && _curSoftwareRunStep != RunStep.PeriodReadSnOrDirverChip)
                        {
                            OutputDebugInfoStr(false, "此次所有屏发送调节数据结束后，检测到调节软件未读sn，所以将软件运行步骤置为None");
                            _curSoftwareRunStep = RunStep.None;
                        }
                    }
                    WriteText(@"555555+第二次开始调节+OneSerialAdjust_completeAdjustEvent+" + _isAllDisplayAdjustComplete);
                }
                else
                {
                    WriteText(@"555555+执行失败+DetectIsContinue+OneSerialAdjust_completeAdjustEvent+" + _isAllDisplayAdjustComplete);
                    // A deferred rebuild started by DetectIsContinue ends the pass: the timer is
                    // stopped and the index reset, and a completed rebuild re-enables the timer in
                    // CreateAllDisplayObj.
                    timer_Adjust.Enabled = false;
                    _curAdjustObjIndex = 0;
                }
            }
            WriteText(@"结束+OneSerialAdjust_completeAdjustEvent ");
        }
        #endregion

        #endregion



        #endregion
        #region 报错信息相关操作
        /// <summary>
        /// 输出调试信息
        /// </summary>
        /// <param name="isSeriousError">是否严重错误，严重错误将写入到一个单独的文件中</param>
        /// <param name="info">调试信息</param>
        private void OutputDebugInfoStr(bool isSeriousError, string info)
        {
        }

        /// <summary>
        /// 写入跟踪信息
        /// </summary>
        /// <param name="msg">跟踪信息</param>
        public static void WriteText(string msg)
        {
        }

        /// <summary>
        /// UI线程异常处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UIExceptionHandlerDelegate(object sender, Exception e, string ExceptionMsg)
        {
            // Logs the exception and shows the alert dialog; choosing Abort kills the process at
            // once.
            WriteText(@"开始+UIExceptionHandlerDelegate ");
            SaveExceptionInfo(ExceptionMsg);
            _errorNoticeDlg.bAlert = true;
            _errorNoticeDlg.ExceptionMsg = ExceptionMsg;
            if (_errorNoticeDlg.ShowDialog() == DialogResult.Abort)
            {
                Process.GetCurrentProcess().Kill();
            }
            WriteText(@"结束+UIExceptionHandlerDelegate ");
        }

        /// <summary>
        /// 非UI线程的总异常处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void NonUIExceptionHandlerDelegate(object sender, Exception e, string ExceptionMsg)
        {
            // Logs the exception and shows the dialog without the alert flag; the process keeps
            // running whatever is chosen.
            WriteText(@"开始+NonUIExceptionHandlerDelegate ");
            SaveExceptionInfo(ExceptionMsg);
            Activate();
            _errorNoticeDlg.TopLevel = true;
            _errorNoticeDlg.bAlert = false;
            _errorNoticeDlg.ExceptionMsg = ExceptionMsg;
            _errorNoticeDlg.ShowDialog();
            WriteText(@"结束+NonUIExceptionHandlerDelegate ");
        }

        /// <summary>
        /// Writes a timestamped header line and the message to ERRORLOGPATH, creating its folder
        /// first, then closes the listener to release the file.
        /// </summary>
        private void SaveExceptionInfo(string exceptionMsg)
        {
            WriteText(@"开始+SaveExceptionInfo ");
            if (!Directory.Exists(Path.GetDirectoryName(StaticCommonInfo.ERRORLOGPATH)))
            {
                Directory.CreateDirectory(Path.GetDirectoryName(StaticCommonInfo.ERRORLOGPATH));
            }
            TextWriterTraceListener writer = new TextWriterTraceListener(StaticCommonInfo.ERRORLOGPATH, "ExceptionLog");
            writer.Flush();
            writer.WriteLine(DateTime.Now.ToString() + "定时调节软件出现异常--------------------------------");
            writer.WriteLine(exceptionMsg);
            writer.Flush();
            writer.Close();
            WriteText(@"结束+SaveExceptionInfo ");
        }
        #endregion

        #region 窗体设计器生成的代码
        /// <summary>
        /// Designer dispose: releases the components container that owns the timers, the tray icon
        /// and the menu.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup: timer_ReconnectController and timer_Adjust tick every 3000 ms.
        /// timer_ReadAllScreenInfo ticks every 600000 ms (ten minutes) until CreateAllDisplayObj or
        /// the SN handler sets a retry period. timer_DeleteInvalidLog gets its interval in
        /// BrightAdjustTool_Load. The form starts minimised, behind the tray icon.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BrightAdjustTool));
            this.timer_ReconnectController = new System.Windows.Forms.Timer(this.components);
            this.notifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.contextMenuStrip_Main = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ToolStripMenuItem_ReconnectServer = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_ReadLEDInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_AdvancedConfig = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_Exit = new System.Windows.Forms.ToolStripMenuItem();
            this.timer_Adjust = new System.Windows.Forms.Timer(this.components);
            this.timer_DeleteInvalidLog = new System.Windows.Forms.Timer(this.components);
            this.timer_ReadAllScreenInfo = new System.Windows.Forms.Timer(this.components);
            this.contextMenuStrip_Main.SuspendLayout();
            this.SuspendLayout();
            // 
            // timer_ReconnectController
            // 
            this.timer_ReconnectController.Interval = 3000;
            this.timer_ReconnectController.Tick += new System.EventHandler(this.timer_ReconnectController_Tick);
            // 
            // notifyIcon
            // 
            this.notifyIcon.ContextMenuStrip = this.contextMenuStrip_Main;
            this.notifyIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon.Icon")));
            this.notifyIcon.Text = "BrightAdjustTool";
            this.notifyIcon.Visible = true;
            this.notifyIcon.MouseClick += new System.Windows.Forms.MouseEventHandler(this.notifyIcon_MouseClick);
            // 
            // contextMenuStrip_Main
            // 
            this.contextMenuStrip_Main.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem_ReconnectServer,
            this.ToolStripMenuItem_ReadLEDInfo,
            this.ToolStripMenuItem_AdvancedConfig,
            this.ToolStripMenuItem_Exit});
            this.contextMenuStrip_Main.Name = "contextMenuStrip_Main";
            this.contextMenuStrip_Main.Size = new System.Drawing.Size(155, 92);
            // 
            // ToolStripMenuItem_ReconnectServer
            // 
            this.ToolStripMenuItem_ReconnectServer.Image = ((System.Drawing.Image)(resources.GetObject("ToolStripMenuItem_ReconnectServer.Image")));
            this.ToolStripMenuItem_ReconnectServer.Name = "ToolStripMenuItem_ReconnectServer";
            this.ToolStripMenuItem_ReconnectServer.Size = new System.Drawing.Size(154, 22);
            this.ToolStripMenuItem_ReconnectServer.Text = "重新向服务注册";
            this.ToolStripMenuItem_ReconnectServer.Click += new System.EventHandler(this.ToolStripMenuItem_ReconnectServer_Click);
            // 
            // ToolStripMenuItem_ReadLEDInfo
            // 
            this.ToolStripMenuItem_ReadLEDInfo.Name = "ToolStripMenuItem_ReadLEDInfo";
            this.ToolStripMenuItem_ReadLEDInfo.Size = new System.Drawing.Size(154, 22);
            this.ToolStripMenuItem_ReadLEDInfo.Text = "重读屏体信息";
            this.ToolStripMenuItem_ReadLEDInfo.Click += new System.EventHandler(this.ToolStripMenuItem_ReadLEDInfo_Click);
            // 
            // ToolStripMenuItem_AdvancedConfig
            // 
            this.ToolStripMenuItem_AdvancedConfig.Name = "ToolStripMenuItem_AdvancedConfig";
            this.ToolStripMenuItem_AdvancedConfig.Size = new System.Drawing.Size(154, 22);
            this.ToolStripMenuItem_AdvancedConfig.Text = "高级配置";
            this.ToolStripMenuItem_AdvancedConfig.Click += new System.EventHandler(this.ToolStripMenuItem_AdvancedConfig_Click);
            // 
            // ToolStripMenuItem_Exit
            // 
            this.ToolStripMenuItem_Exit.Name = "ToolStripMenuItem_Exit";
            this.ToolStripMenuItem_Exit.Size = new System.Drawing.Size(154, 22);
            this.ToolStripMenuItem_Exit.Text = "退出";
            this.ToolStripMenuItem_Exit.Click += new System.EventHandler(this.ToolStripMenuItem_Exit_Click);
            // 
            // timer_Adjust
            // 
            this.timer_Adjust.Interval = 3000;
            this.timer_Adjust.Tick += new System.EventHandler(this.timer_Adjust_Tick);
            // 
            // timer_DeleteInvalidLog
            // 
            this.timer_DeleteInvalidLog.Tick += new System.EventHandler(this.timer_DeleteInvalidFile_Tick);
            // 
            // timer_ReadAllScreenInfo
            // 
            this.timer_ReadAllScreenInfo.Interval = 600000;
            this.timer_ReadAllScreenInfo.Tick += new System.EventHandler(this.timer_ReadAllScreenInfo_Tick);
            // 
            // BrightAdjustTool
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(283, 187);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BrightAdjustTool";
            this.ShowIcon = false;
            this.Text = "BrightAdjustTool";
            this.WindowState = System.Windows.Forms.FormWindowState.Minimized;
            this.Load += new System.EventHandler(this.BrightAdjustTool_Load);
            this.SizeChanged += new System.EventHandler(this.BrightAdjustTool_SizeChanged);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.BrightAdjustTool_FormClosing);
            this.contextMenuStrip_Main.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

    }
}
