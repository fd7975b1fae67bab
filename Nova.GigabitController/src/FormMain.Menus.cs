/*
 * Handles the main window's menu and toolbar actions: opening or creating the cabinet library,
 * hidden keyboard sequences that reveal or open service dialogs, switching between synchronized
 * and asynchronous system modes, and showing one module form at a time. Most module buttons share
 * the _stripBtLockState flag, so only one of them can run its body at a time; each then calls
 * HideOtherModules before centring its form. Login level changes go through ChangeToolStripStatus,
 * which sets which menus are visible. UpdateLanguage reloads the string tables and rewrites every
 * status label from the current proxy and device state. The asynchronous search sends a UDP
 * broadcast through the peer that InitializeUDP creates and UnInitializeUDP releases.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

using Nova.Box;
using Nova.Box.CustomMessageBox;
using Nova.Controls;
using Nova.Drawing;
using Nova.GigabitController.Util;
using SyveTra.FrmMonitor.Ctrl;
using SyveTra.FrmMonitor.Ctrl.Mars;
using SyveTra.FrmMonitor.Mars.Utils;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ConstructBrightnessCorrection;
using SyveTra.GigabitSystem.CorrectionConfig;

using Nova.Xml.Serialization;
using SyveTra.GigabitSystem.UI;
using DataBase;
using SyveTra;
using SyveTra;
using LctMars.UI;
using UI.MarsControl;
using SyveTra.GigabitSystem;
using HardwareInfo;
using LEDScreenConfigType = SyveTra.GigabitSystem.DataClass.LEDScreenConfigType;
using ScanBoardLocationType = SyveTra.GigabitSystem.Common.ScanBoardLocationType;
using Nova.Resource.Language;
using Newtonsoft.Json.Linq;
using System.Security.Cryptography;
using HardwareInfo.ControllerHardwareInfo;
using SyveTra.GigabitSystem.UI.Dialog;
using SyveTra.GigabitSystem.LoadProgramControl;
using Nova.Message;
using Nova.Windows.Forms;
using SyveTra.Message.Client;
using SyveTra.Download;
using System.Collections;

namespace Nova.GigabitController
{
    public partial class FormMain : Form, ILCTFunctionForm
    {
        
        /// <summary>
        /// 灯箱 打开或创建 配置文件 （LIB文件）
        /// </summary>
        /// <param name="createType"></param>
        /// <returns></returns>
        private bool SelectDataBase(Frm_SelectDataBase.CreateType createType)
        {
            // The dialog decides between create and open through IsCreateDataBase, not through the
            // createType passed in. It is disposed when the method returns, so FileName is read
            // while it is still alive.
            using (Frm_SelectDataBase frmSeleDB = new Frm_SelectDataBase(createType))
            {
                frmSeleDB.StartPosition = FormStartPosition.CenterParent;
                // Any result other than OK, including closing the window, returns false and leaves
                // _moduleCabinetDB unchanged.
                if (frmSeleDB.ShowDialog(this) != DialogResult.OK)
                {
                    return false;
                }
                string callBackString;
                if (frmSeleDB.IsCreateDataBase)
                {
                    // _moduleCabinetDB is replaced before the open check, so after a failed create
                    // it still refers to the database object that failed to open.
                    _moduleCabinetDB = new SyveTra.GigabitSystem.DataBase.ModuleCabinetDataBase(frmSeleDB.FileName, FileMode.Create);
                    callBackString = string.Empty;
                    if (!_moduleCabinetDB.IsOpenDataBase)
                    {
                        // Every message here follows one pattern: look up a key in _hsLangTable,
                        // and if the key is missing, use the built-in Chinese text instead.
                        if (!CustomTransform.GetLanguageString("CreateLibraryFault", _hsLangTable, out callBackString))
                        {
                            callBackString = "创建灯箱库失败！";
                        }
                        CustomMessageBox.ShowCustomMessageBox(ParentForm, callBackString, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                        return false;
                    }
                    if (!CustomTransform.GetLanguageString("CreateLibrarySuccessful", _hsLangTable, out callBackString))
                    {
                        callBackString = "创建灯箱库成功！路径：";
                    }
                    // The success text ends with a path label, so the chosen file path is appended
                    // straight after it with no separator.
                    callBackString += frmSeleDB.FileName;
                    CustomMessageBox.ShowCustomMessageBox(ParentForm, callBackString, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                    return true;
                }

                // Open mode takes the same steps as create mode: replace the field, check
                // IsOpenDataBase, then show a localized error or success message.
                _moduleCabinetDB = new SyveTra.GigabitSystem.DataBase.ModuleCabinetDataBase(frmSeleDB.FileName, FileMode.Open);
                string openSucessString = string.Empty;
                if (!_moduleCabinetDB.IsOpenDataBase)
                {
                    if (!CustomTransform.GetLanguageString("OpenLibraryFault", _hsLangTable, out openSucessString))
                    {
                        openSucessString = "打开灯箱库失败！";
                    }
                    CustomMessageBox.ShowCustomMessageBox(ParentForm, openSucessString, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                    return false;
                }
                if (!CustomTransform.GetLanguageString("OpenLibrarySuccessful", _hsLangTable, out openSucessString))
                {
                    openSucessString = "打开灯箱库成功！路径：";
                }
                openSucessString += frmSeleDB.FileName;
                CustomMessageBox.ShowCustomMessageBox(ParentForm, openSucessString, "", MessageBoxButtons.OK, MessageBoxIconType.Information);

                return true;
            }
        }

        /// <summary>
        /// 键盘事件（代码编辑器、程序下载、边框亮度测试）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormMain_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Each secret sequence keeps its own index. A matching key moves the index forward and
            // any other key sets it back to 0. With a three-character sequence, three correct keys
            // in a row take the index 0→1→2→3, which equals Length and fires the action. A wrong
            // key in the middle starts the count again.
            if (e.KeyChar == _password[_currentIndex])
            {
                _currentIndex++;
            }
            else
            {
                _currentIndex = 0;
            }
            if (_currentIndex == _password.Length)
            {
                _currentIndex = 0;
                // Finishing the sequence shows the self-test button, and finishing it again hides
                // it. _isCurShowSelfTest records the current state.
                if (!_isCurShowSelfTest)
                {
                    toolStripButton_selfTest.Visible = true;
                }
                else
                {
                    toolStripButton_selfTest.Visible = false;
                }
                _isCurShowSelfTest = !_isCurShowSelfTest;
            }
            // The program download sequences are only tracked while the user is logged in as
            // Advanced. At other login levels their indices keep whatever values they had.
            if (_userLoginInfo.UserLoginType == UserLoginType.Advanced)////程序下载：打开下载范围升级
            {
                if (e.KeyChar == _passwordP[_currentIndexP])
                {
                    _currentIndexP++;
                }
                else
                {
                    _currentIndexP = 0;
                }

                if (e.KeyChar == _passwordP1[_currentIndexP1])
                {
                    _currentIndexP1++;
                }
                else
                {
                    _currentIndexP1 = 0;
                }

                if (e.KeyChar == _passwordP2[_currentIndexP2])
                {
                    _currentIndexP2++;
                }
                else
                {
                    _currentIndexP2 = 0;
                }

                // Three different sequences open the same download dialog. Whichever finishes
                // first resets all three indices, so a partial match in one of the others cannot
                // carry over.
                if (_currentIndexP == _passwordP.Length || _currentIndexP1 == _passwordP1.Length || _currentIndexP2 == _passwordP2.Length)
                {
                    _currentIndexP = 0;
                    _currentIndexP1 = 0;
                    _currentIndexP2 = 0;
                    using (LoadProgramsForm frmLoadPrograms = new LoadProgramsForm(_proxy))
                    {
                        // Any exception thrown while setting up or showing the download dialog is
                        // swallowed, and the key handler carries on.
                        try
                        {
                            frmLoadPrograms.StartPosition = FormStartPosition.CenterParent;
                            frmLoadPrograms.UpdateLanguage(_proHDLangFile, _protocalLangFile);
                            frmLoadPrograms.UpdateFont(_softwareFont);
                            frmLoadPrograms.ShowDialog(this);

                        }
                        catch (Exception)
                        {
                        }
                    }
                }
                // This sequence is checked independently on the same key press and calls
                // OpenLoadDISProgram directly.
                if (e.KeyChar == _passwordSID[_currentIndexProgram])
                {
                    _currentIndexProgram++;
                }
                else
                {
                    _currentIndexProgram = 0;
                }
                if (_currentIndexProgram == _passwordSID.Length)
                {
                    _currentIndexProgram = 0;
                    OpenLoadDISProgram();
                }
            }

            if (_userLoginInfo.UserLoginType == UserLoginType.Advanced)////EDID写入
            {
                if (e.KeyChar == _edidPW[_curEdidPWIndex])
                {
                    _curEdidPWIndex++;
                }
                else
                {
                    _curEdidPWIndex = 0;
                }

                // The EDID form is rebuilt each time its sequence is completed, so the language,
                // font, demo mode and serial port list are always current.
                if (_curEdidPWIndex == _edidPW.Length)
                {
                    _curEdidPWIndex = 0;

                    // An earlier EDID form that is still alive is disposed before the field is
                    // reassigned.
                    if (_frmWriteEDID != null && !_frmWriteEDID.IsDisposed)
                    {
                        _frmWriteEDID.Dispose();
                    }
                    _frmWriteEDID = new Form_WriteEDID();
                    _frmWriteEDID.LCTServerProxy = _proxy;
                    _frmWriteEDID.StartPosition = FormStartPosition.CenterParent;
                    // DefaultEDIDFilePath is static and is set before the serial port list is
                    // refreshed and the dialog is shown modally.
                    Form_WriteEDID.DefaultEDIDFilePath = ConstFilePath.EDID_FILE_PATH;
                    _frmWriteEDID.UpdateLanguage(_frmWriteEDIDLangFile, _protocalLangFile);
                    _frmWriteEDID.UpdateFont(_softwareFont);
                    _frmWriteEDID.IsDemoMode = _isDemoMode;
                    _frmWriteEDID.UpdateSerialPortComBox();
                    _frmWriteEDID.ShowDialog(this);

                }
            }

        }



        /// <summary>
        /// 显示屏图形控制
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ToolStripMenuItem_graphicControl_Click(object sender, EventArgs e)
        {
            // The menu item reuses the toolbar button's handler and passes null for both
            // arguments.
            toolStripButton_screenCotrol_Click(null, null);
        }

        /// <summary>
        /// 关于
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ToolStripMenuItem_aboutFrom_Click(object sender, EventArgs e)
        {
            using (AboutDialog aboutDialog = new AboutDialog())
            {
                string aboutText = "";
                if (!CustomTransform.GetLanguageString("AboutBox_About", _hsLangTable, out aboutText))
                {
                    aboutText = "关于";
                }

                // 设置AboutBox的标题
                aboutDialog.FormTextTitle = aboutText + " " + FormTitle;

                // 设置公司信息
                aboutDialog.CompanyName = _productCompany;
                // 设置产品名称
                aboutDialog.ProductName = FormTitle;
                aboutDialog.CompanyURLAddress = _companyURLAddress;
                aboutDialog.CopyRight = _productCopyRight;

                aboutDialog.AboutPicturePath = ABOUT_BOX_PIC;

                // Any language flag other than exactly "zh-CN" selects the English readme.
                string strFilePath = Application.StartupPath + "\\Resource\\Readme\\readme-zh.txt";

                if (_testToolsLangFlag != "zh-CN")
                {
                    strFilePath = Application.StartupPath + "\\Resource\\Readme\\readme-en.txt";
                }

                try
                {
                    if (System.IO.File.Exists(strFilePath))
                    {
                        // The file is opened and closed at once, before it is read. If the file is
                        // locked against reading, Open throws, the catch logs the message, and the
                        // dialog keeps its default description.
                        FileStream fs = System.IO.File.Open(strFilePath, FileMode.Open, FileAccess.Read, FileShare.Read);
                        fs.Close();
                        // Encoding.Default decodes the readme with the system's default code page,
                        // so the text file has to be saved in that encoding.
                        string readmeText = System.IO.File.ReadAllText(strFilePath, Encoding.Default);
                        aboutDialog.Description = readmeText;
                    }
                }
                catch (Exception ex)
                {
                    WriteText("获取密码异常:" + ex.Message);
                }

                if (!CustomTransform.GetLanguageString("AboutBox_OK", _hsLangTable, out aboutText))
                {
                    aboutText = "确定";
                }
                aboutDialog.OkButtonText = aboutText;

                // 设置预留栏
                aboutDialog.Reserved1Info = "";

                // 设置预留栏
                aboutDialog.Reserved1Info = "";

                aboutDialog.StartPosition = FormStartPosition.CenterParent;
                aboutDialog.UpdateFont(_softwareFont);
                aboutDialog.ShowDialog(this);
            }
        }

        /// <summary>
        /// 串口同步切换
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ToolStripMenuItem_synchronized_Click(object sender, EventArgs e)
        {
            _bManualChangeSys = true;
            // Every menu entry under system selection is unchecked first. Sub-items that are not
            // menu items, such as separators, are skipped.
            foreach (ToolStripItem item in ToolStripMenuItem_systemSelected.DropDownItems)
            {
                if (item is ToolStripMenuItem)
                {
                    (item as ToolStripMenuItem).Checked = false;
                }
            }

            // In asynchronous mode the proxy is cast to the network proxy type so it can
            // unregister before the switch.
            if (_curSystemType == SystemType.Asynchronous)
            {
                ((SyveTra.Message.Client.LCTServerNetProxy)_proxy).UnRegister();
            }
            EnableButton(true);
            toolStripMenuItem_changeDevice.DropDownItems.Clear();

            // The mode switch, the placeholder device item and the re-registration run only when
            // the system is not already synchronized.
            if (_curSystemType != SystemType.Synchronized)
            {
                ChangeSystemType(SystemType.Synchronized);
                AddNoDeviceItem();
                ChangeSoftwareMode(true);
                ChangeSystemDisplay();

                // OnEquipmentChangeEvent is called with null sender and arguments to refresh the
                // device list, and only when registration with the server succeeds.
                bool bRegisterResult = RegisterToServer(SystemType.Synchronized);
                if (bRegisterResult)
                {
                    OnEquipmentChangeEvent(null, null);
                }
            }
        }

        /// <summary>
        /// 菜单栏 ：网口通信 （联网卡）入口函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ToolStripMenuItem_netCommunication_Click(object sender, EventArgs e)
        {
            return;
        }

        private void toolStripMenuItem_testItem_Click(object sender, EventArgs e)
        {
            foreach (ToolStripItem item in ToolStripMenuItem_systemSelected.DropDownItems)
            {
                if (item is ToolStripMenuItem)
                {
                    (item as ToolStripMenuItem).Checked = false;
                }
            }

            if (_curSystemType != SystemType.Asynchronous)
            {
                ChangeSystemType(SystemType.Asynchronous);

                bool bRegisterResult = RegisterToServer(SystemType.Asynchronous);
                if (bRegisterResult)
                {
                    OnEquipmentChangeEvent(null, null);
                }
            }
        }

        /// <summary>
        /// 点检按钮功能
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripButton_pointDetect_Click(object sender, EventArgs e)
        {
            // Interlocked.Exchange sets the flag to 1 and returns its previous value. A result of
            // 0 means no other module button is running, so the body runs. A click that arrives
            // while the flag is 1 is ignored.
            if (Interlocked.Exchange(ref _stripBtLockState, 1) == 0)
            {
                // The point-detect form is created once and reused until it is disposed. The
                // static dictionaries and event handlers are attached only when a new form is
                // built.
                if (_frmPointDetect == null || _frmPointDetect.IsDisposed)
                {
                    FrmPointDetect.ChipInherentDict = _chipInherentPropertyDict;
                    // A missing config dictionary is replaced with an empty one, so the form and
                    // _programConfig share the same instance.
                    if (_programConfig.PointDetectConfigDict == null)
                    {
                        _programConfig.PointDetectConfigDict = new SerializableDictionary<string, PointDetectConfig>();
                    }
                    FrmPointDetect.PointDetectConfigDict = _programConfig.PointDetectConfigDict;
                    _frmPointDetect = new FrmPointDetect();
                    _frmPointDetect.CompletedDetectEvent += new EventHandler(_frmPointDetect_CompletedDetectEvent);
                    _frmPointDetect.BeginDetectEvent += new EventHandler(_frmPointDetect_BeginDetectEvent);
                    _frmPointDetect.ServerProxy = _proxy;
                    _frmPointDetect.AllCommPortLedDisplayDic = _allCommPortLedDisplayDic;
                }
                _frmPointDetect.IsDemoMode = _isDemoMode;
                _frmPointDetect.UpdateLanguage(_frmPointDetectLangFile, _protocalLangFile);
                _frmPointDetect.UpdateFont(_softwareFont);
                // The form is centred over the main window only if HideOtherModules reports that
                // switching to this module succeeded.
                bool bResult = HideOtherModules(CurDisplayModule.PointDetect);
                if (bResult)
                {
                    SetChildFrmShowCenter(this, _frmPointDetect);
                }
                Interlocked.Exchange(ref _stripBtLockState, 0);
            }
        }



        /// <summary>
        /// 功能卡管理按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripButton_functionCard_Click(object sender, EventArgs e)
        {
            // The function card manager needs the message proxy type. With any other proxy, only a
            // localized notice is shown.
            if (!(_proxy is LCTServerMessageProxy))
            {
                string strOnlySupportController;
                if (!CustomTransform.GetLanguageString("OnlySupportController", _hsLangTable, out strOnlySupportController))
                {
                    strOnlySupportController = "目前该功能仅支持控制系统！";
                }
                CustomMessageBox.ShowCustomMessageBox(this, strOnlySupportController, "", MessageBoxButtons.OK, MessageBoxIconType.Information);

                return;
            }
            // Like the other module buttons, this shares _stripBtLockState. Its form is created,
            // with language and font set, only the first time or after it has been disposed.
            if (Interlocked.Exchange(ref _stripBtLockState, 1) == 0)
            {
                if (_frmFuncCard == null || _frmFuncCard.IsDisposed)
                {
                    _frmFuncCard = new Nova.FuncCard.UI.Frm_FuncCardManagement(_proxy as LCTServerMessageProxy);
                    _frmFuncCard.UpdateLanguage(_frmFuncCardLangFile, _protocalLangFile);
                    _frmFuncCard.UpdateFont(_softwareFont);
                }
                bool bResult = HideOtherModules(CurDisplayModule.FuncCard);
                if (bResult)
                {
                    SetChildFrmShowCenter(this, _frmFuncCard);
                }
                Interlocked.Exchange(ref _stripBtLockState, 0);
            }
        }

        /// <summary>
        /// 系统监控按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripButton_sysMonitor_Click(object sender, EventArgs e)
        {
            if(!(_proxy is LCTServerMessageProxy))
            {
                string strOnlySupportController;
                if (!CustomTransform.GetLanguageString("OnlySupportController", _hsLangTable, out strOnlySupportController))
                {
                    strOnlySupportController = "目前该功能仅支持控制系统！";
                }
                CustomMessageBox.ShowCustomMessageBox(this, strOnlySupportController, "", MessageBoxButtons.OK, MessageBoxIconType.Information);

                return;
            }
            if (Interlocked.Exchange(ref _stripBtLockState, 1) == 0)
            {
                // Monitoring starts only after the other modules have been hidden successfully.
                bool bResult = HideOtherModules(CurDisplayModule.Monitor);
                if (bResult)
                {
                    StartMonitor(true, false);
                }
                Interlocked.Exchange(ref _stripBtLockState, 0);
            }
        }


        /// <summary>
        /// 全局参数按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripButton_globalControl_Click(object sender, EventArgs e)
        {
            if (Interlocked.Exchange(ref _stripBtLockState, 1) == 0)
            {
                if (_frmGlobalSetting == null || _frmGlobalSetting.IsDisposed)
                {
                    // The global settings form receives the display list, proxy and port that are
                    // current when it is created. A reused form keeps those references, and only
                    // IsDemoMode is refreshed on each click.
                    _frmGlobalSetting = new Frm_GlobalSetting(_ledDisplayInfoList, _proxy, _selectedPortName);
                    _frmGlobalSetting.UpdateLanguage(_frmGlobalLangFile, _protocalLangFile);
                }
                _frmGlobalSetting.IsDemoMode = _isDemoMode;
                bool bResult = HideOtherModules(CurDisplayModule.GlobalSetting);
                if (bResult)
                {
                    SetChildFrmShowCenter(this, _frmGlobalSetting);
                }

                Interlocked.Exchange(ref _stripBtLockState, 0);
            }

        }

        private void ToolStripMenuItem_china_zhcn_Click(object sender, EventArgs e)
        {
            return;
        }

        private void ToolStripMenuItem_english_en_Click(object sender, EventArgs e)
        {
            return;
        }

        private void ToolStripMenuItem_hwInfo_Click(object sender, EventArgs e)
        {
            // The hardware info dialog is modal and the using block disposes it afterwards. The
            // _frmHwInfo field then refers to a disposed form.
            using (_frmHwInfo = new Frm_HWInfo(_proxy, _selectedPortName, _userLoginInfo))
            {
                _frmHwInfo.UpdateLanguage(_frmHWInfoLangFile, _protocalLangFile);
                _frmHwInfo.UpdateFont(_softwareFont);
                _frmHwInfo.SenderModulationInfoDic = SenderModulationInfoDic;
                _frmHwInfo.StartPosition = FormStartPosition.CenterParent;
                _frmHwInfo.ShowInTaskbar = false;
                _frmHwInfo.IsDemoMode = _isDemoMode;
                _frmHwInfo.ShowDialog();
             
            }
        }

        private void ToolStripMenuItem_combineManager_Click(object sender, EventArgs e)
        {
            if (Interlocked.Exchange(ref _stripBtLockState, 1) == 0)
            {
                List<SupperDisplayInfo> supperDisplayInfoList;
                if (_frmCombineManager == null || _frmCombineManager.IsDisposed)
                {
                    // The combined display configuration file is read only when a new manager form
                    // is built. Language and font are applied again on every click.
                    SupperDisplayConfigFile.LoadAllSupperDisplayInfo(ConfigFile.SUPPERDISPLAY_CONFIGFILE, out supperDisplayInfoList);
                    _frmCombineManager = new Frm_ConfigCombineDisplay(_proxy, AllCommPortLedDisplayDic, supperDisplayInfoList);
                }
                _frmCombineManager.UpdateLanguage(_frmScreenManagerLangFile, _protocalLangFile);
                _frmCombineManager.UpdateFont(_softwareFont);
                bool bResult = HideOtherModules(CurDisplayModule.CombineManager);
                if (bResult)
                {
                    SetChildFrmShowCenter(this, _frmCombineManager);
                }
                Interlocked.Exchange(ref _stripBtLockState, 0);
            }
        }

        public bool UpdateLanguage(string langFileName, string proxyLangName)
        {
            string _text = string.Empty;
            // The form controls are translated first, then the form and protocol string tables are
            // reloaded. Every later lookup in this method reads those new tables.
            MultiLanguageUtils.UpdateLanguage(langFileName, this);
            //读取窗体多语言文件
            MultiLanguageUtils.ReadLanguageResource(langFileName, STR_FORMMAIN + "_String", out _hsLangTable);
            //协议文件来自每个子流程，所以是动态变化的
            MultiLanguageUtils.ReadLanguageResource(proxyLangName, "ProtocolEnum_Interface", out _hsProtocalTable);

            //更新监控界面语言文件信息
            Hashtable hsMonitorDisplayInfoLangTalbe;
            MultiLanguageUtils.ReadLanguageResource(_monitorStatusLangFile, "Frm_MonitorStatusDisplayInfo", out hsMonitorDisplayInfoLangTalbe);
            _uc_MonitorInfo.UpdateLanguge(hsMonitorDisplayInfoLangTalbe);

            label_AsynTypeInfo.Text = NSCardTypeToString(_hwCardType);
            label_AsynComInfo.Text = PortNameToString(_selectedPortName);

            int equipmentCount = 0;
            // The equipment table is read under the proxy's equipment lock. If the selected port
            // is missing, the count stays 0.
            lock (_proxy.EquimentObject)
            {
                if (_proxy.EquipmentTable.ContainsKey(_selectedPortName))
                {
                    equipmentCount =  _proxy.EquipmentTable[_selectedPortName].EquipTypeCount;
                }
            }  
              //显卡个数
            label_AsynTypeCountInfo.Text = EquipmentCountToString(equipmentCount);
            // 下拉菜单的显卡个数
            for (int i = 0; i < toolStripMenuItem_changeDevice.DropDownItems.Count; i++)
            {
                ToolStripItem loItem = toolStripMenuItem_changeDevice.DropDownItems[i];
                // Each device menu item stores its DeviceMenuInfo in Tag. An item with a null Tag
                // is the no-device placeholder and gets the localized "no available device" text.
                // The other items show the port name and card type, joined by a colon.
                DeviceMenuInfo deviceInfoStruct = (DeviceMenuInfo)loItem.Tag;
                if (deviceInfoStruct == null)//找不到设备
                {
                    _text = string.Empty;
                    if (!CustomTransform.GetLanguageString("NoAvailableDevice", _hsLangTable, out _text))
                    {
                        _text = "无可用设备";
                    }
                    loItem.Text = _text;
                }
                else
                {
                    loItem.Text = deviceInfoStruct.SelectPortName + ":" + NSCardTypeToString(deviceInfoStruct.NSCardType);
                }
            }
            CustomMessageBox.LangFileName = langFileName;
            if (!CustomTransform.GetLanguageString("Unknown", _hsProtocalTable, out _text))
            {
                _text = "未知";
            }
            // The "unknown" text is written only when a count is zero. Non-zero counts keep the
            // label text they already had.
            if (_controlSystemCount == 0)
            {
                label_ControlSystemCount.Text = _text;
            }
            if (_otherDeviceCount == 0)
            {
                label_OtherDeviceCount.Text = _text;
            }
            // The status bar shows either the localized hint that there is no server connection,
            // or the connected text followed by the server version.
            if (!_isConnectServer)
            {
                if (!CustomTransform.GetLanguageString("UnconnectedToServer", _hsLangTable, out _text))
                {
                    _text = "未连接到底层服务，请打开服务！";
                }
            }
            else
            {
                if (!CustomTransform.GetLanguageString("ConnectedToServer", _hsLangTable, out _text))
                {
                    _text = "连接到底层服务,服务版本:";
                }
                _text += _serverVersion;
            }

            ChangeProcessStatus(_text);
            ChangeSystemDisplay();

            //添加帮助菜单子菜单
            AddHelpDoctumentItem();

            return true;

        }


        private void ToolStripMenuItem_AdvanceLogin_Click(object sender, EventArgs e)
        {
            // The login dialog is given the current advanced password to check against. The level
            // is raised only when the dialog returns OK.
            using (Frm_UserLogin frmUserLogin = new Frm_UserLogin(ADVANCED_USER_PW))
            {
                frmUserLogin.UpdateLanguage(_frmUserLoginLangFile, _protocalLangFile);
                _fontAdjust.Attach(frmUserLogin);
                if (frmUserLogin.ShowDialog(this) == DialogResult.OK)
                {
                    _userLoginInfo.UserLoginType = UserLoginType.Advanced;
                    ChangeToolStripStatus(_userLoginInfo.UserLoginType);
                    if (_displayAdjustment != null && !_displayAdjustment.IsDisposed)
                    {
                        _displayAdjustment.CurUserLogonType = UserLoginType.Advanced;
                    }
                }
            }
        }

        private void ToolStripMenuItem_UpdatePassWord_Click(object sender, EventArgs e)
        {
            using (Frm_UserPwdUpdate frmUserPwdUpdate = new Frm_UserPwdUpdate(ADVANCED_USER_PW))
            {
                frmUserPwdUpdate.UpdateLanguage(_frmUserLoginLangFile, _protocalLangFile);
                _fontAdjust.Attach(frmUserPwdUpdate);
                if (frmUserPwdUpdate.ShowDialog(this) == DialogResult.OK)
                {
                    // The new password replaces ADVANCED_USER_PW, so later login and
                    // password-change dialogs are built with it.
                    ADVANCED_USER_PW = frmUserPwdUpdate.Password;
                }
            }
        }

        private void ToolStripMenuItem_debugerLogin_Click(object sender, EventArgs e)
        {
            using (Frm_UserLogin frmUserLogin = new Frm_UserLogin(DEBUGER_USER_PW))
            {
                frmUserLogin.UpdateLanguage(_frmUserLoginLangFile, _protocalLangFile);
                if (frmUserLogin.ShowDialog(this) == DialogResult.OK)
                {
                    // The debugger login sets SuperAdvanced on the main form. The display
                    // adjustment form is set to Advanced, and a live screen config form gets the
                    // main form's level.
                    _userLoginInfo.UserLoginType = UserLoginType.SuperAdvanced;
                    ChangeToolStripStatus(_userLoginInfo.UserLoginType);
                    if (_displayAdjustment != null && !_displayAdjustment.IsDisposed)
                    {
                        _displayAdjustment.CurUserLogonType = UserLoginType.Advanced;
                    }
                    if (_ledScreenConfig != null && !_ledScreenConfig.IsDisposed)
                    {
                        _ledScreenConfig.CurUserLoginType = _userLoginInfo.UserLoginType;
                    }
                }
            }
        }

        private void ChangeToolStripStatus(UserLoginType curUserType)
        {
            bool bResult;
            // Advanced and SuperAdvanced both count as logged in. Logged in, the login and demo
            // items are hidden and the logout and configuration items are shown; when Normal, the
            // reverse applies.
            if (curUserType == UserLoginType.Advanced || curUserType == UserLoginType.SuperAdvanced)
            {
                bResult = true;
            }
            else
            {
                bResult = false;
            }
            ToolStripMenuItem_AdvanceLogin.Visible = !bResult;
            ToolStripMenuItem_Demo.Visible = !bResult;
            ToolStripMenuItem_AdvanceLogout.Visible = bResult;
            toolStripButton_LED.Visible = bResult;
            toolStripButton_correction.Visible = bResult;
            toolStripSeparator_correction.Visible = bResult;
            ToolStripMenuItem_screenConfig.Visible = bResult;
            ToolStripMenuItem_calibration.Visible = bResult;
            ToolStripMenuItem_ScanBoardRelay.Visible = bResult;
            ToolStripMenuItem_combineManager.Visible = bResult;
            ToolStripMenuItem_colorRestore.Visible = bResult;
            // Password change is offered only at Advanced. SuperAdvanced hides it and shows the
            // debug page instead, so the two never appear together.
            if (curUserType == UserLoginType.Advanced)
            {
                ToolStripMenuItem_UpdatePassWord.Visible = bResult;
            }
            else
            {
                ToolStripMenuItem_UpdatePassWord.Visible = false;
            }
            // The debug page is shown for SuperAdvanced only.
            if (curUserType != UserLoginType.SuperAdvanced)
            {
                ToolStripMenuItem_debugPage.Visible = false;
            }
            else
            {
                ToolStripMenuItem_debugPage.Visible = true;
            }
            // In asynchronous mode, EnableButton(false) runs after the visibility changes for
            // every login level.
            if (_curSystemType == SystemType.Asynchronous)
            {
                EnableButton(false);
            }
        }

        private void ToolStripMenuItem_AdvanceLogout_Click(object sender, EventArgs e)
        {
            // Logout always returns to Normal. The visibility update and the display adjustment
            // form follow the same order as at login.
            _userLoginInfo.UserLoginType = UserLoginType.Normal;
            ChangeToolStripStatus(_userLoginInfo.UserLoginType);
            if (_displayAdjustment != null && !_displayAdjustment.IsDisposed)
            {
                _displayAdjustment.CurUserLogonType = UserLoginType.Normal;
            }
            // In the test system mode, logout also re-runs the demo menu handler with null
            // arguments.
            if(_curSystemType == SystemType.TestSystem)
            {
                ToolStripMenuItem_Demo_Click(null, null);
            }
        }

        private void ToolStripMenuItem_screenConfig_Click(object sender, EventArgs e)
        {
            toolStripButton_LED_Click(null, null);
        }

        private void ToolStripMenuItem_brightness_Click(object sender, EventArgs e)
        {
            toolStripButton_Brightness_Click(null, null);
        }

        private void ToolStripMenuItem_calibration_Click(object sender, EventArgs e)
        {
            toolStripButton_correction_Click(null, null);
        }

        private void ToolStripMenuItem_monitor_Click(object sender, EventArgs e)
        {
            toolStripButton_sysMonitor_Click(null, null);
        }

        private void ToolStripMenuItem_funcCard_Click(object sender, EventArgs e)
        {
            toolStripButton_functionCard_Click(null, null);
        }

        private void ToolStripMenuItem_globalParams_Click(object sender, EventArgs e)
        {
            toolStripButton_globalControl_Click(null, null);
        }

        private void FormMain_Click(object sender, EventArgs e)
        {
            this.BringToFront();
        }

        private void menuStrip_Main_MouseMove(object sender, MouseEventArgs e)
        {
        }

        private void toolStrip_Main_MouseMove(object sender, MouseEventArgs e)
        {
        }



        private void FormMain_Activated(object sender, EventArgs e)
        {
            // When a live module form is tracked in _curForm, activating the main window also
            // reorders that form relative to the main window.
            if (!_isMainDeactivated && _curForm != null && !_curForm.IsDisposed)
            {
                this.BringToFront();
                // The SWP flags keep _curForm's size and position and do not activate it; only its
                // Z-order changes.
                SetWindowPos((int)_curForm.Handle, (int)this.Handle, 0, 0, 0, 0, SWP_NOACTIVATE | SWP_NOMOVE | SWP_NOSIZE);
            }

        }

        private void FormMain_Deactivate(object sender, EventArgs e)
        {
            _isMainDeactivated = false;

        }

        private void ToolStripMenuItem_debugPage_Click(object sender, EventArgs e)
        {
            // The debug window is modeless and is reused until it is disposed. Setting the owner
            // and calling Show(this) keeps it above the main window.
            if (_frmDebuger == null || _frmDebuger.IsDisposed)
            {
                _frmDebuger = new FrmDebuger(_proxy, _selectedPortName, _scanBoardProp);
                _frmDebuger.AllCommPortLedDisplayDic = _allCommPortLedDisplayDic;
            }
            _frmDebuger.Owner = this;
            _frmDebuger.StartPosition = FormStartPosition.CenterScreen;
            _frmDebuger.Show(this);
        }

        private void ToolStripMenuItem_searchAsySys_Click(object sender, EventArgs e)
        {
            foreach (ToolStripItem item in ToolStripMenuItem_systemSelected.DropDownItems)
            {
                if (item is ToolStripMenuItem)
                {
                    (item as ToolStripMenuItem).Checked = false;
                }
            }
            
            // In synchronized mode the proxy is cast to the message proxy type so it can
            // unregister. The buttons are then disabled and the device menu is cleared before
            // searching.
            if (_curSystemType == SystemType.Synchronized)
            {
                (_proxy as LCTServerMessageProxy).UnRegister();
            }
            EnableButton(false);

            toolStripMenuItem_changeDevice.DropDownItems.Clear();
            // _bFirstSys is set on every search, whether or not the mode changes.
            _bFirstSys = true;
            if (_curSystemType != SystemType.Asynchronous)
            {
                ChangeSystemType(SystemType.Asynchronous);
                AddNoDeviceItem();

                ChangeSoftwareMode(true);
             
                ChangeSystemDisplay();


            }
            {
                // The search packet is this window's name encoded as UTF-16. It is sent on every
                // click, even when the mode is already asynchronous.
                byte[] Nbytes = Encoding.Unicode.GetBytes(_windowsName);
                // The target address comes from the AsySystemSearchAddress app setting, or the
                // limited broadcast address when that key is missing. The port is _port. If UDP
                // setup failed, _udpper is null and nothing is sent.
                IPEndPoint ep = new IPEndPoint(IPAddress.Parse(System.Configuration.ConfigurationManager.OpenExeConfiguration(typeof(FormMain).Assembly.Location).AppSettings.Settings["AsySystemSearchAddress"]?.Value ?? "255.255.255.255"), _port);
                _udpper?.Send(Nbytes, ep);
            }
        }

        private void InitializeUDP()
        {
            List<string> lsIpAddress = new List<string>();
            // The first available local address is used. If none are found, _localIP keeps its
            // previous value.
            GetAvaliableIPAddress(ref lsIpAddress);
            if (lsIpAddress.Count > 0)
            {
                _localIP = lsIpAddress[0];
            }

            // The UDP peer is created only once. Any failure to create or start it is swallowed
            // and leaves _udpper null, which the search handler checks for.
            if (_udpper == null)
            {
                try
                {
                    _udpper = new Nova.Net.Udp.UdpPeer(_localIP, _port);
                    //准备接收数据
                    _udpper.ReceiveData += new Nova.Net.Udp.ReceiveDataEventHandler(ReceiveUDP);
                    _udpper.Start();
                }
                catch
                {

                }
            }
        }

        private void UnInitializeUDP()
        {
            if (_udpper != null)
            {
                // Removing the handler works even with a newly built delegate, because delegates
                // compare equal by target and method. Setting the field to null lets InitializeUDP
                // create a new peer later.
                _udpper.ReceiveData -= new Nova.Net.Udp.ReceiveDataEventHandler(ReceiveUDP);
                _udpper.Dispose();
                _udpper = null;
            }
        }
    }
}
