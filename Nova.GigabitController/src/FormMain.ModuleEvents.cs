/*
 * Handles the main form's reactions to device, screen and tool events. It switches the system type
 * by rebuilding the server proxy, and turns card types, port names and equipment counts into
 * localized label text with Chinese fallbacks. It keeps per-port screen, modulation and redundancy
 * lists in step with the screen config form, pauses the monitor thread while parameters download
 * or points are detected, and reports hardware saves through a message box and a waiting form. It
 * creates, shows and stops the monitor and function card windows and reloads every child window's
 * language. Calls that can come from other threads are re-issued on the UI thread through Invoke.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;
using Nova.FuncCard.UI;
using SyveTra.GigabitSystem;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.CommonInfoAccessor;
using SyveTra.GigabitSystem.UI;
using SyveTra.Message.Client;
using Nova.Resource.Language;

namespace Nova.GigabitController
{
    /// <summary>
    /// 主窗口。
    /// </summary>
    public partial class FormMain : Form, ILCTFunctionForm
    {
        #region private method

        /// <summary>
        /// 按控制系统处理的扩展发送卡类型 0x9101 (37121)
        /// </summary>
        private const NSCardType CONTROLLER_CARD_TYPE_EX = (NSCardType)0x9101;

        /// <summary>
        /// 改变系统的类型
        /// </summary>
        /// <param name="sysType">系统类型</param>
        private void ChangeSystemType(SystemType sysType)
        {
            // 如果当前系统类型就是所切换的系统类型，则不进行切换。
            if (this._curSystemType == sysType)
            {
                return;
            }
            // Only the asynchronous and synchronous figure types set a field rate. Any other type
            // keeps the rate already in _senderProp.
            if (sysType== SystemType.Asynchronous )//异步
            {
                this._senderProp.FieldRate = 30; //当先确认是异步时不用根据场地扫描来设置
            }
            else if (sysType == SystemType.SynchronousFigure)//同步
            {
                this._senderProp.FieldRate = 60;
            }

            // The old proxy is terminated before a new one is built for sysType, so two proxies
            // are not active together. This method itself does not assign _curSystemType.
            this.TerminateServerProxy();
            this.InitalizeServerProxy(sysType);
        }

        /// <summary>
        /// 获取发送卡类型
        /// </summary>
        /// <param name="cardType">发送卡类型</param>
        /// <returns>发送卡类型</returns>
        private string NSCardTypeToString(NSCardType cardType)
        {
            string typeName = string.Empty;
            // Each branch looks up a key in _hsLangTable and falls back to built-in Chinese text
            // when the lookup fails.
            switch (cardType)
            {
                // Communication, WIFI and the extended 0x9101 type share one label. For example, a
                // card reported as 0x9101 is shown with the ControllerSystem text.
                case NSCardType.TYPE_COM:    // 0X0001 (1) 通讯卡
                case NSCardType.TYPE_WIFI:   // 0x0101 (257),WIFI卡
                case CONTROLLER_CARD_TYPE_EX: // 0x9101 (37121)
                    if (!CustomTransform.GetLanguageString("ControllerSystem", this._hsLangTable, out typeName))
                    {
                        typeName = "控制系统";
                    }
                    break;
                case NSCardType.TYPE_TV:     // 0x2101 (8449) 电视卡
                    if (!CustomTransform.GetLanguageString("TVCard", this._hsLangTable, out typeName))
                    {
                        typeName = "电视卡";
                    }
                    break;
                case NSCardType.TYPE_FUNC:   // 0x8101 (33025)功能卡
                    if (!CustomTransform.GetLanguageString("FunctionCard", this._hsLangTable, out typeName))
                    {
                        typeName = "多功能卡";
                    }
                    break;
                // Any card type not listed above is shown with the Unknown text.
                default:
                    if (!CustomTransform.GetLanguageString("Unknown", this._hsLangTable, out typeName))
                    {
                        typeName = "未知";
                    }
                    break;
            }
            return typeName;
        }

        /// <summary>
        /// 端口名称。
        /// </summary>
        /// <param name="portName">串口名称</param>
        /// <returns>解析之后的端口名称</returns>
        private string PortNameToString(string portName)
        {
            string strPortName = string.Empty;
            // Null and empty names both show the HaveNone text. Any other name, even one made of
            // spaces, is returned unchanged.
            if (portName == null || portName == string.Empty)
            {
                if (!CustomTransform.GetLanguageString("HaveNone", this._hsLangTable, out strPortName))
                {
                    strPortName = "无";
                }
            }
            else
            {
                strPortName = portName;
            }
            return strPortName;
        }

        /// <summary>
        /// 设备数量。
        /// </summary>
        /// <param name="equipmentCount">所选发送卡连接数量</param>
        /// <returns>解析之后的设备数量</returns>
        private string EquipmentCountToString(int equipmentCount)
        {
            string equipCount = string.Empty;
            // Zero is shown as unknown rather than "0". Other values are printed as they are, so 5
            // becomes "5" and a negative count keeps its minus sign.
            if (equipmentCount == 0)
            {
                if (!CustomTransform.GetLanguageString("Unknown", this._hsLangTable, out equipCount))
                {
                    equipCount = "未知";
                }
            }
            else
            {
                equipCount = equipmentCount.ToString();
            }
            return equipCount;
        }

        #endregion private method

        #region Connection menu event method

        /// <summary>
        /// 切换发送卡处理方法。
        /// </summary>
        /// <param name="sender">事件产生者</param>
        /// <param name="e">参数</param>
        private void PortSelectedChange(object sender, EventArgs e)
        {
            // The foreach casts each drop-down item to ToolStripMenuItem, so every item in that
            // list must be one. All items are unchecked before the clicked one is checked, which
            // leaves a single check mark.
            foreach (ToolStripMenuItem Dropmenu in this.toolStripMenuItem_changeDevice.DropDownItems)
            {
                Dropmenu.Checked = false;
            }

            ToolStripMenuItem menuItem = (ToolStripMenuItem)sender;
            menuItem.Checked = true;
            // The clicked item's Tag must hold a DeviceMenuInfo, or this cast throws.
            DeviceMenuInfo menuInfo = (DeviceMenuInfo)menuItem.Tag;
            // If the port is not in the proxy's equipment table, the check mark has already moved.
            // The selection properties and labels keep the previous device.
            if (!this._proxy.EquipmentTable.ContainsKey(menuInfo.SelectPortName))
            {
                return;
            }

            EquipmentInfo curEquipInfo = this._proxy.EquipmentTable[menuInfo.SelectPortName];
            // The module ID is mapped to a card type and then to display text. The three labels
            // show the port name, the equipment type count and that text.
            NSCardType hwCardType = CustomTransform.ModelIdToNSCarType(curEquipInfo.ModuleID);
            string hwCardTypeStr = this.NSCardTypeToString(hwCardType);

            // HWCardType and SelectedPortName are set before OnEquipmentChangeEvent runs, so that
            // handler reads the new device.
            this.HWCardType = hwCardType;
            this.SelectedPortName = menuInfo.SelectPortName;
           
            this.label_AsynComInfo.Text = menuInfo.SelectPortName;
            label_AsynTypeCountInfo.Text = curEquipInfo.EquipTypeCount.ToString();
            label_AsynTypeInfo.Text = hwCardTypeStr;

            // The equipment change handler is called directly with null sender and args.
            this.OnEquipmentChangeEvent(null, null);  
          
        }

        #endregion Connection menu event method

        #region Scan board capability event method

        /// <summary>
        /// 数据库变更。
        /// </summary>
        /// <param name="sender">事件产生者</param>
        /// <param name="e">参数</param>
        private void OnDataBaseChangeEvent(object sender, EventArgs e)
        {
            // Re-reads the cabinet database reference from the screen config form, so later uses
            // of _moduleCabinetDB see the changed database.
            this._moduleCabinetDB = this._ledScreenConfig.ModuleCabinetDB;
        }

        #endregion Scan board capability event method

        #region communication process

        /// <summary>
        /// 灯屏信息改变通知。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnScreenInfoChangedEvent(object sender, ScreenInfoChangedEventArgs e)
        {
            // A failed notification leaves all lists and the panel unchanged.
            if (e.IsSuccessful)
            {
                this._ledDisplayInfoList = e.LEDDisplayInfoList;
                // The per-port store is reset with this port's list before the loop below scans
                // AllCommPortLedDisplayDic.
                this.ResetCommDisplayInfoList(e.CommPortName, e.LEDDisplayInfoList);
                // Other ports are scanned only when this list is null or empty. Otherwise the flag
                // stays false and is not needed.
                bool haveOtherLEDDisplayInfo = false;
                if (this._ledDisplayInfoList == null || this._ledDisplayInfoList.Count == 0)
                {
                    if (AllCommPortLedDisplayDic.Count > 0)
                    {
                        foreach (string strKey in AllCommPortLedDisplayDic.Keys)
                        {
                            if (AllCommPortLedDisplayDic[strKey] != null && AllCommPortLedDisplayDic[strKey].Count != 0)
                            {
                                haveOtherLEDDisplayInfo = true;
                                break;
                            }
                        }
                    }
                }

                // The no-screen panel is shown only when this list is empty and no port in
                // AllCommPortLedDisplayDic has screens. For example, if port A reports none but
                // port B holds two screens, the panel stays hidden.
                if (this._ledDisplayInfoList == null || this._ledDisplayInfoList.Count <= 0)
                {
                    if (haveOtherLEDDisplayInfo)
                    {
                        this.panel_noScreenInfo.Visible = false;
                    }
                    else
                    {
                        this.panel_noScreenInfo.Visible = true;
                    }
                }
                else
                {
                    this.panel_noScreenInfo.Visible = false;
                }
            }
        }

        /// <summary>
        /// 发送卡调制模式信息改变通知。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnSenderModulationInfoChangedEvent(object sender, SenderModulationInfoChangedEventArgs e)
        {
            if (e.IsSuccessful)
            {
                // The form-level list is read from _ledScreenConfig, while the per-port reset uses
                // the list carried by the event for e.CommPortName.
                this.SenderModulationInfoList = this._ledScreenConfig.SenderModulationInfoList;
                this.ResetCommSenderModulationInfoList(e.CommPortName, e.SenderModulationInfoList);
            }
        }

        /// <summary>
        ///  下载屏参数开始消息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnScreenInfoBeginLoadProgramEvent(object sender, EventArgs e)
        {
            // Monitoring is paused here and resumed in OnScreenInfoEndLoadProgramEvent. Both
            // handlers do nothing when no monitor window exists.
            if (this._frmMonitor != null)
            {
                this._frmMonitor.PauseMonitorThread();
            }
        }

        /// <summary>
        /// 下载屏参数结束消息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnScreenInfoEndLoadProgramEvent(object sender, EventArgs e)
        {
            if (this._frmMonitor != null)
            {
                this._frmMonitor.ResumeMonitorThread();
            }
        }

        /// <summary>
        /// 冗余参数改变
        /// </summary>
        private void OnReduInformationChangeEvent(object sender, EventArgs e)
        {
            // Redundancy data is taken from _ledScreenConfig and stored under its
            // SelectedPortName. The event args are not read.
            this.SenderReduInfoList = this._ledScreenConfig.SenderReduInfoList;
            this.ResetCommReduInfo(this._ledScreenConfig.SelectedPortName, this._ledScreenConfig.SenderReduInfoList);
        }

        #endregion communication process

        #region 鬼系数测试完成事件

        /// <summary>
        /// 鬼系数测试完成事件。
        /// </summary>
        /// <param name="sender">事件产生者</param>
        /// <param name="e">参数</param>
        private void _frmPointDetect_CompletedDetectEvent(object sender, EventArgs e)
        {
            // Pairs with _frmPointDetect_BeginDetectEvent, which pauses the monitor thread while
            // the point detection test runs.
            if (this._frmMonitor != null)
            {
                this._frmMonitor.ResumeMonitorThread();
            }
        }

        /// <summary>
        /// 鬼系数测试开始事件。
        /// </summary>
        /// <param name="sender">事件产生者</param>
        /// <param name="e">参数</param>
        private void _frmPointDetect_BeginDetectEvent(object sender, EventArgs e)
        {
            if (this._frmMonitor != null)
            {
                this._frmMonitor.PauseMonitorThread();
            }
        }

        /// <summary>
        /// 向服务端保存当前型号卡的参数
        /// </summary>
        private void SaveHWParameters()
        {
            // Nothing is saved without a proxy, in demo mode, or when the screen config form is
            // absent.
            if (this._proxy != null && !this._isDemoMode && this._ledScreenConfig != null)
            {
                this._ledScreenConfig.SaveToHardware();
            }
        }

        /// <summary>
        /// 保存屏参数到硬件完成消息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        private void OnSaveScreenInfoCompelete(object sender, CommonInfoCompeleteArgs args)
        {
            string saveMsg = string.Empty;
            Nova.Windows.Forms.MessageBoxIconType msgType = Nova.Windows.Forms.MessageBoxIconType.Information;
            // Any result other than Successful shows the failure text with the Hand icon, not only
            // one particular error code.
            if (args.Result != CommonInfoCompeleteResult.Successful)
            {
                if (!CustomTransform.GetLanguageString("SaveParametersFault", this._hsLangTable, out saveMsg))
                {
                    saveMsg = "保存硬件参数失败！";
                }
                msgType = Nova.Windows.Forms.MessageBoxIconType.Hand;
            }
            else
            {
                if (!CustomTransform.GetLanguageString("SaveParametersSuccessful", this._hsLangTable, out saveMsg))
                {
                    saveMsg = "保存硬件参数成功！";
                }
                msgType = Nova.Windows.Forms.MessageBoxIconType.Information;
            }
            // The message box is shown first, then the waiting form is closed. Both helpers switch
            // to the UI thread themselves when needed.
            ShowCustomMessageBox(this, saveMsg, string.Empty, MessageBoxButtons.OK, msgType);
            CloseProcessForm();
        }

        /// <summary>
        /// 调用主窗口的messageBox
        /// </summary>
        /// <param name="parent"></param>
        /// <param name="sMsg"></param>
        /// <param name="sTitle"></param>
        /// <param name="Button"></param>
        /// <param name="messageType"></param>
        /// <returns></returns>
        private DialogResult ShowCustomMessageBox(Form parent, string sMsg, string sTitle, MessageBoxButtons Button, Nova.Windows.Forms.MessageBoxIconType messageType)
        {
            // Off the UI thread, the method re-enters itself through Invoke. Invoke waits for the
            // user to close the box and hands back its DialogResult.
            if (this.InvokeRequired)
            {
                ShowCustomMessageBoxDele doTask = new ShowCustomMessageBoxDele(this.ShowCustomMessageBox);
                return (DialogResult)this.Invoke(doTask, parent, sMsg, sTitle, Button, messageType);
            }
            else
            {
                return Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(parent, sMsg, sTitle, Button, messageType);
            }
        }

        /// <summary>
        /// 显示等待窗体;
        /// </summary>
        /// <param name="msg">等待窗体中的提示信息</param>
        /// <param name="isShowCancelButton">是否显示取消按钮</param>
        private void ShowProcessForm(string msg, bool isShowCancelButton)
        {
            // Invoke waits for the delegate to finish, and ShowDialog does not return until the
            // waiting form closes. A calling worker thread therefore stays blocked until the form
            // is closed.
            if (this.InvokeRequired)
            {
                ShowProcessFormDele doTask = new ShowProcessFormDele(this.ShowProcessForm);
                this.Invoke(doTask, msg, isShowCancelButton);
            }
            else
            {
                // A previous waiting form that is still alive is disposed first, so only the
                // newest one is kept in _processForm.
                if (_processForm != null && _processForm.IsDisposed == false)
                {
                    _processForm.Dispose();
                }

                // The cancel-button flag and text must be set before ShowDialog, because that call
                // blocks until the form closes.
                this._processForm = new Form_ProcessingEx();
                this._processForm.IsShowCancelButton = isShowCancelButton;
                this._processForm.ProcessText = msg;
                this._processForm.ShowDialog();
            }
        }

        /// <summary>
        /// 关闭等待窗体。
        /// </summary>
        private void CloseProcessForm()
        {
            // The close runs on the UI thread. A form that was never created or is already
            // disposed is skipped, so a second call has no effect.
            if (this.InvokeRequired)
            {
                CloseProcessFormDele dele = new CloseProcessFormDele(this.CloseProcessForm);
                this.Invoke(dele);
            }
            else
            {
                if (this._processForm != null && this._processForm.IsDisposed == false)
                {
                    this._processForm.Close();
                    this._processForm.Dispose();
                }
            }
        }

        #endregion

        #region 单行信息小窗体点击
        /// <summary>
        /// 单行显示信息窗体点击事件响应
        /// </summary>
        /// <param name="displayName"></param>
        /// <param name="curType"></param>
        private void OnOneErrInfoFrm_ClickErrInfoEvent(string displayName, MonitorDisplayType curType)
        {
            // A click switches the monitor window to the given display and type and shows it.
            // Language and font are re-applied on every click.
            if (this._frmMonitor != null && !this._frmMonitor.IsDisposed)
            {
                this._frmMonitor.SetDisplayPagesAndType(displayName, curType);

                if (!this._frmMonitor.Visible)
                {
                    this._frmMonitor.Visible = true;
                }
                this._frmMonitor.UpdateLanguage(this._monitorStatusLangFile, this._protocalLangFile);
                this._frmMonitor.UpdateFont(this._softwareFont);
            }
        }
        #endregion

        #region 实时监控
        /// <summary>
        /// 启动实时监控线程以及相应界面显示
        /// </summary>
        private void StartMonitor(bool isShowWin, bool isResetScreenInfo)
        {
            // Monitoring needs the proxy to be an LCTServerMessageProxy. With any other proxy this
            // method does nothing.
            if (!(this._proxy is LCTServerMessageProxy))
            {
                return;
            }

            // A monitor window is built only when none exists or the old one is disposed. Its
            // three handlers are attached here and detached in StopMonitor, and its thread starts
            // at once.
            if (this._frmMonitor == null || this._frmMonitor.IsDisposed)
            {
                this._frmMonitor = new Frm_MonitorStatusDisplay((LCTServerMessageProxy)this._proxy, this._phyDisplayInfoList, this._allCommPortLedDisplayDic, this._senderRedundancyDic);
                this._frmMonitor.UpdateLanguage(this._monitorStatusLangFile, this._protocalLangFile);
                this._frmMonitor.UpdateFont(this._softwareFont);
                this._frmMonitor.MonitorErrNotifyEvent += new MonitorErrNotifyEventHandler(this.OnMonitorErrNotify);
                this._frmMonitor.MonitorControlEvent += new MonitorControlEventHandler(this.MonitorContrlOneDisplay);
                this._frmMonitor.SetPowerPageIsManualEvent += new SetPowerModeIsManualEventHandler(this.SetPowerPageIsManual);
                this._frmMonitor.StartMonitorThread();
            }
            // An existing window gets its screen lists replaced only when isResetScreenInfo is
            // true. A newly built window already received them in its constructor.
            if (isResetScreenInfo)
            {
                this._frmMonitor.PhysicalScreenInfoList = this._phyDisplayInfoList;
                this._frmMonitor.ScreenInfoList = this._allCommPortLedDisplayDic;
                this._frmMonitor.CurSenderRedundancyDic = this._senderRedundancyDic;
            }
            // Language and font are refreshed only when the window is going from hidden to shown.
            // A false isShowWin hides the window but leaves its thread running.
            if (isShowWin)                
            {
                if (!this._frmMonitor.Visible)
                {
                    this._frmMonitor.UpdateLanguage(this._monitorStatusLangFile, this._protocalLangFile);
                    this._frmMonitor.UpdateFont(this._softwareFont);
                }
                this.SetChildFrmShowCenter(this, this._frmMonitor);
            }
            else
            {
                this._frmMonitor.Visible = false;
            }
        }

        /// <summary>
        /// 关闭实时监控线程及相应界面
        /// </summary>
        private void StopMonitor()
        {
            // Handlers are removed before the thread stops, and IsCloseFrm is set before Close.
            // The field keeps the form, and StartMonitor replaces it once IsDisposed is true.
            if (this._frmMonitor != null && !this._frmMonitor.IsDisposed)
            {
                this._frmMonitor.MonitorErrNotifyEvent -= new MonitorErrNotifyEventHandler(this.OnMonitorErrNotify);
                this._frmMonitor.MonitorControlEvent -= new MonitorControlEventHandler(this.MonitorContrlOneDisplay);
                this._frmMonitor.SetPowerPageIsManualEvent -= new SetPowerModeIsManualEventHandler(this.SetPowerPageIsManual);
                this._frmMonitor.IsCloseFrm = true;
                this._frmMonitor.StopMonitorThread();
                this._frmMonitor.Close();
            }
        }
        #endregion

        #region 功能卡
        /// <summary>
        /// 启动自定义调压线程以及功能卡界面显示
        /// </summary>
        private void StartCustomPowerControl(bool isShowFrm)
        {
            // The function card window also requires an LCTServerMessageProxy.
            if (!(this._proxy is LCTServerMessageProxy))
            {
                return;
            }

            // The custom power thread starts as soon as the window is created, even when isShowFrm
            // is false. The window can therefore exist and run while hidden.
            if (this._frmFuncCard == null || this._frmFuncCard.IsDisposed)
            {
                this._frmFuncCard = new Frm_FuncCardManagement((LCTServerMessageProxy)this._proxy);
                this._frmFuncCard.StartCustomPowerThread();
                this._frmFuncCard.UpdateLanguage(this._frmFuncCardLangFile, this._protocalLangFile);
                this._frmFuncCard.UpdateFont(this._softwareFont);
            }
            if (isShowFrm && !this._frmFuncCard.Visible)
            {
                this._frmFuncCard.Show();
            }
        }

        /// <summary>
        /// 关闭自定义调压线程及功能卡界面。
        /// </summary>
        private void StopCustomPowerControl()
        {
            // The thread is stopped before the form closes. Unlike StopMonitor, the field is set
            // to null, so the next StartCustomPowerControl always builds a new window.
            if (this._frmFuncCard != null)
            {
                this._frmFuncCard.StopCustomPowerThread();
                this._frmFuncCard.IsCloseFrm = true;
                this._frmFuncCard.Close();
                this._frmFuncCard = null;
            }
        }
        #endregion

        #region 调试工具面板

        /// <summary>
        /// 实时监控错误信息通知
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnMonitorErrNotify(object sender, MonitorFaultAndAlarmInfoNotifyArgs e)
        {
            // Raised by the monitor window. Off the UI thread the call is re-issued through
            // Invoke, which waits until the info panel has been updated.
            if (this.InvokeRequired)
            {
                OnMonitorErrNotifyDele doTask = new OnMonitorErrNotifyDele(this.OnMonitorErrNotify);
                this.Invoke(doTask, sender, e);
            }
            else
            {
                this._uc_MonitorInfo.UpdateCurErrInfo(e.FaultMonitorInfo, e.AlarmMonitorInfo, e.RefreshTypeInfo, e.MonitorValidInfo,e.RedundantStateInfoErrList);
            }
        }

        /// <summary>
        /// 单行显示实时监控消息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MonitorContrlOneDisplay(object sender, MonitorContrlInfoArgs e)
        {
            if (this.InvokeRequired)
            {
                MonitorControlEventHandler doTask = new MonitorControlEventHandler(this.MonitorContrlOneDisplay);
                this.Invoke(doTask, sender, e);
            }
            else
            {
                // The control time and result dictionary are stored in fields on every call. An
                // empty display text hides the link label instead of showing it blank.
                this._curCtrlTime = e.CtrlTime;
                this._ctrlResDic = e.CtrlResDic;

                if (e.DisplayStr == "")
                {
                    this.linkLabel_LastCtrlInfo.Visible = false;
                }
                else
                {
                    this.linkLabel_LastCtrlInfo.Text = e.DisplayStr;
                    this.linkLabel_LastCtrlInfo.Visible = true;
                }
            }
        }

        /// <summary>
        /// 设置当前功调压页为手动控制模式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SetPowerPageIsManual(object sender, SetPowerModeIsManualEventArgs e)
        {
            // Switches the function card window to its manual power page for the card address in
            // e. Nothing happens when that window has not been created.
            if (this.InvokeRequired)
            {
                SetPowerModeIsManualEventHandler doTask = new SetPowerModeIsManualEventHandler(this.SetPowerPageIsManual);
                this.Invoke(doTask, sender, e);
            }
            else
            {
                if (this._frmFuncCard != null)
                {
                    this._frmFuncCard.ChangePowerCtrlModePage(e.CurFCAddr, PowerPageType.PowerManualPage);
                }
            }
        }
        #endregion

        #region 界面语言改变和字体改变
        /// <summary>
        /// 根据界面语言标识进行控件资源文件的选择，
        /// 重新加载控件的字体值
        /// </summary>
        /// <param name="langFlag">语言类型标识</param>
        private void UpdateLanguage(string langFlag)
        {
            // Every resource path below is built as path + name + "." + langFlag + ".resources".
            // For example, with langFlag "en" and a name X, the file is APPLICATION_LANG_PATH +
            // "en\X.en.resources".
            string path = APPLICATION_LANG_PATH + langFlag + @"\";

            string lang = langFlag;
            this._testToolsLangFlag = langFlag;

            this._ledScreenConfigLangFile = path + STR_SCREEN_CONFIG + "." + lang + ".resources";
            this._proHDLangFile = path + STR_PROHD_LOADP + "." + lang + ".resources";
            this._displayAdjustLangFile = path + STR_DISPLAY_ADJUST + "." + lang + ".resources";
            this._databaseLangFile = path + STR_DATABASE + "." + lang + ".resources";
            this._protocalLangFile = path + STR_PROTOCAL + "." + lang + ".resources";
            this._correctionLangFile = path + STR_CORRECTION + "." + lang + ".resources";
            this._screenCtrlLangFile = path + STR_SCREEN_CONTROL + "." + lang + ".resources";
            this._frmMainLangFile = path + STR_FORMMAIN + "." + lang + ".resources";
            this._monitorStatusLangFile = path + STR_MONITOR + "." + lang + ".resources";
            this._frmFuncCardLangFile = path + STR_FUNC_CARD + "." + lang + ".resources";

            // The login and global setting forms use the main form's resource file rather than
            // their own.
            this._frmUserLoginLangFile = this._frmMainLangFile;
            this._frmGlobalLangFile = this._frmMainLangFile;
            
            this._frmHWInfoLangFile = path + STR_HWINFO + "." + lang + ".resources";
            this._frmCommunicationLangFile = path + STR_COMMUNICATION + "." + lang + ".resources";
            this._frmWriteEDIDLangFile = path + STR_EDID + "." + lang + ".resources";
            this._frmScreenManagerLangFile = path + STR_SCREENMANAGER + "." + lang + ".resources";
            this._frmPointDetectLangFile = path + STR_POINTDETECT + "." + lang + ".resources";
            this._frmStroeSettingFile = path + STR_STORESETTING + "." + lang + ".resources";
            this._frmColorRestoreFile = path + STR_COLORRESTORE + "." + lang + ".resources";
            this._frmExternalProgramLangFile = path + STR_EXTERNALPROGRAM+ "." + lang + ".resources";
            this._frmLightPlankFlashLangFile = path + STR_LIGHTPLANKFLASH + "." + lang + ".resources";
            this._frmVirtualModeLangFile = path + STR_VIRTUALMODE + "." + lang + ".resources";
            this._frmScanBdRelayLangFile = path + STR_SCANBDREPLAY + "." + lang + ".resources";
            this._frmSender660LangFile = path + STR_SENDER660_CFG + "." + lang + ".resources";

            this._multiBatchControlFile = path + STR_MULTIBATCHCONTROL + "." + lang + ".resources";
            this._frm_AdjustLinesFile = path + STR_ADJUSTLINES + "." + lang + ".resources";

            this._frmLoadProgram = path + STR_FRMLOADPROGRAM + "." + lang + ".resources";
            // When the screen config form does not exist or is disposed, its static language data
            // is updated instead.
            if (this._ledScreenConfig != null && !this._ledScreenConfig.IsDisposed)
            {
                this._ledScreenConfig.UpdateLanguage(this._ledScreenConfigLangFile,this._protocalLangFile);
            }
            else
            {
                Form_LEDScreenConfig.UpdateStaticLanguage(this._ledScreenConfigLangFile,this._protocalLangFile);
            }

            // Each child window is updated only if it exists and is not disposed. Its new file
            // path is stored in the field either way.
            if (this._displayAdjustment != null && !this._displayAdjustment.IsDisposed)
            {
                this._displayAdjustment.UpdateLanguage(this._displayAdjustLangFile,this._protocalLangFile);
            }
            
            if (this._screenCtrl != null && !this._screenCtrl.IsDisposed)
            {
                this._screenCtrl.UpdateLanguage(this._screenCtrlLangFile,this._protocalLangFile);
            }

            if (this._frmFuncCard != null && !this._frmFuncCard.IsDisposed)
            {
                this._frmFuncCard.UpdateLanguage(this._frmFuncCardLangFile, this._protocalLangFile);
            }

            if (this._frmGlobalSetting != null && !this._frmGlobalSetting.IsDisposed)
            {
                this._frmGlobalSetting.UpdateLanguage(this._frmGlobalLangFile,this._protocalLangFile);
            }

            if (this._correctionFrm != null && !this._correctionFrm.IsDisposed)
            {
                this._correctionFrm.UpdateLanguage(this._correctionLangFile,this._protocalLangFile);
            }

            // _commuMessageForm is used without a null check, so it must already exist whenever
            // the language changes.
            this._commuMessageForm.UpdateLanguage(this._frmCommunicationLangFile,this._protocalLangFile);

            if (this._frmMonitor != null && !this._frmMonitor.IsDisposed)
            {
                this._frmMonitor.UpdateLanguage(this._monitorStatusLangFile,this._protocalLangFile);
            }

            if (this._dataBaseManager != null && !this._dataBaseManager.IsDisposed)
            {
                this._dataBaseManager.UpdateLanguage(this._databaseLangFile,this._protocalLangFile);
            }

            if (this._frmWriteEDID != null && !this._frmWriteEDID.IsDisposed)
            {
                this._frmWriteEDID.UpdateLanguage(this._frmWriteEDIDLangFile,this._protocalLangFile);
            }

            if (this._frmHwInfo != null && !this._frmHwInfo.IsDisposed)
            {
                this._frmHwInfo.UpdateLanguage(this._frmHWInfoLangFile,this._protocalLangFile);
            }

            if (this._frmCombineManager != null && !this._frmCombineManager.IsDisposed)
            {
                this._frmCombineManager.UpdateLanguage(this._frmScreenManagerLangFile, this._protocalLangFile);
            }

            if (this._frmPointDetect != null && !this._frmPointDetect.IsDisposed)
            {
                this._frmPointDetect.UpdateLanguage(this._frmPointDetectLangFile, this._protocalLangFile);
            }
            
            if (this._frmStroeSetting != null && !this._frmStroeSetting.IsDisposed)
            {
                this._frmStroeSetting.UpdateLanguage(this._frmStroeSettingFile, this._protocalLangFile);
            }

            if (this._frmColorRestore != null && !this._frmColorRestore.IsDisposed)
            {
                this._frmColorRestore.UpdateLanguage(this._frmColorRestoreFile, this._protocalLangFile);
            }
            if (this._frmLightPlankFlash != null && !this._frmLightPlankFlash.IsDisposed)
            {
                this._frmLightPlankFlash.UpdateLanguage(this._frmLightPlankFlashLangFile, this._protocalLangFile);
            }
            if (this._frmScanBdRelay != null && !this._frmScanBdRelay.IsDisposed)
            {
                this._frmScanBdRelay.UpdateLanguage(this._frmScanBdRelayLangFile, this._protocalLangFile);
            }
            if (this._frmSender660Setting != null && !this._frmSender660Setting.IsDisposed)
            {
                this._frmSender660Setting.UpdateLanguage(this._frmSender660LangFile, this._protocalLangFile);
            }
            if (this._multiBatchControl!=null && !this._multiBatchControl.IsDisposed)
            {
                this._multiBatchControl.UpdateLanguage(this._multiBatchControlFile, this._protocalLangFile);
            }

            if (this._loadProgram != null && !this._loadProgram.IsDisposed)
            {
                this._loadProgram.UpdateLanguage(this._frmLoadProgram, this._protocalLangFile);
            }

            if (this._frm_AdjustLines != null && !this._frm_AdjustLines.IsDisposed)
            {
                this._frm_AdjustLines.UpdateLanguage(this._frm_AdjustLinesFile, this._protocalLangFile);
            }

            if (this._form_Recovery != null && !this._form_Recovery.IsDisposed)
            {
                this._form_Recovery.UpdateLanguage(this._frm_AdjustLinesFile, this._protocalLangFile);
            }

            // After all child windows, the two-argument overload reloads the main form's own texts
            // from its resource file.
            this.UpdateLanguage(this._frmMainLangFile,this._protocalLangFile);

            // Flags are compared ignoring case. A match with STR_LANG_ZHCN picks the Chinese font,
            // STR_LANG_KOKR the Korean font, and any other flag the English font. _softwareFont is
            // also what later monitor and function card windows receive.
            if (langFlag.ToLower() == STR_LANG_ZHCN.ToLower())
            {
                this._softwareFont = this._zhchFont;
            }
            else if (langFlag.ToLower()==STR_LANG_KOKR.ToLower())
            {
                this._softwareFont = this._kokrFont;
            }
            else
            { 
                this._softwareFont = this._enFont;
            }

            this.UpdateFont(this._softwareFont);
            // Error notice texts are read from the main form's resource file into
            // _errorFrmHashTable.
            MultiLanguageUtils.ReadLanguageResource(this._frmMainLangFile, "Form_ErrorNotice", out this._errorFrmHashTable);

            // The title is rebuilt from _windowsName each time, so repeated language changes do
            // not pile up suffixes. The demo text is added after any no-hardware text, giving
            // name(no-hardware text)--demo text.
            if (this._isNoHardware)
            {
                string noHardware = string.Empty;
                if (!CustomTransform.GetLanguageString("NoHardware", this._hsLangTable, out noHardware))
                {
                    noHardware = "未检测到发送卡";
                }
                this.Text = this._windowsName + "(" + noHardware + ")";
            }
            else
            {
                this.Text = this._windowsName;
            }
            if (this._curSystemType == SystemType.TestSystem)
            {
                string demoMode = string.Empty;
                if (!CustomTransform.GetLanguageString("DisplayDemoMode", this._hsLangTable, out demoMode))
                {
                    demoMode = "演示模式";
                }
                this.Text += "--" + demoMode;
            }
        }
        #endregion
    }
}
