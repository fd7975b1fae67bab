/*
 * Keeps the main form in step with the device-connection service and runs its toolbar, menu and
 * close logic. When the equipment table changes it rebuilds the list of ports whose card is a
 * system controller and starts asynchronous reads on the first of them; each read reports back
 * through a callback method of the form. Finished requests are moved onto the UI thread and
 * matched by their string tag to show a message or to set the detected card type. Toolbar handlers
 * share the _stripBtLockState flag so that a click cannot re-enter while a module window is being
 * prepared, and they reuse cached child forms until those are disposed. Closing can first save
 * parameters to hardware, then tears down the proxy, watchers and started processes and ends the
 * process.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;

using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.HWConfigAccessor;
using SyveTra.GigabitSystem.CommonInfoAccessor;
using SyveTra.GigabitSystem.UI;
using SyveTra.GigabitSystem.Dvi;

using Nova.Pluto.UI;
using Nova.Equipment.Protocol;
using Nova.Equipment.Protocol.TGProtocol;
using Nova.Message.Common;
using Nova.Windows.Forms;
using Nova.Windows.Forms.AcceleratorKeyBase;


using SyveTra.Message.Client;
using SyveTra.LCTServerProxy;
using SyveTra.GigabitSystem.LCTCommMessageHandle;
using Nova.Control.ModuleCabinetControl;
using SyveTra.GigabitSystem.ModuleCabinetDataBase;

using SyveTra.GigabitSystem.FileAccessor;
using SyveTra.GigabitSystem.Common.Tool;
using SyveTra.GigabitSystem.Common.GerneralUIParaset;
using Nova.Resource.Language;
using Nova.Diagnostics;
using Nova.IO.Port;
using Nova.IO.CommunicationTransport;
using SyveTra.GigabitSystem.Common.DllLib;
using SyveTra.GigabitSystem.Common.DataSaveAndCheck;
using SyveTra.GigabitSystem.UI.SingleInfoShowForm;
using SyveTra.GigabitSystem.UI.FunctionModuleUIEntity.ModuleBase;
using SyveTra.GigabitSystem.UI.FrameBase;
using Nova.FuncCard.UI;

namespace Nova.GigabitController
{
    public partial class FormMain : Form, ILCTFunctionForm
    {
        /// <summary>
        /// Reacts to a change of server or process. It refreshes the device list from the proxy's
        /// table, then picks a software mode from the device counters. With devices present and the
        /// proxy registered, it rebuilds the controller port lists and starts the first port's
        /// reads.
        /// </summary>
        private void OnEquipmentChangeEvent(object sender, EventArgs e)
        {
            //当前发生了服务器改变 或者进程改变
            ChangeDeviceList(_proxy.EquipmentTable);
            // No control system and no other device: the software mode is switched with true and
            // the LED display data is replaced by an empty dictionary.
            if (_controlSystemCount == 0 && _otherDeviceCount == 0)
            {
                ChangeSoftwareMode(true);
                //机器连接状态发生变化
                _tempCommPortLedDisplayDict = new Dictionary<string, List<ILEDDisplayInfo>>();
                // A fresh empty dictionary goes through the AllCommPortLedDisplayDic property, so
                // readers of that property see no displays at all and no entries from the last
                // connection.
                AllCommPortLedDisplayDic = _tempCommPortLedDisplayDict;
                // This early return also skips the ResetSendDVIEnableTimer call at the end of the
                // method.
                return;
            }
            else
            {
                ChangeSoftwareMode(false);
                // When the proxy is not registered, the old port lists and read cursors stay as
                // they were.
                if (_proxy.IsRegisted)
                {

                    // The three collections are rebuilt from scratch on every change, so ports
                    // that have gone away are dropped. They are filled in the same loop, so index
                    // i in _sysCOMReadList and in _sysCOMNameList names the same port.
                    _sysCOMReadList = new List<ReadSysCOMInfo>();
                    _sysCOMSenderDict = new Dictionary<string, SenderProperty>();
                    _sysCOMNameList = new List<string>();

                    // Both read cursors restart at zero to match the newly built lists.
                    _curReadComIndex = 0;
                    _curReadSenderIndex = 0;
                    // The table is walked under the proxy's EquimentObject lock, so code that
                    // takes the same lock cannot change it during the loop.
                    lock (_proxy.EquimentObject)
                    {
                        foreach (string commPort in _proxy.EquipmentTable.Keys)
                        {
                            EquipmentInfo equInfo = _proxy.EquipmentTable[commPort];
                            // The module ID reported by the device is mapped to a card type. Only
                            // ports whose type counts as a system controller are kept below.
                            NSCardType curCardType = CustomTransform.ModelIdToNSCarType(equInfo.ModuleID);

                            //控制系统时，便保持通讯口
                            if (CustomTransform.IsSystemController(curCardType))
                            {
                                _sysCOMReadList.Add(new ReadSysCOMInfo(commPort, curCardType));
                                _sysCOMSenderDict.Add(commPort, new SenderProperty());
                                _sysCOMNameList.Add(commPort);
                            }
                        }
                    }

                    {
                        // Only the first controller port is read here. The temporary screen and
                        // redundancy dictionaries are created anew just before, so results from
                        // this pass collect into empty containers.
                        if (this._sysCOMReadList.Count > 0)
                        {
                            string portName = this._sysCOMReadList[0].PortName;
                            NSCardType cardType = this._sysCOMReadList[0].HWCardType;
                            _tempCommPortLedDisplayDict = new Dictionary<string, List<ILEDDisplayInfo>>();
                            _tempRedundancyDict = new Dictionary<string, List<SenderRedundancyInfo>>();

                            // Runs asynchronously; the result arrives in
                            // OnReadScreenInfoCompelete.
                            ReadOneCommPortScreenInfo(portName, cardType);

                        }


                        if (this._sysCOMNameList.Count > 0)
                        {
                            // Reads the inherent sender settings of the first controller port;
                            // OnCompleteReadSenderInherent receives the result.
                            ReadOneCommPortSenderInherent(this._sysCOMNameList[0]);
                        }

                        // Both lists grow together in the loop above, so a non-zero count here
                        // also means _sysCOMReadList[0] exists for the card type argument.
                        if (this._sysCOMNameList.Count > 0)
                        {
                            _tempSenderModulationDict = new Dictionary<string, List<SenderModulationInfo>>();
                            ReadOneCommPortSenderModulation(this._sysCOMNameList[0], this._sysCOMReadList[0].HWCardType);
                        }
                    }
                }
            }
            ResetSendDVIEnableTimer();
        }

        /// <summary>
        /// Called when the service process restarts. It only writes a trace line and calls the
        /// timer reset.
        /// </summary>
        private void FormMain_ServerProcessChanged(object sender, EventArgs e)
        {
            Trace.WriteLine("服务重启......");
            ResetSendDVIEnableTimer();
        }


        private void ResetSendDVIEnableTimer()
        {
        }

        private void TimerSendVirtualEnable(object state)
        {
        }

        /// <summary>
        /// Refreshes the device list only when the port that finished connecting is the one
        /// currently selected.
        /// </summary>
        private void OnCompleteConnectEquipment(object sender, ConnectEquipmentEventArgs e)
        {
            //LCTServerProxy先发一个通知然后再发关于是否链接的事件，所以不会相互影响
            if (e.PortName == _selectedPortName)
            {
                ChangeDeviceList(_proxy.EquipmentTable);
            }
        }

        private void BeginRequestDealing(object sender, BeginPackageRequestEventArgs e)
        {
        }

        /// <summary>
        /// 请求处理完之后调用的方法
        /// </summary>
        /// <param name="sender">事件发生者</param>
        /// <param name="e">结束事件参数</param>
        private void CompleteRequestDealing(object sender, CompletePackageRequestEventArgs e)
        {
            // The completion event can come from a worker thread. In that case the handler calls
            // itself again through the synchronous Invoke with the same arguments, and that second
            // call takes this first branch on the UI thread.
            if (this.InvokeRequired == false)
            {
                // A completion without a request object is ignored.
                if (e.Request != null)
                {
                    string requestTag = e.Request.Tag;
                    // The request's Tag holds the string marker set by the sender. No tag, or one
                    // that is not known, matches none of the branches.
                    RequestComplete(e.Request.PackResult, e.Request.CommResult, (AckResults)e.Request.AckCode, requestTag, e.Request);
                }
            }
            else
            {
                Invoke(new CompletePackageRequestEventHandler(
                    CompleteRequestDealing), new object[] { sender, e });

            }
        }

        /// <summary>
        /// 所有发出消息的返回处理方法
        /// </summary>
        /// <param name="packageRes">底层服务响应结果</param>
        /// <param name="comRes">IO设备的响应结果</param>
        /// <param name="ackType">ACK回复码</param>
        /// <param name="strTag">发送者赋的发送标记</param>
        /// <param name="pack">请求包</param>
        private void RequestComplete(PackageResults packageRes, CommResults comRes, AckResults ackType, string strTag, PackageBase pack)
        {
            //底层服务底层响应动作有枚举结果
            if (ackType == AckResults.Successful && comRes == CommResults.SUCCESSFUL && packageRes == PackageResults.SUCCESS)
            {
                // Only reached when the ACK code, the IO result and the service result all report
                // success. If any one of them fails, for example a SUCCESS package result with a
                // failed ACK, control goes to the failure branch. Tags that have no branch there
                // show nothing.
                if (strTag == "SetEthernetPortScannerXY_Complete") //发送屏体信息成功了
                {
                    string strMessage = string.Empty;
                    // GetLanguageString returns false when the key is missing from _hsLangTable.
                    // The built-in text is then used instead; every message in this form follows
                    // this pattern.
                    if (!CustomTransform.GetLanguageString("SendScreenInfoSuccessful", _hsLangTable, out strMessage))
                    {
                        strMessage = "发送屏体信息到硬件成功！";
                    }
                    CustomMessageBox.ShowCustomMessageBox(this, strMessage, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                }
                else if (strTag == "ReadControllerModelId") //在读取硬件类型返回实际类型
                {
                    //现在发来的直接读取的是设备类型
                    int imoduleid;
                    // The request for this tag is cast to PackageRequestReadData and the model ID
                    // is parsed from its reply data.
                    TGProtocolParser.ParseControllerModelId((PackageRequestReadData)pack, out imoduleid);
                    HWCardType = CustomTransform.ModelIdToNSCarType(imoduleid);
                    OutPutDebugInfo("读取到设备类型:" + _hwCardType.ToString());
                    // A model ID that maps to no known card type stops further work: a warning is
                    // shown and the controls are disabled.
                    if (_hwCardType == NSCardType.NS_Unknown)
                    {
                        string sMessage = string.Empty;
                        if (!CustomTransform.GetLanguageString("NoModuleID", _hsLangTable, out sMessage))
                        {
                            sMessage = "设备类型未知，无法继续操作！";
                        }
                        CustomMessageBox.ShowCustomMessageBox(this, sMessage, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);

                        //程序使能均失效
                        EnabledControl(false);
                    }
                }
            }
            else
            {
                // Failure handling exists only for the hardware save tag and the model ID read. A
                // failed model ID read disables the controls just as an unknown type does.
                if (strTag == "SetSender_SoftwareSpace")
                {
                    string strMessage = string.Empty;
                    if (!CustomTransform.GetLanguageString("SaveScreenInfoFault", _hsLangTable, out strMessage))
                    {
                        strMessage = "屏体信息存储到硬件失败！";
                    }

                    CustomMessageBox.ShowCustomMessageBox(this, strMessage, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                }
                else if (strTag == "ReadControllerModelId")
                {
                    string sMessage = string.Empty;

                    if (!CustomTransform.GetLanguageString("UnknownDeviceType", _hsLangTable, out sMessage))
                    {
                        sMessage = "读取硬件类型失败，无法判断硬件种类！";
                    }
                    CustomMessageBox.ShowCustomMessageBox(this, sMessage, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);

                    //程序使能均失效,读取设备类型的时候发现类型未知应该不再允许操作
                    EnabledControl(false);
                }
            }
        }

        private void ReadDeviceType()
        {
        }

        private void GetReadScreenInfoCommPortList()
        {
        }

        /// <summary>
        /// 读取一个通讯口的屏体信息
        /// </summary>
        /// <param name="commPort">通信口名称</param>
        private void ReadOneCommPortScreenInfo(string commPort, NSCardType cardType)
        {
            // The accessor is stored in a field, so each call replaces the one from the previous
            // read.
            _screenInfoAccessor = new ScreenInfoAccessor(_proxy, cardType, commPort);
            _screenInfoAccessor.LoadDviScreenInfoFromHW(
                   new LoadCommonInfoCompeleteCallBack(OnReadScreenInfoCompelete));
        }

        private void ReadOneCommPortRedundancyInfo(string commPort, NSCardType cardType)
        {
            // Unlike the other readers, this accessor is a local; only the OnReadReduInfoComplete
            // callback works with its result.
            RedundancyInfoAccessor redundancyAccessor =
                new RedundancyInfoAccessor(_proxy, cardType, commPort);
            redundancyAccessor.LoadReduInfoFromHW(new LoadCommonInfoCompeleteCallBack(OnReadReduInfoComplete));

        }

        /// <summary>
        /// 读取一个发送卡的固有物理参数
        /// </summary>
        /// <param name="commPort">通信端口</param>
        private void ReadOneCommPortSenderInherent(string commPort)
        {
            _senderPropAccessor = new SenderPropertyAccessor(_proxy, commPort);
            // The port name is passed as the last argument, along with the callback.
            _senderPropAccessor.GetInherentSetting(0x00, new CompleteReadSenderInherent(OnCompleteReadSenderInherent), commPort);
        }

        private void ReadOneCommPortHDMIInfo(string commPort)
        {
            // Reuses the accessor created in ReadOneCommPortSenderInherent, so that method must
            // have run before this one for the field to be set.
            _senderPropAccessor.GetHDMISetting(0x00, new CompleteReadHDMIConfig(OnCompleteReadHDMISetting), commPort);
        }

        private void ReadOneCommPortSenderModulation(string commPort, NSCardType cardType)
        {
            // Stored in a field and replaced on each read; OnReadSenderModulationInfoComplete
            // receives the loaded data.
            _senderModulationInfoAccessor =
                    new SenderModulationInfoAccessor(
                                            _proxy, cardType, commPort);
            _senderModulationInfoAccessor.LoadSenderModulationInfoFromHW(
                                   new LoadCommonInfoCompeleteCallBack(OnReadSenderModulationInfoComplete));
        }

        #region WindowsMessageDealingFacade


        private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The flag is set before anything else, so it holds even when the close is later
            // cancelled.
            _bManualChangeSys = true;
            // A Windows shutdown skips the save prompt and goes straight to cleanup.
            if (e.CloseReason != CloseReason.WindowsShutDown)
            {
                // The prompt appears only when screen info or brightness data is flagged as
                // pending to save to hardware.
                if (_saveDataToHWInfo.IsSaveScreenInfo || _saveDataToHWInfo.IsSaveBrightAdjustInfo)
                {
                    string sMessage = string.Empty;
                    if (!CustomTransform.GetLanguageString("SaveForever", _hsLangTable, out sMessage))
                    {
                        sMessage = "正在退出程序：是否将参数固化到硬件？";
                    }

                    DialogResult res = CustomMessageBox.ShowCustomMessageBox(this, sMessage, "", MessageBoxButtons.YesNoCancel, MessageBoxIconType.Question);
                    switch (res)
                    {
                        case DialogResult.Yes:
                            // In demo mode "Yes" saves nothing. "No" falls out of the switch and
                            // closes without saving.
                            if (!_isDemoMode)
                            {
                                SaveHWParameters();
                            }
                            break;
                        case DialogResult.Cancel:
                            // Cancel returns before any cleanup, so the proxy, watchers and
                            // processes all stay alive.
                            e.Cancel = true;
                            return;
                    }

                }
            }

            // Cleanup order: scan profile, then proxy and resources, monitors, power control, UDP,
            // the combine file watcher and serial port matching. The last two use their fields
            // directly, so their Start methods must have run first.
            SaveScanProFile(ConstValue.SCANNER_PAGE_CONFIG_FILE, _scanBoardProp);
            FinallyClearResource();
            StopMonitor();
            StopCustomPowerControl();
            UnInitializeUDP();
            e.Cancel = false;

            StopCombineDisplayFileMonitor();
            StopSerilaPortMatch();

            // Environment.Exit ends the process at once with code 0, so nothing after this handler
            // in the normal close sequence runs.
            Environment.Exit(0);


        }

        /// <summary>
        /// Releases what the form holds: event subscriptions, the proxy registration, the database,
        /// the re-register timer and child processes. It also writes the program configuration to
        /// its file.
        /// </summary>
        private void FinallyClearResource()
        {
            if (_uc_MonitorInfo != null)
            {
                _uc_MonitorInfo.OneErrInfoFrm.ClickFaultOrAlarmInfoEvent -= new ClickOneTypeFaultOrAlarmInfoEventHandler(OnOneErrInfoFrm_ClickErrInfoEvent);
            }
            // The cast depends on the system type matching the proxy's real class; a mismatch
            // would throw InvalidCastException. Other system types skip unregistering, but
            // Terminate is still called.
            if (_curSystemType == SystemType.Synchronous)
            {
                ((LCTServerMessageProxy)_proxy).UnRegister();
            }
            else if (_curSystemType == SystemType.Asynchronous)
            {
                ((LCTServerNetProxy)_proxy).UnRegister();
            }
            _proxy.Terminate();

            if (_moduleCabinetDB != null)
            {
                _moduleCabinetDB.Close();
            }

            if (_reRegisterTimer != null)
            {
                _reRegisterTimer.Dispose();
            }
            ProgramConfig.SaveConfigFile(ConstValue.APPLICATION_CONFIG_FILE, _programConfig);

            // Each started process that is still running is asked to close its main window.
            // CloseMainWindow only sends the request and does not wait for the process to exit.
            for (int i = 0; i < _myStartProcessList.Count; i++)
            {
                if (!_myStartProcessList[i].HasExited)
                {
                    _myStartProcessList[i].CloseMainWindow();
                }
            }

            if (_frmPointDetect != null && !_frmPointDetect.IsDisposed)
            {
                // The point detection form is only flagged here; it is not closed directly.
                _frmPointDetect.IsCloseWindow = true;
            }
        }
        #endregion

        #region 窗口控件事件处理方

        /// <summary>
        /// Does nothing in the test system. Otherwise the device labels are reset to "unknown" text
        /// until fresh device information arrives, and then a new controller connection is
        /// requested.
        /// </summary>
        private void toolStripMenuItem_Reconnect_Click(object sender, EventArgs e)
        {
            if (_curSystemType == SystemType.TestSystem)
            {
                return;
            }
            string strTemp = string.Empty;
            if (!CustomTransform.GetLanguageString("Unknown", _hsLangTable, out strTemp))
            {
                strTemp = "未知";
            }

            label_ControlSystemCount.Text = strTemp;
            label_AsynComInfo.Text = strTemp;

            label_OtherDeviceCount.Text = strTemp;
            label_AsynTypeInfo.Text = strTemp;

            label_AsynTypeCountInfo.Text = strTemp;

            if (_curSystemType == SystemType.Synchronous)
            {
                _proxy.ConnectController();
            }
            else if (_curSystemType == SystemType.Asynchronous)
            {
                _proxy.ConnectController();
            }
        }

        private void toolStripMenuItem_CommuMessageList_Click(object sender, EventArgs e)
        {
            // The message list window is kept out of the taskbar and shown without an owner.
            _commuMessageForm.ShowInTaskbar = false;
            this._commuMessageForm.Show();
        }

        /// <summary>
        /// Shows the message form once when the flag is set and clears the flag. Later calls only
        /// bring the main form to the front.
        /// </summary>
        private void OnReShowMessageForm(object sender, EventArgs e)
        {
            if (_bShowMessageForm)
            {

                this._commuMessageForm.Show();
                _bShowMessageForm = false;
            }
            else
            {
                this.BringToFront();
            }
        }

        /// <summary>
        /// 打开模组库
        /// </summary>
        private void toolStripButton_dataBaseManager_Click(object sender, EventArgs e)
        {
            // A database must be open first; if the user does not select one, the library manager
            // is not opened.
            if (_moduleCabinetDB == null || !_moduleCabinetDB.IsOpenDataBase)
            {
                if (!SelectDataBase(Frm_SelectDataBase.CreateType.ModuleLib))
                {
                    return;
                }
            }

            // Interlocked.Exchange returns the old value. Only a caller that found 0 goes on, and
            // it leaves 1 in place until it resets it at the end. A click that arrives in between
            // reads 1 and is ignored.
            if (Interlocked.Exchange(ref _stripBtLockState, 1) == 0)
            {
                if (_dataBaseManager == null || _dataBaseManager.IsDisposed)
                {
                    // The manager form is created once and reused until disposed; language and
                    // font are applied only when it is created.
                    _dataBaseManager = new Form_ModuleCabinet();
                    _dataBaseManager.ModuleCabinetDataBse = _moduleCabinetDB;
                    _dataBaseManager.UpdateLanguage(_databaseLangFile, _protocalLangFile);
                    _dataBaseManager.UpdateFont(_softwareFont);
                }

                // HideOtherModules reports whether the switch to this module succeeded; the form
                // is shown centered only in that case.
                bool isSuccess = HideOtherModules(CurDisplayModule.LibraryManager);
                if (isSuccess)
                {
                    SetChildFrmShowCenter(this, _dataBaseManager);
                }

                Interlocked.Exchange(ref _stripBtLockState, 0);
            }
        }

        /// <summary>
        /// 点击“调节系列”按钮响应的事件
        /// </summary>
        private void toolStripButton_Brightness_Click(object sender, EventArgs e)
        {
            //当控制系统是集中式时，就会显示
            if (CustomTransform.IsSystemController(_hwCardType))
            {
                if (Interlocked.Exchange(ref _stripBtLockState, 1) == 0)
                {

                    // For controller cards the adjustment form is cached. Save state, login type,
                    // language and font are reapplied on every click, so changes made since the
                    // last opening take effect.
                    if (_displayAdjustment == null || _displayAdjustment.IsDisposed)
                    {

                        _displayAdjustment = new FrmMain_DisplayAdjustment
                            (_proxy, _scanBoardProp, _senderProp, _hwCardType,
                             _phyDisplayInfoList, _chipInherentPropertyDict, _senderRedundancyDic, _sysCOMSenderDict);
                    }

                    _displayAdjustment.SaveDataToHW = _saveDataToHWInfo;
                    _displayAdjustment.CurUserLogonType = _userLoginInfo.UserLoginType;
                    _displayAdjustment.UpdateLanguage(_displayAdjustLangFile, _protocalLangFile);
                    _displayAdjustment.UpdateFont(_softwareFont);

                    bool isSuccess = HideOtherModules(CurDisplayModule.Brightness);
                    if (isSuccess)
                    {
                        SetChildFrmShowCenter(this, _displayAdjustment);
                    }
                    Interlocked.Exchange(ref _stripBtLockState, 0);
                }
            }
            else if (_hwCardType == NSCardType.NS_Gigabit_DVI_Sender)
            {
                // For a DVI sender card a new adjustment form is opened as a modal dialog each
                // time and disposed when it closes. Other card types get no form at all.
                using (FrmMain_DisplayAdjustment frmAdjust =
                    new FrmMain_DisplayAdjustment(_proxy, _scanBoardProp, _senderProp, _hwCardType,
                         _phyDisplayInfoList, _chipInherentPropertyDict, _senderRedundancyDic, _sysCOMSenderDict))
                {
                    frmAdjust.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Counts down after the service has exited. Each tick rebuilds the message from two
        /// language strings plus the remaining seconds; at zero it closes all modules.
        /// </summary>
        private void timer_countDown_Tick(object sender, EventArgs e)
        {
            if (_countdownForm == null || _countdownForm.IsDisposed)
            {
                _countdownForm = new CustomMessageBox();
            }
            string sContent = string.Empty;
            string strVisible = string.Empty;

            if (!CustomTransform.GetLanguageString("CloseAllWindows", _hsLangTable, out sContent))
            {
                sContent = "底层服务已经退出，需要关闭所有操作窗口！";
            }

            strVisible = sContent + " \r\n\r\n";
            if (!CustomTransform.GetLanguageString("CountDown", _hsLangTable, out sContent))
            {
                sContent = "            倒计时：";
            }

            strVisible = strVisible + sContent + _currentCount.ToString() + " s";
            _countdownForm.Message = strVisible;

            // Setup happens only on the tick where the count equals TOTAL_COUNTDOWN. The box is
            // kept transparent while it is placed and shown, and is made opaque afterwards.
            if (_currentCount == TOTAL_COUNTDOWN)
            {
                _countdownForm.Opacity = 0;
                _countdownForm.StartPosition = FormStartPosition.CenterScreen;
                // Centers the box on the main form. With the main form at Left 100 and Width 800
                // and a box 300 wide, Left becomes 100 + (800 - 300) / 2 = 350.
                _countdownForm.Left = this.Left + (this.Width - _countdownForm.Width) / 2;
                _countdownForm.Top = this.Top + (this.Height - _countdownForm.Height) / 2;

                //If the window is not currently visible, make visible
                if (!_countdownForm.Visible)
                {
                    _countdownForm.Show(this);
                }
                _countdownForm.Opacity = 1;
            }

            // Counting down from 3, the ticks show 3, 2, 1 and 0; on the 0 tick the timer stops,
            // all modules close and the box is hidden.
            if (_currentCount == 0)
            {
                timer_countDown.Enabled = false;
                CloseAllModule();
                _countdownForm.Opacity = 0;
                _countdownForm.Hide();
            }
            // The decrement still runs after zero and leaves -1, but the timer is already off, so
            // no further tick uses it.
            _currentCount--;
        }

        private void toolStripButton_ColorTemper_Click(object sender, EventArgs e)
        {
        }

        private void toolStripButton_correction_Click(object sender, EventArgs e)
        {
            if (Interlocked.Exchange(ref _stripBtLockState, 1) == 0)
            {

                if (_correctionFrm == null || _correctionFrm.IsDisposed)
                {
                    // These are static properties and must be set before the constructor so that
                    // the new form can use them.
                    Frm_CorrectionConfig.ChipBuildInAttributeDict = _chipInherentPropertyDict;
                    Frm_CorrectionConfig.SenderProp = _senderProp;
                    _correctionFrm = new Frm_CorrectionConfig(
                             _proxy, new List<ILEDDisplayInfo>(), _hwCardType, _selectedPortName);

                    // Event handlers are attached only when the form is created, so reusing the
                    // cached form does not attach them twice.
                    _correctionFrm.BeginUploadCoefsEvent += new EventHandler(OnBeginUploadCoefsEvent);
                    _correctionFrm.EndUploadCoefsEvent += new EventHandler(OnEndUploadCoefsEvent);
                    _correctionFrm.FormClosing += new FormClosingEventHandler(OnCorrectionFrm_FormClosing);
                    _correctionFrm.CorrectionSwitchChangeEvent += new CorrectionSwitchChangeEventHandler(OncorrectionFrm_CorrectionSwitchChangeEvent);
                    // IsInitialize stays false while InitialForm runs and becomes true after it.
                    // The LED display data is assigned only after that point.
                    _correctionFrm.IsInitialize = false;

                    _correctionFrm.UpdateLanguage(_correctionLangFile, _protocalLangFile);
                    _correctionFrm.UpdateFont(_softwareFont);
                    _correctionFrm.InitialForm();

                    _correctionFrm.IsInitialize = true;
                    _correctionFrm.AllCommPortLedDisplayDic = _allCommPortLedDisplayDic;
                }

                // Demo mode, language and font are refreshed on every click, whether the form is
                // new or cached.
                _correctionFrm.IsDemoMode = _isDemoMode;
                _correctionFrm.UpdateLanguage(_correctionLangFile, _protocalLangFile);
                _correctionFrm.UpdateFont(_softwareFont);

                bool isSuccess = HideOtherModules(CurDisplayModule.Correction);
                if (isSuccess)
                {
                    SetChildFrmShowCenter(this, _correctionFrm);
                }

                Interlocked.Exchange(ref _stripBtLockState, 0);
            }
        }

        /// <summary>
        /// Opens screen control only for system controller cards, guarded by the same lock flag as
        /// the other module buttons.
        /// </summary>
        private void toolStripButton_screenCotrol_Click(object sender, EventArgs e)
        {

            //只有集中式时才修改
            if (CustomTransform.IsSystemController(_hwCardType))
            {

                if (Interlocked.Exchange(ref _stripBtLockState, 1) == 0)
                {
                    if (_screenCtrl == null || _screenCtrl.IsDisposed)
                    {
                        _screenCtrl = new Frm_ScreenCtrl(
                            _proxy, _hwCardType, _phyDisplayInfoList, _senderRedundancyDic);
                        _screenCtrl.UpdateLanguage(_screenCtrlLangFile, _protocalLangFile);
                        _screenCtrl.UpdateFont(_softwareFont);
                    }

                    bool isSuccess = HideOtherModules(CurDisplayModule.DisplayCtrl);
                    if (isSuccess)
                    {
                        SetChildFrmShowCenter(this, _screenCtrl);
                    }
                    Interlocked.Exchange(ref _stripBtLockState, 0);
                }
            }
        }

        private void toolStripMenuItem_plugIn_Click(object sender, EventArgs e)
        {

        }

        private void ToolStripMenuItem_CreateDB_Click(object sender, EventArgs e)
        {

        }

        private void ToolStripMenuItem_selectDB_Click(object sender, EventArgs e)
        {

        }


        /// <summary>
        /// 打开库管理界面
        /// </summary>
        private void ToolStripMenuItem_managerLib_Click(object sender, EventArgs e)
        {
            // Forwards to the toolbar handler with null arguments, which that handler does not
            // use.
            toolStripButton_dataBaseManager_Click(null, null);
        }

        private void ToolStripMenuItem_libManage_Click(object sender, EventArgs e)
        {
            toolStripButton_dataBaseManager_Click(null, null);
        }

        /// <summary>
        /// Three cases: no live form, so create and show one; a hidden form, so show it again; a
        /// visible form, so restore it if minimized and bring it to the front.
        /// </summary>
        private void toolStripButton_selfTest_Click(object sender, EventArgs e)
        {
            //点击的时候是关闭的，然后重新
            if (_selfTestFrm == null || _selfTestFrm.IsDisposed)
            {
                _selfTestFrm = new SelfTest(_proxy, _selectedPortName);

                _selfTestFrm.StartPosition = FormStartPosition.CenterParent;
                _selfTestFrm.Show(this);
                return;
            }

            if (!_selfTestFrm.IsDisposed && !_selfTestFrm.Visible)
            {
                _selfTestFrm.StartPosition = FormStartPosition.CenterParent;
                _selfTestFrm.Show(this);
                return;
            }

            if (!_selfTestFrm.IsDisposed && _selfTestFrm.Visible)
            {
                if (_selfTestFrm.WindowState == FormWindowState.Minimized)
                {
                    _selfTestFrm.WindowState = FormWindowState.Normal;
                }
                _selfTestFrm.BringToFront();
                return;
            }
        }

        private void ToolStripMenuItem_caculator_Click(object sender, EventArgs e)
        {
            if (!File.Exists(CACULATOR_PATH))
            {
                string strTemp = string.Empty;
                if (!CustomTransform.GetLanguageString("NotFileCacls", _hsLangTable, out strTemp))
                {
                    strTemp = "在系统目录下找不到计算器！";
                }

                CustomMessageBox.ShowCustomMessageBox(this, strTemp, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                return;
            }
            // The started process is kept in the list so that FinallyClearResource can ask it to
            // close when the form shuts down.
            Process myProcess = Process.Start(CACULATOR_PATH);
            _myStartProcessList.Add(myProcess);
        }

        private void ToolStripMenuItem_testTool_Click(object sender, EventArgs e)
        {
            // In the synchronous system an external tool is started with a language flag argument.
            // With a network proxy an in-process test form is used instead.
            if (_curSystemType == SystemType.Synchronous)
            {
                string strTemp = string.Empty;
                if (!File.Exists(PLUG_IN_PATH))
                {
                    if (!CustomTransform.GetLanguageString("NotFileTestTool", _hsLangTable, out strTemp))
                    {
                        strTemp = "在程序路径下找不到测试工具！";
                    }

                    CustomMessageBox.ShowCustomMessageBox(this, strTemp, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                    return;
                }

                Process myProcess = Process.Start(PLUG_IN_PATH, _testToolsLangFlag);
                _myStartProcessList.Add(myProcess);
            }
            else if (_proxy is LCTServerNetProxy)
            {

                #region 启动相应的测试工具
                // Any earlier test form is closed first, so only one is open at a time.
                if (_displayTest != null)
                {
                    _displayTest.Close();
                    _displayTest = null;
                }
                _displayTest = new Form_PlutoDisplayTest();
                _displayTest.NetProxy = (LCTServerNetProxy)_proxy;
                _displayTest.Show();
                #endregion
            }


        }
        #endregion

        #region 组合屏配置文件及串口匹配监视

        private void StartCombineDisplayFileMonitor()
        {
            // Watches the super display and sender serial number match files and raises an event
            // when they change.
            _combineFileMonitorWatcher = new CombineDisplayFileWatcher(_proxy,
                ConfigFile.SUPPERDISPLAY_CONFIGFILE, ConfigFile.SENDERSNMATCH_CONFIGFILE);
            _combineFileMonitorWatcher.CombineDisplayFileIsChangedEvent += new EventHandler(CombineFileMonitorWatcher_FileIsChangedEvent);
            _combineFileMonitorWatcher.StartWatcher();
        }

        /// <summary>
        /// Stops the watcher and detaches the handler before the field is cleared.
        /// </summary>
        private void StopCombineDisplayFileMonitor()
        {
            _combineFileMonitorWatcher.StopWatcher();
            _combineFileMonitorWatcher.CombineDisplayFileIsChangedEvent -= new EventHandler(CombineFileMonitorWatcher_FileIsChangedEvent);
            _combineFileMonitorWatcher = null;
        }

        /// <summary>
        /// Reloads the super display file and rebuilds the physical display list from the current
        /// LED display data. The list is published through the PhyDisplayInfoList property.
        /// </summary>
        private void CombineFileMonitorWatcher_FileIsChangedEvent(object sender, EventArgs e)
        {
            List<SupperDisplayInfo> supperDisplayList;
            SupperDisplayConfigFile.LoadAllSupperDisplayInfo(ConfigFile.SUPPERDISPLAY_CONFIGFILE, out supperDisplayList);
            List<PhysicalDisplayInfo> physicalDisplayList =
                ConstructPhysicalDisplaynInfo.ConstructPhysicalDisplay(_allCommPortLedDisplayDic, supperDisplayList);
            PhyDisplayInfoList = physicalDisplayList;
        }

        /// <summary>
        /// Handler is attached before Initalize, so a change reported during start-up is not
        /// missed.
        /// </summary>
        private void StartSerilaPortMatch()
        {
            _serialPortMatch = new SerialPortMatch(_proxy,
                ConfigFile.LCT_SERIALMATCH_CONFIGFILE, ConfigFile.LCT_SENDERSNLIST_CONFIGFILE);
            _serialPortMatch.CommPortMatchInfoIsChangedEvent += new EventHandler(SerialPortMatch_CommPortMatchInfoIsChangedEvent);
            _serialPortMatch.Initalize();
        }

        private void StopSerilaPortMatch()
        {
            _serialPortMatch.CommPortMatchInfoIsChangedEvent -= new EventHandler(SerialPortMatch_CommPortMatchInfoIsChangedEvent);
            _serialPortMatch.Terminate();
            _serialPortMatch = null;
        }

        /// <summary>
        /// The change may arrive from a worker thread, so the call is moved onto the UI thread
        /// first. The function card form is created on demand, with the proxy cast to the message
        /// proxy, and told to reload its serial port configuration.
        /// </summary>
        private void SerialPortMatch_CommPortMatchInfoIsChangedEvent(object sender, EventArgs e)
        {
            if (this.InvokeRequired == false)
            {
                if (_frmFuncCard == null || _frmFuncCard.IsDisposed)
                {
                    _frmFuncCard = new Frm_FuncCardManagement((LCTServerMessageProxy)_proxy);
                }
                _frmFuncCard.UpdateConfigSerialPort();
            }
            else
            {
                Invoke(new EventHandler(
                    SerialPortMatch_CommPortMatchInfoIsChangedEvent), new object[] { sender, e });
            }
        }
        #endregion
    }
}
