/*
 * Reads and writes two hardware settings for one LED screen through a server proxy: the correction
 * switch on its scan boards and the virtual mode on its senders, plus a command that saves
 * parameters to hardware. The display list, proxy, port name and screen index come in through the
 * constructor or the write-only setters, and must be in place before the control becomes visible,
 * because becoming visible starts the reads. Completion callbacks all go to
 * CompleteRequestDealing, which dispatches on each request's string tag. Replies can arrive off
 * the UI thread, so UI updates are marshalled through Invoke. The checkbox Tag separates
 * programmatic updates from user clicks, so a read result is not written straight back to the
 * hardware.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using SyveTra.Message.Client;
using Nova.Message.Common;
using Nova.Windows.Forms;
using SyveTra.GigabitSystem.UI;
using Nova.IO.Port;
using Nova.Equipment.Protocol.TGProtocol;

namespace Nova.GigabitController
{
    public partial class UC_GlobalSetting : UserControl
    {
        /// <summary>
        /// Screens of the system, indexed by _screenIndex to find which senders, ports and scan
        /// boards a command should reach.
        /// </summary>
        List<ILEDDisplayInfo> _ledDisplayInfoList = null;
        ILCTServerBaseProxy _serverProxy;
        /// <summary>
        /// Port name passed to every protocol request built here, so all traffic goes out on this
        /// one port.
        /// </summary>
        string _selectedPortName = "";
        int _screenIndex = 0;

        /// <summary>
        /// Language table set by UpdateLaguage; message lookups fall back to the built-in text when
        /// it lacks a key or has not been set yet.
        /// </summary>
        Hashtable _hsTable;
        Hashtable _hsProxyTable;

        /// <summary>
        /// Modal waiting form shown while parameters are saved; the completion handler closes it
        /// through CloseProcessForm.
        /// </summary>
        Form_ProcessingEx _processForm;

        /// <summary>
        /// Positions are fixed by VirtualModeToString and StringToVirtualMode: 0 None, 1
        /// ThreeVirtual, 2 FourTypeOne, 3 FourTypeTwo, 4 any other value. The reverse mapping
        /// compares displayed text, so the four settable labels must stay distinct after
        /// translation.
        /// </summary>
        private string[] _strVirtualMode = new string[] { "不虚拟", "3灯虚拟", "4灯虚拟模式一", "4灯虚拟模式二", "未知" };

        /// <summary>
        /// 保存参数是否成功
        /// </summary>
        private bool _isSaveParamsSuccessful = true;

        /// <summary>
        /// The setters only store the value; nothing is read again until the control next becomes
        /// visible.
        /// </summary>
        [Browsable(false)]
        public List<ILEDDisplayInfo> LEDDisplayInfoList
        {
            set
            {
                _ledDisplayInfoList = value;
            }
        }

        [Browsable(false)]
        public ILCTServerBaseProxy ServerProxy
        {
            set
            {
                _serverProxy = value;
            }
        }

        [Browsable(false)]
        public string SelectedPortName
        {
            set
            {
                _selectedPortName = value;
            }
        }

        [Browsable(false)]
        public int ScreenIndex
        {
            set
            {
                _screenIndex = value;
            }
        }

        /// <summary>
        /// Leaves the display list and proxy null, so both must be assigned through the properties
        /// before the control is shown.
        /// </summary>
        public UC_GlobalSetting()
        {
            InitializeComponent();
        }

        public UC_GlobalSetting(List<ILEDDisplayInfo> ledDisplayInfoList, ILCTServerBaseProxy serverProxy, string selectedPortName, int screenIndex)
        {
            InitializeComponent();

            _ledDisplayInfoList = ledDisplayInfoList;
            _serverProxy = serverProxy;
            _selectedPortName = selectedPortName;
            _screenIndex = screenIndex;
        }

        /// <summary>
        /// Each label whose key is found is replaced; a missing key keeps the previous text. The
        /// combo list is then rebuilt with the new labels.
        /// </summary>
        public void UpdateLaguage(Hashtable hsTable, Hashtable hsProxyTable)
        {
            _hsTable = hsTable;
            _hsProxyTable = hsProxyTable;

            string strLight = string.Empty;
            if (CustomTransform.GetLanguageString("NoVirtual", hsTable, out strLight))
            {
                _strVirtualMode[0] = strLight;
            }
            if (CustomTransform.GetLanguageString("ThreeLight", hsTable, out strLight))
            {
                _strVirtualMode[1] = strLight;
            }
            if (CustomTransform.GetLanguageString("FourLightFirst", hsTable, out strLight))
            {
                _strVirtualMode[2] = strLight;
            }
            if (CustomTransform.GetLanguageString("FourLightSecond", hsTable, out strLight))
            {
                _strVirtualMode[3] = strLight;
            }
            if (CustomTransform.GetLanguageString("Unknown", hsTable, out strLight))
            {
                _strVirtualMode[4] = strLight;
            }

            // The index is kept across the rebuild because Items.Clear drops the selection. For
            // example, index 2 is restored as long as at least three items exist; -1 (nothing
            // selected) is also below the count and leaves nothing selected.
            int index = comboBox_virtualMode.SelectedIndex;
            comboBox_virtualMode.Items.Clear();
            // Enum.GetValues returns values in order of their underlying numbers. Skipping
            // VirtualModeUnknown means only the four settable modes are offered.
            foreach (VirtualModeType mode in Enum.GetValues(typeof(VirtualModeType)))
            {
                if (mode != VirtualModeType.VirtualModeUnknown)
                {
                    comboBox_virtualMode.Items.Add(VirtualModeToString(mode));
                }
            }
            if (index < comboBox_virtualMode.Items.Count)
            {
                comboBox_virtualMode.SelectedIndex = index;
            }
        }

        /// <summary>
        /// Uses whatever labels are current, which are the built-in ones if UpdateLaguage has not
        /// run yet.
        /// </summary>
        private void UC_GlobalSetting_Load(object sender, EventArgs e)
        {
            comboBox_virtualMode.Items.Clear();
            foreach (VirtualModeType mode in Enum.GetValues(typeof(VirtualModeType)))
            {
                if (mode != VirtualModeType.VirtualModeUnknown)
                {
                    comboBox_virtualMode.Items.Add(VirtualModeToString(mode));
                }
            }
        }

        /// <summary>
        /// Any value outside the four known modes, VirtualModeUnknown included, shows the label at
        /// index 4.
        /// </summary>
        private string VirtualModeToString(VirtualModeType virtualMode)
        {
            string strMode = "";
            switch (virtualMode)
            {
                case VirtualModeType.None:
                    strMode = _strVirtualMode[0];
                    break;
                case VirtualModeType.ThreeVirtual:
                    strMode = _strVirtualMode[1];
                    break;
                case VirtualModeType.FourTypeOne:
                    strMode = _strVirtualMode[2];
                    break;
                case VirtualModeType.FourTypeTwo:
                    strMode = _strVirtualMode[3];
                    break;
                default:
                    strMode = _strVirtualMode[4];
                    break;
            }
            return strMode;
        }

        /// <summary>
        /// Text that matches none of the first four labels, such as empty text when nothing is
        /// selected, gives VirtualModeUnknown. The set button handler passes that value on as it
        /// is.
        /// </summary>
        private VirtualModeType StringToVirtualMode(string strMode)
        {
            VirtualModeType virtualMode = VirtualModeType.VirtualModeUnknown;
            if (strMode == _strVirtualMode[0])
            {
                virtualMode = VirtualModeType.None;
            }
            else if (strMode == _strVirtualMode[1])
            {
                virtualMode = VirtualModeType.ThreeVirtual;//0x81
            }
            else if (strMode == _strVirtualMode[2])
            {
                virtualMode = VirtualModeType.FourTypeOne;
            }
            else if (strMode == _strVirtualMode[3])
            {
                virtualMode = VirtualModeType.FourTypeTwo;
            }
            return virtualMode;
        }

        /// <summary>
        /// Reads fire each time the control is shown, so the UI shows the hardware state at that
        /// moment; results arrive later through CompleteRequestDealing.
        /// </summary>
        private void UC_GlobalSetting_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible)
            {
                ReadCoefficientVirtualStatus();
            }
        }
        #region 发送指令和处理

        /// <summary>
        /// Correction state is read from the first scan board of the screen; virtual mode is read
        /// from its sender only. Both replies go to CompleteRequestDealing and are told apart by
        /// their tag. A screen without a scan board reads neither.
        /// </summary>
        private void ReadCoefficientVirtualStatus()
        {
            byte senderIndex;
            byte portIndex;
            ushort connectIndex;
            // The scan-board coordinates are used only by the correction read; the virtual-mode
            // read needs only the sender index.
            if (!GetFirstModulesAddr(_screenIndex, out senderIndex, out portIndex, out connectIndex))
            {
                return;
            }

            //构建数据包
            PackageRequestReadData request = TGProtocolParser.ReadCorrectionOn(_selectedPortName, senderIndex, portIndex, connectIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "ReadCorrectionOn", null, CompleteRequestDealing);
            // Both reads are sent without waiting for each other, so their replies may come in
            // either order.
            _serverProxy.SendRequestReadData(request);

            request = TGProtocolParser.ReadVirtualEnable(_selectedPortName, senderIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "ReadVirtualEnable", null, CompleteRequestDealing);
            _serverProxy.SendRequestReadData(request);
        }

        /// <summary>
        /// The connect index is the scan-board broadcast address, so one request reaches every scan
        /// board behind this sender and port.
        /// </summary>
        private void SetHWCorrectionSwitchState(byte senderIndex, byte portIndex, bool bSetOn, CompletePackageRequestEventHandler completeCallBack)
        {
            PackageRequestWriteData request = TGProtocolParser.SetCorrectionOn(_selectedPortName,
                senderIndex, portIndex, SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetCorrectionOn", false, bSetOn, null, completeCallBack);
            _serverProxy.SendRequestWriteData(request);
        }

        /// <summary>
        /// Virtual mode is addressed per sender, with no port or scan-board part.
        /// </summary>
        private void SetHWVirtualState(byte senderIndex, VirtualModeType virtualMode, CompletePackageRequestEventHandler completeCallBack)
        {
            PackageRequestWriteData request = TGProtocolParser.SetVirtualEnable(_selectedPortName,
                senderIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetVirtualEnable", false, virtualMode, null, completeCallBack);
            _serverProxy.SendRequestWriteData(request);
        }

        /// <summary>
        /// Returns false when GetFirstScanBoardInList gives -1, meaning the screen has no scan
        /// board. The outputs are zeroed first so they always hold a value.
        /// </summary>
        private bool GetFirstModulesAddr(int screenIndex, out byte senderIndex, out byte portIndex, out ushort connectedIndex)
        {
            senderIndex = 0;
            portIndex = 0;
            connectedIndex = 0;

            ScanBoardRegionInfo scan;
            int index = _ledDisplayInfoList[screenIndex].GetFirstScanBoardInList(out scan);

            if (index != -1)
            {
                senderIndex = scan.SenderIndex;
                portIndex = scan.PortIndex;
                connectedIndex = scan.ConnectIndex;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Invoke is synchronous, so the calling thread waits until the UI thread has applied the
        /// value.
        /// </summary>
        private delegate void SetUICorrectionSwitchDele(bool bOpen, object Tag);
        private void SetUICorrectionSwitch(bool bOpen, object Tag)
        {
            if (InvokeRequired)
            {
                SetUICorrectionSwitchDele dele = new SetUICorrectionSwitchDele(SetUICorrectionSwitch);
                this.Invoke(dele, new object[] { bOpen, Tag });
                return;
            }

            // Checked is changed only when it differs. Setting it to the same value raises no
            // CheckedChanged, so the Tag would never be cleared and the user's next click would be
            // ignored. Tag is set before Checked so the handler sees it as non-null and skips the
            // hardware write.
            if (checkBox_switch.Checked != bOpen)
            {
                this.checkBox_switch.Tag = Tag;
                this.checkBox_switch.Checked = bOpen;
            }
        }

        private delegate void SetUIVirtualModeDele(VirtualModeType virtualMode);
        /// <summary>
        /// With a DropDownList combo, setting Text selects the item with the same label.
        /// </summary>
        private void SetUIVirtualMode(VirtualModeType virtualMode)
        {
            if (InvokeRequired)
            {
                SetUIVirtualModeDele dele = new SetUIVirtualModeDele(SetUIVirtualMode);
                this.Invoke(dele, new object[] { virtualMode });
                return;
            }

            comboBox_virtualMode.Text = VirtualModeToString(virtualMode);
        }

        /// <summary>
        /// Does nothing when no proxy is set. The save is wrapped in a start/end special request;
        /// if the server refuses to start one, an information box is shown and nothing is sent.
        /// </summary>
        private void SaveHWParameters()
        {
            if (_serverProxy != null)
            {
                string strMsg = string.Empty;
                //1、发起保存参数
                SpecialPackageRequest special = new SpecialPackageRequest(SpecialPackID.SAVE_PARAMS_ID,
                    SpecialPackTimeOut.SAVE_PARAMS_TIMEOUT);
                int requestID;
                bool bStart = _serverProxy.SendStartRequestSpecialPacke(special, out requestID);
                if (!bStart)
                {
                    if (!CustomTransform.GetLanguageString("ServerSpecialPack", _hsTable, out strMsg))
                    {
                        strMsg = "服务正在处理其他请求，请稍后再试...";
                    }
                    ShowCustomMessageBox(this.ParentForm, strMsg, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                    return;
                }

                // Reset before sending, because only a failed SetSaveSendCardsParameters reply
                // clears it, and the store reply reads it later.
                _isSaveParamsSuccessful = true;
                if (!CustomTransform.GetLanguageString("SavingParams", _hsTable, out strMsg))
                {
                    strMsg = "正在保存参数，请稍后...";
                }
                //2、发送保存指令
                PackageRequestWriteData request = TGProtocolParser.SetSaveSendCardsParameters(_selectedPortName,
                    SystemAddress.SENDER_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SAVEPARAMS_TIMEOUT, "SetSaveSendCardsParameters", false, 0, null, CompleteRequestDealing);
                // Both writes are marked with the save-params id in Reserved2, linking them to the
                // special request started above.
                request.Reserved2 = SpecialPackID.SAVE_PARAMS_ID;
                _serverProxy.SendRequestWriteData(request);

                // Broadcast to all senders, ports and scan boards. This request's completion ends
                // the special request, closes the waiting form and reports the result.
                request = TGProtocolParser.SetParameterStore2SpiFlash(_selectedPortName,
                    SystemAddress.SENDER_BROADCAST_ADDRESS, SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetParameterStore2SpiFlash", false, 0, null, CompleteRequestDealing);
                request.Reserved2 = SpecialPackID.SAVE_PARAMS_ID;
                _serverProxy.SendRequestWriteData(request);

                // ShowDialog inside blocks here until CloseProcessForm closes the form from the
                // completion path.
                ShowProcessForm(strMsg, false);
            }
        }

        /// <summary>
        /// Shared completion callback for every request that carries one; a null request is
        /// ignored. AckCode is cast to AckResults before dispatch.
        /// </summary>
        private void CompleteRequestDealing(object sender, CompletePackageRequestEventArgs e)
        {
            PackageBase request = e.Request;
            if (request != null)
            {
                string strTag = request.Tag;
                RequestComplete(request.PackResult, request.CommResult, (AckResults)request.AckCode, strTag, request);
            }
        }

        /// <summary>
        /// A reply counts as failed if any one of the package result, the comm result or the ack
        /// code is not its success value. The else-if below is the exact opposite, so every reply
        /// takes one of the two branches.
        /// </summary>
        private void RequestComplete(PackageResults packageRes, CommResults comRes, AckResults ackType, string strTag, PackageBase request)
        {
            if (packageRes != PackageResults.Successful || comRes != CommResults.AckRight || ackType != AckResults.OK)
            {
                if (strTag == "ReadCorrectionOn")
                {
                }
                else if (strTag == "SetCorrectionOn")
                {
                }
                else if (strTag == "SetSaveSendCardsParameters")
                {
                    // Only recorded; the user sees this failure when the store reply arrives and
                    // reads the flag.
                    _isSaveParamsSuccessful = false;
                }
                else if (strTag == "SetParameterStore2SpiFlash")
                {
                    // The store failed: the special request is ended and the error is shown
                    // whatever the flag says.
                    System.Threading.Thread.Sleep(3000);
                    SpecialPackageRequest special = new SpecialPackageRequest(SpecialPackID.SAVE_PARAMS_ID,
                        SpecialPackTimeOut.SAVE_PARAMS_TIMEOUT);
                    int requestID;
                    _serverProxy.SendEndRequestSpecialPacke(special, out requestID);

                    CloseProcessForm();

                    string strMsg = string.Empty;
                    if (!CustomTransform.GetLanguageString("SavedParamsError", _hsTable, out strMsg))
                    {
                        strMsg = "保存参数失败！";
                    }
                    ShowCustomMessageBox(this.ParentForm, strMsg, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                }
            }
            else if (packageRes == PackageResults.Successful && comRes == CommResults.AckRight && ackType == AckResults.OK)
            {
                if (strTag == "ReadCorrectionOn")
                {
                    bool bOpen = false;
                    TGProtocolParser.ParseCorrectionOn((PackageRequestReadData)request, ref bOpen);
                    // The non-null "Code" tag makes checkbox_switch_CheckedChanged skip writing
                    // this value back to the hardware.
                    SetUICorrectionSwitch(bOpen, "Code");
                }
                else if (strTag == "ReadVirtualEnable")
                {
                    VirtualModeType virtualMode = VirtualModeType.VirtualModeUnknown;
                    TGProtocolParser.ParseVirtualEnable((PackageRequestReadData)request, ref virtualMode);
                    SetUIVirtualMode(virtualMode);
                }
                else if (strTag == "SetCorrectionOn")
                {
                }
                else if (strTag == "SetParameterStore2SpiFlash")
                {
                    System.Threading.Thread.Sleep(3000);
                    SpecialPackageRequest special = new SpecialPackageRequest(SpecialPackID.SAVE_PARAMS_ID,
                        SpecialPackTimeOut.SAVE_PARAMS_TIMEOUT);
                    int requestID;
                    _serverProxy.SendEndRequestSpecialPacke(special, out requestID);

                    string strMsg = string.Empty;
                    // The store succeeded, but an earlier failure of SetSaveSendCardsParameters
                    // still makes the save be reported as failed.
                    if (!_isSaveParamsSuccessful)
                    {
                        if (!CustomTransform.GetLanguageString("SavedParamsError", _hsTable, out strMsg))
                        {
                            strMsg = "保存参数失败！";
                        }
                    }
                    else
                    {
                        if (!CustomTransform.GetLanguageString("SavedParamsSuccessful", _hsTable, out strMsg))
                        {
                            strMsg = "保存参数成功！";
                        }
                    }
                    CloseProcessForm();
                    ShowCustomMessageBox(this.ParentForm, strMsg, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                }
            }
        }
        /// <summary>
        /// Messages are raised from completion callbacks, so the box is shown on the UI thread
        /// through a blocking Invoke.
        /// </summary>
        private delegate void ShowCustomMessageBoxDele(Form parent, string sMsg, string sTitle, MessageBoxButtons Button, MessageBoxIconType messageType);

        private void ShowCustomMessageBox(Form parent, string sMsg, string sTitle, MessageBoxButtons Button, MessageBoxIconType messageType)
        {
            if (InvokeRequired)
            {
                ShowCustomMessageBoxDele dele = new ShowCustomMessageBoxDele(ShowCustomMessageBox);
                this.Invoke(dele, new object[] { parent, sMsg, sTitle, Button, messageType });
            }
            else
            {
                CustomMessageBox.ShowCustomMessageBox(parent, sMsg, sTitle, Button, messageType);
            }
        }

        #region 业务逻辑
        /// <summary>
        /// A null Tag means the user changed the box, so the new state is written to every sender
        /// and port of the screen. A non-null Tag means SetUICorrectionSwitch set it. In both cases
        /// the Tag is cleared at the end.
        /// </summary>
        private void checkBox_switch_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox_switch.Tag == null)
            {
                if (_screenIndex < _ledDisplayInfoList.Count)
                {
                    List<ScreenPortAddrInfo> scanBoardList = null;
                    _ledDisplayInfoList[_screenIndex].GetScreenPortAddrInfo(out scanBoardList);
                    if (scanBoardList != null)
                    {
                        CompletePackageRequestEventHandler completeCallBack = null;
                        // Only the last request gets a callback. With three entries, i = 0 and 1
                        // send with null and i = 2 sends with CompleteRequestDealing. A
                        // SetCorrectionOn reply matches only empty branches in RequestComplete.
                        for (int i = 0; i < scanBoardList.Count; i++)
                        {
                            if (i == scanBoardList.Count - 1)
                            {
                                completeCallBack = CompleteRequestDealing;
                            }
                            SetHWCorrectionSwitchState(scanBoardList[i].SenderIndex, scanBoardList[i].PortIndex,
                                checkBox_switch.Checked, completeCallBack);
                        }
                    }
                }
            }
            checkBox_switch.Tag = null;
        }

        /// <summary>
        /// Writes the selected mode once per entry in the screen's port list, using only its sender
        /// index, so entries that share a sender each send a request. The SetVirtualEnable tag
        /// matches no branch in RequestComplete.
        /// </summary>
        private void crystalButton_setVirtual_Click(object sender, EventArgs e)
        {
            VirtualModeType type = VirtualModeType.VirtualModeUnknown;
            type = StringToVirtualMode(comboBox_virtualMode.Text);

            // An out-of-range screen index sends nothing.
            if (_screenIndex < _ledDisplayInfoList.Count)
            {
                List<ScreenPortAddrInfo> scanBoardList = null;
                _ledDisplayInfoList[_screenIndex].GetScreenPortAddrInfo(out scanBoardList);
                if (scanBoardList != null)
                {
                    CompletePackageRequestEventHandler completeCallBack = null;
                    for (int i = 0; i < scanBoardList.Count; i++)
                    {
                        if (i == scanBoardList.Count - 1)
                        {
                            completeCallBack = CompleteRequestDealing;
                        }
                        SetHWVirtualState(scanBoardList[i].SenderIndex, type, completeCallBack);
                    }
                }
            }
        }

        private void crystalButton_saveToHW_Click(object sender, EventArgs e)
        {
            SaveHWParameters();
        }
        #endregion

        /// <summary>
        /// 显示等待窗口
        /// </summary>
        private delegate void ShowProcessFormDele(string msg, bool isShowCancelButton);

        /// <summary>
        /// Always ends with a new form; an existing one that is not yet disposed is disposed first.
        /// ShowDialog blocks the UI-thread caller until the form closes.
        /// </summary>
        private void ShowProcessForm(string msg, bool isShowCancelButton)
        {
            if (InvokeRequired)
            {
                ShowProcessFormDele dele = new ShowProcessFormDele(ShowProcessForm);
                this.Invoke(dele, new object[] { msg, isShowCancelButton });
            }
            else
            {
                if (_processForm == null || _processForm.IsDisposed)
                {
                    _processForm = new Form_ProcessingEx();
                }
                else
                {
                    _processForm.Dispose();
                }

                _processForm = new Form_ProcessingEx();
                _processForm.IsShowCancelButton = isShowCancelButton;
                _processForm.ProcessText = msg;
                _processForm.ShowDialog();
            }
        }
        /// <summary>
        /// 关闭等待窗口
        /// </summary>
        private delegate void CloseProcessFormDele();

        /// <summary>
        /// Does nothing when no form exists or it is already disposed. Closing ends the ShowDialog
        /// call in ShowProcessForm, which lets SaveHWParameters return.
        /// </summary>
        private void CloseProcessForm()
        {
            if (InvokeRequired)
            {
                CloseProcessFormDele dele = new CloseProcessFormDele(CloseProcessForm);
                this.Invoke(dele);
            }
            else
            {
                if (_processForm != null && !_processForm.IsDisposed)
                {
                    _processForm.Close();
                    _processForm.Dispose();
                }
            }
        }
        #endregion
    }
}
