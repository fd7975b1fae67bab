// Designer part of FormMain, written to replace the missing FormMain.Designer.cs (fields are in FormMain.cs, Dispose in FormMain.ModuleMenus.cs).
namespace Nova.GigabitController
{
    partial class FormMain
    {
        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.menuStrip_Main = new System.Windows.Forms.MenuStrip();
            this.toolStripMenuItem_system = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_systemSelected = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_synchronized = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_searchAsySys = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_device = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_changeDevice = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_noCanUseDevice = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_Reconnect = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_Information = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_hwInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_CommuMessageList = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.ToolStripMenuItem_enterDemo = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_setting = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_screenConfig = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_globalParams = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_combineManager = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_settingSender660 = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_libManage = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_CreateDB = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_selectDB = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_managerLib = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.ToolStripMenuItem_SetStart = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_ConfigImpExp = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_control = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_brightness = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_graphicControl = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_calibration = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_monitor = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_funcCard = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_pointDetect = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_prestorePicture = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_colorRestore = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.ToolStripMenuItem_LightPlankFlash = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_ScanBoardRelay = new System.Windows.Forms.ToolStripMenuItem();
            this.MultiBatch_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_QuicklyAdjustLines = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_AdjustLines = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_RestoreAdjustLine = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_plugIn = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_testTool = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_caculator = new System.Windows.Forms.ToolStripMenuItem();
            this.EToolStripMenuItem_externalProgram = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_LoadProgram = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_user = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_AdvanceLogin = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_debugerLogin = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_Demo = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_AdvanceLogout = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_UpdatePassWord = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_debugPage = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_language = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_china_zhcn = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_english_en = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_help = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_userDocument = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_aboutFrom = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip_Main = new System.Windows.Forms.ToolStrip();
            this.toolStripButton_LED = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_correction = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator_correction = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton_Brightness = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton_screenCotrol = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton_dataBaseManager = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator_cabinet = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton_sysMonitor = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton_functionCard = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator_funcCard = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton_globalControl = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton_pointDetect = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_selfTest = new System.Windows.Forms.ToolStripButton();
            this.statusStrip_Main = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel_ServerInfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel_ServerStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.groupBox_connectInfo = new System.Windows.Forms.GroupBox();
            this.label_sysTpeyInfo = new System.Windows.Forms.Label();
            this.label_sysTpey = new System.Windows.Forms.Label();
            this.linkLabel_changeSystem = new System.Windows.Forms.LinkLabel();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.linkLabel_DetailInfo = new System.Windows.Forms.LinkLabel();
            this.panel_Syn = new System.Windows.Forms.Panel();
            this.label_ControlSystem = new System.Windows.Forms.Label();
            this.label_ControlSystemCount = new System.Windows.Forms.Label();
            this.label_OtherDevice = new System.Windows.Forms.Label();
            this.label_OtherDeviceCount = new System.Windows.Forms.Label();
            this.panel_Asyn = new System.Windows.Forms.Panel();
            this.label_AsynCom = new System.Windows.Forms.Label();
            this.label_AsynComInfo = new System.Windows.Forms.Label();
            this.label_AsynType = new System.Windows.Forms.Label();
            this.label_AsynTypeInfo = new System.Windows.Forms.Label();
            this.label_AsynTypeCount = new System.Windows.Forms.Label();
            this.label_AsynTypeCountInfo = new System.Windows.Forms.Label();
            this.label_connectedStatusInfo = new System.Windows.Forms.Label();
            this.label_connectedStatus = new System.Windows.Forms.Label();
            this.label_remoteAddrInfo = new System.Windows.Forms.Label();
            this.label_remoteAddr = new System.Windows.Forms.Label();
            this.groupBox_MonitorInfo = new System.Windows.Forms.GroupBox();
            this.panel_noScreenInfo = new System.Windows.Forms.Panel();
            this.label_noScreenInfo = new System.Windows.Forms.LinkLabel();
            this.linkLabel_LastCtrlInfo = new System.Windows.Forms.LinkLabel();
            this.timer_countDown = new System.Windows.Forms.Timer(this.components);
            this.timer_CheckIP = new System.Windows.Forms.Timer(this.components);
            this.menuStrip_Main.SuspendLayout();
            this.toolStrip_Main.SuspendLayout();
            this.statusStrip_Main.SuspendLayout();
            this.groupBox_connectInfo.SuspendLayout();
            this.panel_Syn.SuspendLayout();
            this.panel_Asyn.SuspendLayout();
            this.groupBox_MonitorInfo.SuspendLayout();
            this.panel_noScreenInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip_Main
            // 
            this.menuStrip_Main.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_system,
            this.toolStripMenuItem_setting,
            this.toolStripMenuItem_control,
            this.toolStripMenuItem_plugIn,
            this.ToolStripMenuItem_user,
            this.ToolStripMenuItem_language,
            this.toolStripMenuItem_help});
            this.menuStrip_Main.Location = new System.Drawing.Point(0, 0);
            this.menuStrip_Main.Name = "menuStrip_Main";
            this.menuStrip_Main.Size = new System.Drawing.Size(520, 25);
            this.menuStrip_Main.MouseMove += new System.Windows.Forms.MouseEventHandler(this.menuStrip_Main_MouseMove);
            // 
            // toolStripMenuItem_system
            // 
            this.toolStripMenuItem_system.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem_systemSelected,
            this.ToolStripMenuItem_device,
            this.ToolStripMenuItem_Information,
            this.toolStripSeparator7,
            this.ToolStripMenuItem_enterDemo});
            this.toolStripMenuItem_system.Name = "toolStripMenuItem_system";
            this.toolStripMenuItem_system.Text = "系统";
            this.toolStripMenuItem_system.Click += new System.EventHandler(this.toolStripMenuItem_system_Click);
            // 
            // ToolStripMenuItem_systemSelected
            // 
            this.ToolStripMenuItem_systemSelected.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem_synchronized,
            this.ToolStripMenuItem_searchAsySys});
            this.ToolStripMenuItem_systemSelected.Name = "ToolStripMenuItem_systemSelected";
            this.ToolStripMenuItem_systemSelected.Text = "系统选择";
            // 
            // ToolStripMenuItem_synchronized
            // 
            this.ToolStripMenuItem_synchronized.Name = "ToolStripMenuItem_synchronized";
            this.ToolStripMenuItem_synchronized.Text = "本地系统";
            this.ToolStripMenuItem_synchronized.Click += new System.EventHandler(this.ToolStripMenuItem_synchronized_Click);
            // 
            // ToolStripMenuItem_searchAsySys
            // 
            this.ToolStripMenuItem_searchAsySys.Name = "ToolStripMenuItem_searchAsySys";
            this.ToolStripMenuItem_searchAsySys.Text = "搜索异步系统";
            this.ToolStripMenuItem_searchAsySys.Click += new System.EventHandler(this.ToolStripMenuItem_searchAsySys_Click);
            // 
            // ToolStripMenuItem_device
            // 
            this.ToolStripMenuItem_device.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_changeDevice,
            this.toolStripMenuItem_Reconnect});
            this.ToolStripMenuItem_device.Name = "ToolStripMenuItem_device";
            this.ToolStripMenuItem_device.Text = "设备";
            // 
            // toolStripMenuItem_changeDevice
            // 
            this.toolStripMenuItem_changeDevice.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem_noCanUseDevice});
            this.toolStripMenuItem_changeDevice.Name = "toolStripMenuItem_changeDevice";
            this.toolStripMenuItem_changeDevice.Text = "切换设备";
            // 
            // ToolStripMenuItem_noCanUseDevice
            // 
            this.ToolStripMenuItem_noCanUseDevice.Name = "ToolStripMenuItem_noCanUseDevice";
            this.ToolStripMenuItem_noCanUseDevice.Text = "无可用设备";
            // 
            // toolStripMenuItem_Reconnect
            // 
            this.toolStripMenuItem_Reconnect.Name = "toolStripMenuItem_Reconnect";
            this.toolStripMenuItem_Reconnect.Text = "重新连接";
            this.toolStripMenuItem_Reconnect.Click += new System.EventHandler(this.toolStripMenuItem_Reconnect_Click);
            // 
            // ToolStripMenuItem_Information
            // 
            this.ToolStripMenuItem_Information.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem_hwInfo,
            this.toolStripMenuItem_CommuMessageList});
            this.ToolStripMenuItem_Information.Name = "ToolStripMenuItem_Information";
            this.ToolStripMenuItem_Information.Text = "信息";
            // 
            // ToolStripMenuItem_hwInfo
            // 
            this.ToolStripMenuItem_hwInfo.Name = "ToolStripMenuItem_hwInfo";
            this.ToolStripMenuItem_hwInfo.Text = "硬件信息";
            this.ToolStripMenuItem_hwInfo.Click += new System.EventHandler(this.ToolStripMenuItem_hwInfo_Click);
            // 
            // toolStripMenuItem_CommuMessageList
            // 
            this.toolStripMenuItem_CommuMessageList.Name = "toolStripMenuItem_CommuMessageList";
            this.toolStripMenuItem_CommuMessageList.Text = "通讯信息列表";
            this.toolStripMenuItem_CommuMessageList.Click += new System.EventHandler(this.toolStripMenuItem_CommuMessageList_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Click += new System.EventHandler(this.toolStripSeparator7_Click);
            // 
            // ToolStripMenuItem_enterDemo
            // 
            this.ToolStripMenuItem_enterDemo.Name = "ToolStripMenuItem_enterDemo";
            this.ToolStripMenuItem_enterDemo.Text = "进入演示模式";
            this.ToolStripMenuItem_enterDemo.Click += new System.EventHandler(this.ToolStripMenuItem_enterDemo_Click);
            // 
            // toolStripMenuItem_setting
            // 
            this.toolStripMenuItem_setting.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem_screenConfig,
            this.ToolStripMenuItem_globalParams,
            this.ToolStripMenuItem_combineManager,
            this.ToolStripMenuItem_settingSender660,
            this.ToolStripMenuItem_libManage,
            this.toolStripSeparator3,
            this.ToolStripMenuItem_SetStart,
            this.ToolStripMenuItem_ConfigImpExp});
            this.toolStripMenuItem_setting.Name = "toolStripMenuItem_setting";
            this.toolStripMenuItem_setting.Text = "设置";
            // 
            // ToolStripMenuItem_screenConfig
            // 
            this.ToolStripMenuItem_screenConfig.Name = "ToolStripMenuItem_screenConfig";
            this.ToolStripMenuItem_screenConfig.Text = "显示屏配置";
            this.ToolStripMenuItem_screenConfig.Visible = false;
            this.ToolStripMenuItem_screenConfig.Click += new System.EventHandler(this.ToolStripMenuItem_screenConfig_Click);
            // 
            // ToolStripMenuItem_globalParams
            // 
            this.ToolStripMenuItem_globalParams.Name = "ToolStripMenuItem_globalParams";
            this.ToolStripMenuItem_globalParams.Text = "全局参数";
            this.ToolStripMenuItem_globalParams.Click += new System.EventHandler(this.ToolStripMenuItem_globalParams_Click);
            // 
            // ToolStripMenuItem_combineManager
            // 
            this.ToolStripMenuItem_combineManager.Name = "ToolStripMenuItem_combineManager";
            this.ToolStripMenuItem_combineManager.Text = "组合显示屏管理";
            this.ToolStripMenuItem_combineManager.Visible = false;
            this.ToolStripMenuItem_combineManager.Click += new System.EventHandler(this.ToolStripMenuItem_combineManager_Click);
            // 
            // ToolStripMenuItem_settingSender660
            // 
            this.ToolStripMenuItem_settingSender660.Name = "ToolStripMenuItem_settingSender660";
            this.ToolStripMenuItem_settingSender660.Text = "660发送卡设置";
            this.ToolStripMenuItem_settingSender660.Click += new System.EventHandler(this.ToolStripMenuItem_settingSender660_Click);
            // 
            // ToolStripMenuItem_libManage
            // 
            this.ToolStripMenuItem_libManage.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem_CreateDB,
            this.ToolStripMenuItem_selectDB,
            this.ToolStripMenuItem_managerLib});
            this.ToolStripMenuItem_libManage.Name = "ToolStripMenuItem_libManage";
            this.ToolStripMenuItem_libManage.Text = "灯箱库";
            this.ToolStripMenuItem_libManage.Click += new System.EventHandler(this.ToolStripMenuItem_libManage_Click);
            // 
            // ToolStripMenuItem_CreateDB
            // 
            this.ToolStripMenuItem_CreateDB.Name = "ToolStripMenuItem_CreateDB";
            this.ToolStripMenuItem_CreateDB.Text = "新建灯箱库";
            this.ToolStripMenuItem_CreateDB.Click += new System.EventHandler(this.ToolStripMenuItem_CreateDB_Click);
            // 
            // ToolStripMenuItem_selectDB
            // 
            this.ToolStripMenuItem_selectDB.Name = "ToolStripMenuItem_selectDB";
            this.ToolStripMenuItem_selectDB.Text = "打开灯箱库";
            this.ToolStripMenuItem_selectDB.Click += new System.EventHandler(this.ToolStripMenuItem_selectDB_Click);
            // 
            // ToolStripMenuItem_managerLib
            // 
            this.ToolStripMenuItem_managerLib.Name = "ToolStripMenuItem_managerLib";
            this.ToolStripMenuItem_managerLib.Text = "灯箱库管理";
            this.ToolStripMenuItem_managerLib.Click += new System.EventHandler(this.ToolStripMenuItem_managerLib_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            // 
            // ToolStripMenuItem_SetStart
            // 
            this.ToolStripMenuItem_SetStart.Name = "ToolStripMenuItem_SetStart";
            this.ToolStripMenuItem_SetStart.Text = "设置起始坐标";
            this.ToolStripMenuItem_SetStart.Click += new System.EventHandler(this.ToolStripMenuItem_SetStart_Click);
            // 
            // ToolStripMenuItem_ConfigImpExp
            // 
            this.ToolStripMenuItem_ConfigImpExp.Name = "ToolStripMenuItem_ConfigImpExp";
            this.ToolStripMenuItem_ConfigImpExp.Text = "配置文件管理";
            this.ToolStripMenuItem_ConfigImpExp.Click += new System.EventHandler(this.ToolStripMenuItem_ConfigImpExp_Click);
            // 
            // toolStripMenuItem_control
            // 
            this.toolStripMenuItem_control.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem_brightness,
            this.ToolStripMenuItem_graphicControl,
            this.ToolStripMenuItem_calibration,
            this.ToolStripMenuItem_monitor,
            this.ToolStripMenuItem_funcCard,
            this.ToolStripMenuItem_pointDetect,
            this.ToolStripMenuItem_prestorePicture,
            this.ToolStripMenuItem_colorRestore,
            this.toolStripSeparator6,
            this.ToolStripMenuItem_LightPlankFlash,
            this.ToolStripMenuItem_ScanBoardRelay,
            this.MultiBatch_ToolStripMenuItem,
            this.ToolStripMenuItem_QuicklyAdjustLines});
            this.toolStripMenuItem_control.Name = "toolStripMenuItem_control";
            this.toolStripMenuItem_control.Text = "控制";
            // 
            // ToolStripMenuItem_brightness
            // 
            this.ToolStripMenuItem_brightness.Name = "ToolStripMenuItem_brightness";
            this.ToolStripMenuItem_brightness.Text = "亮度调节";
            this.ToolStripMenuItem_brightness.Click += new System.EventHandler(this.ToolStripMenuItem_brightness_Click);
            // 
            // ToolStripMenuItem_graphicControl
            // 
            this.ToolStripMenuItem_graphicControl.Name = "ToolStripMenuItem_graphicControl";
            this.ToolStripMenuItem_graphicControl.Text = "画面控制";
            this.ToolStripMenuItem_graphicControl.Click += new System.EventHandler(this.ToolStripMenuItem_graphicControl_Click);
            // 
            // ToolStripMenuItem_calibration
            // 
            this.ToolStripMenuItem_calibration.Name = "ToolStripMenuItem_calibration";
            this.ToolStripMenuItem_calibration.Text = "校正";
            this.ToolStripMenuItem_calibration.Visible = false;
            this.ToolStripMenuItem_calibration.Click += new System.EventHandler(this.ToolStripMenuItem_calibration_Click);
            // 
            // ToolStripMenuItem_monitor
            // 
            this.ToolStripMenuItem_monitor.Name = "ToolStripMenuItem_monitor";
            this.ToolStripMenuItem_monitor.Text = "监控";
            this.ToolStripMenuItem_monitor.Click += new System.EventHandler(this.ToolStripMenuItem_monitor_Click);
            // 
            // ToolStripMenuItem_funcCard
            // 
            this.ToolStripMenuItem_funcCard.Name = "ToolStripMenuItem_funcCard";
            this.ToolStripMenuItem_funcCard.Text = "多功能卡管理";
            this.ToolStripMenuItem_funcCard.Click += new System.EventHandler(this.ToolStripMenuItem_funcCard_Click);
            // 
            // ToolStripMenuItem_pointDetect
            // 
            this.ToolStripMenuItem_pointDetect.Name = "ToolStripMenuItem_pointDetect";
            this.ToolStripMenuItem_pointDetect.Text = "点检";
            this.ToolStripMenuItem_pointDetect.Click += new System.EventHandler(this.ToolStripMenuItem_pointDetect_Click);
            // 
            // ToolStripMenuItem_prestorePicture
            // 
            this.ToolStripMenuItem_prestorePicture.Name = "ToolStripMenuItem_prestorePicture";
            this.ToolStripMenuItem_prestorePicture.Text = "图片预存";
            this.ToolStripMenuItem_prestorePicture.Click += new System.EventHandler(this.ToolStripMenuItem_prestorePicture_Click);
            // 
            // ToolStripMenuItem_colorRestore
            // 
            this.ToolStripMenuItem_colorRestore.Name = "ToolStripMenuItem_colorRestore";
            this.ToolStripMenuItem_colorRestore.Text = "校正文件还原";
            this.ToolStripMenuItem_colorRestore.Visible = false;
            this.ToolStripMenuItem_colorRestore.Click += new System.EventHandler(this.ToolStripMenuItem_colorRestore_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            // 
            // ToolStripMenuItem_LightPlankFlash
            // 
            this.ToolStripMenuItem_LightPlankFlash.Name = "ToolStripMenuItem_LightPlankFlash";
            this.ToolStripMenuItem_LightPlankFlash.Text = "灯板闪灯";
            this.ToolStripMenuItem_LightPlankFlash.Click += new System.EventHandler(this.ToolStripMenuItem_LightPlankFlash_Click);
            // 
            // ToolStripMenuItem_ScanBoardRelay
            // 
            this.ToolStripMenuItem_ScanBoardRelay.Name = "ToolStripMenuItem_ScanBoardRelay";
            this.ToolStripMenuItem_ScanBoardRelay.Text = "洗版模块";
            this.ToolStripMenuItem_ScanBoardRelay.Visible = false;
            this.ToolStripMenuItem_ScanBoardRelay.Click += new System.EventHandler(this.ToolStripMenuItem_ScanBoardRelay_Click);
            // 
            // MultiBatch_ToolStripMenuItem
            // 
            this.MultiBatch_ToolStripMenuItem.Name = "MultiBatch_ToolStripMenuItem";
            this.MultiBatch_ToolStripMenuItem.Text = "多机批量控制";
            this.MultiBatch_ToolStripMenuItem.Click += new System.EventHandler(this.MultiBatch_ToolStripMenuItem_Click);
            // 
            // ToolStripMenuItem_QuicklyAdjustLines
            // 
            this.ToolStripMenuItem_QuicklyAdjustLines.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem_AdjustLines,
            this.ToolStripMenuItem_RestoreAdjustLine});
            this.ToolStripMenuItem_QuicklyAdjustLines.Name = "ToolStripMenuItem_QuicklyAdjustLines";
            this.ToolStripMenuItem_QuicklyAdjustLines.Text = "快速调整亮暗线";
            // 
            // ToolStripMenuItem_AdjustLines
            // 
            this.ToolStripMenuItem_AdjustLines.Name = "ToolStripMenuItem_AdjustLines";
            this.ToolStripMenuItem_AdjustLines.Text = "自动校正";
            this.ToolStripMenuItem_AdjustLines.Click += new System.EventHandler(this.ToolStripMenuItem_AdjustLines_Click);
            // 
            // ToolStripMenuItem_RestoreAdjustLine
            // 
            this.ToolStripMenuItem_RestoreAdjustLine.Name = "ToolStripMenuItem_RestoreAdjustLine";
            this.ToolStripMenuItem_RestoreAdjustLine.Text = "恢复自动校正";
            this.ToolStripMenuItem_RestoreAdjustLine.Click += new System.EventHandler(this.ToolStripMenuItem_RestoreAdjustLine_Click);
            // 
            // toolStripMenuItem_plugIn
            // 
            this.toolStripMenuItem_plugIn.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem_testTool,
            this.ToolStripMenuItem_caculator,
            this.EToolStripMenuItem_externalProgram,
            this.toolStripMenuItem_LoadProgram});
            this.toolStripMenuItem_plugIn.Name = "toolStripMenuItem_plugIn";
            this.toolStripMenuItem_plugIn.Text = "工具";
            this.toolStripMenuItem_plugIn.Click += new System.EventHandler(this.toolStripMenuItem_plugIn_Click);
            // 
            // ToolStripMenuItem_testTool
            // 
            this.ToolStripMenuItem_testTool.Name = "ToolStripMenuItem_testTool";
            this.ToolStripMenuItem_testTool.Text = "测试工具";
            this.ToolStripMenuItem_testTool.Click += new System.EventHandler(this.ToolStripMenuItem_testTool_Click);
            // 
            // ToolStripMenuItem_caculator
            // 
            this.ToolStripMenuItem_caculator.Name = "ToolStripMenuItem_caculator";
            this.ToolStripMenuItem_caculator.Text = "计算器";
            this.ToolStripMenuItem_caculator.Click += new System.EventHandler(this.ToolStripMenuItem_caculator_Click);
            // 
            // EToolStripMenuItem_externalProgram
            // 
            this.EToolStripMenuItem_externalProgram.Name = "EToolStripMenuItem_externalProgram";
            this.EToolStripMenuItem_externalProgram.Text = "常用程序";
            this.EToolStripMenuItem_externalProgram.Click += new System.EventHandler(this.EToolStripMenuItem_externalProgram_Click);
            // 
            // toolStripMenuItem_LoadProgram
            // 
            this.toolStripMenuItem_LoadProgram.Name = "toolStripMenuItem_LoadProgram";
            this.toolStripMenuItem_LoadProgram.Text = "程序加载";
            this.toolStripMenuItem_LoadProgram.Click += new System.EventHandler(this.toolStripMenuItem_LoadProgram_Click);
            // 
            // ToolStripMenuItem_user
            // 
            this.ToolStripMenuItem_user.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem_AdvanceLogin,
            this.ToolStripMenuItem_debugerLogin,
            this.ToolStripMenuItem_Demo,
            this.ToolStripMenuItem_AdvanceLogout,
            this.ToolStripMenuItem_UpdatePassWord,
            this.ToolStripMenuItem_debugPage});
            this.ToolStripMenuItem_user.Name = "ToolStripMenuItem_user";
            this.ToolStripMenuItem_user.Text = "用户";
            // 
            // ToolStripMenuItem_AdvanceLogin
            // 
            this.ToolStripMenuItem_AdvanceLogin.Name = "ToolStripMenuItem_AdvanceLogin";
            this.ToolStripMenuItem_AdvanceLogin.Text = "高级登录";
            this.ToolStripMenuItem_AdvanceLogin.Click += new System.EventHandler(this.ToolStripMenuItem_AdvanceLogin_Click);
            // 
            // ToolStripMenuItem_debugerLogin
            // 
            this.ToolStripMenuItem_debugerLogin.Name = "ToolStripMenuItem_debugerLogin";
            this.ToolStripMenuItem_debugerLogin.Text = "调试登录";
            this.ToolStripMenuItem_debugerLogin.Click += new System.EventHandler(this.ToolStripMenuItem_debugerLogin_Click);
            // 
            // ToolStripMenuItem_Demo
            // 
            this.ToolStripMenuItem_Demo.Name = "ToolStripMenuItem_Demo";
            this.ToolStripMenuItem_Demo.Text = "进入演示模式";
            this.ToolStripMenuItem_Demo.Click += new System.EventHandler(this.ToolStripMenuItem_Demo_Click);
            // 
            // ToolStripMenuItem_AdvanceLogout
            // 
            this.ToolStripMenuItem_AdvanceLogout.Name = "ToolStripMenuItem_AdvanceLogout";
            this.ToolStripMenuItem_AdvanceLogout.Text = "退出高级登录";
            this.ToolStripMenuItem_AdvanceLogout.Visible = false;
            this.ToolStripMenuItem_AdvanceLogout.Click += new System.EventHandler(this.ToolStripMenuItem_AdvanceLogout_Click);
            // 
            // ToolStripMenuItem_UpdatePassWord
            // 
            this.ToolStripMenuItem_UpdatePassWord.Name = "ToolStripMenuItem_UpdatePassWord";
            this.ToolStripMenuItem_UpdatePassWord.Text = "修改密码";
            this.ToolStripMenuItem_UpdatePassWord.Visible = false;
            this.ToolStripMenuItem_UpdatePassWord.Click += new System.EventHandler(this.ToolStripMenuItem_UpdatePassWord_Click);
            // 
            // ToolStripMenuItem_debugPage
            // 
            this.ToolStripMenuItem_debugPage.Name = "ToolStripMenuItem_debugPage";
            this.ToolStripMenuItem_debugPage.Text = "调试页面";
            this.ToolStripMenuItem_debugPage.Visible = false;
            this.ToolStripMenuItem_debugPage.Click += new System.EventHandler(this.ToolStripMenuItem_debugPage_Click);
            // 
            // ToolStripMenuItem_language
            // 
            this.ToolStripMenuItem_language.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem_china_zhcn,
            this.ToolStripMenuItem_english_en});
            this.ToolStripMenuItem_language.Name = "ToolStripMenuItem_language";
            this.ToolStripMenuItem_language.Text = "语言";
            // 
            // ToolStripMenuItem_china_zhcn
            // 
            this.ToolStripMenuItem_china_zhcn.Name = "ToolStripMenuItem_china_zhcn";
            this.ToolStripMenuItem_china_zhcn.Text = "中文(简体)";
            this.ToolStripMenuItem_china_zhcn.Click += new System.EventHandler(this.ToolStripMenuItem_china_zhcn_Click);
            // 
            // ToolStripMenuItem_english_en
            // 
            this.ToolStripMenuItem_english_en.Name = "ToolStripMenuItem_english_en";
            this.ToolStripMenuItem_english_en.Text = "English";
            this.ToolStripMenuItem_english_en.Click += new System.EventHandler(this.ToolStripMenuItem_english_en_Click);
            // 
            // toolStripMenuItem_help
            // 
            this.toolStripMenuItem_help.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem_userDocument,
            this.ToolStripMenuItem_aboutFrom});
            this.toolStripMenuItem_help.Name = "toolStripMenuItem_help";
            this.toolStripMenuItem_help.Text = "帮助";
            this.toolStripMenuItem_help.Click += new System.EventHandler(this.toolStripMenuItem_help_Click);
            // 
            // ToolStripMenuItem_userDocument
            // 
            this.ToolStripMenuItem_userDocument.Name = "ToolStripMenuItem_userDocument";
            this.ToolStripMenuItem_userDocument.Text = "帮助文档";
            // 
            // ToolStripMenuItem_aboutFrom
            // 
            this.ToolStripMenuItem_aboutFrom.Name = "ToolStripMenuItem_aboutFrom";
            this.ToolStripMenuItem_aboutFrom.Text = "关于";
            this.ToolStripMenuItem_aboutFrom.Click += new System.EventHandler(this.ToolStripMenuItem_aboutFrom_Click);
            // 
            // toolStrip_Main
            // 
            this.toolStrip_Main.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.toolStrip_Main.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton_LED,
            this.toolStripButton_correction,
            this.toolStripSeparator_correction,
            this.toolStripButton_Brightness,
            this.toolStripSeparator1,
            this.toolStripButton_screenCotrol,
            this.toolStripSeparator2,
            this.toolStripButton_dataBaseManager,
            this.toolStripSeparator_cabinet,
            this.toolStripButton_sysMonitor,
            this.toolStripSeparator5,
            this.toolStripButton_functionCard,
            this.toolStripSeparator_funcCard,
            this.toolStripButton_globalControl,
            this.toolStripSeparator8,
            this.toolStripButton_pointDetect,
            this.toolStripButton_selfTest});
            this.toolStrip_Main.Location = new System.Drawing.Point(0, 25);
            this.toolStrip_Main.Name = "toolStrip_Main";
            this.toolStrip_Main.Size = new System.Drawing.Size(520, 55);
            this.toolStrip_Main.MouseMove += new System.Windows.Forms.MouseEventHandler(this.toolStrip_Main_MouseMove);
            // 
            // toolStripButton_LED
            // 
            this.toolStripButton_LED.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
            this.toolStripButton_LED.Image = global::Nova.GigabitController.Properties.Resources.显示屏设置;
            this.toolStripButton_LED.Name = "toolStripButton_LED";
            this.toolStripButton_LED.Text = "显示屏配置";
            this.toolStripButton_LED.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButton_LED.Visible = false;
            this.toolStripButton_LED.Click += new System.EventHandler(this.toolStripButton_LED_Click);
            // 
            // toolStripButton_correction
            // 
            this.toolStripButton_correction.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
            this.toolStripButton_correction.Image = global::Nova.GigabitController.Properties.Resources.校正;
            this.toolStripButton_correction.Name = "toolStripButton_correction";
            this.toolStripButton_correction.Text = "校正";
            this.toolStripButton_correction.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButton_correction.Visible = false;
            this.toolStripButton_correction.Click += new System.EventHandler(this.toolStripButton_correction_Click);
            // 
            // toolStripSeparator_correction
            // 
            this.toolStripSeparator_correction.Name = "toolStripSeparator_correction";
            this.toolStripSeparator_correction.Visible = false;
            // 
            // toolStripButton_Brightness
            // 
            this.toolStripButton_Brightness.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
            this.toolStripButton_Brightness.Image = global::Nova.GigabitController.Properties.Resources.亮度;
            this.toolStripButton_Brightness.Name = "toolStripButton_Brightness";
            this.toolStripButton_Brightness.Text = "亮度调节";
            this.toolStripButton_Brightness.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButton_Brightness.Click += new System.EventHandler(this.toolStripButton_Brightness_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // toolStripButton_screenCotrol
            // 
            this.toolStripButton_screenCotrol.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
            this.toolStripButton_screenCotrol.Image = global::Nova.GigabitController.Properties.Resources.画面控制;
            this.toolStripButton_screenCotrol.Name = "toolStripButton_screenCotrol";
            this.toolStripButton_screenCotrol.Text = "画面控制";
            this.toolStripButton_screenCotrol.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButton_screenCotrol.Click += new System.EventHandler(this.toolStripButton_screenCotrol_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            // 
            // toolStripButton_dataBaseManager
            // 
            this.toolStripButton_dataBaseManager.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
            this.toolStripButton_dataBaseManager.Image = global::Nova.GigabitController.Properties.Resources.数据库管理;
            this.toolStripButton_dataBaseManager.Name = "toolStripButton_dataBaseManager";
            this.toolStripButton_dataBaseManager.Text = "灯箱库管理";
            this.toolStripButton_dataBaseManager.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButton_dataBaseManager.Click += new System.EventHandler(this.toolStripButton_dataBaseManager_Click);
            // 
            // toolStripSeparator_cabinet
            // 
            this.toolStripSeparator_cabinet.Name = "toolStripSeparator_cabinet";
            // 
            // toolStripButton_sysMonitor
            // 
            this.toolStripButton_sysMonitor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
            this.toolStripButton_sysMonitor.Image = global::Nova.GigabitController.Properties.Resources.监控;
            this.toolStripButton_sysMonitor.Name = "toolStripButton_sysMonitor";
            this.toolStripButton_sysMonitor.Text = "监控";
            this.toolStripButton_sysMonitor.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButton_sysMonitor.Click += new System.EventHandler(this.toolStripButton_sysMonitor_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            // 
            // toolStripButton_functionCard
            // 
            this.toolStripButton_functionCard.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
            this.toolStripButton_functionCard.Image = global::Nova.GigabitController.Properties.Resources.多功能卡管理;
            this.toolStripButton_functionCard.Name = "toolStripButton_functionCard";
            this.toolStripButton_functionCard.Text = "多功能卡";
            this.toolStripButton_functionCard.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButton_functionCard.Click += new System.EventHandler(this.toolStripButton_functionCard_Click);
            // 
            // toolStripSeparator_funcCard
            // 
            this.toolStripSeparator_funcCard.Name = "toolStripSeparator_funcCard";
            // 
            // toolStripButton_globalControl
            // 
            this.toolStripButton_globalControl.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
            this.toolStripButton_globalControl.Image = global::Nova.GigabitController.Properties.Resources.全局控制;
            this.toolStripButton_globalControl.Name = "toolStripButton_globalControl";
            this.toolStripButton_globalControl.Text = "全局参数";
            this.toolStripButton_globalControl.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButton_globalControl.Click += new System.EventHandler(this.toolStripButton_globalControl_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            // 
            // toolStripButton_pointDetect
            // 
            this.toolStripButton_pointDetect.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
            this.toolStripButton_pointDetect.Name = "toolStripButton_pointDetect";
            this.toolStripButton_pointDetect.Text = "点检";
            this.toolStripButton_pointDetect.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButton_pointDetect.Click += new System.EventHandler(this.toolStripButton_pointDetect_Click);
            // 
            // toolStripButton_selfTest
            // 
            this.toolStripButton_selfTest.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
            this.toolStripButton_selfTest.Name = "toolStripButton_selfTest";
            this.toolStripButton_selfTest.Text = "自检";
            this.toolStripButton_selfTest.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButton_selfTest.Visible = false;
            this.toolStripButton_selfTest.Click += new System.EventHandler(this.toolStripButton_selfTest_Click);
            // 
            // statusStrip_Main
            // 
            this.statusStrip_Main.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel_ServerInfo,
            this.toolStripStatusLabel_ServerStatus});
            this.statusStrip_Main.Location = new System.Drawing.Point(0, 398);
            this.statusStrip_Main.Name = "statusStrip_Main";
            this.statusStrip_Main.Size = new System.Drawing.Size(520, 22);
            // 
            // toolStripStatusLabel_ServerInfo
            // 
            this.toolStripStatusLabel_ServerInfo.Name = "toolStripStatusLabel_ServerInfo";
            this.toolStripStatusLabel_ServerInfo.Text = "服务状态：";
            // 
            // toolStripStatusLabel_ServerStatus
            // 
            this.toolStripStatusLabel_ServerStatus.Name = "toolStripStatusLabel_ServerStatus";
            this.toolStripStatusLabel_ServerStatus.Text = "未连接到底层服务，请打开服务！";
            // 
            // groupBox_connectInfo
            // 
            this.groupBox_connectInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox_connectInfo.Controls.Add(this.label_sysTpeyInfo);
            this.groupBox_connectInfo.Controls.Add(this.label_sysTpey);
            this.groupBox_connectInfo.Controls.Add(this.linkLabel_changeSystem);
            this.groupBox_connectInfo.Controls.Add(this.linkLabel1);
            this.groupBox_connectInfo.Controls.Add(this.linkLabel_DetailInfo);
            this.groupBox_connectInfo.Controls.Add(this.panel_Syn);
            this.groupBox_connectInfo.Controls.Add(this.panel_Asyn);
            this.groupBox_connectInfo.Location = new System.Drawing.Point(12, 86);
            this.groupBox_connectInfo.Name = "groupBox_connectInfo";
            this.groupBox_connectInfo.Size = new System.Drawing.Size(496, 128);
            this.groupBox_connectInfo.TabStop = false;
            this.groupBox_connectInfo.Text = "本地系统连接信息";
            // 
            // label_sysTpeyInfo
            // 
            this.label_sysTpeyInfo.AutoSize = true;
            this.label_sysTpeyInfo.Location = new System.Drawing.Point(10, 20);
            this.label_sysTpeyInfo.Name = "label_sysTpeyInfo";
            this.label_sysTpeyInfo.Text = "系统类型：";
            // 
            // label_sysTpey
            // 
            this.label_sysTpey.AutoSize = true;
            this.label_sysTpey.Location = new System.Drawing.Point(80, 20);
            this.label_sysTpey.Name = "label_sysTpey";
            this.label_sysTpey.Text = "本地系统";
            // 
            // linkLabel_changeSystem
            // 
            this.linkLabel_changeSystem.AutoSize = true;
            this.linkLabel_changeSystem.Location = new System.Drawing.Point(170, 20);
            this.linkLabel_changeSystem.Name = "linkLabel_changeSystem";
            this.linkLabel_changeSystem.Text = "切换系统";
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Location = new System.Drawing.Point(250, 20);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Text = "";
            // 
            // linkLabel_DetailInfo
            // 
            this.linkLabel_DetailInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.linkLabel_DetailInfo.AutoSize = true;
            this.linkLabel_DetailInfo.Location = new System.Drawing.Point(425, 20);
            this.linkLabel_DetailInfo.Name = "linkLabel_DetailInfo";
            this.linkLabel_DetailInfo.Text = "详细信息";
            this.linkLabel_DetailInfo.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_DetailInfo_LinkClicked);
            // 
            // panel_Syn
            // 
            this.panel_Syn.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_Syn.Controls.Add(this.label_ControlSystem);
            this.panel_Syn.Controls.Add(this.label_ControlSystemCount);
            this.panel_Syn.Controls.Add(this.label_OtherDevice);
            this.panel_Syn.Controls.Add(this.label_OtherDeviceCount);
            this.panel_Syn.Location = new System.Drawing.Point(6, 40);
            this.panel_Syn.Name = "panel_Syn";
            this.panel_Syn.Size = new System.Drawing.Size(484, 82);
            // 
            // label_ControlSystem
            // 
            this.label_ControlSystem.AutoSize = true;
            this.label_ControlSystem.Location = new System.Drawing.Point(4, 8);
            this.label_ControlSystem.Name = "label_ControlSystem";
            this.label_ControlSystem.Text = "控制系统个数：";
            // 
            // label_ControlSystemCount
            // 
            this.label_ControlSystemCount.AutoSize = true;
            this.label_ControlSystemCount.Location = new System.Drawing.Point(100, 8);
            this.label_ControlSystemCount.Name = "label_ControlSystemCount";
            this.label_ControlSystemCount.Text = "未知";
            // 
            // label_OtherDevice
            // 
            this.label_OtherDevice.AutoSize = true;
            this.label_OtherDevice.Location = new System.Drawing.Point(4, 32);
            this.label_OtherDevice.Name = "label_OtherDevice";
            this.label_OtherDevice.Text = "其他设备个数：";
            // 
            // label_OtherDeviceCount
            // 
            this.label_OtherDeviceCount.AutoSize = true;
            this.label_OtherDeviceCount.Location = new System.Drawing.Point(100, 32);
            this.label_OtherDeviceCount.Name = "label_OtherDeviceCount";
            this.label_OtherDeviceCount.Text = "未知";
            // 
            // panel_Asyn
            // 
            this.panel_Asyn.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_Asyn.Controls.Add(this.label_AsynCom);
            this.panel_Asyn.Controls.Add(this.label_AsynComInfo);
            this.panel_Asyn.Controls.Add(this.label_AsynType);
            this.panel_Asyn.Controls.Add(this.label_AsynTypeInfo);
            this.panel_Asyn.Controls.Add(this.label_AsynTypeCount);
            this.panel_Asyn.Controls.Add(this.label_AsynTypeCountInfo);
            this.panel_Asyn.Controls.Add(this.label_connectedStatusInfo);
            this.panel_Asyn.Controls.Add(this.label_connectedStatus);
            this.panel_Asyn.Controls.Add(this.label_remoteAddrInfo);
            this.panel_Asyn.Controls.Add(this.label_remoteAddr);
            this.panel_Asyn.Location = new System.Drawing.Point(6, 40);
            this.panel_Asyn.Name = "panel_Asyn";
            this.panel_Asyn.Size = new System.Drawing.Size(484, 82);
            this.panel_Asyn.Visible = false;
            // 
            // label_AsynCom
            // 
            this.label_AsynCom.AutoSize = true;
            this.label_AsynCom.Location = new System.Drawing.Point(4, 8);
            this.label_AsynCom.Name = "label_AsynCom";
            this.label_AsynCom.Text = "通讯端口：";
            // 
            // label_AsynComInfo
            // 
            this.label_AsynComInfo.AutoSize = true;
            this.label_AsynComInfo.Location = new System.Drawing.Point(76, 8);
            this.label_AsynComInfo.Name = "label_AsynComInfo";
            this.label_AsynComInfo.Text = "未知";
            // 
            // label_AsynType
            // 
            this.label_AsynType.AutoSize = true;
            this.label_AsynType.Location = new System.Drawing.Point(4, 32);
            this.label_AsynType.Name = "label_AsynType";
            this.label_AsynType.Text = "设备类型：";
            // 
            // label_AsynTypeInfo
            // 
            this.label_AsynTypeInfo.AutoSize = true;
            this.label_AsynTypeInfo.Location = new System.Drawing.Point(76, 32);
            this.label_AsynTypeInfo.Name = "label_AsynTypeInfo";
            this.label_AsynTypeInfo.Text = "未知";
            // 
            // label_AsynTypeCount
            // 
            this.label_AsynTypeCount.AutoSize = true;
            this.label_AsynTypeCount.Location = new System.Drawing.Point(4, 56);
            this.label_AsynTypeCount.Name = "label_AsynTypeCount";
            this.label_AsynTypeCount.Text = "设备数量：";
            // 
            // label_AsynTypeCountInfo
            // 
            this.label_AsynTypeCountInfo.AutoSize = true;
            this.label_AsynTypeCountInfo.Location = new System.Drawing.Point(76, 56);
            this.label_AsynTypeCountInfo.Name = "label_AsynTypeCountInfo";
            this.label_AsynTypeCountInfo.Text = "未知";
            // 
            // label_connectedStatusInfo
            // 
            this.label_connectedStatusInfo.AutoSize = true;
            this.label_connectedStatusInfo.Location = new System.Drawing.Point(240, 8);
            this.label_connectedStatusInfo.Name = "label_connectedStatusInfo";
            this.label_connectedStatusInfo.Text = "连接状态：";
            // 
            // label_connectedStatus
            // 
            this.label_connectedStatus.AutoSize = true;
            this.label_connectedStatus.Location = new System.Drawing.Point(312, 8);
            this.label_connectedStatus.Name = "label_connectedStatus";
            this.label_connectedStatus.Text = "未知";
            // 
            // label_remoteAddrInfo
            // 
            this.label_remoteAddrInfo.AutoSize = true;
            this.label_remoteAddrInfo.Location = new System.Drawing.Point(240, 32);
            this.label_remoteAddrInfo.Name = "label_remoteAddrInfo";
            this.label_remoteAddrInfo.Text = "远程地址：";
            // 
            // label_remoteAddr
            // 
            this.label_remoteAddr.AutoSize = true;
            this.label_remoteAddr.Location = new System.Drawing.Point(312, 32);
            this.label_remoteAddr.Name = "label_remoteAddr";
            this.label_remoteAddr.Text = "未知";
            // 
            // groupBox_MonitorInfo
            // 
            this.groupBox_MonitorInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox_MonitorInfo.Controls.Add(this.panel_noScreenInfo);
            this.groupBox_MonitorInfo.Controls.Add(this.linkLabel_LastCtrlInfo);
            this.groupBox_MonitorInfo.Location = new System.Drawing.Point(12, 220);
            this.groupBox_MonitorInfo.Name = "groupBox_MonitorInfo";
            this.groupBox_MonitorInfo.Size = new System.Drawing.Size(496, 172);
            this.groupBox_MonitorInfo.TabStop = false;
            this.groupBox_MonitorInfo.Text = "监控信息";
            // 
            // panel_noScreenInfo
            // 
            this.panel_noScreenInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_noScreenInfo.Controls.Add(this.label_noScreenInfo);
            this.panel_noScreenInfo.Location = new System.Drawing.Point(6, 20);
            this.panel_noScreenInfo.Name = "panel_noScreenInfo";
            this.panel_noScreenInfo.Size = new System.Drawing.Size(484, 124);
            // 
            // label_noScreenInfo
            // 
            this.label_noScreenInfo.AutoSize = true;
            this.label_noScreenInfo.Location = new System.Drawing.Point(20, 54);
            this.label_noScreenInfo.Name = "label_noScreenInfo";
            this.label_noScreenInfo.Text = "未配置显示屏，点击此处进行显示屏配置";
            this.label_noScreenInfo.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.label_noScreenInfo_LinkClicked);
            // 
            // linkLabel_LastCtrlInfo
            // 
            this.linkLabel_LastCtrlInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.linkLabel_LastCtrlInfo.AutoSize = true;
            this.linkLabel_LastCtrlInfo.Location = new System.Drawing.Point(6, 150);
            this.linkLabel_LastCtrlInfo.Name = "linkLabel_LastCtrlInfo";
            this.linkLabel_LastCtrlInfo.Text = "";
            this.linkLabel_LastCtrlInfo.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_LastCtrlInfo_LinkClicked);
            // 
            // timer_countDown
            // 
            this.timer_countDown.Interval = 1000;
            this.timer_countDown.Tick += new System.EventHandler(this.timer_countDown_Tick);
            // 
            // timer_CheckIP
            // 
            this.timer_CheckIP.Enabled = true;
            this.timer_CheckIP.Interval = 1000;
            this.timer_CheckIP.Tick += new System.EventHandler(this.timer_CheckIP_Tick);
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(520, 420);
            this.Controls.Add(this.groupBox_MonitorInfo);
            this.Controls.Add(this.groupBox_connectInfo);
            this.Controls.Add(this.statusStrip_Main);
            this.Controls.Add(this.toolStrip_Main);
            this.Controls.Add(this.menuStrip_Main);
            this.KeyPreview = true;
            this.MainMenuStrip = this.menuStrip_Main;
            this.Name = "FormMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "LED显示屏控制系统";
            this.Activated += new System.EventHandler(this.FormMain_Activated);
            this.Deactivate += new System.EventHandler(this.FormMain_Deactivate);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMain_FormClosing);
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.Click += new System.EventHandler(this.FormMain_Click);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FormMain_KeyPress);
            this.menuStrip_Main.ResumeLayout(false);
            this.menuStrip_Main.PerformLayout();
            this.toolStrip_Main.ResumeLayout(false);
            this.toolStrip_Main.PerformLayout();
            this.statusStrip_Main.ResumeLayout(false);
            this.statusStrip_Main.PerformLayout();
            this.groupBox_connectInfo.ResumeLayout(false);
            this.groupBox_connectInfo.PerformLayout();
            this.panel_Syn.ResumeLayout(false);
            this.panel_Syn.PerformLayout();
            this.panel_Asyn.ResumeLayout(false);
            this.panel_Asyn.PerformLayout();
            this.groupBox_MonitorInfo.ResumeLayout(false);
            this.groupBox_MonitorInfo.PerformLayout();
            this.panel_noScreenInfo.ResumeLayout(false);
            this.panel_noScreenInfo.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
