/*
 * Sets up the default scan-board setup, builds the screen configuration dialog, and handles the
 * chain of asynchronous read callbacks that walk the serial ports one at a time. Screen-info and
 * redundancy callbacks take turns on the port at _curReadComIndex until the last port. Then they
 * build the physical display list and restart monitoring. Modulation callbacks advance their own
 * _curReadModulationIndex, and the sender-inherent and HDMI callbacks advance _curReadSenderIndex
 * over _sysCOMNameList. Callbacks that can arrive off the UI thread re-invoke themselves on it
 * before touching shared dictionaries or controls, and the rest covers exception logging,
 * window-title and demo-mode updates, closing child windows and showing device counts.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Windows.Forms;

using SyveTra.GigabitSystem.CommonInfoAccessor;
using Nova.Resource.Language;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.HWConfigAccessor;
using SyveTra.GigabitSystem.SoftwareConfigParser;
using SyveTra.GigabitSystem.UI;
using SyveTra.Message.Client;
using System.Diagnostics;
using Nova.Windows.Forms;
using Nova.Diagnostics;

namespace Nova.GigabitController
{
    public partial class FormMain : Form, ILCTFunctionForm
    {
        #region  Function

        /// <summary>
        /// Overwrites the listed fields of the given object with fixed defaults for one 32x16
        /// module. Apart from array lengths it reads nothing already stored, so every array it
        /// fills must already be allocated, except GroupSwapInfo, which it replaces.
        /// </summary>
        private void InitScanBDProp(ScanBoardProperty scanBDProp)
        {
            scanBDProp.GammaValue = 28;
            scanBDProp.Brightness = 120;
            scanBDProp.RedBright = 120;
            scanBDProp.GreenBright = 120;
            scanBDProp.BlueBright = 120;
            scanBDProp.VRedBright = 120;

            scanBDProp.StandardLedModuleProp.DataDirectType = DataDirectionType.Along;
            scanBDProp.StandardLedModuleProp.ModulePixelCols = 32;
            scanBDProp.StandardLedModuleProp.ModulePixelRows = 16;
            scanBDProp.StandardLedModuleProp.DriverChipType = ChipType.MBI5026;
            scanBDProp.StandardLedModuleProp.ScanType = ScanType.SCAN_16S;
            scanBDProp.StandardLedModuleProp.OEPolarity = OEPolarityType.Low;
            scanBDProp.StandardLedModuleProp.DecType = DecodeType.FourMBI5026;
            scanBDProp.StandardLedModuleProp.DataGroup = 2;

            // Maps data group i to position i, whatever length the sequence array has.
            for (int i = 0; i < scanBDProp.StandardLedModuleProp.DataGroupSequence.Length; i++)
            {
                scanBDProp.StandardLedModuleProp.DataGroupSequence[i] = (byte)(i);
            }

            scanBDProp.ModuleCols = 1;
            scanBDProp.ModuleRows = 1;
            // With one module across and one down, the board size equals the module size, giving
            // 32 by 16 pixels.
            scanBDProp.Width = scanBDProp.StandardLedModuleProp.ModulePixelCols;
            scanBDProp.Height = scanBDProp.StandardLedModuleProp.ModulePixelRows;

            scanBDProp.PhysicalDataGroupNum = 2;
            scanBDProp.ModCascadeType = ModuleCascadeDiretion.Right;
            scanBDProp.StandardLedModuleProp.TotalPointInTable = 128;
            scanBDProp.PointNumberPerDriver = 128;
            scanBDProp.IsIrRegular = false;
            scanBDProp.LogicalDataGroupNum = 8;
            scanBDProp.DriverFucntion = 0;
            scanBDProp.GrayDepth = 12;
            scanBDProp.GrayMode = GrayModeType.FullScanVS;
            scanBDProp.GrayRealize = GrayRealizeType.DuplicateScanCode;
            scanBDProp.RefNumPerVs = 2;
            scanBDProp.IsLightFrom1stGray = false;
            scanBDProp.GhostRemoveType = GhostRemoveModeType.TurnOff;
            scanBDProp.BlankUnitNumPerScan = 15;
            scanBDProp.RowChangePoint = 3;
            scanBDProp.ABCDRollOver = false;
            scanBDProp.GclkNumPerScan = 4096;
            scanBDProp.LightTimeRatio = 100;
            scanBDProp.ShiftUnitNum = 128;
            scanBDProp.TotalUnitNum = 128;
            scanBDProp.LightTime = 5000;
            scanBDProp.DclkUnitCycle = 10;
            scanBDProp.DclkPhase = 6;
            scanBDProp.DclkHigh = 5;
            scanBDProp.CtrlEndPoint = 13;
            scanBDProp.DclkHighRatio = 50;
            scanBDProp.GCLKRate = 10;
            scanBDProp.GCLKPhase = 5;
            scanBDProp.GCLKDuty = 5;
            scanBDProp.SubFields = 4;
            // Writes four entries by index, so SubFieldPart must hold at least four elements or
            // index 3 throws.
            scanBDProp.SubFieldPart[0] = 5;
            scanBDProp.SubFieldPart[1] = 5;
            scanBDProp.SubFieldPart[2] = 5;
            scanBDProp.SubFieldPart[3] = 4;
            // Every data group controls 8 rows, for as many groups as the array holds.
            for (int i = 0; i < scanBDProp.StandardLedModuleProp.RowsCtrlByDataGroup.Length; i++)
            {
                scanBDProp.StandardLedModuleProp.RowsCtrlByDataGroup[i] = 8;
            }
            // Splitting on '-' gives 64 tokens that alternate a value 0..31 with 0:
            // "0","0","1","0",... up to "31","0".
            string pointData = "0-0-1-0-2-0-3-0-4-0-5-0-6-0-7-0-8-0-9-0-10-0-11-0-12-0-13-0-14-0-15-0-16-0-17-0-18-0-19-0-20-0-21-0-22-0-23-0-24-0-25-0-26-0-27-0-28-0-29-0-30-0-31-0";
            string[] pointAddrData = pointData.Split('-');
            for (int i = 0; i < pointAddrData.Length; i++)
            {
                // Stops at the table length, so a shorter PointTableData keeps only the leading
                // tokens, and a longer one keeps its remaining entries unchanged.
                if (i >= scanBDProp.StandardLedModuleProp.PointTableData.Length)
                {
                    break;
                }
                scanBDProp.StandardLedModuleProp.PointTableData[i] = byte.Parse(pointAddrData[i]);
            }
            scanBDProp.TotalGclkUnitNumPerScan = 4096;
            scanBDProp.IsEnableCalibration = false;
            scanBDProp.CoefSourceType = CoefficientSourceType.StdCoef_Bottom_Angle;
            scanBDProp.OfflineFrame = ShowTypeWhenPortDisconnected.NoDisplay;

            for (int i = 0; i < scanBDProp.StandardLedModuleProp.ScanABCDCode.Length; i++)
            {
                // Only the first 8 entries receive 0..7; any entries beyond index 7 keep their
                // earlier values.
                if (i >= 8)
                {
                    break;
                }
                scanBDProp.StandardLedModuleProp.ScanABCDCode[i] = (byte)(i);
            }

            // Packs four 2-bit fields into one byte: 3*64 + 2*16 + 1*4 + 0 = 228, binary 11 10 01
            // 00.
            byte RGBCode = (byte)(3 * 64 + 2 * 16 + 1 * 4 + 0 * 1);
            for (int i = 0; i < scanBDProp.StandardLedModuleProp.RGBCode.Length; i++)
            {
                // Entry i takes bits 2i and 2i+1 of 228: i=0 gives 0, i=1 gives 1, i=2 gives 2,
                // i=3 gives 3. Any entry from i=4 on shifts past all 8 bits and gets 0.
                scanBDProp.StandardLedModuleProp.RGBCode[i] = (byte)((RGBCode >> (2 * i)) & 0x03);
            }

            for (int i = 0; i < scanBDProp.ColorMatrix.Length; i++)
            {
                // Indices 0, 5, 10, 15, … get 2047 and all others get 0. In a 4x4 matrix stored
                // row by row, those four indices are the diagonal positions.
                if (i % 5 == 0)
                {
                    scanBDProp.ColorMatrix[i] = 2047;
                }
                else
                {
                    scanBDProp.ColorMatrix[i] = 0;
                }
            }

            scanBDProp.SmartSetMode = SmartSetMode.DisableSmart;
            scanBDProp.X = 0;
            scanBDProp.Y = 0;
            scanBDProp.LowGrayCompensation = 0;
            scanBDProp.LowGrayQuery = LowGrayQueryMode.TurnOnModuleCorrect;
            scanBDProp.AddrExtend = 5;
            scanBDProp.TwentyDataGroupEnable = false;
            scanBDProp.GroupSwapEnable = false;

            // Replaces any existing array with a fresh 32-entry one, then fills it as an identity
            // swap table, where entry i holds i.
            scanBDProp.GroupSwapInfo = new byte[32];
            for (int i = 0; i < scanBDProp.GroupSwapInfo.Length; i++)
            {
                scanBDProp.GroupSwapInfo[i] = (byte)(i);
            }
        }

        /// <summary>
        /// Builds the screen configuration dialog from form-level state and applies language and
        /// font before the first show. It also hooks the dialog's events to this form's handlers,
        /// so changes made in the dialog flow back into the main form.
        /// </summary>
        private void CreateScreenConfigDialog(List<ILEDDisplayInfo> ledDisplayInfoList, string selectedPortName, List<SenderRedundancyInfo> senderReduList)
        {
            //创建
            _ledScreenConfig = new SyveTra.GigabitSystem.UI.Form_LEDScreenConfig(_proxy, _senderProp, _scanBoardProp, _moduleCabinetDB, _graphicsDVIPortInfo, ledDisplayInfoList, _chipInherentPropertyDict, _hwCardType, selectedPortName, _programConfig);

            _ledScreenConfig.UpdateLanguage(_ledScreenConfigLangFile, _protocalLangFile);
            _ledScreenConfig.UpdateFont(_softwareFont);

            // Redundancy and modulation lists are handed over after construction, so they must be
            // set before the dialog is first shown.
            _ledScreenConfig.SenderReduInfoList = senderReduList;
            _ledScreenConfig.SenderModulationInfoList = _senderModulationInfoList;

            _ledScreenConfig.StartPosition = FormStartPosition.CenterParent;
            _ledScreenConfig.ShowInTaskbar = false;

            _ledScreenConfig.SaveDataToHW = _saveDataToHWInfo;
            _ledScreenConfig.IsDemoMode = _isDemoMode;

            //注册事件
            _ledScreenConfig.VisibleChanged += new EventHandler(OnReShowMessageForm);
            _ledScreenConfig.DataBaseChangeEvent += new EventHandler(OnDataBaseChangeEvent);
            _ledScreenConfig.ScreenInfoChangedEvent += new ScreenInfoChangedEventHandler(OnScreenInfoChangedEvent);
            _ledScreenConfig.SenderModulationInfoChangedEvent += new SenderModulationInfoChangedEventHandler(OnSenderModulationInfoChangedEvent);
            _ledScreenConfig.ReduInformationChangeEvent += new EventHandler(OnReduInformationChangeEvent);
            _ledScreenConfig.BeginLoadProgramEvent += OnScreenInfoBeginLoadProgramEvent;
            _ledScreenConfig.EndLoadProgramEvent += OnScreenInfoEndLoadProgramEvent;


            // Showing at zero opacity and hiding at once creates the window and its controls
            // without a visible flash. StartPosition is assigned twice, and the CenterScreen value
            // set here is the one in effect for Show.
            _ledScreenConfig.Opacity = 0;
            _ledScreenConfig.StartPosition = FormStartPosition.CenterScreen;
            _ledScreenConfig.Show();
            _ledScreenConfig.Hide();
            _ledScreenConfig.Opacity = 100;
        }

        /// <summary>
        /// Starts the file only if it exists, then blocks the calling thread for one second. Any
        /// exception from the start is swallowed, so a missing or failing tool returns silently.
        /// </summary>
        private void StartBrightAdjustToolProc(string processName, string filePath)
        {
            try
            {
                if (File.Exists(filePath))
                {
                    Process.Start(filePath);
                    Thread.Sleep(1000);
                }
                else
                {
                    return;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Goes through every running process with the given name and passes its handle, parsed
        /// back from its string form, to TerminateProcess with exit code 0. The first exception
        /// ends the loop silently, and any later matching processes are left running.
        /// </summary>
        public void KillBrightAdjustToolProc(string procName)
        {
            try
            {
                Process[] instanceProcs = Process.GetProcessesByName(procName);
                foreach (Process proc in instanceProcs)
                {
                    TerminateProcess(int.Parse(proc.Handle.ToString()), 0);
                }
            }
            catch (Exception)
            {
            }
        }

        //读取屏体软件信息
        private void OnReadScreenInfoCompelete(object sender, CommonInfoCompeleteArgs args)
        {
            // Invoke runs this handler on the UI thread and blocks the caller until it finishes,
            // so the shared dictionaries are only touched on that thread.
            if (this.InvokeRequired == true)
            {
                ReadSoftwareInfoCompeleteDele methodIn = new ReadSoftwareInfoCompeleteDele(OnReadScreenInfoCompelete);
                this.Invoke(methodIn, sender, args);
            }
            else
            {
                OutPutDebugInfo("读取屏体信息完成");
                // On a failed read or an unexpected result object, nothing is stored for this
                // port. The chain still continues to the redundancy read below, so one bad port
                // does not stop the pass.
                if (args.Result != CommonInfoCompeleteResult.Success || (args.SoftwareSpaceObj as ScreenDviInfoObj) == null)
                {
                    string noticeMsg = string.Empty;
                    if (CustomTransform.GetLanguageString("ReadScreenInfoFault", _hsLangTable, out noticeMsg) == false)
                    {
                        noticeMsg = "读取屏体信息失败！";
                    }
                }
                else
                {
                    // Records which device the stored display data came from.
                    _lastDeviceSN = _curDeviceSN;
                   
                    List<ILEDDisplayInfo> ledDisplayInfoList = (args.SoftwareSpaceObj as ScreenDviInfoObj).DisplayInfoList;

                    //将LED屏数据保存到临时类中
                    if(_tempCommPortLedDisplayDict.ContainsKey(_sysCOMReadList[_curReadComIndex].PortName))
                    {
                        // Overwriting an existing key keeps one display list per port name; a
                        // repeated read for the same port replaces the earlier list.
                        _tempCommPortLedDisplayDict[_sysCOMReadList[_curReadComIndex].PortName] = ledDisplayInfoList;
                        
                    }
                    else
                    {
                        _tempCommPortLedDisplayDict.Add(_sysCOMReadList[_curReadComIndex].PortName, ledDisplayInfoList);
                    }
                }
         
                // Uses the same _curReadComIndex as the screen-info step, so the index must not
                // move between the two reads of one port.
                string strPortName=_sysCOMReadList[_curReadComIndex].PortName;
                NSCardType cardType  = _sysCOMReadList[_curReadComIndex].HWCardType;
                
                // Whatever the outcome, the same port moves on to its redundancy read, the second
                // step for each port.
                ReadOneCommPortRedundancyInfo(strPortName, cardType);
            }
        }

        private void OnReadReduInfoComplete(object sender, CommonInfoCompeleteArgs args)
        {
            if (this.InvokeRequired == true)
            {
                ReadSoftwareInfoCompeleteDele methodIn = new ReadSoftwareInfoCompeleteDele(OnReadReduInfoComplete);
                this.Invoke(methodIn, sender, args);
            }
            else
            {
                // The SenderReduInfoList property is set on every successful read, so after a pass
                // it holds the list of the last port that succeeded.
                if (args.Result == CommonInfoCompeleteResult.Success && (args.SoftwareSpaceObj as RedundancyInfoObject) != null)
                {
                    this.SenderReduInfoList = (args.SoftwareSpaceObj as RedundancyInfoObject).SenderReduInfoList;
                    //将相关信息
                    if(_tempRedundancyDict.ContainsKey(_sysCOMReadList[_curReadComIndex].PortName))
                    {
                        _tempRedundancyDict[_sysCOMReadList[_curReadComIndex].PortName] = (args.SoftwareSpaceObj as RedundancyInfoObject).SenderReduInfoList;
                    }
                    else
                    {
                        _tempRedundancyDict.Add(_sysCOMReadList[_curReadComIndex].PortName, (args.SoftwareSpaceObj as RedundancyInfoObject).SenderReduInfoList);
                    }
                }

                // More ports remain while Count - 1 exceeds the index. With 3 ports, index 1 gives
                // 2 > 1, so it advances to port 2 and reads its screen info. At index 2, 2 > 2 is
                // false and the pass finishes. With no ports, Count - 1 is -1, which also goes
                // straight to finishing.
                if (_sysCOMReadList.Count - 1 > _curReadComIndex)
                {
                    _curReadComIndex++;
                    string strPortName = _sysCOMReadList[_curReadComIndex].PortName;
                    NSCardType cardType = _sysCOMReadList[_curReadComIndex].HWCardType;
                    ReadOneCommPortScreenInfo(strPortName, cardType);
                }
                else
                {
                    //生成链表
                    List<SupperDisplayInfo> sysSupperDisplayInfoList;
                    // Loads the configured combined displays from their file and merges them with
                    // the per-port display lists into physical displays.
                    SupperDisplayConfigFile.LoadAllSupperDisplayInfo(ConfigFile.SUPPERDISPLAY_CONFIGFILE, out sysSupperDisplayInfoList);
                    List<PhysicalDisplayInfo> phyDisplayInfoList = ConstructPhysicalDisplaynInfo.ConstructPhysicalDisplay(_tempCommPortLedDisplayDict, sysSupperDisplayInfoList);

                    this.PhyDisplayInfoList = phyDisplayInfoList;

                    if (_tempCommPortLedDisplayDict.Count > 0)
                    {
                        // Each key is assigned in turn, so afterwards SelectedPortName and
                        // LEDDisplayInfoList hold whichever port the dictionary enumerates last.
                        foreach (string commPort in _tempCommPortLedDisplayDict.Keys)
                        {
                            this.SelectedPortName = commPort;
                            this.LEDDisplayInfoList = _tempCommPortLedDisplayDict[commPort];
                        }
                    }

                    // Publishes the per-port display and redundancy dictionaries gathered during
                    // the pass.
                    this.AllCommPortLedDisplayDic = _tempCommPortLedDisplayDict;
                    this.SenderReduInfoDic = _tempRedundancyDict;

                    // Monitoring restarts with the same visibility the existing monitor window
                    // had. A missing or disposed window means it starts hidden.
                    bool bVisible = false;
                    if (null != _frmMonitor && !_frmMonitor.IsDisposed)
                    {
                        bVisible = _frmMonitor.Visible;
                    }
                    else
                    {
                        bVisible = false;
                    }
                    StartMonitor(bVisible, true);

                }
            }
        }

        /// <summary>
        /// 读取发送卡调制信息返回
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        private void OnReadSenderModulationInfoComplete(object sender, CommonInfoCompeleteArgs args)
        {
            // Same marshalling pattern as the screen-info handler: Invoke re-enters this method on
            // the UI thread and waits for it.
            if (this.InvokeRequired == true)
            {
                ReadSoftwareInfoCompeleteDele methodIn = new ReadSoftwareInfoCompeleteDele(OnReadSenderModulationInfoComplete);
                this.Invoke(methodIn, sender, args);
            }
            else
            {
                // Stores one modulation list per port name, replacing any earlier list for that
                // port. The SenderModulationInfoList property ends up holding the last successful
                // read.
                if (args.Result == CommonInfoCompeleteResult.Success && (args.SoftwareSpaceObj as SenderModulationInfoObject) != null)
                {
                    this.SenderModulationInfoList = (args.SoftwareSpaceObj as SenderModulationInfoObject).SenderModulationInfoList;
                    //将相关信息
                    if (_tempSenderModulationDict.ContainsKey(_sysCOMReadList[_curReadModulationIndex].PortName))
                    {
                        _tempSenderModulationDict[_sysCOMReadList[_curReadModulationIndex].PortName] = (args.SoftwareSpaceObj as SenderModulationInfoObject).SenderModulationInfoList;
                    }
                    else
                    {
                        _tempSenderModulationDict.Add(_sysCOMReadList[_curReadModulationIndex].PortName, (args.SoftwareSpaceObj as SenderModulationInfoObject).SenderModulationInfoList);
                    }
                }

                // Advances with its own index, separate from _curReadComIndex, so the modulation
                // pass can run independently of the screen-info and redundancy pass.
                if (_sysCOMReadList.Count - 1 > _curReadModulationIndex)
                {
                    _curReadModulationIndex++;
                    string strPortName = _sysCOMReadList[_curReadModulationIndex].PortName;
                    NSCardType cardType = _sysCOMReadList[_curReadModulationIndex].HWCardType;
                    ReadOneCommPortSenderModulation(strPortName, cardType);
                }
                else
                {
                    //生成链表
                    this.SenderModulationInfoDic = _tempSenderModulationDict;
                    // Resetting to 0 after the last port lets the next modulation pass start from
                    // the first port.
                    _curReadModulationIndex = 0;
                }
            }
        }

        /// <summary>
        /// The user token carries the port name as a string, and the cast throws if it is anything
        /// else. The port must already be a key of _sysCOMSenderDict, or the indexer throws.
        /// </summary>
        private void OnCompleteReadSenderInherent(SenderInherentCallBackInfo info, object userToken)
        {
            string portName = (string)userToken;
            if (info.ReadRes == ReadConfigRes.Success)
            {
                //更新到发送卡列表中
                SenderProperty sp = _sysCOMSenderDict[portName];
                // Fills in the company and model identifiers on the shared sender entry for this
                // port.
                sp.CompanyID = info.CompanyID;
                sp.ModalID = info.ModelID;
            }
            //获取HDMI相关设置
            ReadOneCommPortHDMIInfo(portName);
        }

        private void OnCompleteReadHDMISetting(HDMIConfigCallBackInfo info, object userToken)
        {
            // The port name is read only on success, since it is needed only to update the sender
            // entry.
            if (info.ReadRes == ReadConfigRes.Success)
            {
                //更新到发送卡列表中
                string portName = (string)userToken;
                SenderProperty sp = _sysCOMSenderDict[portName];
                sp.AudioControl = info.AudioControl;
                sp.DviSelect = info.DviSelected;
                sp.HDEnable = info.HDEnableType;
            }
           
            //读取下一个发送卡属性
            _curReadSenderIndex++;

            // Each sender goes through the inherent read, then the HDMI read, then on to the next
            // name. After the last name the chain stops with no further call.
            if (_curReadSenderIndex < _sysCOMNameList.Count)
            {
                ReadOneCommPortSenderInherent(_sysCOMNameList[_curReadSenderIndex]);
            }
        }

        //异常处理方法
        private void OnExceptionProcess(object sender, Exception ex, string exText)
        {
            #region 保存异常信息到日志文件中
            // The log is written before the dialog appears, so it exists even if the user then
            // aborts.
            SaveExceptionLog(ex);
            #endregion

            #region 弹出异常信息界面

            //提示用户捕获到异常信息

            Form_ErrorNotice errorNotifyWnd = null;
            InitErrorWindow(exText,true , out errorNotifyWnd);
            // An Abort answer releases resources and then kills this process outright, bypassing
            // normal form shutdown.
            if (errorNotifyWnd.ShowDialog(this) == DialogResult.Abort)
            {
                //清理资源
                this.FinallyClearResource();
                //彻底退出进程
                Process.GetCurrentProcess().Kill();
            }
            #endregion
        }

        /// <summary>
        /// Variant for exceptions caught off the UI path: the dialog is built with isAlert false,
        /// shown without an owner, and its result is ignored.
        /// </summary>
        private void OnExceptionProcessNonUI(object sender, Exception ex, string exText)
        {
            #region 保存异常信息到日志文件中
            SaveExceptionLog(ex);
            #endregion

            #region 弹出异常信息界面

            //提示用户捕获到异常信息

            Form_ErrorNotice errorNotifyWnd = null;
            InitErrorWindow(exText, false, out errorNotifyWnd);
            errorNotifyWnd.ShowDialog();
            #endregion
        }

        //初始化错误提示界面
        private void InitErrorWindow(string ExceptionMsg, bool isAlert, out Form_ErrorNotice errorNotifyWnd)
        {
            // Fills a new error dialog with the message, this window's title as the software name,
            // three fixed report recipients, language text and the executing assembly's version.
            // It hands the dialog back through the out parameter without showing it.
            Form_ErrorNotice errormsgwindow = new Form_ErrorNotice();
            errormsgwindow.bAlert = isAlert;
            errormsgwindow.ExceptionMsg = ExceptionMsg;
            errormsgwindow.SoftwareName = this.Text;
            errormsgwindow.RecipientEmailList.Add("errorreport1@mail.example");
            errormsgwindow.RecipientEmailList.Add("errorreport2@mail.example");
            errormsgwindow.RecipientEmailList.Add("errorreport3@mail.example");
            errormsgwindow.LoadLanguageResource(_errorFrmHashTable);
            errormsgwindow.SoftVersion = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
            errorNotifyWnd = errormsgwindow;
        }

        /// <summary>
        /// Appends one entry per exception to a daily log file under the documents path, creating
        /// the folder on first use.
        /// </summary>
        private void SaveExceptionLog(Exception ex)
        {
            #region 保存异常信息到日志文件中

            string savePath = ConstValue.MYDOCUMENT_PATH + "\\LCT\\ErrorLog\\";

            if (!Directory.Exists(savePath))
            {
                Directory.CreateDirectory(savePath);
            }

            // The "yy-MM-dd" format puts the two-digit year, month and day in the name, so all
            // exceptions on one day share one file.
            string logFilePath = savePath + System.DateTime.Now.ToString("yy-MM-dd") + ".log";

            // OpenOrCreate plus seeking to the end makes each write an append. FileShare.None
            // means a second simultaneous open of the same file fails with IOException, which this
            // method does not catch.
            using (FileStream fs = new FileStream(logFilePath, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.None))
            {
                fs.Seek(0, SeekOrigin.End);
                TextWriter tw = new StreamWriter(fs);
                string sep = "--------------------------------------------------";
                // "hh" gives the hour on a 12-hour clock, and no AM/PM marker is written.
                string ExecptionTimeInfo = sep + System.DateTime.Now.ToString("yyyy-MM-dd(hh:mm:ss)") + sep;
                tw.WriteLine(ExecptionTimeInfo);
                tw.WriteLine("Source:" + ex.Source);
                tw.WriteLine(ex.ToString());
                tw.WriteLine(sep + sep);

                //write more blank line to separte the exception
                for (int index = 0; index < 3; index++)
                {
                    tw.WriteLine("");
                }

                // Flushes before closing so the buffered text reaches the file. Closing the writer
                // also closes the stream, and the using block then disposes it again.
                tw.Flush();
                tw.Close();
            }

            #endregion
        }


        #endregion Function

        //改变软件处理状态信息
        private void ChangeProcessStatus(string strMsg)
        {
            // Status-bar text may only be changed on the UI thread, so calls from other threads
            // are forwarded through Invoke.
            if (this.InvokeRequired == true)
            {
                ChangeProcessStatusDele methodIn = new ChangeProcessStatusDele(ChangeProcessStatus);
                this.Invoke(methodIn, strMsg);
            }
            else
            {
                this.toolStripStatusLabel_ServerStatus.Text = strMsg;
            }
        }

        //设置界面主菜单权限
        private void EnabledControl(bool enable)
        {
            // Enables or disables the main toolbar buttons and the control menu together.
            toolStripButton_Brightness.Enabled = enable;
            toolStripButton_LED.Enabled = enable;
            toolStripButton_dataBaseManager.Enabled = enable;
            toolStripButton_correction.Enabled = enable;
            toolStripButton_screenCotrol.Enabled = enable;
            toolStripMenuItem_control.Enabled = enable;
            // 如果为异步系统则关闭
            if (_curSystemType == SystemType.Asynchronous)
            {
                // In an asynchronous system the monitor and function-card buttons stay disabled
                // even when enable is true.
                toolStripButton_sysMonitor.Enabled = false;
                toolStripButton_functionCard.Enabled = false;
            }
            else
            {
                toolStripButton_sysMonitor.Enabled = enable;
                toolStripButton_functionCard.Enabled = enable;
            }
            
            toolStripButton_globalControl.Enabled = enable;
        }

        //根据是否必要进行相应操作
        private void ChangeSoftwareMode(bool isNoHardware)
        {
            // Re-invoked on the UI thread because it changes the title and child-window
            // properties.
            if (this.InvokeRequired == true)
            {
                ChangeSoftwareModeDele methodIn = new ChangeSoftwareModeDele(ChangeSoftwareMode);
                this.Invoke(methodIn, isNoHardware);
            }
            else
            {
                //如果真实设备
                _isDemoMode = isNoHardware;
                // Both the demo flag and the no-hardware flag follow the same argument.
                _isNoHardware = isNoHardware;

                //设置窗口名称
                if (isNoHardware == true)
                {
                    #region" 获取语言无硬件的资料"

                    string strText = "";
                    // Falls back to the built-in text when the language table has no entry for the
                    // key.
                    if (CustomTransform.GetLanguageString("NoHardware", _hsLangTable, out strText) == false)
                    {
                        strText = "未检测到发送卡";
                    }

                    this.Text = _windowsName + "(" + strText + ")";
                    #endregion
                  }
                else
                {
                    this.Text = this._windowsName;
                }

                // In a test system the demo suffix is appended after any no-hardware note, giving
                // a title such as name(note)--suffix.
                if (_curSystemType == SystemType.TestSystem)
                {
                    #region"获取演示设备的资料"

                    string strText = "";
                    if (CustomTransform.GetLanguageString("DisplayDemoMode", _hsLangTable, out strText) == false)
                    {
                        strText = "演示模式";
                    }
                    this.Text = this.Text + "--" + strText;
                    #endregion
                }


                //通知子窗口进行相应操作
                if (null != _ledScreenConfig)//LED屏配置事件
                {
                    // Pushes the new mode into each child window that already exists. A window
                    // created later reads _isDemoMode itself, as CreateScreenConfigDialog does.
                    _ledScreenConfig.IsDemoMode = isNoHardware;
                }

                if (null != _frmGlobalSetting)
                {
                    _frmGlobalSetting.IsDemoMode = isNoHardware;
                }

                if (null != _correctionFrm)
                {
                    _correctionFrm.IsDemoMode = isNoHardware;
                }

                if (null != _frmHwInfo)
                {
                    _frmHwInfo.IsDemoMode=isNoHardware;
                }

                if (null != _frmPointDetect)
                {
                    _frmPointDetect.IsDemoMode = isNoHardware;
                }

                if (null != _frmStroeSetting)
                {
                    _frmStroeSetting.IsDemoMode = isNoHardware;
                }
                if (null != _frmColorRestore)
                {
                    _frmColorRestore.IsDemoMode = isNoHardware;
                }

                if (null != _frmSender660Setting)
                {
                    _frmSender660Setting.IsDemoMode = isNoHardware;
                }

            }
        }

        //关闭所有模块
        private void CloseAllModule()
        {
            // The screen configuration window is told it is being closed before Close is called.
            if (null != _ledScreenConfig)//配置屏体窗口
            {
                _ledScreenConfig.SetCloseWindow(true);
                _ledScreenConfig.Close();
                // Some windows are closed and their fields set to null so they are rebuilt on next
                // use. Others, such as the function-card, point-detect, store and colour-restore
                // windows, are closed but their fields keep the old references.
                _ledScreenConfig = null;
            }

            if (null != _displayAdjustment)//亮度调节
            {
                _displayAdjustment.Close();
                _displayAdjustment = null;
            }

            if (null != _dataBaseManager)//数据库管理
            {
                _dataBaseManager.Close();
                _dataBaseManager = null;
            }

            if (null != _correctionFrm)//灰度校正
            {
                _correctionFrm.Close();
                _correctionFrm = null;
            }
            
            if (null != _screenCtrl)//屏幕控制
            {
                _screenCtrl.Close();
                _screenCtrl = null;
            }
            
            if (null != _commuMessageForm)//通讯信息
            {
                // The communication message window is only hidden, not closed.
                _commuMessageForm.Hide();
            }

            if (null != _frmFuncCard)
            {
                // The close flag is set before Close so the function-card window knows the main
                // window is shutting down.
                _frmFuncCard.IsCloseFrm = true;  // 主窗体关闭时关闭功能卡调试窗体
                _frmFuncCard.Close();
            }

            if (null != _displayTest)
            {
                _displayTest.Close();
                _displayTest = null;
            }

            if(null!=_frmPointDetect)
            {
                _frmPointDetect.Close();
            }

            if (null!=_frmStroeSetting)
            {
                _frmStroeSetting.Close();  // 主窗体关闭时关闭 预存储 窗体
            }

            if (null != _frmMonitor)
            {
                // Monitoring is stopped through StopMonitor rather than by closing the window
                // directly.
                StopMonitor();        // 主窗体关闭时 停止监控，关闭 监控窗体
            }

            //调线
            if (null != _frm_AdjustLines)
            {
                _frm_AdjustLines.Close();
            }

            if (null != _form_Recovery)
            {
                _form_Recovery.Close();
            }
            //颜色恢复窗体
            if (null != _frmColorRestore)
            {
                _frmColorRestore.Close();
            }
            
            //将主窗口置于最前，以免被关闭的窗口遮盖，引起局部绘制，界面画面错误
            this.BringToFront();

        }

        // 输出调试信息
        private void OutPutDebugInfo(string info)
        {
        }

        #region control system and other device info

        // 设备信息的改变
        private void ChangeDeviceList(Dictionary<string, EquipmentInfo> equipmentTable)
        {
            #region 判断控制系统设备及其它设备个数

            // Forwards calls from other threads to the UI thread, where the labels and title are
            // updated.
            if (this.InvokeRequired == true)
            {
                ChangeDeviceListDele methodIn = new ChangeDeviceListDele(ChangeDeviceList);
                this.Invoke(methodIn, equipmentTable);
            }
            else
            {
                // In synchronous and test systems, every entry counts either as a controller (whose
                // card type becomes HWCardType, as in the asynchronous branch) or as another device.
                // With no controller, the title shows the no-hardware note.
                if (_curSystemType == SystemType.Synchronize || _curSystemType == SystemType.TestSystem)
                {
                    // The counters restart at zero on each call, so they reflect only the table
                    // passed in.
                    _controlSystemCount = 0;
                    _otherDeviceCount = 0;

                    foreach (string strKey in equipmentTable.Keys)
                    {
                        EquipmentInfo equipInfo = equipmentTable[strKey];
                        if (CustomTransform.IsSystemController(equipInfo.ModuleID))
                        {
                            _controlSystemCount++;
                            // With several controllers, HWCardType ends up holding the card type
                            // of the last controller enumerated.
                            this.HWCardType = CustomTransform.ModelIdToNSCarType(equipInfo.ModuleID);
                        }
                        else
                        {
                            _otherDeviceCount++;
                        }
                    }

                    label_ControlSystemCount.Text = _controlSystemCount.ToString();
                    label_OtherDeviceCount.Text = _otherDeviceCount.ToString();

                    // No controller at all puts the no-hardware note in the title; at least one
                    // restores the plain window name.
                    if (_controlSystemCount <= 0)
                    {
                        #region" 获取语言无硬件的资料"

                        string strText = "";
                        if (CustomTransform.GetLanguageString("NoHardware", _hsLangTable, out strText) == false)
                        {
                            strText = "未检测到发送卡";
                        }

                        this.Text = _windowsName + "(" + strText + ")";
                        #endregion
                    }
                    else
                    {
                        this.Text = this._windowsName;
                    }

                    WriteText("  5555  " + this.label_ControlSystemCount.Text);
                }
                else
                {
                    // The asynchronous branch runs only for a non-null, non-empty table. Any other
                    // system type with no match leaves the labels unchanged.
                    if (_curSystemType == SystemType.Asynchronous && null != equipmentTable && equipmentTable.Count > 0)
                    {
                        foreach (string strKey in equipmentTable.Keys)
                        {
                            EquipmentInfo equInfo = equipmentTable[strKey];
                            // HWCardType is set from every entry visited, including
                            // non-controllers, so the entry where the loop stops decides it. That
                            // is the first controller, or the last entry if there is none.
                            this.HWCardType = CustomTransform.ModelIdToNSCarType(equInfo.ModuleID);

                            if (CustomTransform.IsSystemController(equInfo.ModuleID))
                            {
                                // The first controller found becomes the selected port, and its
                                // port name and device count fill the asynchronous labels.
                                this.SelectedPortName = strKey;
                                label_ControlSystemCount.Text = strKey;   // 1.4串口屏时 连接端口名称
                                label_AsynComInfo.Text = strKey;    // 异步屏通讯的端口信息
                                label_AsynTypeCountInfo.Text = equInfo.EquipTypeCount.ToString();    // 异步屏通讯的设备数目

                                string strCardType = NSCardTypeToString(_hwCardType);
                                label_OtherDeviceCount.Text = strCardType;   // 1.4串口屏时 连接的硬件类型（265/2626/4633等）
                                label_AsynTypeInfo.Text = strCardType;  // 异步屏通讯的设备类型

                                // Only the first controller is shown; any later ones are not
                                // looked at.
                                break;
                            }
                        }
                    }
                }
            }

            #endregion
        }


        /// <summary>
        /// Adds a single "no device" entry to the change-device menu and resets the status labels
        /// to an "unknown" text.
        /// </summary>
        private void AddNoDeviceItem()
        {
            #region 获取语言资料


            string strText = string.Empty;
            if (CustomTransform.GetLanguageString("NoAvailableDevice", _hsLangTable, out strText) == false)
            {
                strText = "无可用设备";
            }

            ToolStripMenuItem item = new ToolStripMenuItem(strText);
            toolStripMenuItem_changeDevice.DropDownItems.Add(item);


            // The asynchronous port label shows the no-device text only when some port name is
            // currently selected.
            if (_selectedPortName != string.Empty)
            {
                label_AsynComInfo.Text = strText;    // 异步屏通讯的端口信息
            }

            // The same variable is reused for a second lookup, this time in the protocol language
            // table, with its own built-in fallback.
            if (CustomTransform.GetLanguageString("Unknown", _hsProtocalTable, out strText) == false)
            {
                strText = "未知";
            }
            label_ControlSystemCount.Text = strText;
            label_OtherDeviceCount.Text = strText;
            label_AsynTypeCountInfo.Text = strText;    // 异步屏通讯的设备数目
            label_remoteAddr.Text = strText;
            label_connectedStatus.Text = strText;
            label_AsynTypeInfo.Text = strText;  // 异步屏通讯的设备类型

            #endregion
        }
        #endregion

    }
}
