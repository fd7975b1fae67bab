/*
 * Runs a modal dialog that lets the user pick a controller port and either hand off to manual
 * setup or load an XML system configuration file (*.scfg) and write it to the hardware on that
 * port. After a file is loaded and checked against the port's sender count, sending it runs a
 * chain of asynchronous steps. Early VDC150 cards first get a virtual frame-rate request. Then
 * come the scan board parameters, then the screen layout, then the redundancy data, each step
 * started from the previous step's completion callback. Any failed step records which stage failed
 * in SendSysCfgRes and closes the dialog with OK, as does full success. The callbacks may arrive
 * off the UI thread, so every UI helper marshals itself with Invoke, and the caller reads the
 * result and the rebuilt per-port dictionaries after the dialog returns.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using System.IO;

using SyveTra.Message.Client;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.CommonInfoAccessor;
using SyveTra.GigabitSystem.HWConfigAccessor;
using Nova.Equipment.Protocol.TGProtocol;
using Nova.Resource.Language;
using Nova.Windows.Forms;
using Nova.Message.Common;
using Nova.IO.Port;
using SyveTra.GigabitSystem.UI;

namespace Nova.GigabitController
{
    public class FrmSysConfigMode : Form,SyveTra.GigabitSystem.Common.ILCTFunctionForm
    {

        #region 属性

        /// <summary>
        /// Stage at which the send chain stopped; each failing completion callback sets its own
        /// value before closing the dialog, and only the final redundancy callback sets Success.
        /// </summary>
        public enum SendSysConfigRes : int
        {
            Success = 0,                 //成功
            ScanBdInfoError = 1,         //配置扫描参数失败
            ScreenInfoError = 2,         //配置显示屏参数失败
            ReduInforError = 3,          //配置冗余失败
            FrameRateError = 4,          //配置显示帧率失败
        }

        #endregion

        /// <summary>
        /// 设置帧率请求的标识
        /// </summary>
        private static string CONNECTION_SETFRAMERATE = "SetFrameRate";

        /// <summary>
        /// 代理服务器
        /// </summary>
        private ILCTServerBaseProxy _serverProxy;
        /// <summary>
        /// Must be assigned before AllCommPortLedDisplayDic and before any port is selected,
        /// because the port list setter and the port change handler both read EquipmentTable
        /// through it.
        /// </summary>
        [Browsable(false)]
        public ILCTServerBaseProxy ServerProxy
        {
            get { return _serverProxy; }
            set { _serverProxy = value; }
        }

        /// <summary>
        /// 切换后的LED显示屏数组：索引是系统级端口索引，内容是对应端口下的LED显示屏（暂时为一个）
        /// </summary>
        private List<ILEDDisplayInfo> _ledDisplayInfo;
        /// <summary>
        /// 当前通信口的LED显示屏数据，注意：包含多个背包链或多个显示屏参数
        /// </summary>
        [Browsable(false)]
        public List<ILEDDisplayInfo> LEDDisplayInfo
        {
            // Replaced wholesale by ArrayToDviScreenInfo when a file is loaded, and by the
            // selected port's list (or a new empty list) when the port changes; this list is what
            // the screen step sends.
            get { return _ledDisplayInfo; }
            set { _ledDisplayInfo = value; }
        }

        /// <summary>
        /// 当前通信口的冗余信息
        /// </summary>
        private List<SenderRedundancyInfo> _senderReduInfoList = new List<SenderRedundancyInfo>();
        [Browsable(false)]
        public List<SenderRedundancyInfo> SenderReduInfoList
        {
            // Overwritten from the loaded file's ReduInfoList, then sent in the redundancy step
            // and stored back under the port in SenderReduInfoDic.
            get { return _senderReduInfoList; }
            set
            {
                _senderReduInfoList = value;
            }
        }

        /// <summary>
        /// 当前通信口的发送卡穿模式信息
        /// </summary>
        private List<SenderModulationInfo> _senderModulationInfoList = new List<SenderModulationInfo>();
        [Browsable(false)]
        public List<SenderModulationInfo> SenderModulationInfoList
        {
            get { return _senderModulationInfoList; }
            set
            {
                _senderModulationInfoList = value;
            }
        }

        /// <summary>
        /// 选中的通信口名
        /// </summary>
        private string _selectedPortName = string.Empty;
        [Browsable(false)]
        public string SelectedPortName
        {
            get { return _selectedPortName; }
            set { _selectedPortName = value; }
        }

        /// <summary>
        /// 扫描板参数
        /// </summary>
        private ScanBoardProperty _scanBdProperty;
        [Browsable(false)]
        public ScanBoardProperty ScanBoardProp
        {
            // Replaced by the loaded file's scan board data and later passed by ref to the
            // capability factory, which may modify it before the scanner accessor sends it.
            get { return _scanBdProperty; }
            set { _scanBdProperty = value; }
        }

        /// <summary>
        /// 发送卡参数
        /// </summary>
        private SenderProperty _sendProp = new SenderProperty();
        [Browsable(false)]
        public SenderProperty SenderProp
        {
            // Only replaced on a port change when SenderPropDict has an entry for that port;
            // otherwise the previous port's sender properties stay in use.
            get { return _sendProp; }
            set { _sendProp = value; }
        }

        /// <summary>
        /// 驱动芯片内建参数
        /// </summary>
        private Dictionary<ChipType, ChipInfo> _chipBuildInAttributeDict;
        [Browsable(false)]
        public Dictionary<ChipType, ChipInfo> ChipBuildInAttributeDict
        {
            // Handed unchanged to ScannerPropertyAccessor in the scan board step.
            get { return _chipBuildInAttributeDict; }
            set { _chipBuildInAttributeDict = value; }
        }

        /// <summary>
        /// 显卡信息
        /// </summary>
        private GraphicsDVIPortInfo _graphicsDVIInfo;
        [Browsable(false)]
        public GraphicsDVIPortInfo GraphicsDVIInfo
        {
            // Filled by ref from the file's screen bytes and sent with the screen layout in the
            // second step.
            get { return _graphicsDVIInfo; }
            set { _graphicsDVIInfo = value; }
        }

        /// <summary>
        /// 当前接插卡类型
        /// </summary>
        private NSCardType _hwCardType = NSCardType.NONE;
        [Browsable(false)]
        public SyveTra.GigabitSystem.Common.NSCardType HWCardType
        {
            // Derived from the port's module ID on each port change; the VDC150 value makes the
            // send path start with the frame-rate request.
            get { return _hwCardType; }
            set { _hwCardType = value; }
        }

        /// <summary>
        /// 发送卡属性组成的字典：key为通信口号，value为发送卡属性
        /// </summary>
        public Dictionary<string, SenderProperty> _senderPropDict = new Dictionary<string, SenderProperty>();
        /// <summary>
        /// Keyed by the same port name strings that fill the port combo box.
        /// </summary>
        public Dictionary<string, SenderProperty> SenderPropDict
        {
            get { return _senderPropDict; }
            set { _senderPropDict = value; }
        }

        /// <summary>
        /// 配置结果
        /// </summary>
        private SendSysConfigRes _sendSysCfgRes;
        /// <summary>
        /// The field starts at 0, which reads as Success before any send, so it is only meaningful
        /// after the send path has closed the dialog with DialogResult.OK.
        /// </summary>
        public SendSysConfigRes SendSysCfgRes
        {
            get { return _sendSysCfgRes; }
            set { _sendSysCfgRes = value; }
        }

        /// <summary>
        /// Must be non-null before the screen step succeeds, since ResetCommDisplayInfoList
        /// enumerates its keys.
        /// </summary>
        private Dictionary<string, List<ILEDDisplayInfo>> _allCommPortLedDisplayDic;
        /// <summary>
        /// 整个系统所有通信口下所有显示屏的信息
        /// </summary>
        [Browsable(false)]
        public Dictionary<string, List<ILEDDisplayInfo>> AllCommPortLedDisplayDic
        {
            get { return _allCommPortLedDisplayDic; }
            set
            {
                _allCommPortLedDisplayDic = value;
                // Storing the dictionary also rebuilds the port list, but only when ServerProxy is
                // already set; otherwise the combo box is left as it was.
                if (_serverProxy != null)
                {
                    comboBox_SerilPort.Items.Clear();
                    // The keys are copied into an array while holding the equipment lock, so the
                    // loop below walks a snapshot even if the table changes later.
                    lock (_serverProxy.EquimentObject)
                    {
                        string[] keys = new string[_serverProxy.EquipmentTable.Keys.Count];
                        _serverProxy.EquipmentTable.Keys.CopyTo(keys, 0);
                        for (int index = 0; index < keys.Length; index++)
                        {
                            EquipmentInfo info = _serverProxy.EquipmentTable[keys[index]];
                            // Only ports whose module ID is a system controller are offered; other
                            // equipment entries are skipped.
                            if (CustomTransform.IsSystemController(info.ModuleID))
                            {
                                comboBox_SerilPort.Items.Add(keys[index]);
                            }
                        }
                    }
                    if (comboBox_SerilPort.Items.Count > 0)
                    {
                        // Clear resets SelectedIndex to -1, so setting it to 0 always raises
                        // SelectedIndexChanged, which loads the first port's display, redundancy
                        // and sender data.
                        comboBox_SerilPort.SelectedIndex = 0;
                    }
                }
            }
        }

        /// <summary>
        /// Must be non-null before the redundancy step succeeds, because
        /// ResetCommRedundancyInfoList enumerates its keys.
        /// </summary>
        private Dictionary<string, List<SenderRedundancyInfo>> _senderRedundancyDic;
        /// <summary>
        /// 整个系统所有通信口下所有发送卡的冗余信息
        /// </summary>
        [Browsable(false)]
        public Dictionary<string, List<SenderRedundancyInfo>> SenderReduInfoDic
        {
            get { return _senderRedundancyDic; }
            set { _senderRedundancyDic = value; }
        }

        /// <summary>
        /// Must be non-null before the redundancy step succeeds, because
        /// ResetCommSenderModulationInfoList enumerates its keys.
        /// </summary>
        private Dictionary<string, List<SenderModulationInfo>> _senderModulationInfoDic;
        /// <summary>
        /// 整个系统所有通信口下所有发送卡的穿模式信息
        /// </summary>
        [Browsable(false)]
        public Dictionary<string, List<SenderModulationInfo>> SenderModulationInfoDic
        {
            get { return _senderModulationInfoDic; }
            set { _senderModulationInfoDic = value; }
        }

        /// <summary>
        /// 当前选择的通信口
        /// </summary>
        public string CurrentSelectSerialPort
        {
            // Reads the combo box text live; it matches SelectedPortName once the change handler
            // has run.
            get { return comboBox_SerilPort.Text; }
        }

        /// <summary>
        /// 该参数配置过程中通信口的LED显示屏数据，冗余及穿模式信息是否改变 
        /// </summary>
        private bool _isAllCommInfoChanged=false;
        /// <summary>
        /// Becomes true once the screen step succeeds and is never reset, so it stays true even if
        /// the redundancy step then fails.
        /// </summary>
        public bool IsAllCommInfoChanged
        { get { return _isAllCommInfoChanged; } }

        /// <summary>
        /// Holds the parsed file only while it is valid for the selected port; it is nulled on any
        /// load failure and on every port change, and the send button checks it for null.
        /// </summary>
        private SystemParameterConfig _sysParaCfg;

        #region 构造

        /// <summary>
        /// 构造
        /// </summary>
        public FrmSysConfigMode()
        {
            // No data is loaded here; ServerProxy, the per-port dictionaries and the language
            // tables are all supplied by the caller afterwards.
            InitializeComponent();
        }

        #endregion

        #region 方法

        /// <summary>
        /// 从配置文件里加载系统参数
        /// </summary>
        private void crystalButton_LoadFromFile_Click(object sender, EventArgs e)
        {
            // Cancelling the dialog returns before anything changes, so the previous file and
            // parsed data stay as they were.
            using (OpenFileDialog openFileDialog = new OpenFileDialog())
            {
                #region 选择显示屏配置文件

                String strLangValue = "";
                // 显示屏配置文件
                if (!CustomTransform.GetLanguageString("SystemConfigFile", _hsLangTable, out strLangValue))
                {
                    strLangValue = "系统配置文件";
                }
                // Only *.scfg files are offered; the filter label comes from the language table,
                // with a built-in fallback when the key is missing.
                openFileDialog.Filter = strLangValue + "(*.scfg)|*.scfg";
                if (openFileDialog.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                _selectedFileName = openFileDialog.FileName;
                textBox_fileName.Text = _selectedFileName;

                #endregion

                #region 解析配置文件信息

                // The out argument aliases the _sysParaCfg field, so the field already holds the
                // new object while DeserializeSysConfigFile runs IsLoadFileMacthed on it.
                bool isAnalyseSuccess = this.DeserializeSysConfigFile(_selectedFileName, out _sysParaCfg);	// 显示屏配置文件
                if (!isAnalyseSuccess)
                {
                    textBox_fileName.Text = "";
                    _sysParaCfg = null;

                    //系统配置文件错误，请重新选择系统配置文件!
                    strLangValue = "";
                    if (!CustomTransform.GetLanguageString("SystemProfilesError", _hsLangTable, out strLangValue))
                    {
                        strLangValue = "系统配置文件错误，请重新选择系统配置文件!";
                    }
                    CustomMessageBox.ShowCustomMessageBox(this, strLangValue, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                    return;
                }
                // From here the file's scan board and redundancy data overwrite the form's current
                // values, before the screen bytes are parsed.
                _scanBdProperty = _sysParaCfg.SacnBdProp;
                // The driver function is recomputed from the standard module's driver chip type
                // instead of being taken from the file.
                _scanBdProperty.DriverFucntion = CommonCaculator.GetHWDriverFunction(_scanBdProperty.StandardLedModuleProp.DriverChipType);
                _senderReduInfoList = _sysParaCfg.ReduInfoList;
                byte[] screenInfo = _sysParaCfg.ScreenCfgInfo;
                ushort graphRealWidth = 0;
                ushort screenCount = 0;	// 当前端口上的显示屏数量
                // Fills the DVI info and the LED display list of the current port from the raw
                // screen bytes. A block that does not parse makes the file invalid as above; the
                // counts are not checked here.
                isAnalyseSuccess = SoftWareSpaceAnalyser.ArrayToDviScreenInfo(screenInfo, ref this._graphicsDVIInfo, ref graphRealWidth,
                    ref this._ledDisplayInfo, ref screenCount);
                // On this failure the scan board and redundancy fields assigned above keep the
                // file's values; only the file name and _sysParaCfg are cleared.
                if (!isAnalyseSuccess)
                {
                    textBox_fileName.Text = "";
                    _sysParaCfg = null;
                    if (!CustomTransform.GetLanguageString("SystemProfilesError", _hsLangTable, out strLangValue))
                    {
                        strLangValue = "系统配置文件错误，请重新选择系统配置文件!";
                    }
                    CustomMessageBox.ShowCustomMessageBox(this, strLangValue, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                }

                #endregion
            }
        }

        /// <summary>
        /// 配置显卡、软件空间、PSU、屏幕信息、智能模块EDID等显示屏间的控制信息
        /// 1、保存当前的扫描板页的配置参数到公共文件中
        /// 2、配置控制页面配置文件中的判断是否满足配置的基本条件，满足则配置并提示成功，不满足则配置失败
        /// </summary>
        private void crystalButton_sendToHW_Click(object sender, EventArgs e)
        {
            //use old configure window.
            if (this.radioButton_manualSet.Checked)
            {
                // Setting DialogResult on a modal form closes it, so the caller receives No and
                // nothing is sent.
                DialogResult = DialogResult.No;
                return;
            }
            String strLangValue = "";
            if (_selectedFileName == string.Empty || _sysParaCfg == null)
            {
                // None keeps the dialog open so the user can still choose a file.
                DialogResult = DialogResult.None;
                if (!CustomTransform.GetLanguageString("ShouldSelSysProfiles", _hsLangTable, out strLangValue))
                {
                    strLangValue = "请选择系统配置文件！";
                }
                CustomMessageBox.ShowCustomMessageBox(this, strLangValue, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                return;
            }

            //1.Early VDC150:Send Virtual frame rate.
            if (this.HWCardType == NSCardType.VDC150)           //Early VDC150
            {
                // The frame-rate request runs first; its completion callback starts
                // SendSysConfigFile, so the scan board step follows it.
                SendSetVirtualFrameRateRequest(_sysParaCfg.CaptureScreenFrame);
            }
            else                                                //others cards
            {
                // The send is started before the progress form is shown; the completion callbacks
                // then drive the steps while the modal progress form runs the message loop.
                SendSysConfigFile();    //send system profiles data. 
            }
            if (!CustomTransform.GetLanguageString("BusyConfigScren", _hsLangTable, out strLangValue))
            {
                strLangValue = "正在配置显示屏，请稍后...";
            }
            strLangValue += "(1/3)";
            // ShowDialog on the progress form blocks this handler until CloseProcessForm closes it
            // from one of the completion callbacks.
            ShowProcessForm(strLangValue, false);
        }

        private void SendSetVirtualFrameRateRequest(int iFrameRate)
        {
            // The request carries the CONNECTION_SETFRAMERATE tag, which RequestComplete uses to
            // decide what follows; it targets the selected port and uses the sender save timeout.
            PackageRequestWriteData request = TGProtocolParser.SetVirtualFrameRate(this._selectedPortName, 0,
                                                                CommandTimeOut.SENDER_SAVEPARAMS_TIMEOUT, CONNECTION_SETFRAMERATE, false,
                                                                iFrameRate, null, WriteFrameRateCompleted);
            _serverProxy.SendRequestWriteData(request);
        }

        /// <summary>
        /// Checks that the selected controller has enough senders for the highest sender index
        /// named in the file's redundancy list. Example: entries (master 0, slave 1) and (master 2,
        /// slave 0) give a maximum of 1 and then 2, so at least 3 senders are required. An empty
        /// list leaves the maximum at 0 and still requires one sender.
        /// </summary>
        private bool IsLoadFileMacthed()
        {
            //do the system profiles are matched the controller.
            byte senderMaxIndex = 0;
            int i;
            for (i = 0; i < _sysParaCfg.ReduInfoList.Count; i++)
            {
                // Whenever either index of an entry reaches the current maximum, the maximum
                // becomes the larger of that entry's two indices.
                if (senderMaxIndex <= _sysParaCfg.ReduInfoList[i].MasterSenderIndex 
                    || senderMaxIndex <= _sysParaCfg.ReduInfoList[i].SlaveSenderIndex)
                {
                    if (_sysParaCfg.ReduInfoList[i].MasterSenderIndex > _sysParaCfg.ReduInfoList[i].SlaveSenderIndex)
                    {
                        senderMaxIndex = _sysParaCfg.ReduInfoList[i].MasterSenderIndex;
                    }
                    else
                    {
                        senderMaxIndex = _sysParaCfg.ReduInfoList[i].SlaveSenderIndex;
                    }
                }
            }
            //检查本次操作的控制器是否有相应的发送卡
            if (!this._serverProxy.EquipmentTable.ContainsKey(this.SelectedPortName))  //端口情况不匹配
            {
                return false;
            }
            else
            {
                // EquipTypeCount is taken as the sender count of the controller on this port.
                int senderCount = this._serverProxy.EquipmentTable[this.SelectedPortName].EquipTypeCount;
                // Indices are zero-based, so the highest index plus one senders must be present.
                if (senderCount < senderMaxIndex + 1)     //数量不足
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Returns true only when the XML parses as SystemParameterConfig and matches the selected
        /// port; any exception gives false, and on false the out value may still hold a parsed
        /// object that the caller discards.
        /// </summary>
        private bool DeserializeSysConfigFile(string fileName, out SystemParameterConfig sysParaCfg)
        {
            //System configuration file.
            XmlSerializer fileDes = null;
            StreamReader reader = null;
            XmlReader xReader = null;
            sysParaCfg = null;

            bool isDesProcessSuccess = false;
            try
            {
                fileDes = new XmlSerializer(typeof(SystemParameterConfig));
                reader = new StreamReader(fileName);

                xReader = XmlReader.Create(reader);
                // CanDeserialize checks the root element against the serializer type, so a file of
                // another XML type is rejected without an exception.
                if (!fileDes.CanDeserialize(xReader))
                {
                    return isDesProcessSuccess;
                }
                sysParaCfg = (SystemParameterConfig)fileDes.Deserialize(xReader);
                // The sender-count check runs against _sysParaCfg, which is the same storage as
                // sysParaCfg when called from the load handler.
                if (sysParaCfg == null || !IsLoadFileMacthed())
                {
                    return isDesProcessSuccess;
                }
                isDesProcessSuccess = true;
            }
            catch (Exception)
            {
                isDesProcessSuccess = false;
            }
            finally
            {
                // The stream reader is closed here and the XML reader after it, on both the
                // success and the failure path.
                if (reader != null)
                {
                    reader.Close();
                    reader.Dispose();
                    reader = null;
                }
                if (xReader != null)
                {
                    xReader.Close();
                }
            }

            return isDesProcessSuccess;
        }

        private void SendSysConfigFile()
        {
            IScanBoardCapability scanBoardCapability;
            // Passing the scan board property by ref lets the factory adjust it for the sender
            // before its MinimumOE is handed to the accessor.
            scanBoardCapability = ScanBoardCapabilityFactory.GetScanBoardCapability(ref _scanBdProperty,
                _sendProp);		// 扫描板参数修改后，其能力发生变化

            // WriteScanBdCofigCompleted receives the result of this send and starts the screen
            // step.
            ScannerPropertyAccessor scanBdComProp = new ScannerPropertyAccessor(_serverProxy, _scanBdProperty, _selectedPortName,
                scanBoardCapability.MinimumOE, _chipBuildInAttributeDict, false, null, WriteScanBdCofigCompleted);
            scanBdComProp.IsSendGammaEx = true;
            List<ScanBoardPosition> positionList = new List<ScanBoardPosition>();
            // A single position entry holding the broadcast addresses is passed to
            // SendParametersToAllScanBd.
            ScanBoardPosition pos = default(ScanBoardPosition);
            // All three address parts are broadcast values, so one entry covers every sender, port
            // and scan board.
            pos.SenderIndex = SystemAddress.SENDER_BROADCAST_ADDRESS;
            pos.PortIndex = SystemAddress.PORT_BROADCAST_ADDRESS;
            pos.ScanBdIndex = SystemAddress.SCANBOARD_BROADCAST_ADDRESS;
            positionList.Add(pos);
            scanBdComProp.SendParametersToAllScanBd(false, positionList);
        }

        /// <summary>
        /// 扫描板参数写入完成回调方法
        /// </summary>
        /// <param name="res">写入操作结果</param>
        private void WriteScanBdCofigCompleted(WriteConfigRes res)
        {
            string strLangValue = "";
            // On success the scan board data is first saved to the scanner page config file, and
            // then the screen step starts; failure ends the chain at stage one.
            if (res == WriteConfigRes.Success)
            {
                //save file.
                SaveScanBdConfig(ConstValue.SCANNER_PAGE_CONFIG_FILE);
                // WriteScreenConfigCompleted receives the result of this step; the display,
                // redundancy and modulation lists all go with the screen data.
                ScreenCofigAccessor screenCfg = new ScreenCofigAccessor(_serverProxy, _sendProp, _graphicsDVIInfo,
                    _selectedPortName, WriteScreenConfigCompleted);
                screenCfg.SendScreenInfoToHW(_ledDisplayInfo, _senderReduInfoList, _senderModulationInfoList);

                //正在配置显示屏，请稍后...(2/3)
                if (!CustomTransform.GetLanguageString("BusyConfigScren", _hsLangTable, out strLangValue))
                {
                    strLangValue = "正在配置显示屏，请稍后...";
                }
                strLangValue += "(2/3)";
                this.ResetProcessFormText(strLangValue);
            }
            else
            {
                // The progress form must be closed before the dialog, because CloseDialog sets
                // _isFormClosed and closes this form.
                this._sendSysCfgRes = SendSysConfigRes.ScanBdInfoError;
                this.CloseProcessForm();
                this.CloseDialog(DialogResult.OK);
            }
        }

        /// <summary>
        /// Builds a new dictionary holding the same list references as AllCommPortLedDisplayDic and
        /// puts the given list under the port, replacing or adding it. The lists are shared, not
        /// copied, and the stored dictionary itself is left untouched, so the caller must assign
        /// the result.
        /// </summary>
        private Dictionary<string, List<ILEDDisplayInfo>> ResetCommDisplayInfoList(string commPortName, List<ILEDDisplayInfo> ledDisplayInfoList)
        {
            Dictionary<string, List<ILEDDisplayInfo>> allCommPortLedDisplayDic = new Dictionary<string, List<ILEDDisplayInfo>>();
            foreach (string portName in _allCommPortLedDisplayDic.Keys)
            {
                allCommPortLedDisplayDic.Add(portName, _allCommPortLedDisplayDic[portName]);
            }
            if (allCommPortLedDisplayDic.ContainsKey(commPortName))
            {
                allCommPortLedDisplayDic[commPortName] = ledDisplayInfoList;
            }
            else
            {
                allCommPortLedDisplayDic.Add(commPortName, ledDisplayInfoList);
            }
            return allCommPortLedDisplayDic;
        }

        /// <summary>
        /// 设置帧率请求完成回调
        /// </summary>
        private void WriteFrameRateCompleted(object sender, CompletePackageRequestEventArgs e)
        {
            // Completion may arrive on a communication thread, so the callback re-enters itself
            // through Invoke and only handles the request on the UI thread.
            if (!InvokeRequired)
            {
                if (e.Request != null)
                {
                    string requestType = e.Request.Tag;
                    // AckCode is cast to AckResults here; a null request is ignored and the chain
                    // then never continues.
                    RequestComplete(e.Request.PackResult, e.Request.CommResult, (AckResults)e.Request.AckCode, requestType, e.Request);
                }
            }
            else
            {
                CompletePackageRequestEventHandler d = new CompletePackageRequestEventHandler(this.WriteFrameRateCompleted);
                object[] args = { sender, e };
                this.Invoke(d, args);
            }
        }
        /// <summary>
        /// A request counts as successful only when the ack, the communication result and the
        /// package result are all OK.
        /// </summary>
        private void RequestComplete(PackageResults packageRes, CommResults comRes, AckResults ackType, string strTag, PackageBase pack)
        {
            if (ackType == AckResults.OK && comRes == CommResults.OK && packageRes == PackageResults.Success)
            {
                // Only the frame-rate tag is acted on; completions with any other tag are ignored
                // on both branches.
                if (strTag == CONNECTION_SETFRAMERATE)
                {
                    this.SendSysConfigFile();//send system profiles data.
                }
            }
            else
            {
                if (strTag == CONNECTION_SETFRAMERATE)
                {
                    // A failed frame-rate request ends the chain before any scan board data is
                    // sent.
                    this._sendSysCfgRes = SendSysConfigRes.FrameRateError;
                    this.CloseProcessForm();
                    this.CloseDialog(DialogResult.OK);
                }
            }      
        }

        /// <summary>
        /// 显示屏参数写入完成回调方法
        /// </summary>
        /// <param name="res">写入操作结果</param>
        private void WriteScreenConfigCompleted(WriteConfigRes res)
        {
            string strLangValue = "";
            if (res == WriteConfigRes.Success)
            {
                // The port's display list is replaced in a new dictionary, and
                // IsAllCommInfoChanged tells the caller to read it back.
                _allCommPortLedDisplayDic = ResetCommDisplayInfoList(_selectedPortName, _ledDisplayInfo);
                _isAllCommInfoChanged = true;
                // WriteReduConfigCompleted receives this step's result, which ends the chain.
                ReduCofigAccessor reduCfg = new ReduCofigAccessor(_serverProxy, _selectedPortName);	// 初始化冗余信息访问者
                reduCfg.SendReduInfo(_senderReduInfoList, WriteReduConfigCompleted);

                //正在配置显示屏，请稍后...(3/3)
                if (!CustomTransform.GetLanguageString("BusyConfigScren", _hsLangTable, out strLangValue))
                {
                    strLangValue = "正在配置显示屏，请稍后...";
                }
                strLangValue += "(3/3)";
                this.ResetProcessFormText(strLangValue);
            }
            else
            {
                this._sendSysCfgRes = SendSysConfigRes.ScreenInfoError;
                this.CloseProcessForm();
                this.CloseDialog(DialogResult.OK);
            }
        }

        /// <summary>
        /// 冗余参数写入完成回调方法
        /// </summary>
        /// <param name="res">写入操作结果</param>
        private void WriteReduConfigCompleted(WriteConfigRes res)
        {
            if (res == WriteConfigRes.Success)
            {
                // Both per-port dictionaries are rebuilt only after the redundancy step succeeds,
                // so on a redundancy failure they keep their earlier contents while the display
                // dictionary is already updated.
                _senderRedundancyDic = ResetCommRedundancyInfoList(_selectedPortName, this._senderReduInfoList);
                _senderModulationInfoDic = ResetCommSenderModulationInfoList(_selectedPortName, this._senderModulationInfoList);

                String strLangValue = "";
                if (!CustomTransform.GetLanguageString("FinishConfiguring", _hsLangTable, out strLangValue))
                {
                    strLangValue = "完成显示屏配置！";
                }
                // The message is shown over the parent form and blocks until dismissed; only then
                // are the result, the progress form and the dialog closed.
                this.ShowCustomMessageBox(this.ParentForm, strLangValue, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                this._sendSysCfgRes = SendSysConfigRes.Success;
                this.CloseProcessForm();
                this.CloseDialog(DialogResult.OK);
            }
            else
            {
                this._sendSysCfgRes = SendSysConfigRes.ReduInforError;
                this.CloseProcessForm();
                this.CloseDialog(DialogResult.OK);
            }
        }

        /// <summary>
        /// Same copy-and-replace rule as ResetCommDisplayInfoList, applied to SenderReduInfoDic;
        /// the lists are shared with the original dictionary.
        /// </summary>
        private Dictionary<string, List<SenderRedundancyInfo>> ResetCommRedundancyInfoList(string commPortName, List<SenderRedundancyInfo> redundancyInfoList)
        {
            Dictionary<string, List<SenderRedundancyInfo>> senderRedundancyDic = new Dictionary<string, List<SenderRedundancyInfo>>();
            foreach (string portName in _senderRedundancyDic.Keys)
            {
                senderRedundancyDic.Add(portName, _senderRedundancyDic[portName]);
            }
            if (senderRedundancyDic.ContainsKey(commPortName))
            {
                senderRedundancyDic[commPortName] = redundancyInfoList;
            }
            else
            {
                senderRedundancyDic.Add(commPortName, redundancyInfoList);
            }
            return senderRedundancyDic;
        }

        /// <summary>
        /// Same copy-and-replace rule applied to SenderModulationInfoDic.
        /// </summary>
        private Dictionary<string, List<SenderModulationInfo>> ResetCommSenderModulationInfoList(string commPortName, List<SenderModulationInfo> senderModulationInfoList)
        {
            Dictionary<string, List<SenderModulationInfo>> senderModulationInfoDic = new Dictionary<string, List<SenderModulationInfo>>();
            foreach (string portName in this._senderModulationInfoDic.Keys)
            {
                senderModulationInfoDic.Add(portName, this._senderModulationInfoDic[portName]);
            }
            if (senderModulationInfoDic.ContainsKey(commPortName))
            {
                senderModulationInfoDic[commPortName] = senderModulationInfoList;
            }
            else
            {
                senderModulationInfoDic.Add(commPortName, senderModulationInfoList);
            }
            return senderModulationInfoDic;
        }  

        /// <summary>
        /// 关闭对话框（线程同步）
        /// </summary>
        /// <param name="res">对话框关闭时返回值</param>
        private delegate void CloseDialogDele(DialogResult res);
        /// <summary>
        /// Marshals to the UI thread, marks the form closed so later progress text updates are
        /// skipped, and closes with the given result.
        /// </summary>
        private void CloseDialog(DialogResult res)
        {
            if (!this.InvokeRequired)
            {
                _isFormClosed = true;
                this.DialogResult = res;
                this.Close();
            }
            else//不同线程
            {
                CloseDialogDele d = new CloseDialogDele(CloseDialog);
                this.Invoke(d, new object[] { res });
            }
        }

        //1.显示等待对话框代理定义
        private delegate void ShowProcessFormDele(string msg, bool isShowCancelButton);
        /// <summary>
        /// 显示等待对话框的方法，线程与UI交互。
        /// </summary>
        /// <param name="msg">显示的消息文字</param>
        /// <param name="isShowCancelButton">是否显示取消按钮</param>
        protected virtual void ShowProcessForm(string msg, bool isShowCancelButton)
        {
            if (!this.InvokeRequired)
            {
                // Any earlier progress form still alive is disposed before a new one is created,
                // so only one is tracked in _processForm.
                if (_processForm != null && !_processForm.IsDisposed)
                {
                    _processForm.Dispose();
                }
                _processForm = new Form_ProcessingEx();

                _processForm.IsShowCancelButton = isShowCancelButton;
                _processForm.ProcessText = msg;
                // ShowDialog is modal, so this call returns only after CloseProcessForm closes the
                // form.
                _processForm.ShowDialog();
            }
            else
            {
                ShowProcessFormDele d = new ShowProcessFormDele(this.ShowProcessForm);
                this.Invoke(d, new object[] { msg, isShowCancelButton });
            }
        }

        //2.关闭等待对话框
        protected delegate void CloseProcessFormDele();
        /// <summary>
        /// Does nothing when no progress form exists or it has already been disposed.
        /// </summary>
        protected virtual void CloseProcessForm()
        {
            if (!this.InvokeRequired)
            {
                if (_processForm != null && !_processForm.IsDisposed)
                {
                    _processForm.Close();
                    _processForm.Dispose();
                }
            }
            else
            {
                CloseProcessFormDele d = new CloseProcessFormDele(this.CloseProcessForm);
                this.Invoke(d);
            }
        }


        //3.重置等待对话框
        protected delegate void ResetProcessFormTextDele(string msg);
        protected virtual void ResetProcessFormText(string msg)
        {
            // Once CloseDialog has run, text updates are dropped without touching the progress
            // form.
            if (_isFormClosed)
            {
                return;
            }
            if (!this.InvokeRequired)
            {
                if (_processForm != null && !_processForm.IsDisposed)
                {
                    _processForm.ProcessText = msg;
                }
            }
            else
            {
                ResetProcessFormTextDele d = new ResetProcessFormTextDele(this.ResetProcessFormText);
                this.Invoke(d, new object[] { msg });
            }
        }


        //4.定义自定义对话框委托，以确保线程安全
        protected delegate DialogResult ShowCustomMessageBoxDele(Form parent, string msg, string title,
                        MessageBoxButtons buttons, MessageBoxIconType icon);
        /// <summary>
        /// Marshals the message box to the UI thread; Invoke returns object, which is cast back to
        /// the button the user chose.
        /// </summary>
        protected virtual DialogResult ShowCustomMessageBox(Form parent, string msg, string title,
                        MessageBoxButtons buttons, MessageBoxIconType icon)
        {
            if (!this.InvokeRequired)
            {
                return CustomMessageBox.ShowCustomMessageBox(parent, msg, title, buttons, icon);
            }
            else
            {
                ShowCustomMessageBoxDele d = new ShowCustomMessageBoxDele(this.ShowCustomMessageBox);
                return (DialogResult)this.Invoke(d, new object[] { parent, msg, title, buttons, icon });
            }
        }

        /// <summary>
        /// 保存当前扫描板参数到文件中，文件格式为XML文件
        /// </summary>
        /// <param name="saveFileName">文件全路径字符串</param>
        protected bool SaveScanBdConfig(string saveFileName)
        {
            //转储为文件,文件格式为XML
            XmlSerializer fileSer = null;
            StreamWriter writer = null;
            XmlWriter xWriter = null;

            // Any existing file at the path is overwritten; the method returns false on any
            // exception and true once the scan board data has been written.
            try
            {
                fileSer = new XmlSerializer(typeof(ScanBoardProperty));
                writer = new StreamWriter(saveFileName);
                xWriter = XmlWriter.Create(writer);
                // The XML is written through the stream writer itself, and the writer is closed
                // again in finally, whichever path is taken.
                fileSer.Serialize(writer, this._scanBdProperty);
                writer.Close();
                return true;
            }
            catch (System.Exception)
            {
                return false;
            }
            finally
            {
                if (null != writer)
                {
                    writer.Close();
                    writer.Dispose();
                    writer = null;
                }
            }
        }

        #region 更新内部语言文本

        /// <summary>
        /// Both tables are static, so loading a language in any instance changes the strings every
        /// instance shows; until UpdateLanguage runs, each lookup falls back to its built-in
        /// Chinese text.
        /// </summary>
        private static Hashtable _hsLangTable = null;       // 语言表
        private static Hashtable _hsProtocalTable = null;   // 协议表

        /// <summary>
        ///  更新控件语言资源
        /// </summary>
        /// <param name="langFileName">语言资源文件名</param>
        /// <param name="proxyLangName">协议的语言文本资源</param>
        /// <returns>true</returns>
        public bool UpdateLanguage(string langFileName, string proxyLangName)
        {
            // Control captions are translated first; the string table is then read from the
            // FormMain_String section and the protocol table from the ProtocolEnum_Interface
            // section.
            MultiLanguageUtils.UpdateLanguage(langFileName, this);
            MultiLanguageUtils.ReadLanguageResource(langFileName, "FormMain_String", out _hsLangTable);
            MultiLanguageUtils.ReadLanguageResource(proxyLangName, "ProtocolEnum_Interface", out _hsProtocalTable);
            return true;
        }

        /// <summary>
        /// 更新字体
        /// </summary>
        /// <param name="font">待更新的字体</param>
        /// <returns>true</returns>
        public bool UpdateFont(Font font)
        {
            // The font argument is not applied; the method only returns true.
            return true;
        }

        #endregion

        /// <summary>
        /// 当前配置文件路径
        /// </summary>
        private string _selectedFileName = String.Empty;

        /// <summary>
        /// Set only by CloseDialog and checked by ResetProcessFormText.
        /// </summary>
        private bool _isFormClosed = false;

        /// <summary>
        /// 等待进度条
        /// </summary>
        protected Form_ProcessingEx _processForm;

        #region 配置类型选择界面事件响应
        /// <summary>
        /// 选择使用何种方式进行显示屏配置响应
        /// </summary>
        private void radioButton_configType_Clicked(object sender, EventArgs e)
        {
            //hand config.
            if (radioButton_manualSet.Checked)
            {
                // Manual mode disables file loading, matching the designer defaults where manual
                // is checked and the browse button is disabled.
                crystalButton_LoadFromFile.Enabled = false;
                textBox_fileName.Enabled = false;
            }
            //from profiles file config.
            else
            {
                crystalButton_LoadFromFile.Enabled = true;
                textBox_fileName.Enabled = true;
            }
        }

        private void crystalButton_closeFrm_Click(object sender, EventArgs e)
        {
            // Closing here leaves SendSysCfgRes unchanged and returns Cancel.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void comboBox_SerilPort_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The port name is taken from the combo text, then that port's lists replace the
            // current ones, falling back to new empty lists when a dictionary is null or has no
            // entry.
            this.SelectedPortName = this.comboBox_SerilPort.Text;
            // A loaded file was matched against the port chosen before, so it has to be loaded
            // again for this one.
            textBox_fileName.Text = "";
            // A loaded file was matched against the previously selected port, so it must be loaded
            // again for this one.
            _sysParaCfg = null;
            //通信口的显示屏数据信息
            if (_allCommPortLedDisplayDic != null && _allCommPortLedDisplayDic.ContainsKey(_selectedPortName))
            {
                LEDDisplayInfo = _allCommPortLedDisplayDic[_selectedPortName];
            }
            else
            {
                LEDDisplayInfo = new List<ILEDDisplayInfo>();
            }
            //当前通信口冗余信息
            if (_senderRedundancyDic != null && _senderRedundancyDic.ContainsKey(_selectedPortName))
            {
                SenderReduInfoList = _senderRedundancyDic[_selectedPortName];
            }
            else
            {
                SenderReduInfoList = new List<SenderRedundancyInfo>();
            }
            //当前通信口穿模式信息
            if (_senderModulationInfoDic != null && _senderModulationInfoDic.ContainsKey(_selectedPortName))
            {
                SenderModulationInfoList = _senderModulationInfoDic[_selectedPortName];
            }
            else
            {
                SenderModulationInfoList = new List<SenderModulationInfo>();
            }
            //发送卡参数
            if (_senderPropDict != null && _senderPropDict.ContainsKey(_selectedPortName))
            {
                // When no sender properties are stored for the port, the previous port's values
                // stay in use.
                this._sendProp = _senderPropDict[_selectedPortName];
            }
            // The card type is only updated when the port is in the equipment table; otherwise the
            // previous card type stays in use.
            if (this._serverProxy.EquipmentTable.ContainsKey(this._selectedPortName))
            {
                int senderID = this._serverProxy.EquipmentTable[this._selectedPortName].ModuleID;
                this.HWCardType = CustomTransform.ModelIdToNSCarType(senderID);
            }
        }
        #endregion

        #region 界面布局

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.RadioButton radioButton_manualSet;
        private System.Windows.Forms.RadioButton radioButton_loadCfgFile;
        private System.Windows.Forms.TextBox textBox_fileName;
        private Nova.Control.CrystalButton crystalButton_LoadFromFile;
        private Nova.Control.CrystalButton crystalButton_sendToHW;
        private Nova.Control.CrystalButton crystalButton_closeFrm;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox_ComSelect;
        private System.Windows.Forms.Label label_CurrentSerialPort;
        private Nova.Control.ComboBoxWithTooltip comboBox_SerilPort;

        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        /// <param name="disposing">是否释放托管资源</param>
        protected override void Dispose(bool disposing)
        {
            // Releases designer components; the progress form is not disposed here.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: manual configuration is checked by default, the file box is read-only,
        /// and both radio buttons share one click handler that enables or disables file loading.
        /// </summary>
        private void InitializeComponent()
        {
            this.radioButton_manualSet = new System.Windows.Forms.RadioButton();
            this.radioButton_loadCfgFile = new System.Windows.Forms.RadioButton();
            this.textBox_fileName = new System.Windows.Forms.TextBox();
            this.crystalButton_LoadFromFile = new Nova.Control.CrystalButton();
            this.crystalButton_sendToHW = new Nova.Control.CrystalButton();
            this.crystalButton_closeFrm = new Nova.Control.CrystalButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox_ComSelect = new System.Windows.Forms.GroupBox();
            this.label_CurrentSerialPort = new System.Windows.Forms.Label();
            this.comboBox_SerilPort = new Nova.Control.ComboBoxWithTooltip();
            this.groupBox1.SuspendLayout();
            this.groupBox_ComSelect.SuspendLayout();
            this.SuspendLayout();
            // 
            // radioButton_manualSet
            // 
            this.radioButton_manualSet.AutoEllipsis = true;
            this.radioButton_manualSet.Checked = true;
            this.radioButton_manualSet.Location = new System.Drawing.Point(14, 20);
            this.radioButton_manualSet.Name = "radioButton_manualSet";
            this.radioButton_manualSet.Size = new System.Drawing.Size(368, 22);
            this.radioButton_manualSet.TabIndex = 0;
            this.radioButton_manualSet.TabStop = true;
            this.radioButton_manualSet.Text = "配置显示屏";
            this.radioButton_manualSet.UseVisualStyleBackColor = true;
            this.radioButton_manualSet.Click += new System.EventHandler(this.radioButton_configType_Clicked);
            // 
            // radioButton_loadCfgFile
            // 
            this.radioButton_loadCfgFile.AutoEllipsis = true;
            this.radioButton_loadCfgFile.Location = new System.Drawing.Point(14, 49);
            this.radioButton_loadCfgFile.Name = "radioButton_loadCfgFile";
            this.radioButton_loadCfgFile.Size = new System.Drawing.Size(121, 27);
            this.radioButton_loadCfgFile.TabIndex = 1;
            this.radioButton_loadCfgFile.Text = "载入配置文件";
            this.radioButton_loadCfgFile.UseVisualStyleBackColor = true;
            this.radioButton_loadCfgFile.Click += new System.EventHandler(this.radioButton_configType_Clicked);
            // 
            // textBox_fileName
            // 
            this.textBox_fileName.Location = new System.Drawing.Point(141, 49);
            this.textBox_fileName.Name = "textBox_fileName";
            this.textBox_fileName.ReadOnly = true;
            this.textBox_fileName.Size = new System.Drawing.Size(241, 25);
            this.textBox_fileName.TabIndex = 2;
            // 
            // crystalButton_LoadFromFile
            // 
            this.crystalButton_LoadFromFile.AutoEllipsis = true;
            this.crystalButton_LoadFromFile.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_LoadFromFile.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_LoadFromFile.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_LoadFromFile.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_LoadFromFile.ButtonCornorRadius = 5;
            this.crystalButton_LoadFromFile.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_LoadFromFile.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_LoadFromFile.Enabled = false;
            this.crystalButton_LoadFromFile.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_LoadFromFile.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_LoadFromFile.IsButtonFoucs = false;
            this.crystalButton_LoadFromFile.Location = new System.Drawing.Point(388, 44);
            this.crystalButton_LoadFromFile.Name = "crystalButton_LoadFromFile";
            this.crystalButton_LoadFromFile.Size = new System.Drawing.Size(85, 32);
            this.crystalButton_LoadFromFile.TabIndex = 3;
            this.crystalButton_LoadFromFile.Text = "浏览";
            this.crystalButton_LoadFromFile.Transparency = 50;
            this.crystalButton_LoadFromFile.UseVisualStyleBackColor = false;
            this.crystalButton_LoadFromFile.Click += new System.EventHandler(this.crystalButton_LoadFromFile_Click);
            // 
            // crystalButton_sendToHW
            // 
            this.crystalButton_sendToHW.AutoEllipsis = true;
            this.crystalButton_sendToHW.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_sendToHW.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_sendToHW.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_sendToHW.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_sendToHW.ButtonCornorRadius = 5;
            this.crystalButton_sendToHW.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_sendToHW.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_sendToHW.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_sendToHW.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_sendToHW.IsButtonFoucs = false;
            this.crystalButton_sendToHW.Location = new System.Drawing.Point(288, 168);
            this.crystalButton_sendToHW.Name = "crystalButton_sendToHW";
            this.crystalButton_sendToHW.Size = new System.Drawing.Size(85, 32);
            this.crystalButton_sendToHW.TabIndex = 2;
            this.crystalButton_sendToHW.Text = "下一步";
            this.crystalButton_sendToHW.Transparency = 50;
            this.crystalButton_sendToHW.UseVisualStyleBackColor = false;
            this.crystalButton_sendToHW.Click += new System.EventHandler(this.crystalButton_sendToHW_Click);
            // 
            // crystalButton_closeFrm
            // 
            this.crystalButton_closeFrm.AutoEllipsis = true;
            this.crystalButton_closeFrm.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_closeFrm.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_closeFrm.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_closeFrm.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_closeFrm.ButtonCornorRadius = 5;
            this.crystalButton_closeFrm.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_closeFrm.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_closeFrm.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_closeFrm.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_closeFrm.IsButtonFoucs = false;
            this.crystalButton_closeFrm.Location = new System.Drawing.Point(390, 168);
            this.crystalButton_closeFrm.Name = "crystalButton_closeFrm";
            this.crystalButton_closeFrm.Size = new System.Drawing.Size(85, 32);
            this.crystalButton_closeFrm.TabIndex = 3;
            this.crystalButton_closeFrm.Text = "关闭";
            this.crystalButton_closeFrm.Transparency = 50;
            this.crystalButton_closeFrm.UseVisualStyleBackColor = false;
            this.crystalButton_closeFrm.Click += new System.EventHandler(this.crystalButton_closeFrm_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.radioButton_manualSet);
            this.groupBox1.Controls.Add(this.radioButton_loadCfgFile);
            this.groupBox1.Controls.Add(this.textBox_fileName);
            this.groupBox1.Controls.Add(this.crystalButton_LoadFromFile);
            this.groupBox1.Location = new System.Drawing.Point(2, 71);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(483, 91);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            // 
            // groupBox_ComSelect
            // 
            this.groupBox_ComSelect.Controls.Add(this.label_CurrentSerialPort);
            this.groupBox_ComSelect.Controls.Add(this.comboBox_SerilPort);
            this.groupBox_ComSelect.Location = new System.Drawing.Point(2, 1);
            this.groupBox_ComSelect.Name = "groupBox_ComSelect";
            this.groupBox_ComSelect.Size = new System.Drawing.Size(483, 68);
            this.groupBox_ComSelect.TabIndex = 0;
            this.groupBox_ComSelect.TabStop = false;
            this.groupBox_ComSelect.Text = "通信口选择";
            // 
            // label_CurrentSerialPort
            // 
            this.label_CurrentSerialPort.AutoEllipsis = true;
            this.label_CurrentSerialPort.Location = new System.Drawing.Point(12, 34);
            this.label_CurrentSerialPort.Name = "label_CurrentSerialPort";
            this.label_CurrentSerialPort.Size = new System.Drawing.Size(112, 20);
            this.label_CurrentSerialPort.TabIndex = 2;
            this.label_CurrentSerialPort.Text = "当前操作通信口:";
            // 
            // comboBox_SerilPort
            // 
            this.comboBox_SerilPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_SerilPort.FormattingEnabled = true;
            this.comboBox_SerilPort.Location = new System.Drawing.Point(141, 31);
            this.comboBox_SerilPort.Name = "comboBox_SerilPort";
            this.comboBox_SerilPort.Size = new System.Drawing.Size(94, 23);
            this.comboBox_SerilPort.TabIndex = 0;
            this.comboBox_SerilPort.SelectedIndexChanged += new System.EventHandler(this.comboBox_SerilPort_SelectedIndexChanged);
            // 
            // FrmSysConfigMode
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(487, 211);
            this.Controls.Add(this.groupBox_ComSelect);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.crystalButton_closeFrm);
            this.Controls.Add(this.crystalButton_sendToHW);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmSysConfigMode";
            this.Text = "显示屏配置";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox_ComSelect.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
    #endregion
}
