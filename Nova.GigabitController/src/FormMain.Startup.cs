/*
 * Builds the main window and runs its startup. The constructor picks fonts, the window title and
 * file paths. The Load handler runs the startup steps behind a splash form: it loads the program
 * config and language, restarts the server process, starts the brightness tool, connects and
 * registers to the server, then builds the language menu. The screen-configuration button branches
 * by card type. One branch opens a modal system-config dialog and copies its results back into the
 * form's shared display, sender and scan board state; the other opens a TV-card dialog. DefWndProc
 * filters setting-change and display-change messages, and the fields below hold the shared state
 * and language resource names.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using System.Drawing;
using System.Text;
using System.Configuration;

using Nova.Resource.Language;
using SyveTra.GigabitSystem.Common;
using Nova.Equipment.Protocol.TGProtocol;
using SyveTra.GigabitSystem.DataBase;
using SyveTra.GigabitSystem.UI;
using SyveTra.GigabitSystem.Files;
using SyveTra.GigabitSystem.BrightAdjustTool;

using SyveTra.Message.Interface;
using SyveTra.Message.Client;
using SyveTra.Message.Common.CSMT;
using SyveTra.Message.Protocol;
using Nova.Control.Assist;
using Nova.Drawing;
using Nova.Windows.Forms;
using Nova.Diagnostics;

using DistributeLoadProgram;



namespace Nova.GigabitController
{
    public partial class FormMain : System.Windows.Forms.Form, SyveTra.GigabitSystem.Common.ILCTFunctionForm
    {
        /// <summary>
        /// Handed to the screen config dialog as its SaveDataToHW, so that dialog records into this
        /// one shared instance.
        /// </summary>
        private SaveDataToHWInfo _saveDataToHWInfo = new SaveDataToHWInfo();

        private string _lastDeviceSN = "SS";
        private string _curDeviceSN = string.Empty;

        private List<Process> _myStartProcessList = new List<Process>();

        private MsgBrightAdjustClient _brightAdjustClient = new MsgBrightAdjustClient(5000);

        /// <summary>
        /// Attached to the main form in the constructor and to every system config dialog before it
        /// is shown, so both get the same font handling.
        /// </summary>
        private FontAdjuster _fontAdjust = new FontAdjuster();

        #region Members

        /// <summary>
        /// Used twice: to build the server executable path and to find running processes to kill
        /// before a restart. Process.ProcessName carries no ".exe", so this value must stay without
        /// an extension for the kill loop to match.
        /// </summary>
        readonly string SERVER_NAME = "MarsServerProvider";
        readonly string SERVER_FORM_NAME = "A7F89E4D-04F4-46a6-9754-A334B3E8FEE5";

        /// <summary>
        /// Default language when the program config names none, or when no language menu item
        /// matches it. Menu tags are compared with it case-insensitively.
        /// </summary>
        readonly string STR_LANG_ZHCN = "zh-CN";
        readonly string STR_LANG_KOKR = "ko-KR";
        //字体一栏不需要多语言化，由于目前使用中文的字体与韩文的字体大小不同，因此需要为韩文适配一套字体
        System.Drawing.Font _zhchFont = new System.Drawing.Font("宋体", 9F);
        /// <summary>
        /// Lowercase default; the constructor swaps in a "Batang" font when an installed family has
        /// exactly that name.
        /// </summary>
        System.Drawing.Font _kokrFont = new System.Drawing.Font("batang", 8.5F);
        System.Drawing.Font _enFont = new System.Drawing.Font("Arial", 8.5F);

        // The user passwords are settings of the program's .config, not values of the code.
        static readonly KeyValueConfigurationCollection USER_PW_SETTINGS = ConfigurationManager.OpenExeConfiguration(typeof(FormMain).Assembly.Location).AppSettings.Settings;
        /// <summary>
        /// Each key must exist in the application config: a missing key makes the indexer return
        /// null and .Value throw while the form is constructed. This field is not readonly because
        /// GetPassWord may replace it with the content of the password file.
        /// </summary>
        string ADVANCED_USER_PW = USER_PW_SETTINGS["AdvancedUserPassword"].Value;
        readonly string DEBUGER_USER_PW = USER_PW_SETTINGS["DebugerUserPassword"].Value;
        readonly string DEMOUGER_USER_PW = USER_PW_SETTINGS["DemoUserPassword"].Value;

        /// <summary>
        /// Set in the constructor to the designer title plus " Ver" and the major.minor product
        /// version.
        /// </summary>
        string _windowsName = string.Empty;
        #endregion

        #region Fields

        private ScanBoardProperty _scanBoardProp = new ScanBoardProperty();

        private SenderProperty _senderProp = new SenderProperty();
        private List<ILEDDisplayInfo> _ledDisplayInfoList = new List<ILEDDisplayInfo>();   //第二代产品所有加载的屏体信息，第三代产品建议自行定义存储(v1.6)
        /// <summary>
        /// Replaced from the system config dialog only when that dialog reports
        /// IsAllCommInfoChanged.
        /// </summary>
        private Dictionary<string, List<ILEDDisplayInfo>> _allCommPortLedDisplayDic = new Dictionary<string, List<ILEDDisplayInfo>>();
        private List<PhysicalDisplayInfo> _phyDisplayInfoList = new List<PhysicalDisplayInfo>();

        /// <summary>
        /// 此字典数据用于非兼容模式下，接收屏体远程重设时更新相关的UI界面显示
        /// </summary>
        private Dictionary<string, List<SenderRedundancyInfo>> _oldSenderRedundancyDic = new Dictionary<string, List<SenderRedundancyInfo>>();

        /// <summary>
        /// 此字典数据用于非兼容模式下，以端口为数据分组，遵循以此函数内部的处理逻辑
        /// 此示例函数为，只保留主备份存在的信息
        /// </summary>
        private Dictionary<string, List<SenderRedundancyInfo>> _senderRedundancyDic = new Dictionary<string, List<SenderRedundancyInfo>>();

        /// <summary>
        /// Given to the system config dialog as SenderModulationInfoDic but never copied back from
        /// it here; only the list form is read back.
        /// </summary>
        private Dictionary<string, List<SenderModulationInfo>> _senderModulationDict = new Dictionary<string, List<SenderModulationInfo>>();
        private List<SenderModulationInfo> _senderModulationInfoList = new List<SenderModulationInfo>();
        private List<SenderRedundancyInfo> _senderReduInfoList = new List<SenderRedundancyInfo>();

        /// <summary>
        /// Starts as one DVI port (1 x 1) sized to the primary screen in FormMain_Load; the 19M0000
        /// card path overwrites width and height with 65535.
        /// </summary>
        private GraphicsDVIPortInfo _graphicsDVIPortInfo = new GraphicsDVIPortInfo();

        private string _serverVersion = "";
        #endregion

        /// <summary>
        /// Fills paths and titles that later startup code relies on. The whole body sits in one try
        /// with an empty catch, so an exception stops the remaining assignments without any
        /// message, leaving those paths at their prior values.
        /// </summary>
        public FormMain()
        {
            try
            {
                InitializeComponent();
                // The name check is case-sensitive, so only a family reported exactly as "Batang"
                // replaces the lowercase default font; with no match the default stays.
                System.Drawing.Text.InstalledFontCollection fonts = new System.Drawing.Text.InstalledFontCollection();
                foreach (System.Drawing.FontFamily family in fonts.Families)
                {
                    if (family.Name == "Batang")
                    {
                        _kokrFont = new System.Drawing.Font("Batang", 8.5F);
                    }
                }

                Version swVer = new Version(Application.ProductVersion);
                _windowsName = this.Text + " Ver" + swVer.Major + "." + swVer.Minor;//修改主界面版本为软件版本

                // All three paths hang off fixed folders: the server and test tool under the
                // startup folder, the calculator under the Windows system folder.
                SERVER_PATH = Application.StartupPath + "\\MarsServerProvider\\" + SERVER_NAME + ".exe";
                PLUG_IN_PATH = Application.StartupPath + "\\NovaTestTool\\" + PLUG_IN_NAME;
                CACULATOR_PATH = Environment.GetFolderPath(Environment.SpecialFolder.System) + "\\calc.exe";
                Frm_CorrectionConfig.PRODUCT_INFOFILE = PRODUCT_INFOFILE;

                // Takes the parent of the startup folder, so a startup path of C:\App\bin gives a
                // help folder of C:\App\help\. This path has no trailing separator, which
                // LastIndexOf needs in order to find the parent.
                int strPos = Application.StartupPath.LastIndexOf(Path.DirectorySeparatorChar);
                HELP_FILE_PATH = Application.StartupPath.Substring(0, strPos) + "\\help\\";
                MANUAL_FILE_NAME_EN = HELP_FILE_PATH + "Nova M3 LED Display Control System User Manual.pdf";
                MANUAL_FILE_NAME_ZHCN = HELP_FILE_PATH + "Nova M3系列控制系统使用手册.pdf";
                NOTE_FILE_NAME_EN = HELP_FILE_PATH + "SyveTra-Mars Points Of Attention.pdf";
                NOTE_FILE_NAME_ZHCH = HELP_FILE_PATH + "SyveTra-Mars注意事项.pdf";

                FormTitle = this.Text;
                // One clicker is registered for both the main menu strip and the main tool strip.
                this._menuToolStripClicker = new Nova.Control.Assist.MenuToolStripClicker(this);
                this._menuToolStripClicker.AddMenuStrip(menuStrip_Main);
                this._menuToolStripClicker.AddToolStrip(toolStrip_Main);

                _fontAdjust.Attach(this);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 配置屏体（使用菜单项 另一种是64、66、19卡使用的按钮事件）
        /// </summary>
        #region 显示屏匹配处理

        private readonly string PLUG_IN_NAME = "NovaTestTool.exe";


        /// <summary>
        /// Has two branches. System controller cards go through a modal system-config dialog, then
        /// possibly the screen config dialog. The TVM66 card opens the TV screen dialog instead.
        /// Other card types do nothing.
        /// </summary>
        private void toolStripButton_LED_Click(object sender, EventArgs e)
        {
            if (CustomTransform.IsSystemController(_hwCardType))
            {
                // _stripBtLockState acts as a re-entry guard: only the caller that swaps 0 to 1
                // proceeds, and every exit path below swaps it back to 0. A second click while it
                // is 1 returns at once.
                if (Interlocked.Exchange(ref _stripBtLockState, 1) == 0)
                {
                    // When HideOtherModules reports false the guard must be released here; without
                    // it every later click would be ignored.
                    bool isVisiable = HideOtherModules(CurDisplayModule.ScreenConfig);
                    if (!isVisiable)
                    {
                        Interlocked.Exchange(ref _stripBtLockState, 0);
                        return;
                    }

                    using (FrmSysConfigMode sysCfgFrm = new FrmSysConfigMode())
                    {
                        sysCfgFrm.UpdateLanguage(_frmMainLangFile, _protocalLangFile);
                        _fontAdjust.Attach(sysCfgFrm);
                        sysCfgFrm.ServerProxy = _proxy;
                        sysCfgFrm.SenderProp = _senderProp;
                        sysCfgFrm.SenderPropDict = _sysCOMSenderDict;
                        sysCfgFrm.ScanBoardProp = _scanBoardProp;
                        sysCfgFrm.LEDDisplayInfo = _ledDisplayInfoList;
                        sysCfgFrm.SenderReduInfoList = _senderReduInfoList;
                        sysCfgFrm.SenderModulationInfoList = _senderModulationInfoList;

                        //初始化芯片类型
                        sysCfgFrm.ChipBuildInAttributeDict = _chipInherentPropertyDict;

                        sysCfgFrm.SenderReduInfoDic = _senderRedundancyDic;
                        sysCfgFrm.SenderModulationInfoDic = _senderModulationDict;
                        sysCfgFrm.AllCommPortLedDisplayDic = _allCommPortLedDisplayDic;

                        //配置屏体的位置确保置中
                        sysCfgFrm.StartPosition = FormStartPosition.CenterParent;//CenterParent CenterScreen

                        //根据当前配置是否OK确定LEDScreenConfig界面是否直接显示
                        DialogResult result = sysCfgFrm.ShowDialog(this);
                        // The card type is taken from the dialog whatever result it closed with,
                        // including Cancel.
                        HWCardType = sysCfgFrm.HWCardType;

                        // Cancel leaves all shared state as it was. OK copies results only when
                        // the dialog reports Success, and in both cases the method returns before
                        // the screen config step.
                        if (result == DialogResult.Cancel)
                        {
                            Interlocked.Exchange(ref _stripBtLockState, 0);
                            return;
                        }
                        else if (result == DialogResult.OK)
                        {
                            // On success the display list, redundancy and modulation lists are
                            // copied through their properties. The scan board is copied only when
                            // not null, and the per-port dictionaries only when the dialog flags
                            // them as changed.
                            if (sysCfgFrm.SendSysCfgRes == FrmSysConfigMode.SendSysConfigRes.Success)
                            {
                                LEDDisplayInfoList = sysCfgFrm.LEDDisplayInfo;
                                if (sysCfgFrm.ScanBoardProp != null)
                                {
                                    ScanBoardProp = sysCfgFrm.ScanBoardProp;
                                }

                                SenderReduInfoList = sysCfgFrm.SenderReduInfoList;
                                SenderModulationInfoList = sysCfgFrm.SenderModulationInfoList;
                                if (sysCfgFrm.IsAllCommInfoChanged)
                                {
                                    AllCommPortLedDisplayDic = sysCfgFrm.AllCommPortLedDisplayDic;
                                    SenderReduInfoDic = sysCfgFrm.SenderReduInfoDic;
                                }
                            }

                            Interlocked.Exchange(ref _stripBtLockState, 0);
                            return;
                        }
                        // Reached only when the dialog closed with a result other than OK or
                        // Cancel; that result leads on to the LED screen config dialog.
                        _senderProp = sysCfgFrm.SenderProp;
                        //19M0000 无刷新率，在这种情况下图形宽度和高度强制改为 65535 * 65535
                        if (_hwCardType == NSCardType.NSDVI19M0000)
                        {
                            // The 19M0000 card has no refresh rate, so the field rate is pinned to
                            // 60 and the graphics size to the 65535 by 65535 maximum named in the
                            // comment above.
                            _senderProp.FieldRate = 60;
                            _graphicsDVIPortInfo.GraphicsWidth = 65535;
                            _graphicsDVIPortInfo.GraphicsHeight = 65535;
                        }

                        // Remembers that the communication message form was visible before hiding
                        // it, via _bShowMessageForm.
                        if (_commuMessageForm.Visible)
                        {
                            _bShowMessageForm = true;
                            _commuMessageForm.Hide();
                        }
                        // The following lines dereference _ledScreenConfig, so the dialog is
                        // created here when none exists yet.
                        if (_ledScreenConfig == null)
                        {
                            CreateScreenConfigDialog(sysCfgFrm.LEDDisplayInfo, sysCfgFrm.SelectedPortName, sysCfgFrm.SenderReduInfoList);
                        }

                        // All inputs are pushed again only when the dialog is hidden or its port
                        // differs from the newly chosen one. An already visible dialog on the same
                        // port keeps its state and is only restored and brought to front.
                        if (!_ledScreenConfig.Visible || _ledScreenConfig.SelectedPortName != sysCfgFrm.SelectedPortName)
                        {
                            _ledScreenConfig.SelectedPortName = sysCfgFrm.SelectedPortName;
                            _ledScreenConfig.SenderModulationInfoList = sysCfgFrm.SenderModulationInfoList;
                            _ledScreenConfig.LEDDisplayInfo = sysCfgFrm.LEDDisplayInfo;
                            _ledScreenConfig.HWCardType = sysCfgFrm.HWCardType;
                            _ledScreenConfig.SenderReduInfoList = sysCfgFrm.SenderReduInfoList;
                            _ledScreenConfig.ScanBoardProp = sysCfgFrm.ScanBoardProp;
                            _ledScreenConfig.SenderProp = _senderProp;
                            _ledScreenConfig.ModuleCabinetDB = _moduleCabinetDB;
                            _ledScreenConfig.GraphicsDVIInfo = _graphicsDVIPortInfo;
                            _ledScreenConfig.CurUserLoginType = _userLoginInfo.UserLoginType;
                            _ledScreenConfig.SaveDataToHW = _saveDataToHWInfo;        //传入配置信息记录Friend 属性

                            //窗口置中
                            SetChildFrmShowCenter(this, _ledScreenConfig);
                        }
                        else
                        {
                            //显示并置前
                            if (_ledScreenConfig.WindowState == FormWindowState.Minimized)
                            {
                                _ledScreenConfig.WindowState = FormWindowState.Normal;
                            }
                            _ledScreenConfig.BringToFront();
                        }
                    }
                    // Releases the guard after the screen config dialog step.
                    Interlocked.Exchange(ref _stripBtLockState, 0);
                }
            }
            else if (_hwCardType == NSCardType.NSTVM66M0000)
            {
                // The TV dialog needs exactly one loaded display and it must be a
                // ComplexLEDDisplayInfo. Zero displays, several displays or a plain display all
                // show the error message instead.
                if (_ledDisplayInfoList != null
                    && _ledDisplayInfoList.Count == 1
                    && _ledDisplayInfoList[0] is ComplexLEDDisplayInfo)
                {
                    using (Frm_TVScreenConfig tvScreenForm = new Frm_TVScreenConfig(_selectedPortName, _proxy, (ComplexLEDDisplayInfo)_ledDisplayInfoList[0], _chipInherentPropertyDict, 60))
                    {
                        tvScreenForm.ShowDialog();
                    }
                }
                else
                {
                    string strLanguage = string.Empty;
                    // When the language table has no TVCardScreenInfoError entry, the built-in
                    // Chinese text is shown; the same fallback pattern is used for every status
                    // string in FormMain_Load.
                    if (!CustomTransform.GetLanguageString("TVCardScreenInfoError", _hsLangTable, out strLanguage))
                    {
                        strLanguage = "电视卡屏体信息不正确！";
                    }
                    CustomMessageBox.ShowCustomMessageBox(this, strLanguage, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                }
            }
        }

        #endregion

        /// <summary>
        /// Override the WndProc method to intercept the window message
        /// 重写刷新率
        /// </summary>
        #region WndProc


        protected override void DefWndProc(ref System.Windows.Forms.Message m)
        {
            // Overrides the default handling of two messages before they reach the base form; all
            // other messages pass through unchanged.
            switch (m.Msg)
            {
                case WM_SETTINGCHANGE:      //系统设置改变
                    // A setting change is forwarded only when _lastRefreshRate differs from
                    // RefreshRate; with equal rates the message is dropped.
                    if (_lastRefreshRate != RefreshRate)
                    {
                        base.DefWndProc(ref m);
                    }
                    else
                    {
                        return;
                    }
                    break;

                // 显示分辨率改变
                case WM_DISPLAYCHANGE:
                    // Display resolution changes are never passed to the base handling.
                    break;

                default:
                    base.DefWndProc(ref m);
                    break;
            }
        }

        #endregion

        #region 主界面加载

        /// <summary>
        /// The order matters: exception handlers first, then config and language (needed for status
        /// texts), then the server restart before connecting to it. The splash form closes only
        /// after the language menu and display are applied.
        /// </summary>
        private void FormMain_Load(object sender, EventArgs e)
        {
            // Registered first so that exceptions anywhere in the rest of startup reach
            // OnExceptionProcess or OnExceptionProcessNonUI.
            ExceptionHandle.InitializeNonUIUnhandledExceptionHandler();
            ExceptionHandle.UIExceptionEvent += new ExceptionHandle.ExceptionEventHandler(OnExceptionProcess);
            ExceptionHandle.NonUIExceptionEvent += new ExceptionHandle.ExceptionEventHandler(OnExceptionProcessNonUI);

            string strStatus = string.Empty;

            //启动画面
            FrmInitial initialFrm = new FrmInitial();
            string splashImagePath = Application.StartupPath + "\\Resource\\main.jpg";
            Image splashImage = null;
            // Without the image file the splash form is shown with no background image and
            // splashImage stays null.
            if (File.Exists(splashImagePath))
            {
                // The image keeps its file stream open until the image is disposed. That happens
                // after the splash form closes.
                splashImage = Image.FromStream(File.OpenRead(splashImagePath));
                initialFrm.BackgroundImage = splashImage;
            }
            initialFrm.TopMost = true;
            initialFrm.ShowInTaskbar = false;
            initialFrm.StartPosition = FormStartPosition.CenterScreen;
            initialFrm.Show();

            //加载程序配置
            ProgramConfig defaultConfig = new ProgramConfig();
            // defaultConfig only supplies the expected count of default DVI resolutions for the
            // check below.
            defaultConfig.SetDefaultResolution();
            if (!File.Exists(ConstValue.APPLICATION_CONFIG_FILE))
            {
                _programConfig = new ProgramConfig();
                _programConfig.SetDefaultResolution();
            }
            else
            {
                // A missing or unreadable config gives a fresh default config. A loaded config
                // whose resolution list count differs from the defaults gets its resolutions
                // reset, but it keeps its other settings.
                bool isLoaded = ProgramConfig.LoadConfigFile(ConstValue.APPLICATION_CONFIG_FILE, ref _programConfig);
                if (!isLoaded)
                {
                    _programConfig = new ProgramConfig();
                    _programConfig.SetDefaultResolution();
                }
                else if (_programConfig.DviResolutionInfoList.Count != defaultConfig.DviResolutionInfoList.Count)
                {
                    _programConfig.SetDefaultResolution();
                }
            }

            //加载主界面语言
            string langName = STR_LANG_ZHCN;
            // An empty LastLangExtern falls back to zh-CN. For example, "en-US" gives
            // APPLICATION_LANG_PATH + "en-US\FormMain.en-US.resources", read from the
            // "FormMain_String" section.
            if (_programConfig.LastLangExtern != "")
            {
                langName = _programConfig.LastLangExtern;
            }
            string langPath = APPLICATION_LANG_PATH + langName + "\\";
            _frmMainLangFile = langPath + STR_FORMMAIN + "." + langName + ".resources";
            MultiLanguageUtils.ReadLanguageResource(_frmMainLangFile, STR_FORMMAIN + "_String", out _hsLangTable);
            SaveLanguageTagForBright(langName);
            LoadProductInfo();
            // Any running brightness tool is stopped here so that the start call further down
            // launches a fresh one.
            KillBrightAdjustToolProc(ConstValue.BRIGHT_ADJUST_TOOL_PROC_NAME);

            //启动服务
            if (!CustomTransform.GetLanguageString("LoadingServer", _hsLangTable, out strStatus))
            {
                strStatus = "正在启动服务...";
            }
            initialFrm.SetStatus(strStatus);
            // Each DoEvents after SetStatus lets the splash form repaint its status while startup
            // blocks the UI thread.
            Application.DoEvents();

            // Every process named after the server is killed before one new instance is started.
            // When the executable is absent, neither the kill nor the start happens.
            if (File.Exists(SERVER_PATH))
            {
                Process[] processes = Process.GetProcesses();
                foreach (Process process in processes)
                {
                    if (process.ProcessName == SERVER_NAME)
                    {
                        process.Kill();
                    }
                }
                Process.Start(SERVER_PATH);
            }
            Application.DoEvents();
            // Gives the freshly started server about 2000 ms before the proxy connects to it.
            CustomTransform.Delay(2000, 60);

            //芯片固有属性
            ChipInherentProperty chipInherentProperty = new ChipInherentProperty();
            _chipInherentPropertyDict = chipInherentProperty.ChipInherentPropertyDict;
            initialFrm.SetStatus("ChipInherentProperty完成");
            Application.DoEvents();

            // The directory comes from a constant, so the loop creates at most one folder, and
            // none when the chip dictionary is empty.
            foreach (ChipType chipType in _chipInherentPropertyDict.Keys)
            {
                string ramTableDir = Path.GetDirectoryName(ConstValue.CHIP_RAMTABLE_FILENAME);
                if (!Directory.Exists(ramTableDir))
                {
                    Directory.CreateDirectory(ramTableDir);
                }
            }

            //启动亮度调节软件
            if (!CustomTransform.GetLanguageString("LoadingBrightTool", _hsLangTable, out strStatus))
            {
                strStatus = "正在启动亮度调节软件...";
            }
            initialFrm.SetStatus(strStatus);
            Application.DoEvents();
            StartBrightAdjustToolProc(ConstValue.BRIGHT_ADJUST_TOOL_PROC_NAME, ConstValue.BRIGHT_ADJUST_TOOL_START_FILE);

            List<OEDiscriptionItem> oeDiscriptionList;
            // A missing or unreadable description file leaves an empty list, so
            // OEDiscriptionItemList is never null after this.
            if (!OEDiscriptionFileCreator.LoadFromOEDiscriptionFile(ConstValue.NEW_OE_DISCRIPTION_FILENAME, out oeDiscriptionList))
            {
                oeDiscriptionList = new List<OEDiscriptionItem>();
            }
            OEDiscriptionItemList = oeDiscriptionList;

            //连接服务
            if (!CustomTransform.GetLanguageString("ConnectingServer", _hsLangTable, out strStatus))
            {
                strStatus = "正在连接服务...";
            }
            initialFrm.SetStatus(strStatus);
            Application.DoEvents();

            // Created with both due time and period as Timeout.Infinite, so the re-register timer
            // stays idle until something changes it.
            _reRegisterTimer = new System.Threading.Timer(new TimerCallback(TimerRegisterToServerCallBack), null, Timeout.Infinite, Timeout.Infinite);
            InitalizeServerProxy(SystemType.Synchronized);
            ToolStripMenuItem_synchronized.Checked = true;

            // OnEquipmentChangeEvent is called with null arguments only when registration
            // succeeded, to load the current equipment at startup.
            bool isRegistered = RegisterToServer(SystemType.Synchronized);
            if (isRegistered)
            {
                OnEquipmentChangeEvent(null, null);
            }

            //初始化参数
            if (!CustomTransform.GetLanguageString("LoadingParameters", _hsLangTable, out strStatus))
            {
                strStatus = "正在初始化...";
            }
            initialFrm.SetStatus(strStatus);
            Application.DoEvents();

            // When the scanner profile cannot be loaded, the scan board properties are filled by
            // InitScanBDProp instead.
            if (!LoadScanProFile(ConstValue.SCANNER_PAGE_CONFIG_FILE))
            {
                InitScanBDProp(_scanBoardProp);
            }

            // Created only once and docked into the monitor group box; the no-screen panel is
            // brought in front of it at startup.
            if (_uc_MonitorInfo == null)
            {
                _uc_MonitorInfo = new UC_ErrInfo();
                _uc_MonitorInfo.OneErrInfoFrm.ClickFaultOrAlarmInfoEvent += new ClickOneTypeFaultOrAlarmInfoEventHandler(OnOneErrInfoFrm_ClickErrInfoEvent);
                _uc_MonitorInfo.Parent = groupBox_MonitorInfo;
                _uc_MonitorInfo.Dock = DockStyle.Fill;
                panel_noScreenInfo.BringToFront();
            }

            // Depends on _proxy, which InitalizeServerProxy has set by this point.
            if (_commuMessageForm == null)
            {
                _commuMessageForm = new Form_CommunicationMessage(_proxy);
            }

            _graphicsDVIPortInfo.DviPortCols = 1;
            _graphicsDVIPortInfo.DviPortRows = 1;
            // The width and height are cast to ushort, so a 1920 x 1080 screen stays 1920 x 1080;
            // only sizes above 65535 would wrap.
            Size screenSize = Screen.PrimaryScreen.Bounds.Size;
            _graphicsDVIPortInfo.GraphicsWidth = (ushort)screenSize.Width;
            _graphicsDVIPortInfo.GraphicsHeight = (ushort)screenSize.Height;

            //语言菜单
            AddLaguaageItem();
            string selectedLang = STR_LANG_ZHCN;
            int defaultLangIndex = -1;
            bool isLangFound = false;
            // Every item is checked or unchecked by a case-insensitive match of its Tag to
            // LastLangExtern. For example, a config value of "EN-us" checks the "en-US" item. The
            // index of the zh-CN item is noted as the fallback along the way.
            for (int i = 0; i < ToolStripMenuItem_language.DropDownItems.Count; i++)
            {
                ToolStripMenuItem langItem = (ToolStripMenuItem)ToolStripMenuItem_language.DropDownItems[i];
                if (((string)langItem.Tag).ToLower() == _programConfig.LastLangExtern.ToLower())
                {
                    langItem.Checked = true;
                    selectedLang = (string)langItem.Tag;
                    isLangFound = true;
                }
                else
                {
                    langItem.Checked = false;
                }

                if (((string)langItem.Tag).ToLower() == STR_LANG_ZHCN.ToLower())
                {
                    defaultLangIndex = i;
                }
            }

            // With no match, the zh-CN item is checked. If there is no zh-CN item either, no item
            // is checked and zh-CN is still passed to UpdateLanguage.
            if (!isLangFound && defaultLangIndex != -1)
            {
                ToolStripMenuItem defaultLangItem = (ToolStripMenuItem)ToolStripMenuItem_language.DropDownItems[defaultLangIndex];
                defaultLangItem.Checked = true;
                selectedLang = (string)defaultLangItem.Tag;
            }

            UpdateLanguage(selectedLang);
            ChangeSystemDisplay();

            // The splash image is disposed only after the form that shows it is closed, which also
            // releases its file stream.
            initialFrm.Close();
            if (splashImage != null)
            {
                splashImage.Dispose();
            }

            // Background monitors and port matching start only after the splash form is gone.
            StartCombineDisplayFileMonitor();
            StartSerilaPortMatch();
            StartCustomPowerControl(false);
            MainStartPosition();
            // Runs last, so a password file read here replaces the configured advanced user
            // password for the rest of the session.
            GetPassWord();
        }

        /// <summary>
        /// 读取高级用户密码
        /// </summary>
        private void GetPassWord()
        {
            try
            {
                // The file content is Base64. The decoded bytes are read with the system default
                // ANSI code page. On any failure the error is logged and the value of the setting
                // stays in force.
                string passWordFile = ConstValue.CONFIG_FOLDER + "PassWord.txt";
                // Without the file the configured password stays unchanged.
                if (File.Exists(passWordFile))
                {
                    // Opening and closing the file first makes a locked or unreadable file throw
                    // into the catch before ReadAllText runs.
                    File.Open(passWordFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite).Close();
                    string passWord = File.ReadAllText(passWordFile);
                    byte[] passWordBytes = Convert.FromBase64String(passWord);
                    passWord = Encoding.Default.GetString(passWordBytes);
                    ADVANCED_USER_PW = passWord;
                }
            }
            catch (Exception ex)
            {
                WriteText("获取密码异常:" + ex.Message);
            }
        }

        #endregion

        /// <summary>
        /// Built from APPLICATION_LANG_PATH, so it sits beside the per-language folders used in
        /// FormMain_Load.
        /// </summary>
        string LANG_CONFIG_FILE = APPLICATION_LANG_PATH + "LanguageConfig.xml";
        string STR_SCREEN_CONFIG = "LEDScreenConfig";
        string STR_PROHD_LOADP = "Frm_NovaProHD";
        string STR_DISPLAY_ADJUST = "Frm_DisplayAdjustment";
        string STR_DATABASE = "Form_ModuleCabinet";
        string STR_PROTOCAL = "Protocal";
        string STR_CORRECTION = "Correction";
        string STR_SCREEN_CONTROL = "ScreenControl";
        string STR_MONITOR = "Frm_MonitorStatusDisplay";
        string STR_FUNC_CARD = "Frm_FuncCardManagement";
        /// <summary>
        /// Used both in the main form's resource file name and in its section name,
        /// FormMain_String.
        /// </summary>
        string STR_FORMMAIN = "FormMain";
        string STR_HWINFO = "Frm_HWInfo";
        string STR_COMMUNICATION = "CommunicationMessageForm";
        string STR_EDID = "EDID";
        string STR_SCREENMANAGER = "Frm_ConfigCombineDisplay";
        string STR_POINTDETECT = "PointDetect";
        string STR_STORESETTING = "FrmStoreSetting";
        string STR_COLORRESTORE = "Frm_ColorRestore";
        string STR_EXTERNALPROGRAM = "Form_ExternalProgram";
        string STR_LIGHTPLANKFLASH = "Frm_LightPlankFlash";
        string STR_VIRTUALMODE = "Frm_VirtualMode";
        string STR_SCANBDREPLAY = "Frm_ScanBdRelay";
        string STR_SENDER660_CFG = "Frm_Sender660Setting";
        string STR_MULTIBATCHCONTROL = "Frm_MultiBatchControl";
        string STR_ADJUSTLINES = "Form_AdjustLines";

        string STR_FRMLOADPROGRAM = "Frm_LoadProgram";

        #region 语言包
        #region 系统语言
        string _ledScreenConfigLangFile = "";
        string _proHDLangFile = "";
        string _displayAdjustLangFile = "";
        string _databaseLangFile = "";
        string _protocalLangFile = "";
        string _correctionLangFile = "";
        string _screenCtrlLangFile = "";
        string _frmScreenManagerLangFile = "";
        string _frmMainLangFile = "";
        string _monitorStatusLangFile = "";
        string _frmFuncCardLangFile = "";
        string _frmUserLoginLangFile = "";
        string _frmHWInfoLangFile = "";
        string _frmGlobalLangFile = "";
        string _frmCommunicationLangFile = "";
        string _frmWriteEDIDLangFile = "";
        string _frmPointDetectLangFile = "";
        string _frmStroeSettingFile = "";
        string _frmColorRestoreFile = "";
        string _frmExternalProgramLangFile = "";
        string _frmLightPlankFlashLangFile = "";
        string _frmVirtualModeLangFile = "";
        string _frmScanBdRelayLangFile = "";
        string _frmSender660LangFile = "";
        string _multiBatchControlFile = "";
        string _frmLoadProgram = "";
        #endregion

        string _testToolsLangFlag = "";
        string _frm_AdjustLinesFile = "";

        #endregion

        #region Functions

        #region Called by other window

        #endregion
        #endregion

        #region Members

        private Dictionary<ChipType, ChipInfo> _chipInherentPropertyDict = new Dictionary<ChipType, ChipInfo>();
        /// <summary>
        /// Compared with RefreshRate in DefWndProc to decide whether a setting change reaches the
        /// base form.
        /// </summary>
        private int _lastRefreshRate = 60;
        private Size _lastDPI = new Size(1024, 768);

        int TOTAL_COUNTDOWN = 5;
        CustomMessageBox _countdownForm = new CustomMessageBox();
        DateTime _curCtrlTime = DateTime.Now;

        #region 本地变量

        private string _asySystemIP = "";
        private int _asySystemPort = 9966;

        #endregion 成员

        #region 配置文件访问

        /// <summary>
        /// Opened with ConfigurationUserLevel.None, which reads the executable's own config rather
        /// than a per-user one.
        /// </summary>
        Configuration _appConfig = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
        #endregion

        #endregion

        #region App_Config

        const string CONNECTION_VIRTUALENABLE = "VirtualEnable";

        private UserLoginInfo _userLoginInfo = new UserLoginInfo();

        string _productCompany = "Contoso Display Co.";
        string _productCopyRight = "CopyRight (C) TalreRex 2012";
        string _companyURLAddress = "www.talrerex-led.example";
        #endregion

        #region 状态栏线程

        private int _reRegisterIdle = 1;
        #endregion

        FrmConnectInfo _frmConnectInfo = new FrmConnectInfo();
        string _localIP = "192.168.0.97";
        int _port = 9966;
        Form_PlutoDisplayTest _displayTest = new Form_PlutoDisplayTest();

        /// <summary>
        /// The lock guard and card branches in toolStripButton_LED_Click test this value, so with
        /// the invalid default neither screen config branch runs.
        /// </summary>
        private NSCardType _hwCardType = NSCardType.NSDVIINVALID;         //不设置为64M0000主要是因为避免误发送系统参数

        private String _selectedPortName = string.Empty;

        /// <summary>
        /// A lock object for WriteText, so that text writes from different threads do not
        /// interleave.
        /// </summary>
        private object _writeTextLock = new object();
    }
}
