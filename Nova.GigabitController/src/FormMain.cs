/*
 * The form is the application's main window and acts as a hub for shared device data. It keeps
 * references to many child tool forms, and each time one of its data properties is set it stores
 * the value and forwards it to whichever of those child forms currently exist. Setting
 * AllCommPortLedDisplayDic is the richest path: it loads the super display configuration, builds
 * the physical display list from the port-keyed dictionary, and routes that list through
 * PhyDisplayInfoList before handing the dictionary to further child forms. A child form that is
 * null, or for most setters disposed, is skipped, so a form opened later gets nothing from these
 * setters. Win32 imports let the form read the desktop's vertical refresh rate and work with
 * window handles.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;//引入调用dll所必须的namespaces
using System.Windows.Forms;
using System.ComponentModel;
using System.Security;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.PortProtocol;
using Nova.IO.Port;
using SyveTra.GigabitSystem.UI;
using SyveTra.GigabitSystem.DataBase;
using SyveTra.Message.Client;
using SyveTra.Message.Common;
using Nova.Control.ModuleCabinetControl;
using SyveTra.GigabitSystem.CommonInfoAccessor;
using System.Diagnostics.CodeAnalysis;
using System.Resources;
using Nova.Diagnostics;
using SyveTra.GigabitSystem.Files;
using Nova.Resource.Language;
using SyveTra.GigabitSystem.SerialProtocol;
using Nova.Net.Udp;
using SyveTra.GigabitSystem.HWConfigAccessor;
using Nova.Control.Assist;
using Nova.GigabitController;
using SyveTra.GigabitSystem.CorrectParamDB.Accessor;
using SyveTra.GigabitSystem.CorrectParamDB.Model;
using SyveTra.GigabitSystem.DataBase.Model;
using SyveTra.GigabitSystem.UI.Entity;
using System.Windows.Forms.VisualStyles;
using System.Threading;
using SyveTra.GigabitSystem.HDRFactorGeneration.GenerateProm;
using SyveTra.GigabitSystem.BufferPool;
using SyveTra.GigabitSystem.MessageSender;
using Nova.FuncCard.Management;
using Nova.FuncCard.UI;
using SyveTra.GigabitSystem.Communication;
using SyveTra.GigabitSystem.DataClass;
using SyveTra.GigabitSystem.UI.Helper;
using SyveTra.GigabitSystem.Communication.EntityConvertor.Conver;
using SyveTra.GigabitSystem.Communication.Port;
using Nova.Drawing.FontAdjuster;
using SyveTra.GigabitSystem.CombineDisplayFileWatcher;
using SyveTra.GigabitSystem.SerialPortMatch;
using SyveTra.GigabitSystem.DisplayPointDetect;
using Nova.FuncCard.ConfigFiles;
using SyveTra.LCTServerMessageProxy;
using SyveTra.LCTServerNetProxy;

using SyveTra.GigabitSystem.UI.ConfigDisplay;
using SyveTra.Common.SpecialPatternProtocol;
using SyveTra.Common.DisplayLchDataCode.Model;
using Nova.Pluto.UI.Test;
using SyveTra.Common.HWMonitorProtocol.WrappedDataAccess;
using SyveTra.Common.LEDConfigProtocol.SpecialConfigAccessor;
using SyveTra.Common.HWMonitorProtocol;
using SyveTra.Common.HWMonitorProtocol.WrappedDataAccess.ChannelState;
using SyveTra.Common.HWMonitorProtocol.WrappedDataAccess.HWMonitorError;
using SyveTra.Common.HWMonitorProtocol.WrappedDataAccess.HWMonitorError.AffectPorts;
using SyveTra.GigabitSystem.UI.MultiBatchControls;
using SyveTra.GigabitSystem.EDID;
using SyveTra.GigabitSystem.UI;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.CommunicationMessageForm;
using SyveTra.GigabitSystem.ModuleCabinetDataBase;
using SyveTra.GigabitSystem.DisplayAdjustment;
using SyveTra.GigabitSystem.CorrectionConfig;
using SyveTra.GigabitSystem.DataBase;
using Nova.Windows.Forms;
using SyveTra.GigabitSystem.UI.QuicklyAdjustLines;
using SyveTra.GigabitSystem.Common.LightPlankFlash;

namespace Nova.GigabitController
{
    /// <summary>
    /// 主菜单窗体
    /// </summary>
    public partial class FormMain : Form, ILCTFunctionForm
    {
        #region 常量
        /// <summary>
        /// Decimal form of the Windows message 0x1C, sent when a window belonging to a different
        /// application is about to be activated or deactivated; its wParam tells which of the two
        /// is happening.
        /// </summary>
        private const int WM_ACTIVATEAPP = 28;
        private const int REGISTER_TO_SERVER_INTERVAL = 10000;
        private const string _password = "SelfTest";
        private const string _passwordP = "PASSWORD_P_PLACEHOLDER";
        private const string _passwordP2 = "PASSWORD_P2_PLACEHOLDER";
        private const string _passwordSID = "dis";
        private const string _passwordP1 = "PASSWORD_P1_PLACEHOLDER";
        private const string _edidPW = "edid";
        private const int SENDERVIRTUALINTERVAL = 120000;
        /// <summary>
        /// Decimal form of 0x1A, the Windows message broadcast after a system-wide setting changes.
        /// </summary>
        private const int WM_SETTINGCHANGE = 26;
        /// <summary>
        /// Decimal form of 0x7E, the Windows message sent to all windows after the display
        /// resolution changes.
        /// </summary>
        private const int WM_DISPLAYCHANGE = 126;
        #endregion

        #region 字段
        private string SERVER_PATH;
        private string PLUG_IN_PATH;
        private string CACULATOR_PATH;
        private string HELP_FILE_PATH;
        private string MANUAL_FILE_NAME_EN;
        private string MANUAL_FILE_NAME_ZHCN;
        private string NOTE_FILE_NAME_EN;
        private string NOTE_FILE_NAME_ZHCH;
        private int _currentIndex;
        private int _currentIndexP;
        private int _currentIndexP2;
        private int _currentIndexProgram;
        private int _currentIndexP1;
        private bool _isCurShowSelfTest;
        private int _curEdidPWIndex;
        /// <summary>
        /// Unlike the two System.Windows.Forms timers among the controls, this timer runs its
        /// callback on a thread-pool thread, so any work on controls from that callback has to be
        /// marshaled back to the UI thread.
        /// </summary>
        private System.Threading.Timer _reRegisterTimer;
        /// <summary>
        /// Backing field of Proxy; it is assigned only through that property here, so the child
        /// forms named in its setter receive the same proxy.
        /// </summary>
        private ILCTServerBaseProxy _proxy;
        private Dictionary<string, List<ILEDDisplayInfo>> _tempCommPortLedDisplayDict;
        private Dictionary<string, List<SenderRedundancyInfo>> _tempRedundancyDict;
        private Dictionary<string, List<SenderModulationInfo>> _tempSenderModulationDict;
        private List<ReadSysCOMInfo> _sysCOMReadList;
        private Dictionary<string, SenderProperty> _sysCOMSenderDict;
        private List<string> _sysCOMNameList;
        private int _curReadSenderIndex;
        private int _curReadComIndex;
        private int _curReadModulationIndex;
        private SyveTra.GigabitSystem.DataBase.ModuleCabinetDataBase _moduleCabinetDB;
        private bool _isConnectServer;
        private ScreenInfoAccessor _screenInfoAccessor;
        private SenderPropertyAccessor _senderPropAccessor;
        private SenderModulationInfoAccessor _senderModulationInfoAccessor;
        private bool _isDemoMode;
        private SyveTra.GigabitSystem.Common.CombineDisplayFileWatcher _combineFileMonitorWatcher;
        private SyveTra.GigabitSystem.Common.SerialPortMatch _serialPortMatch;
        private Form_ModuleCabinet _dataBaseManager;
        /// <summary>
        /// Receives the proxy, scan board properties, display list, sender redundancy and
        /// modulation lists, card type and selected port name from the matching setters, but only
        /// while it is non-null and, except for the proxy and scan board setters, not disposed.
        /// </summary>
        private Form_LEDScreenConfig _ledScreenConfig;
        /// <summary>
        /// Only the Proxy setter pushes data into this form.
        /// </summary>
        private Form_CommunicationMessage _commuMessageForm;
        private Form_AdjustLines _frm_AdjustLines;
        private Form_Recovery _form_Recovery;
        private FrmMain_DisplayAdjustment _displayAdjustment;
        /// <summary>
        /// Gets both the server proxy and the port-keyed display dictionary pushed into it.
        /// </summary>
        private Frm_CorrectionConfig _correctionFrm;
        private Frm_ScreenCtrl _screenCtrl;
        private Frm_FuncCardManagement _frmFuncCard;
        private UC_ErrInfo _uc_MonitorInfo;
        /// <summary>
        /// The monitor form gets the physical display list, the port-keyed display dictionary and
        /// the sender redundancy dictionary; it is the only child fed by PhyDisplayInfoList and
        /// SenderReduInfoDic.
        /// </summary>
        private Frm_MonitorStatusDisplay _frmMonitor;
        private Frm_GlobalSetting _frmGlobalSetting;
        /// <summary>
        /// One of the forms handed the port-keyed display dictionary at the end of the
        /// AllCommPortLedDisplayDic setter, together with the correction, store setting, color
        /// restore and scan board relay forms.
        /// </summary>
        private FrmPointDetect _frmPointDetect;
        private FrmStoreSetting _frmStroeSetting;
        private FrmDebuger _frmDebuger;
        private Form_WriteEDID _frmWriteEDID;
        private Frm_HWInfo _frmHwInfo;
        private Frm_ConfigCombineDisplay _frmCombineManager;
        private Frm_ColorRestore _frmColorRestore;
        private Frm_LightPlankFlash _frmLightPlankFlash;
        private Frm_ScanBdRelay _frmScanBdRelay;
        private Frm_Sender660Setting _frmSender660Setting;
        private Frm_MultiBatchControl _multiBatchControl;
        private DistributeLoadProgram.Frm_LoadProgram _loadProgram;
        private bool _bShowMessageForm;
        /// <summary>
        /// Receives the proxy from the Proxy setter whenever it exists.
        /// </summary>
        private SelfTest _selfTestFrm;
        private int _currentCount;
        private Dictionary<int, List<IMonitorCtrlRes>> _ctrlResDic;
        private ProgramConfig _programConfig;
        private Form_ProcessingEx _processForm;
        private SystemType _curSystemType;
        private SystemType _lastSystemType;
        private MenuToolStripClicker _menuToolStripClicker;
        private int _stripBtLockState;
        private Form _curForm;
        private bool _isMainDeactivated;
        private int _controlSystemCount;
        private int _otherDeviceCount;
        private System.Drawing.Font _softwareFont;
        /// <summary>
        /// Non-generic table, so keys and values come back typed as object and need casts where
        /// they are used.
        /// </summary>
        private System.Collections.Hashtable _errorFrmHashTable;
        private bool _isNoHardware;
        private UdpPeer _udpper;
        private bool _bFirstSys;
        private bool _bManualChangeSys;
        #endregion

        #region 控件
        private System.ComponentModel.IContainer components;
        private MenuStrip menuStrip_Main;
        private ToolStrip toolStrip_Main;
        private StatusStrip statusStrip_Main;
        private ToolStripMenuItem toolStripMenuItem_system;
        private ToolStripButton toolStripButton_LED;
        private ToolStripButton toolStripButton_Brightness;
        private ToolStripButton toolStripButton_correction;
        private ToolStripButton toolStripButton_pointDetect;
        private ToolStripButton toolStripButton_sysMonitor;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem toolStripMenuItem_control;
        private ToolStripMenuItem toolStripMenuItem_setting;
        private ToolStripSeparator toolStripSeparator_correction;
        private ToolStripMenuItem toolStripMenuItem_help;
        private ToolStripMenuItem toolStripMenuItem_plugIn;
        private ToolStripStatusLabel toolStripStatusLabel_ServerInfo;
        private ToolStripStatusLabel toolStripStatusLabel_ServerStatus;
        private ToolStripMenuItem toolStripMenuItem_Reconnect;
        private ToolStripMenuItem toolStripMenuItem_CommuMessageList;
        private ToolStripButton toolStripButton_dataBaseManager;
        /// <summary>
        /// A Windows Forms timer raises Tick on the UI thread, so its handler can touch controls
        /// directly.
        /// </summary>
        private System.Windows.Forms.Timer timer_countDown;
        private ToolStripButton toolStripButton_screenCotrol;
        private ToolStripSeparator toolStripSeparator_cabinet;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripButton toolStripButton_selfTest;
        private Label label_ControlSystem;
        private Label label_ControlSystemCount;
        private Label label_OtherDevice;
        private Label label_OtherDeviceCount;
        private GroupBox groupBox_connectInfo;
        private LinkLabel linkLabel1;
        private ToolStripMenuItem ToolStripMenuItem_testTool;
        private ToolStripMenuItem ToolStripMenuItem_caculator;
        private ToolStripMenuItem ToolStripMenuItem_graphicControl;
        private ToolStripMenuItem ToolStripMenuItem_aboutFrom;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripMenuItem ToolStripMenuItem_systemSelected;
        private ToolStripMenuItem ToolStripMenuItem_synchronized;
        private Label label_sysTpeyInfo;
        private Label label_sysTpey;
        private LinkLabel linkLabel_changeSystem;
        private Label label_connectedStatus;
        private Label label_connectedStatusInfo;
        private Label label_remoteAddr;
        private Label label_remoteAddrInfo;
        private ToolStripMenuItem ToolStripMenuItem_device;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripButton toolStripButton_functionCard;
        private ToolStripSeparator toolStripSeparator8;
        private GroupBox groupBox_MonitorInfo;
        private ToolStripMenuItem ToolStripMenuItem_user;
        private ToolStripMenuItem ToolStripMenuItem_AdvanceLogin;
        private ToolStripMenuItem ToolStripMenuItem_AdvanceLogout;
        private ToolStripSeparator toolStripSeparator_funcCard;
        private ToolStripButton toolStripButton_globalControl;
        private ToolStripMenuItem ToolStripMenuItem_language;
        private ToolStripMenuItem ToolStripMenuItem_china_zhcn;
        private ToolStripMenuItem ToolStripMenuItem_english_en;
        private ToolStripMenuItem ToolStripMenuItem_Information;
        private ToolStripMenuItem toolStripMenuItem_changeDevice;
        private ToolStripMenuItem ToolStripMenuItem_noCanUseDevice;
        private ToolStripMenuItem ToolStripMenuItem_screenConfig;
        private ToolStripMenuItem ToolStripMenuItem_brightness;
        private ToolStripMenuItem ToolStripMenuItem_libManage;
        private ToolStripMenuItem ToolStripMenuItem_CreateDB;
        private ToolStripMenuItem ToolStripMenuItem_selectDB;
        private ToolStripMenuItem ToolStripMenuItem_calibration;
        private ToolStripMenuItem ToolStripMenuItem_monitor;
        private ToolStripMenuItem ToolStripMenuItem_funcCard;
        private ToolStripMenuItem ToolStripMenuItem_globalParams;
        private ToolStripMenuItem ToolStripMenuItem_combineManager;
        private ToolStripMenuItem ToolStripMenuItem_hwInfo;
        private Panel panel_noScreenInfo;
        private ToolStripMenuItem ToolStripMenuItem_searchAsySys;
        private Panel panel_Syn;
        private Panel panel_Asyn;
        private Label label_AsynType;
        private Label label_AsynComInfo;
        private Label label_AsynTypeInfo;
        private Label label_AsynCom;
        private Label label_AsynTypeCount;
        private Label label_AsynTypeCountInfo;
        /// <summary>
        /// Like timer_countDown, this timer ticks on the UI thread.
        /// </summary>
        private System.Windows.Forms.Timer timer_CheckIP;
        private ToolStripMenuItem ToolStripMenuItem_managerLib;
        private ToolStripMenuItem ToolStripMenuItem_debugerLogin;
        private ToolStripMenuItem ToolStripMenuItem_debugPage;
        private LinkLabel linkLabel_DetailInfo;
        private LinkLabel label_noScreenInfo;
        private ToolStripMenuItem ToolStripMenuItem_pointDetect;
        private ToolStripMenuItem ToolStripMenuItem_prestorePicture;
        private ToolStripMenuItem ToolStripMenuItem_enterDemo;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem ToolStripMenuItem_userDocument;
        private LinkLabel linkLabel_LastCtrlInfo;
        private ToolStripMenuItem ToolStripMenuItem_colorRestore;
        private ToolStripMenuItem EToolStripMenuItem_externalProgram;
        private ToolStripMenuItem ToolStripMenuItem_LightPlankFlash;
        private ToolStripMenuItem ToolStripMenuItem_settingSender660;
        private ToolStripMenuItem ToolStripMenuItem_ScanBoardRelay;
        private ToolStripMenuItem MultiBatch_ToolStripMenuItem;
        private ToolStripMenuItem toolStripMenuItem_LoadProgram;
        private ToolStripMenuItem ToolStripMenuItem_SetStart;
        private ToolStripMenuItem ToolStripMenuItem_ConfigImpExp;
        private ToolStripMenuItem ToolStripMenuItem_Demo;
        private ToolStripMenuItem ToolStripMenuItem_UpdatePassWord;
        private ToolStripMenuItem ToolStripMenuItem_QuicklyAdjustLines;
        private ToolStripMenuItem ToolStripMenuItem_AdjustLines;
        private ToolStripMenuItem ToolStripMenuItem_RestoreAdjustLine;
        #endregion

        #region 属性
        /// <summary>
        /// Browsable(false) keeps this and the other marked properties out of the designer's
        /// property grid. The setter hands the proxy to the screen config, communication message,
        /// correction and self-test forms, and it skips each of them only when its field is null.
        /// </summary>
        [Browsable(false)]
        /// <summary>
        /// 和server通信的代理
        /// </summary>
        public ILCTServerBaseProxy Proxy
        {
            get { return _proxy; }
            set
            {
                // Assigning the field before forwarding means the getter already returns the new
                // proxy even when no child form exists.
                _proxy = value;
                if (_ledScreenConfig != null)
                {
                    _ledScreenConfig.ServerProxy = _proxy;
                }
                if (_commuMessageForm != null)
                {
                    _commuMessageForm.ServerProxy = _proxy;
                }
                if (_correctionFrm != null)
                {
                    _correctionFrm.ServerProxy = _proxy;
                }
                if (_selfTestFrm != null)
                {
                    _selfTestFrm.ServerProxy = _proxy;
                }
            }
        }
        /// <summary>
        /// Set-only. A null value is ignored entirely, which leaves the stored scan board
        /// properties and the screen config form unchanged.
        /// </summary>
        [Browsable(false)]
        /// <summary>
        /// 扫描板属性
        /// </summary>
        public ScanBoardProperty ScanBoardProp
        {
            set
            {
                if (value != null)
                {
                    // CopyTo is called with the stored _scanBoardProp object as its argument, and
                    // the field itself is never reassigned, so the screen config form is always
                    // handed that same stored instance rather than the caller's object.
                    value.CopyTo(_scanBoardProp);

                    if (_ledScreenConfig != null)
                    {
                        _ledScreenConfig.ScanBoardProp=_scanBoardProp;
                    }
                }
            }
        }
        /// <summary>
        /// Setting the list sends the new list to the screen config form and refreshes the monitor
        /// form with the current physical display list, which this setter does not rebuild.
        /// </summary>
        [Browsable(false)]
        /// <summary>
        /// 和当前设备连接的ledDisplay列表
        /// </summary>
        public List<ILEDDisplayInfo> LEDDisplayInfoList
        {
            get
            {
                return _ledDisplayInfoList;
            }
            set
            {
                _ledDisplayInfoList = value;
                //显示配置窗口上的内容更新
                if (_ledScreenConfig != null && !_ledScreenConfig.IsDisposed)
                {
                    _ledScreenConfig.LEDDisplayInfo = value;
                }
                if (_frmMonitor != null && !_frmMonitor.IsDisposed)
                {
                    _frmMonitor.PhysicalScreenInfoList = _phyDisplayInfoList;
                }

                // The no-screen panel follows the list. Null or a count of 0 makes it visible,
                // while a list holding, say, 3 displays hides it.
                if (_ledDisplayInfoList != null && _ledDisplayInfoList.Count > 0)
                {
                    panel_noScreenInfo.Visible = false;
                }
                else
                {
                    panel_noScreenInfo.Visible = true;
                }
            }
        }
        [Browsable(false)]
        /// <summary>
        /// 整个系统的显示屏信息列表
        /// </summary>
        public Dictionary<string, List<ILEDDisplayInfo>> AllCommPortLedDisplayDic
        {
            get
            {
                return _allCommPortLedDisplayDic;
            }
            set
            {
                // The field is assigned before anything else because the physical display
                // construction below reads the field, not the incoming value.
                _allCommPortLedDisplayDic = value;
                //加载超级屏配置文件，如果有超级屏则修改物理屏和逻辑屏列表
                List<SupperDisplayInfo> supperDisplayInfoList;
                // The super display list comes back through the out parameter and is passed
                // together with the dictionary into the physical display construction.
                SupperDisplayConfigFile.LoadAllSupperDisplayInfo(ConfigFile.SUPPERDISPLAY_CONFIGFILE,
                                                                 out supperDisplayInfoList);

                List<PhysicalDisplayInfo> phyDispInfoList = ConstructPhysicalDisplaynInfo.ConstructPhysicalDisplay(
                    _allCommPortLedDisplayDic, supperDisplayInfoList);
                // A null result becomes an empty list, so PhyDisplayInfoList and the monitor form
                // never receive null from this path.
                if (phyDispInfoList == null)
                {
                    phyDispInfoList = new List<PhysicalDisplayInfo>();
                }
                // Going through the property rather than the field means the monitor form receives
                // the new physical list here, before it receives the dictionary a few lines later.
                PhyDisplayInfoList = phyDispInfoList;

                if (_frmMonitor != null && !_frmMonitor.IsDisposed)
                {
                    _frmMonitor.ScreenInfoList = _allCommPortLedDisplayDic;
                }
                // Each remaining child form is skipped when its field is null or the form is
                // disposed; the others all receive the same dictionary reference.
                if (_correctionFrm != null && !_correctionFrm.IsDisposed)
                {
                    _correctionFrm.AllCommPortLedDisplayDic = _allCommPortLedDisplayDic;
                }
                if (_frmPointDetect != null && !_frmPointDetect.IsDisposed)
                {
                    _frmPointDetect.AllCommPortLedDisplayDic = _allCommPortLedDisplayDic;
                }
                if (_frmStroeSetting != null && !_frmStroeSetting.IsDisposed)
                {
                    _frmStroeSetting.AllCommPortLedDisplayDic = _allCommPortLedDisplayDic;
                }
                if (_frmColorRestore != null && !_frmColorRestore.IsDisposed)
                {
                    _frmColorRestore.AllCommPortLedDisplayDic = _allCommPortLedDisplayDic;
                }
                if (_frmScanBdRelay != null && !_frmScanBdRelay.IsDisposed)
                {
                    _frmScanBdRelay.AllCommPortLedDisplayDic = _allCommPortLedDisplayDic;
                }
            }
        }
        /// <summary>
        /// Only the monitor form is told about a new physical list; no other child receives it from
        /// this setter.
        /// </summary>
        [Browsable(false)]
        /// <summary>
        /// 系统的物理屏组织
        /// </summary>
        public List<PhysicalDisplayInfo> PhyDisplayInfoList
        {
            get
            {
                return _phyDisplayInfoList;
            }
            set
            {
                _phyDisplayInfoList = value;
                //获取到物理屏列表，变更监视界面的信息
                if (_frmMonitor != null && !_frmMonitor.IsDisposed)
                {
                    _frmMonitor.PhysicalScreenInfoList = _phyDisplayInfoList;
                }
            }
        }
        [Browsable(false)]
        /// <summary>
        /// 发送卡冗余信息组建
        /// </summary>
        public Dictionary<string, List<SenderRedundancyInfo>> SenderReduInfoDic
        {
            get
            {
                return _senderRedundancyDic;
            }
            set
            {
                // Stored, then forwarded only to the monitor form as its current sender redundancy
                // dictionary.
                _senderRedundancyDic = value;
                if (_frmMonitor != null && !_frmMonitor.IsDisposed)
                {
                    _frmMonitor.CurSenderRedundancyDic = _senderRedundancyDic;
                }
            }
        }
        /// <summary>
        /// Plain storage with no forwarding; unlike SenderModulationInfoList, setting this
        /// dictionary updates no child form.
        /// </summary>
        [Browsable(false)]
        /// <summary>
        /// 发送卡调制方式
        /// </summary>
        public Dictionary<string, List<SenderModulationInfo>> SenderModulationInfoDic
        {
            get
            {
                return _senderModulationDict;
            }
            set
            {
                _senderModulationDict = value;
            }
        }

        /// <summary>
        /// Forwarded only to the screen config form, and only while that form exists and is not
        /// disposed.
        /// </summary>
        [Browsable(false)]
        /// <summary>
        /// 发送卡调制方式
        /// </summary>
        public List<SenderModulationInfo> SenderModulationInfoList
        {
            get
            {
                return _senderModulationInfoList;
            }
            set
            {
                _senderModulationInfoList = value;
                if (_ledScreenConfig != null && !_ledScreenConfig.IsDisposed)
                {
                    _ledScreenConfig.SenderModulationInfoList = _senderModulationInfoList;
                }
            }
        }

        [Browsable(false)]
        /// <summary>
        /// 发送卡冗余信息列表
        /// </summary>
        public List<SenderRedundancyInfo> SenderReduInfoList
        {
            get
            {
                return _senderReduInfoList;
            }
            set
            {
                // Same pattern as the modulation list: the value is stored, then pushed to the
                // screen config form when that form is open.
                _senderReduInfoList = value;
                //屏参设置界面上需要更新
                if (_ledScreenConfig != null && !_ledScreenConfig.IsDisposed)
                {
                    _ledScreenConfig.SenderReduInfoList = _senderReduInfoList;
                }
            }
        }

        /// <summary>
        /// 程序配置
        /// </summary>
        public ProgramConfig ProgramConfiguration
        {
            // Plain get and set with no side effects on any child form.
            get
            {
                return _programConfig;
            }
            set
            {
                _programConfig = value;
            }
        }

        /// <summary>
        /// 硬件卡类型
        /// </summary>
        public NSCardType HWCardType
        {
            get
            {
                return _hwCardType;
            }
            set
            {
                // The incoming value itself is forwarded, so the screen config form and this form
                // hold the same card type.
                _hwCardType = value;
                if (_ledScreenConfig != null && !_ledScreenConfig.IsDisposed)
                {
                    _ledScreenConfig.HWCardType = value;
                }
            }
        }

        /// <summary>
        /// 当前选中的串口名称
        /// </summary>
        public string SelectedPortName
        {
            get
            {
                return _selectedPortName;
            }
            set
            {
                // Stored, then mirrored to the screen config form when it is open.
                _selectedPortName = value;
                if (_ledScreenConfig != null && !_ledScreenConfig.IsDisposed)
                {
                    _ledScreenConfig.SelectedPortName = _selectedPortName;
                }
            }
        }

        /// <summary>
        /// OE描述项列表
        /// </summary>
        public static List<OEDiscriptionItem> OEDiscriptionItemList
        {
            // Static, so one list is shared by every FormMain instance and by the two classes its
            // setter updates.
            get
            {
                return _oeDiscriptionItemList;
            }
            set
            {
                // The setter also assigns the same list to the static properties on
                // Form_LEDScreenConfig and ScanBoard5036Capability, so all three point at one
                // list.
                _oeDiscriptionItemList = value;
                Form_LEDScreenConfig.OEDiscriptionItemList = value;
                ScanBoard5036Capability.OEDiscriptionItemList = value;
            }
        }
        #endregion

        #region 方法
        /// <summary>
        /// 退出程序进程
        /// </summary>
        [DllImport("kernel32")]
        [SuppressUnmanagedCodeSecurity]
        private static extern long TerminateProcess(int handle, int exitCode);

        /// <summary>
        /// GetActiveWindow returns the active window attached to the calling thread's message
        /// queue, while GetForegroundWindow returns the window the user is currently working in
        /// anywhere on the desktop; the two differ when another application is in front. Both
        /// handles are returned here as int.
        /// </summary>
        [DllImport("user32")]
        private static extern int GetActiveWindow();

        [DllImport("user32")]
        private static extern int GetForegroundWindow();

        /// <summary>
        /// 获取显示器刷新率
        /// </summary>
        public static int RefreshRate
        {
            // Each read queries the device again, so the value follows the current display mode
            // rather than a cached one.
            get
            {
                // A device context for the whole screen is taken through the desktop window
                // handle.
                IntPtr hdc = GetDC(GetDesktopWindow());
                int rate = GetDeviceCaps(hdc, 116); // 获取垂直刷新率          
                // The context is released against the same desktop window it came from, because
                // GetDC and ReleaseDC have to be paired on one window handle.
                ReleaseDC(GetDesktopWindow(), hdc);
                // The rate is already held in a local, so releasing the context first does not
                // affect what is returned.
                return rate;
            }
        }
        #endregion

        #region DLL函数声明
        /// <summary>
        /// ExactSpelling = true makes the marshaler look up the entry point by exactly this name,
        /// without appending an A or W suffix. No strings are passed, so CharSet has no effect
        /// here.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("Gdi32.dll", ExactSpelling = true, CharSet = CharSet.Auto)]
        /// <summary>
        /// 返回某种设备具体性能指标
        /// </summary>
        /// <param name="hdc">Handle</param>
        /// <param name="nIndex">指标名称. 116 刷新率（0 或 1 代表采用硬件默认刷新率）</param>
        /// <returns>指定的性能指标数值</returns>
        public static extern int GetDeviceCaps(IntPtr hDC, int nIndex);

        /// <summary>
        /// Returns the desktop window handle. RefreshRate calls it twice, once for GetDC and once
        /// for ReleaseDC.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("User32.dll")]
        public static extern IntPtr GetDesktopWindow();
        [System.Runtime.InteropServices.DllImport("User32.dll")]
        public static extern IntPtr GetDC(IntPtr hWnd);
        [System.Runtime.InteropServices.DllImport("User32.dll")]
        public static extern int ReleaseDC(IntPtr hWnd, IntPtr hDC);

        /// <summary>
        /// Win32 call that changes a window's position, size and Z order. hWndInsertAfter chooses
        /// the Z-order placement, and uFlags decide which of the other arguments are applied.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern int SetWindowPos(int hWnd, int hWndInsertAfter, int X, int Y, int cx, int cy, UInt32 uFlags);
        #endregion

    }
}
