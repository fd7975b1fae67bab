/*
 * Implements the main window's menu and link handlers, the discovery of asynchronous systems, and
 * the saving and restoring of the window position. UDP announcements from other controllers fill
 * the device-switch menu, and picking an entry unregisters the current server proxy and registers
 * against that address. Module windows are either shown as modal dialogs inside using blocks or
 * kept in fields and reused while not disposed; several of them receive the shared proxy, the port
 * display dictionary, the language files and the font. The demo toggles close all modules and tear
 * down the proxy before building the new one, then reconnect and refresh the equipment view. The
 * window position lives in an XML file under CONFIG_FOLDER: it is read at startup, rebuilt with -1
 * coordinates when missing or unreadable, and rewritten from Dispose.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;

using Nova.Control.Assist;
using Nova.Control.ExternalProgram;
using SyveTra.Common;
using SyveTra.GigabitSystem.LoadProgramCore;
using SyveTra.GigabitSystem.UserManager;
using SyveTra.Message.Client;
using SyveTra.Message.Common;
using Nova.Net.Udp;
using Nova.Pluto.LCT.Common;
using Nova.Windows.Forms;
using Nova.Xml.Serialization;

using Nova.Diagnostics;
using Nova.UnitFramework;

using DistributeLoadProgram;

namespace Nova.GigabitController
{
    public partial class FormMain : Form, SyveTra.GigabitSystem.Common.ILCTFunctionForm
    {
        //异步系统UDP集合
        private void ReceiveUDP(object sender, Nova.Net.Udp.ReceiveDataEventArgs e)
        {
            // The UDP receive event can arrive off the UI thread; menus may only be touched on the
            // UI thread, so the else branch re-enters this method through Invoke.
            if (!this.InvokeRequired)
            {
                // The whole buffer is decoded as UTF-16 text, so the sender must encode its
                // payload the same way for the comparison below to match.
                string msg = Encoding.Unicode.GetString(e.Buffer, 0, e.Buffer.Length);
                // A payload equal to this window's own name is this instance's own broadcast, so
                // it adds no menu entry.
                if (_windowsName == msg) //判断是否为自己的
                {
                    return;
                }
                // On the first announcement the drop-down is emptied, so any items it held before
                // discovery are removed and only discovered addresses remain.
                if (_bFirstSys)
                {
                    toolStripMenuItem_changeDevice.DropDownItems.Clear();
                }

                // The item's text is the sender's IP address; ChangeAsySysMark later reads it back
                // as the address to connect to.
                ToolStripMenuItem toolStripItem = new ToolStripMenuItem(e.RemoteIP.Address.ToString());
                toolStripMenuItem_changeDevice.DropDownItems.Add(toolStripItem);
                toolStripItem.Click += new System.EventHandler(ChangeAsySysMark);

                // Records the most recent announcer; when an item is clicked, ChangeAsySysMark
                // overwrites this with the chosen item's text.
                _asySystemIP = e.RemoteIP.Address.ToString();

                if (_bFirstSys) //第一条默认选中以便异步系统默认选中
                {
                    // The new item is still unchecked, so ChangeAsySysMark goes on to switch to it
                    // and register with that system.
                    ChangeAsySysMark(toolStripItem, null);
                }
                // Cleared after the first message, so later announcements only append items and
                // leave the current selection alone.
                _bFirstSys = false;
            }
            else
            {
                // Invoke blocks until the UI thread has run the handler; there InvokeRequired is
                // false and the first branch runs.
                Nova.Net.Udp.ReceiveDataEventHandler receiveHandler = new Nova.Net.Udp.ReceiveDataEventHandler(ReceiveUDP);
                this.Invoke(receiveHandler, new object[] { sender, e });
            }            
        }

        /// <summary>
        /// Switches the connection to the asynchronous system named by the clicked item; reached
        /// from the menu click and from ReceiveUDP for the first discovered system.
        /// </summary>
        private void ChangeAsySysMark(object sender, EventArgs e)
        {
            // A null sender cannot be cast to a menu item, so nothing happens.
            if (sender == null)
            {
                return;
            }
            // Clicking the entry that is already checked does not reconnect.
            if (((ToolStripMenuItem)sender).Checked)
            {
                return;
            }
            // Every drop-down item is cast to ToolStripMenuItem, so this loop needs the list to
            // hold only menu items; a separator would throw InvalidCastException.
            foreach (ToolStripMenuItem item in toolStripMenuItem_changeDevice.DropDownItems)
            {
                item.Checked = false;
            }
            // The current proxy is unregistered through the concrete type that matches the current
            // system type before the switch: the message proxy for synchronous systems, the net
            // proxy otherwise.
            if (_curSystemType == SystemType.Synchronous)
            {
                ((SyveTra.Message.Client.LCTServerMessageProxy)_proxy).UnRegister();
            }
            else
            {
                ((SyveTra.Message.Client.LCTServerNetProxy)_proxy).UnRegister();
            }
            ((ToolStripMenuItem)sender).Checked = true;
            // The item's text is the IP address set in ReceiveUDP and becomes the target of the
            // new registration.
            _asySystemIP = ((ToolStripMenuItem)sender).Text;
            ChangeSystemType(SystemType.Asynchronous);
            // The equipment view is refreshed only when registration succeeds; on failure the new
            // item stays checked and the view is unchanged.
            bool bRes = RegisterToServer(SystemType.Asynchronous);
            if (bRes)
            {
                OnEquipmentChangeEvent(null, null);
            }
        }

        /// <summary>
        /// 得到可用的地址IP列表
        /// </summary>
        /// <param name="ipArray"></param>
        public static void GetAvaliableIPAddress(ref List<string> ipArray)
        {
            // The list is emptied first, so on return it holds only this lookup's results.
            ipArray.Clear();
            // Resolves every address bound to this host name, IPv4 and IPv6 alike.
            IPAddress[] localIPs = Dns.GetHostAddresses(Dns.GetHostName());
            String hostIP;
            string[] ipSection;
            foreach (IPAddress ip in localIPs)
            {
                hostIP = ip.ToString();
                ipSection = hostIP.Split('.');
                int num;
                if (ipSection.Length == 4
                    && int.TryParse(ipSection[0], out num)
                    && int.TryParse(ipSection[1], out num)
                    && int.TryParse(ipSection[2], out num)
                    && int.TryParse(ipSection[3], out num))
                {
                    ipArray.Add(hostIP);
                }
            }
        }

        private void toolStripSeparator7_Click(object sender, EventArgs e)
        {

        }

        private void timer_CheckIP_Tick(object sender, EventArgs e)
        {
            // Polled by a timer so the UDP endpoint follows changes to the machine's addresses.
            List<string> ipArray = new List<string>();
            GetAvaliableIPAddress(ref ipArray);
            // With no IPv4 address at all, the current _localIP and UDP setup are left as they
            // are.
            if (ipArray.Count > 0)
            {
                // While the bound address is still present nothing changes, so the UDP endpoint is
                // not restarted on every tick.
                if (ipArray.Contains(_localIP))
                {
                    return;
                }

                // Otherwise the first IPv4 address in resolver order is taken, and UDP is torn
                // down and rebuilt so it binds to the new address.
                _localIP = ipArray[0];
                UnInitializeUDP();
                InitializeUDP();
            }
        }
        private void toolStripMenuItem_system_Click(object sender, EventArgs e)
        {
        }

        private void linkLabel_DetailInfo_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The detail window is created once and reused on later clicks.
            if (_frmConnectInfo == null)
            {
                _frmConnectInfo = new FrmConnectInfo();
            }
            // The label's location is converted to screen coordinates through its parent, and the
            // popup is placed 5 px right of and 20 px below the label.
            Point pt = linkLabel_DetailInfo.Parent.PointToScreen(linkLabel_DetailInfo.Location);
            _frmConnectInfo.Location = new Point(pt.X + 5, pt.Y + 20);
            // The form is shown fully transparent and then set to 0.95 opacity, so it appears
            // slightly see-through.
            _frmConnectInfo.Opacity = 0.00d;
            _frmConnectInfo.Show();
            _frmConnectInfo.Opacity = 0.95d;
            // TopMost is set and then cleared, which raises the window above others once without
            // keeping it on top.
            _frmConnectInfo.TopMost = true;
            _frmConnectInfo.BringToFront();
            _frmConnectInfo.TopMost = false;
            _frmConnectInfo.Activate();
            //fontControl
            _frmConnectInfo.SetFrmRegion();
            _frmConnectInfo.UpdateLanguage(_frmMainLangFile, _protocalLangFile);
            _fontAdjust.Attach(_frmConnectInfo);

            _frmConnectInfo.InitializationDataGridView();
            // A null proxy is passed on as a null table, so the window shows no connection rows
            // instead of stale ones.
            if (_proxy != null)//下次打开时直接显示最新的数据
            {
                _frmConnectInfo.UpdateConnectInfo(_proxy.EquipmentTable);
            }
            else
            {
                _frmConnectInfo.UpdateConnectInfo(null);
            }
        }

        private void label_noScreenInfo_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Installers are sent to the advanced login instead of the screen configuration
            // button's handler.
            if (_userLoginInfo.UserLoginType == SyveTra.GigabitSystem.Common.UserLoginType.Installer)
            {
                //未创建配置文件，点击跳出配置屏幕窗体时，如果是安装员则自动登录至高级模式
                ToolStripMenuItem_AdvanceLogin_Click(null, null);
                return;
            }
            toolStripButton_LED_Click(null, null);
        }

        //测点检测
        private void ToolStripMenuItem_pointDetect_Click(object sender, EventArgs e)
        {
            toolStripButton_pointDetect_Click(null, null);
        }

        //图片预存菜单项点击
        private void ToolStripMenuItem_prestorePicture_Click(object sender, EventArgs e)
        {
            // _stripBtLockState is a reentry guard: Exchange returns the old value, so only a
            // caller that finds 0 enters, and any click while the flag is 1 is ignored. The flag
            // is set back to 0 at the end.
            if (Interlocked.Exchange(ref _stripBtLockState, 1) == 0)
            {
                // The store-setting form is built once and rebuilt only after it is disposed; the
                // proxy and dictionaries are handed over at construction only.
                if (_frmStroeSetting == null || _frmStroeSetting.IsDisposed)
                {
                    _frmStroeSetting = new SyveTra.GigabitSystem.UI.FrmStoreSetting();
                    _frmStroeSetting.ServerProxy = _proxy;
                    // An empty dictionary is created when the config has none, so the form never
                    // receives null.
                    if (_programConfig.PicturePrestoreConfigDict == null)
                    {
                        _programConfig.PicturePrestoreConfigDict = new SerializableDictionary<string, PicturePrestoreConfig>();
                    }
                    _frmStroeSetting.PicturePrestoreConfigDict = _programConfig.PicturePrestoreConfigDict;
                    _frmStroeSetting.AllCommPortLedDisplayDic = _allCommPortLedDisplayDic;
                }
                // Demo mode, language and font are applied on every open, so a reused form follows
                // changes made since it was created.
                _frmStroeSetting.IsDemoMode = _isDemoMode;
                _frmStroeSetting.UpdateLanguage(_frmStroeSettingFile, _protocalLangFile);
                _frmStroeSetting.UpdateFont(_softwareFont);
                // HideOtherModules decides whether this module may be shown; the form is centered
                // over the main window only when it returns true.
                bool isOpen = HideOtherModules(CurDisplayModule.PicturePrestore);
                if (isOpen)
                {
                    SetChildFrmShowCenter(this, _frmStroeSetting);
                }
                Interlocked.Exchange(ref _stripBtLockState, 0);
            }
        }


        /// <summary>
        /// 进入演示模式按钮
        /// </summary>
        private void ToolStripMenuItem_enterDemo_Click(object sender, EventArgs e)
        {
            // Modules are closed and the old proxy torn down before a new proxy is built, so no
            // open window keeps using the old connection.
            CloseAllModule();

            TerminateServerProxy();

            string title = "";		//切换参数
            //demo操作
            if (_curSystemType != SystemType.TestSystem) //切换到演示系统
            {
                _lastSystemType = _curSystemType;      //记下记录之前系统类型
                InitalizeServerProxy(SystemType.TestSystem);

                RegisterToServer(SystemType.TestSystem);

                // Once in demo the item offers the opposite action; the Chinese text is used when
                // the language table has no "ExitDemoMode" entry.
                if (!SyveTra.GigabitSystem.Common.CustomTransform.GetLanguageString("ExitDemoMode", _hsLangTable, out title))
                {
                    title = "退出演示模式";
                }
            }
            else
            {
                InitalizeServerProxy(_lastSystemType);
                RegisterToServer(_lastSystemType);

                if (!SyveTra.GigabitSystem.Common.CustomTransform.GetLanguageString("EnterDemoMode", _hsLangTable, out title))
                {
                    title = "进入演示模式";
                }

                // Only leaving demo resets the window title to _windowsName.
                this.Text = _windowsName;
            }

            // Reconnects through the reconnect handler and then refreshes the equipment view for
            // whichever proxy is now active.
            toolStripMenuItem_Reconnect_Click(null, null);

            ToolStripMenuItem_enterDemo.Text = title;

            OnEquipmentChangeEvent(null, null);
        }

        //控制日志预览
        private void linkLabel_LastCtrlInfo_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens the preview only once _frmMonitor exists; before that the link does nothing.
            if (_frmMonitor != null)
            {
                _frmMonitor.OpenCtrlLogPreviewFrm(this, _curCtrlTime, _ctrlResDic);
            }
        }

        //校正文件还原菜单项点击
        private void ToolStripMenuItem_colorRestore_Click(object sender, EventArgs e)
        {
            // Same reentry guard as picture prestore, using the same _stripBtLockState flag, so
            // neither handler runs while the other is inside its guarded block.
            if (Interlocked.Exchange(ref _stripBtLockState, 1) == 0)
            {
                if (_frmColorRestore == null || _frmColorRestore.IsDisposed)
                {
                    _frmColorRestore = new SyveTra.GigabitSystem.UI.Frm_ColorRestore();
                    _frmColorRestore.ServerProxy = _proxy;
                    _frmColorRestore.AllCommPortLedDisplayDic = _allCommPortLedDisplayDic;
                }
                _frmColorRestore.IsDemoMode = _isDemoMode;
                _frmColorRestore.UpdateLanguage(_frmColorRestoreFile, _protocalLangFile);
                _frmColorRestore.UpdateFont(_softwareFont);

                bool isOpen = HideOtherModules(CurDisplayModule.ColorRestroe);
                if (isOpen)
                {
                    SetChildFrmShowCenter(this, _frmColorRestore);
                }
                Interlocked.Exchange(ref _stripBtLockState, 0);
            }
        }

        private void EToolStripMenuItem_externalProgram_Click(object sender, EventArgs e)
        {
            // The external program window is modal and disposed when the using block ends.
            using (Form_ExternalContaner frmExProgram = new Form_ExternalContaner())
            {
                string title = "";
                if (!SyveTra.GigabitSystem.Common.CustomTransform.GetLanguageString("ExternalProgramDefPageName", _hsLangTable, out title))
                {
                    title = "常用程序";
                }

                frmExProgram.StartPosition = FormStartPosition.CenterParent;
                frmExProgram.DefaultPageName = title;
                frmExProgram.InitializeForm(SyveTra.GigabitSystem.Common.ConstValue.External_Program_CONFIG_FILE);
                //语言,字体
                frmExProgram.UpdateLanguage(_frmExternalProgramLangFile, _protocalLangFile);
                frmExProgram.UpdateFont(_softwareFont);
                // Closing with anything but OK discards the edits; the configuration file is
                // written only on OK.
                if (System.Windows.Forms.DialogResult.OK != frmExProgram.ShowDialog(this))
                {
                    return;
                }
                frmExProgram.SaveAsConfigurationFile(SyveTra.GigabitSystem.Common.ConstValue.External_Program_CONFIG_FILE);
            }
        }

        //灯板闪灯
        private void ToolStripMenuItem_LightPlankFlash_Click(object sender, EventArgs e)
        {
            // The field holds the dialog only while it is shown; after the using block it refers
            // to a disposed form.
            using (_frmLightPlankFlash = new SyveTra.GigabitSystem.UI.Frm_LightPlankFlash(_proxy, _selectedPortName))
            {
                _frmLightPlankFlash.StartPosition = FormStartPosition.CenterParent;
                _frmLightPlankFlash.ShowInTaskbar = false;
                _frmLightPlankFlash.IsDemoMode = _isDemoMode;
                _frmLightPlankFlash.AllCommPortLedDisplayDic = _allCommPortLedDisplayDic;
                _frmLightPlankFlash.UpdateLanguage(_frmLightPlankFlashLangFile, _protocalLangFile);
                _frmLightPlankFlash.UpdateFont(_softwareFont);
                _frmLightPlankFlash.ShowDialog();
            }
        }

        private void toolStripMenuItem_help_Click(object sender, EventArgs e)
        {
        }

        //洗版模块菜单点击事件响应函数
        private void ToolStripMenuItem_ScanBoardRelay_Click(object sender, EventArgs e)
        {
            //打开洗版模块
            using (_frmScanBdRelay = new SyveTra.GigabitSystem.UI.Frm_ScanBdRelay())
            {
                _frmScanBdRelay.StartPosition = FormStartPosition.CenterParent;
                _frmScanBdRelay.UpdateLanguage(_frmScanBdRelayLangFile, _protocalLangFile);
                _frmScanBdRelay.UpdateFont(_softwareFont);
                _frmScanBdRelay.ShowInTaskbar = false;
                _frmScanBdRelay.AllCommPortLedDisplayDic = _allCommPortLedDisplayDic;
                _frmScanBdRelay.ServerProxy = _proxy;
                _frmScanBdRelay.ShowDialog();
            }
        }

        private void ToolStripMenuItem_settingSender660_Click(object sender, EventArgs e)
        {
            using (_frmSender660Setting = new SyveTra.GigabitSystem.UI.Frm_Sender660Setting())
            {
                _frmSender660Setting.ServerProxy = _proxy;
                _frmSender660Setting.UpdateLanguage(_frmSender660LangFile, _protocalLangFile);
                _frmSender660Setting.UpdateFont(_softwareFont);
                _frmSender660Setting.StartPosition = FormStartPosition.CenterParent;
                _frmSender660Setting.ShowInTaskbar = false;
                // Demo mode is passed in so the dialog knows whether the test system is active.
                _frmSender660Setting.IsDemoMode = this._isDemoMode;
                _frmSender660Setting.ShowDialog();
            }
        }

        private void toolStripMenuItem_LoadProgram_Click(object sender, EventArgs e)
        {
        }

        //多机批量控制菜单点击事件响应函数
        private void MultiBatch_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The batch control window is modeless and reused; it is rebuilt only when missing or
            // disposed.
            if ((_multiBatchControl == null) || _multiBatchControl.IsDisposed)
            {
                _multiBatchControl = new SyveTra.GigabitSystem.UI.Frm_MultiBatchControl();
                _multiBatchControl.StartPosition = FormStartPosition.CenterScreen;
                _multiBatchControl.ShowInTaskbar = false;
                _multiBatchControl.ServerProxy = _proxy;
                _multiBatchControl.SelectedPortName = _selectedPortName;
                _multiBatchControl.UpdateLanguage(_multiBatchControlFile, _protocalLangFile);
                _multiBatchControl.UpdateFont(_softwareFont);
                _multiBatchControl.AllCommPortLedDisplayDic = _allCommPortLedDisplayDic;
                _multiBatchControl.Show();
            }
            else
            {
                // On reuse only the language is refreshed before activation; proxy, port name and
                // font stay as set at creation.
                _multiBatchControl.UpdateLanguage(_multiBatchControlFile, _protocalLangFile);
                _multiBatchControl.Activate();
            }
        }

        private void ToolStripMenuItem_SetStart_Click(object sender, EventArgs e)
        {
            using (Frm_SetMainPosition frm = new Frm_SetMainPosition())
            {
                frm.UpdateLanguage(_frmMainLangFile, _protocalLangFile);
                frm.StartPosition = FormStartPosition.CenterParent;
                frm.ShowInTaskbar = false;
                // The dialog is prefilled with the current location, and the window moves only
                // when it is closed with OK.
                frm.StartX = this.Location.X;
                frm.StartY = this.Location.Y;
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    this.Location = new Point(frm.StartX, frm.StartY);
                }
            }
        }

        private void ToolStripMenuItem_ConfigImpExp_Click(object sender, EventArgs e)
        {
            using (Frm_ImportExportAllConfig frm = new Frm_ImportExportAllConfig())
            {
                frm.UpdateLanguage(_frmMainLangFile, _protocalLangFile);
                frm.StartPosition = FormStartPosition.CenterParent;
                frm.ShowInTaskbar = false;
                frm.ShowDialog();
            }
        }

        /// <summary>
        /// Shows the program loading dialog modally, passing the modulation info dictionary.
        /// </summary>
        private void OpenLoadDISProgram()
        {
            using (_loadProgram = new Frm_LoadProgram())
            {
                _loadProgram.UpdateLanguage(_frmLoadProgram, _protocalLangFile);
                _loadProgram.UpdateFont(_softwareFont);

                // The cast needs _proxy to be an LCTServerMessageProxy, the type ChangeAsySysMark
                // uses for synchronous systems; any other proxy type throws InvalidCastException
                // here.
                _loadProgram.LCTServerProxy = (SyveTra.Message.Client.LCTServerMessageProxy)_proxy;
                _loadProgram.SenderModulationInfoDic = this._senderModulationDict;
                _loadProgram.StartPosition = FormStartPosition.CenterParent;
                _loadProgram.ShowDialog();
            }
        }

        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            byte[] testBytes = new byte[6];
            testBytes[5] = 9;
        }
        #region 主窗体位置重启前后对应

        /// <summary>
        /// 程序启动前调用
        /// </summary>
        private void MainStartPosition()
        {
            if (System.IO.File.Exists(SyveTra.GigabitSystem.Common.ConstValue.CONFIG_FOLDER + "SyveTraexeconfig.xml"))
            {
                XmlDocument doc = new XmlDocument();
                // With no resolver the loader does not fetch external DTDs or entities referenced
                // by the file.
                doc.XmlResolver = null;

                string x = string.Empty;
                string y = string.Empty;

                try
                {
                    doc.Load(SyveTra.GigabitSystem.Common.ConstValue.CONFIG_FOLDER + "SyveTraexeconfig.xml");
                }
                catch
                {
                    CreateElement();
                    this.StartPosition = FormStartPosition.CenterScreen;//默认位置在中心
                }

                XmlElement positionNode = (XmlElement)doc.SelectSingleNode("/AppConfig/StartPosition");
                if (positionNode == null)
                {
                    // -1 fails the range check below, so a missing node means a centered window.
                    x = "-1";
                    y = "-1";
                }
                else
                {
                    x = positionNode.GetAttribute("X");
                    y = positionNode.GetAttribute("Y");
                }


                int p_x = 0;
                int p_y = 0;

                // A saved point is accepted only if it parses and lies within the working area,
                // less a 10 px margin. With a 1920x1040 working area, X=1915 exceeds 1910 and the
                // window is centered; X=100, Y=50 is used.
                if (Int32.TryParse(x, out p_x) == true
                    && Int32.TryParse(y, out p_y) == true && p_x >= 0
                    && p_x <= System.Windows.Forms.SystemInformation.WorkingArea.Width - 10
                    && p_y >= 0
                    && p_y <= System.Windows.Forms.SystemInformation.WorkingArea.Height - 10)
                {
                    this.Location = new Point(p_x, p_y);
                    return;
                }
                else
                {
                    //出现任何意想不到的状况都使用默认窗口位置
                    this.StartPosition = FormStartPosition.CenterScreen;
                    return;
                }
            }

            // No file yet: a default one is written and the window starts centered.
            CreateElement();
            this.StartPosition = FormStartPosition.CenterScreen;
        }



        /// <summary>
        /// Replaces the position file with a fresh one holding X and Y of -1; returns false and
        /// logs the exception on any failure, and the callers here ignore the result.
        /// </summary>
        private bool CreateElement()
        {
            try
            {
                // File.Delete does not throw when the file is absent, so this also covers first
                // runs.
                System.IO.File.Delete(SyveTra.GigabitSystem.Common.ConstValue.CONFIG_FOLDER + "SyveTraexeconfig.xml");

                //没有找到指定的节点则增加节点
                XmlDocument doc = new XmlDocument();
                XmlElement rootNode = doc.CreateElement("AppConfig");
                doc.AppendChild(rootNode);

                XmlElement positionNode = doc.CreateElement("StartPosition");
                positionNode.SetAttribute("X", "-1");
                positionNode.SetAttribute("Y", "-1");
                rootNode.AppendChild(positionNode);

                XmlWriterSettings set = new XmlWriterSettings();
                // Written as UTF-8 without a byte order mark, indented.
                set.Encoding = new System.Text.UTF8Encoding(false);
                set.Indent = true;
                XmlWriter wr = XmlWriter.Create(SyveTra.GigabitSystem.Common.ConstValue.CONFIG_FOLDER + "SyveTraexeconfig.xml", set);

                doc.Save(wr);
                wr.Flush();
                wr.Close();

                return true;
            }
            catch (Exception ex)
            {
                SaveExceptionLog(ex);
                return false;
            }


        }

        /// <summary>
        /// Writes the current window location into the position file, creating the AppConfig and
        /// StartPosition nodes when missing; Dispose calls it with null arguments.
        /// </summary>
        private void FormMain_LocationUpdateChanged(object sender, EventArgs e)
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                // Load throws when the file is missing or malformed; the catch logs it and the
                // position is not saved.
                doc.Load(SyveTra.GigabitSystem.Common.ConstValue.CONFIG_FOLDER + "SyveTraexeconfig.xml");

                XmlElement rootNode = (XmlElement)doc.SelectSingleNode("/AppConfig");
                if (rootNode == null)
                {
                    rootNode = doc.CreateElement("AppConfig");
                    doc.AppendChild(rootNode);
                }

                XmlElement positionNode = (XmlElement)doc.SelectSingleNode("/AppConfig/StartPosition");
                if (positionNode == null)
                {
                    positionNode = doc.CreateElement("StartPosition");
                    rootNode.AppendChild(positionNode);
                }

                // Coordinates are written as plain integers, which MainStartPosition parses back
                // with Int32.TryParse.
                positionNode.SetAttribute("X", Location.X.ToString());
                positionNode.SetAttribute("Y", Location.Y.ToString());

                doc.Save(SyveTra.GigabitSystem.Common.ConstValue.CONFIG_FOLDER + "SyveTraexeconfig.xml");
            }
            catch (Exception ex)
            {
                SaveExceptionLog(ex);
            }
        }

        #endregion

        /// <summary>
        /// Entering the demo requires a successful login dialog; leaving it needs no prompt.
        /// </summary>
        private void ToolStripMenuItem_Demo_Click(object sender, EventArgs e)
        {
            if (_curSystemType != SystemType.TestSystem)
            {
                //弹出用户密码验证窗体
                using (Frm_UserLogin frm = new Frm_UserLogin(DEMOUGER_USER_PW))
                {
                    frm.UpdateLanguage(_frmUserLoginLangFile, _protocalLangFile);
                    if (frm.ShowDialog(this) == DialogResult.OK)
                    {
                        //进入高级模式
                        _userLoginInfo.UserLoginType = SyveTra.GigabitSystem.Common.UserLoginType.Debuger;
                        ChangeToolStripStatus(_userLoginInfo.UserLoginType);

                        if (_displayAdjustment != null && !_displayAdjustment.IsDisposed)
                        {
                            _displayAdjustment.CurUserLogonType = SyveTra.GigabitSystem.Common.UserLoginType.Advanced;
                        }
                        if (_ledScreenConfig != null && !_ledScreenConfig.IsDisposed)
                        {
                            _ledScreenConfig.CurUserLoginType = _userLoginInfo.UserLoginType;
                        }
                    }
                    else
                    {
                        return;
                    }
                }
            }
            // From here the steps match ToolStripMenuItem_enterDemo_Click, except that
            // ToolStripMenuItem_Demo's text is updated.
            CloseAllModule();

            TerminateServerProxy();

            string title = "";      //切换参数
            //demo操作
            if (_curSystemType != SystemType.TestSystem) //切换到演示系统
            {
                // The type is remembered so that leaving the demo can restore the system that was
                // active before.
                _lastSystemType = _curSystemType;      //记下记录之前系统类型
                InitalizeServerProxy(SystemType.TestSystem);

                RegisterToServer(SystemType.TestSystem);

                if (!SyveTra.GigabitSystem.Common.CustomTransform.GetLanguageString("ExitDemoMode", _hsLangTable, out title))
                {
                    title = "退出演示模式";
                }
            }
            else
            {
                InitalizeServerProxy(_lastSystemType);
                RegisterToServer(_lastSystemType);

                if (!SyveTra.GigabitSystem.Common.CustomTransform.GetLanguageString("EnterDemoMode", _hsLangTable, out title))
                {
                    title = "进入演示模式";
                }

                this.Text = _windowsName;
            }

            // Reconnects with the newly built proxy before the menu text and equipment view are
            // updated.
            toolStripMenuItem_Reconnect_Click(null, null);

            ToolStripMenuItem_Demo.Text = title;

            OnEquipmentChangeEvent(null, null);
        }

        private void WriteText(string msg)
        {
            try
            {
                lock (_writeTextLock)
                {
                }
            }
            catch (Exception)
            {
            }
        }

        //自动校正菜单栏  点击事件
        private void ToolStripMenuItem_AdjustLines_Click(object sender, EventArgs e)
        {
            // The auto-adjust window is modeless and reused; a disposed one is replaced with a new
            // instance bound to the current proxy.
            if (_frm_AdjustLines == null || _frm_AdjustLines.IsDisposed)
            {
                _frm_AdjustLines
                    = new SyveTra.GigabitSystem.UI.Form_AdjustLines(_proxy, _allCommPortLedDisplayDic);
                _frm_AdjustLines.UpdateFont(_softwareFont);
                _frm_AdjustLines.UpdateLanguage(_frm_AdjustLinesFile, _protocalLangFile);

                _frm_AdjustLines.Show();
            }
            else
            {
                _frm_AdjustLines.UpdateFont(_softwareFont);
                _frm_AdjustLines.UpdateLanguage(_frm_AdjustLinesFile, _protocalLangFile);

                // A minimized window is restored first, since Activate alone leaves it minimized.
                if (_frm_AdjustLines.WindowState == FormWindowState.Minimized)
                {
                    _frm_AdjustLines.WindowState = FormWindowState.Normal;
                }
                _frm_AdjustLines.Activate();
            }
        }

        //恢复自动校正屏体  点击事件
        private void ToolStripMenuItem_RestoreAdjustLine_Click(object sender, EventArgs e)
        {
            // Same reuse pattern as the auto-adjust window; it also reads its texts from
            // _frm_AdjustLinesFile.
            if (_form_Recovery == null || _form_Recovery.IsDisposed)
            {
                _form_Recovery
                    = new SyveTra.GigabitSystem.UI.Form_Recovery(_proxy, _allCommPortLedDisplayDic);
                _form_Recovery.UpdateFont(_softwareFont);
                _form_Recovery.UpdateLanguage(_frm_AdjustLinesFile, _protocalLangFile);

                _form_Recovery.Show();
            }
            else
            {
                _form_Recovery.UpdateFont(_softwareFont);
                _form_Recovery.UpdateLanguage(_frm_AdjustLinesFile, _protocalLangFile);

                if (_form_Recovery.WindowState == FormWindowState.Minimized)
                {
                    _form_Recovery.WindowState = FormWindowState.Normal;
                }
                _form_Recovery.Activate();
            }
        }

        //窗体关闭时出发，保存位置到配置文件
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The position is saved before base.Dispose, while Location can still be read, so
            // every disposal of the form rewrites the position file.
            FormMain_LocationUpdateChanged(null, null);

            base.Dispose(disposing);
        }
    }
}
