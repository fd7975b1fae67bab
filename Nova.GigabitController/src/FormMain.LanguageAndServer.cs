/*
 * Keeps the main window's language, help and font settings and its connection to the back-end
 * server in step with the user's choices. Fonts are pushed to every child window that is still
 * open. The language menu is built from the culture-named subfolders of the language folder, and
 * the help menu from the files in the folder of the chosen language. The chosen language is stored
 * in the config and in a small text file. Switching modules hides or closes the other module
 * windows and reports whether any refused to close. The server proxy must be created with
 * InitalizeServerProxy before RegisterToServer casts it; failed or lost registrations re-arm
 * _reRegisterTimer, whose callback retries under an interlocked flag.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Xml.Serialization;
using System.Xml;
using System.Threading;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Diagnostics;

using System.Timers;
using Nova.IO.Port;
using Nova.Windows.Forms;
using Nova.Message.Common;
using SyveTra.Message.Client;
using Nova.Control.Assist;
using Nova.Resource.Language;

using SyveTra.GigabitSystem;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Test;
using SyveTra.GigabitSystem.UI;
using SyveTra.GigabitSystem.DB;
using Nova.FuncCard.Management;
using DistributeLoadProgram;
using System.Collections.Generic;

namespace Nova.GigabitController
{
    /// <summary>
    /// 主窗口
    /// </summary>
    public partial class FormMain : Form, ILCTFunctionForm
    {
        /// <summary>
        /// 更新字体
        /// </summary>
        /// <param name="font">字体</param>
        /// <returns>true</returns>
        public bool UpdateFont(Font font)
        {
            // The main window's own font adjuster runs first. The static message box font is then
            // changed, so every CustomMessageBox shown later uses the new font.
            _fontAdjust.UpdateFont(font);
            CustomMessageBox.WindowFont = font;

            // Each child window is updated only while it exists and is not disposed. A window that
            // was closed is skipped without error.
            if (_ledScreenConfig != null && !_ledScreenConfig.IsDisposed)
            {
                _ledScreenConfig.UpdateFont(font);
            }

            if (_displayAdjustment != null && !_displayAdjustment.IsDisposed)
            {
                _displayAdjustment.UpdateFont(font);
            }

            if (_screenCtrl != null && !_screenCtrl.IsDisposed)
            {
                _screenCtrl.UpdateFont(font);
            }

            if (_frmFuncCard != null && !_frmFuncCard.IsDisposed)
            {
                _frmFuncCard.UpdateFont(font);
            }

            if (_correctionFrm != null && !_correctionFrm.IsDisposed)
            {
                _correctionFrm.UpdateFont(font);
            }

            // Unlike the others, the communication message form is called without a null or
            // disposed check, so it must already exist whenever UpdateFont runs.
            _commuMessageForm.UpdateFont(font);

            if (_frmMonitor != null && !_frmMonitor.IsDisposed)
            {
                _frmMonitor.UpdateFont(font);
            }

            if (_dataBaseManager != null && !_dataBaseManager.IsDisposed)
            {
                _dataBaseManager.UpdateFont(font);
            }

            if (_frmWriteEDID != null && !_frmWriteEDID.IsDisposed)
            {
                _frmWriteEDID.UpdateFont(font);
            }

            if (_frmHwInfo != null && !_frmHwInfo.IsDisposed)
            {
                _frmHwInfo.UpdateFont(font);
            }
            
            if (_frmCombineManager != null && !_frmCombineManager.IsDisposed)
            {
                _frmCombineManager.UpdateFont(font);
            }

            if (_frmPointDetect != null && !_frmPointDetect.IsDisposed)
            {
                _frmPointDetect.UpdateFont(font);
            }

            if (_frmStroeSetting != null && !_frmStroeSetting.IsDisposed)
            {
                _frmStroeSetting.UpdateFont(font);
            }

            if (_frmColorRestore != null && !_frmColorRestore.IsDisposed)
            {
                _frmColorRestore.UpdateFont(font);
            }

            if (_frmSender660Setting != null && !_frmSender660Setting.IsDisposed)
            {
                _frmSender660Setting.UpdateFont(font);
            }

            if (_loadProgram != null && !_loadProgram.IsDisposed)
            {
                // This window receives the stored _softwareFont field rather than the font
                // argument, so it follows whatever that field holds at the time of the call.
                _loadProgram.UpdateFont(_softwareFont);
            }

            // The method has no failure path, so callers always get true.
            return true;
        }

        /// <summary>
        /// 添加language菜单项到主菜单
        /// </summary>
        private void AddLaguaageItem()
        {
            // The submenu is cleared first, so calling this again rebuilds the list instead of
            // adding duplicate entries.
            ToolStripMenuItem_language.DropDownItems.Clear();

            // create language folder if not exist
            if( !Directory.Exists( APPLICATION_LANG_PATH ) )
            {
                // Creating the folder when it is missing means GetDirectories below cannot throw
                // DirectoryNotFoundException. The menu then falls through to the placeholder item.
                Directory.CreateDirectory(APPLICATION_LANG_PATH);
            }

            // Only subfolders count as languages; loose files in the language folder are ignored.
            string[] dirs = Directory.GetDirectories( APPLICATION_LANG_PATH );
            foreach (string dir in dirs)
            {
                string dirName = Path.GetFileName( dir );
                System.Globalization.CultureInfo culInfo = null;

                // Confirm is a culture folder
                try
                {
                    // The CultureInfo constructor throws for a name that is not a culture. A
                    // folder such as "backup" is skipped, while "zh-CN" or "en-US" is accepted.
                    culInfo = new System.Globalization.CultureInfo( dirName );                    
                }
                catch (Exception)
                {
                    continue;
                }
                
                // The label is the culture's native name followed by the folder name in brackets.
                // For example, a folder "de-DE" gives "Deutsch (Deutschland)(de-DE)".
                string displayName = culInfo.NativeName + "(" + dirName + ")";

                ToolStripMenuItem langItem = new ToolStripMenuItem(displayName);
                // The folder name is kept in Tag. OnLanguageItemClick reads it back as the
                // language tag that is passed to UpdateLanguage and saved.
                langItem.Tag = dirName;
                langItem.Click += new EventHandler( OnLanguageItemClick );

                // The font is chosen by comparing folder names case-insensitively, so "ZH-cn"
                // still matches STR_LANG_ZHCN. Any culture other than the two named ones gets
                // _enFont.
                if( dirName.ToLower() == STR_LANG_ZHCN.ToLower() )
                {
                    langItem.Font = _zhchFont;
                }
                else if (dirName.ToLower() == STR_LANG_KOKR.ToLower())
                {
                    langItem.Font = _kokrFont;
                }
                else
                {
                    langItem.Font = _enFont;
                }
                ToolStripMenuItem_language.DropDownItems.Add( langItem );
            }

            // The placeholder appears only when no subfolder parsed as a culture. It has no Tag
            // and no click handler, so clicking it does nothing.
            if ( ToolStripMenuItem_language.DropDownItems.Count == 0 )               
            {
                ToolStripMenuItem noLangItem = new ToolStripMenuItem( "No Language File" );               
                ToolStripMenuItem_language.DropDownItems.Add(noLangItem);
            }
        }

        /// <summary>
        /// 点击语言菜单事件响应
        /// </summary>
        /// <param name="sender">被响应对象</param>
        /// <param name="e"></param>
        private void OnLanguageItemClick(object sender, EventArgs e)
        {
            // Only items built by AddLaguaageItem are wired to this handler, so the sender is
            // always a menu item whose Tag is a string.
            ToolStripMenuItem clickedItem = (ToolStripMenuItem)sender;
            string langTag = (string)clickedItem.Tag;
            // Every item is unchecked and then the clicked one is checked, so exactly one language
            // shows as selected.
            for (int i = 0; i < ToolStripMenuItem_language.DropDownItems.Count; i++)
            {
                ((ToolStripMenuItem)ToolStripMenuItem_language.DropDownItems[i]).Checked = false;
            }
            clickedItem.Checked = true;
            // AddHelpDoctumentItem reads this same config field to decide which help folder to
            // list.
            _programConfig.LastLangExtern = langTag;

            UpdateLanguage(langTag);

            // The file is written after UpdateLanguage has run, so it records the language the
            // interface now uses.
            SaveLanguageTagForBright(langTag);            
        }

        /// <summary>
        /// 添加帮助文档子菜单项
        /// </summary>
        private void AddHelpDoctumentItem()
        {          
            // The help submenu is rebuilt from scratch each time, so documents of a previously
            // chosen language do not linger.
            ToolStripMenuItem_userDocument.DropDownItems.Clear();

            string languageFoldName = _programConfig.LastLangExtern;
            // The path is plain string concatenation, so HELP_FILE_PATH must end with a directory
            // separator. With "Help\\" and tag "en-US", the folder is "Help\\en-US".
            string doctumentDir = HELP_FILE_PATH + languageFoldName;
            if (Directory.Exists(doctumentDir))
            {
                DirectoryInfo directoryInfo = new DirectoryInfo(doctumentDir);
                // Only files directly in the language folder are listed; subfolders are not
                // searched, and files of any type are included.
                FileInfo[] fileInfoArray = directoryInfo.GetFiles();
                foreach (FileInfo fileInfo in fileInfoArray)
                {
                    string displayName = Path.GetFileName(fileInfo.FullName);

                    ToolStripMenuItem doctumentItem = new ToolStripMenuItem(displayName);
                    doctumentItem.AutoToolTip = true;
                    doctumentItem.ToolTipText = fileInfo.FullName;
                    // The full path is stored in Tag for OnHelpDoctumentItemClick and repeated in
                    // the tooltip. The menu text shows only the file name.
                    doctumentItem.Tag = fileInfo.FullName;
                    doctumentItem.Click += new EventHandler(OnHelpDoctumentItemClick);
                    ToolStripMenuItem_userDocument.DropDownItems.Add(doctumentItem);                
                }
            }

            // The help menu is hidden when nothing was found, including when the folder for the
            // current language does not exist.
            if (ToolStripMenuItem_userDocument.DropDownItems.Count == 0)
            {
                ToolStripMenuItem_userDocument.Visible = false;
            }
            else
            {
                ToolStripMenuItem_userDocument.Visible = true;
            }
        }

        /// <summary>
        /// 点击帮助文档子菜单项的响应函数
        /// </summary>
        /// <param name="sender">被响应对象</param>
        /// <param name="e"></param>
        private void OnHelpDoctumentItemClick(object sender, EventArgs e)
        {
            ToolStripMenuItem clickedItem = (ToolStripMenuItem)sender;
            string fileName = (string)clickedItem.Tag;

            // Existence is checked again at click time, because the file can have been removed
            // after the menu was built.
            if (!File.Exists(fileName))
            {
                string msg = string.Empty;

                // If the localized "NoSuchFile" text cannot be obtained from _hsLangTable, a
                // built-in Chinese message is used instead.
                if (!CustomTransform.GetLanguageString("NoSuchFile", _hsLangTable, out msg))
                {
                    msg = "不存在该文档!";
                }

                // The path is appended directly after the message text with no separator in
                // between.
                msg += fileName;
                CustomMessageBox.ShowCustomMessageBox(this, msg, "", System.Windows.Forms.MessageBoxButtons.OK,
                MessageBoxIconType.Warning);
            }
            else
            {
                // Starting a document path opens it in the application associated with that file
                // type. The returned process is kept in _myStartProcessList together with the
                // other processes this form starts.
                Process myProcess = Process.Start(fileName);
                _myStartProcessList.Add(myProcess);
            }
        }

        /// <summary>
        /// 存储语言菜单项值，方便亮化使用
        /// </summary>
        /// <param name="langTag">语言标签</param>
        private static void SaveLanguageTagForBright(string langTag) //极端情况langTag为空
        {           
            // The stream is declared outside the try block so the finally block can close it on
            // every path.
            FileStream writer = null; 
            try
            {
                // FileMode.Create truncates an existing Lang.txt, so the file only ever holds the
                // latest tag. FileShare.Read lets other readers open it while it is being written.
                writer = new FileStream( ConstValue.CONFIG_FOLDER + "Lang.txt", FileMode.Create, FileAccess.Write, FileShare.Read );
                // The tag is written in the system default encoding with no terminator. For
                // example, "zh-CN" becomes 5 bytes. An empty tag writes nothing and leaves an
                // empty file. A null tag makes GetBytes throw after the file has already been
                // truncated, which also leaves it empty.
                byte[] bCurConfig = System.Text.Encoding.Default.GetBytes(langTag);
                if (bCurConfig != null)
                {
                    writer.Seek(0, SeekOrigin.Begin);
                    writer.Write(bCurConfig, 0, bCurConfig.Length);
                }                
            }
            catch (Exception)
            {
            }
            finally
            {           
                // Closing here runs after both success and a swallowed exception, so the file
                // handle is released either way.
                if (writer != null)
                {
                    writer.Close();
                }
            }
        }

        /// <summary>
        /// 开始发送校正参数到控制器
        /// </summary>
        /// <param name="sender">被响应对象</param>
        /// <param name="e"></param>
        private void OnBeginUploadCoefsEvent(object sender, EventArgs e)
        {
            //停止监视
            if (_frmMonitor != null)
            {
                // Monitoring is paused when the coefficient upload starts and resumed by
                // OnEndUploadCoefsEvent. Both handlers depend on the correction window raising its
                // begin and end events in pairs.
                _frmMonitor.PauseMonitorThread();
            }
        }

        /// <summary>
        /// 结束发送校正参数到控制器
        /// </summary>
        /// <param name="sender">被响应对象</param>
        /// <param name="e"></param>
        private void OnEndUploadCoefsEvent(object sender, EventArgs e)
        {
            if (_frmMonitor != null)
            {
                _frmMonitor.ResumeMonitorThread();
            }
        }

        /// <summary>
        /// 当模组校正窗口开关改变状态产生的事件响应
        /// </summary>
        /// <param name="sender">被响应对象</param>
        /// <param name="e"></param>
        private void OncorrectionFrm_CorrectionSwitchChangeEvent(object sender, CorrectionSwitchChangeEventArgs e)
        {
            // The three correction settings from the correction window are copied into the shared
            // scan board properties. When no properties object exists yet, the event is ignored.
            if (_scanBoardProp != null)
            {
                _scanBoardProp.IsEnableCalibration = e.IsEnable;
                _scanBoardProp.IsChromaCorrentionLowGray = e.IsChromaCorrentionLowGray;
                _scanBoardProp.CorrectionMode = e.CorrectionMode;
            }
        }

        /// <summary>
        /// 模组校正窗口关闭响应事件
        /// </summary>
        /// <param name="sender">被响应对象</param>
        /// <param name="e"></param>
        private void OnCorrectionFrm_FormClosing(object sender, FormClosingEventArgs e)
        {           
            // Every handler the main form attached to the correction window is removed, this one
            // included, so the closing window keeps no delegates pointing back at the main form.
            _correctionFrm.BeginUploadCoefsEvent -= OnBeginUploadCoefsEvent;
            _correctionFrm.EndUploadCoefsEvent -= OnEndUploadCoefsEvent;
            _correctionFrm.CorrectionSwitchChangeEvent -= OncorrectionFrm_CorrectionSwitchChangeEvent;
            _correctionFrm.FormClosing -= OnCorrectionFrm_FormClosing;
        }

        #region manageDlgRelate
        /// <summary>
        /// 获取产品关于我们中显示产品信息
        /// </summary>
        private void LoadProductInfo()
        {
            // 获取产品相关信息
            try
            {
                // When the product info file is missing, the title and company fields keep
                // whatever values they held before.
                if (File.Exists(PRODUCT_INFOFILE))
                {
                    DataSet xmlDataSet = new DataSet();
                    xmlDataSet.ReadXml(PRODUCT_INFOFILE);

                    _windowsName = (string)xmlDataSet.Tables["CopyRightInfo"].Rows[0].ItemArray[0];                    
                    Version VersionNum = new Version(Application.ProductVersion);
                    string _buildVersion = Properties.Resources.BUILD_VERSION;
                    FormTitle = _windowsName;
                    _productCompany = (string)xmlDataSet.Tables["CopyRightInfo"].Rows[0].ItemArray[1];
                    _productCopyRight = (string)xmlDataSet.Tables["CopyRightInfo"].Rows[0].ItemArray[2];
                    _companyURLAddress = (string)xmlDataSet.Tables["CopyRightInfo"].Rows[0].ItemArray[3];
                }

                //LCT标识
                string appIco = Application.StartupPath + @"\Resource\logo.ico";
                // The icon is replaced only when the file exists; otherwise the form keeps its
                // current icon.
                if (File.Exists(appIco))
                {
                    Icon = new Icon(appIco);
                }
            }
            catch (Exception)
            { 
                               
            }
        }
        #endregion        

        #region initialization
        /// <summary>
        /// 关闭其他功能模块
        /// </summary>
        /// <param name="curDisplayModule">当前模块枚举类型</param>
        /// <returns>true：允许关闭  false:有的窗口无法关闭</returns>
        private bool HideOtherModules(CurDisplayModule curDisplayModule)
        {
            // Hiding one module can be refused. This flag records whether the function-card,
            // point-detect and picture-prestore windows allowed it; one refusal is enough to make
            // it false.
            bool isAllowClose = true;

            if (curDisplayModule != CurDisplayModule.ScreenConfig)
            {
                if (_ledScreenConfig != null && !_ledScreenConfig.IsDisposed)
                {
                    // The screen configuration window is only hidden, not closed, so its instance
                    // and state survive until it is shown again.
                    _ledScreenConfig.Visible = false;
                }
            }

            if (curDisplayModule != CurDisplayModule.Brightness)
            {
                if ((_displayAdjustment != null) && (!_displayAdjustment.IsDisposed))
                {
                    _displayAdjustment.Close();
                }
            }

            if (curDisplayModule != CurDisplayModule.DisplayCtrl)
            {
                if ((null != _screenCtrl) && (!_screenCtrl.IsDisposed))
                {
                    _screenCtrl.Close();
                }
            }

            if (curDisplayModule != CurDisplayModule.FuncCard)
            {
                if ((_frmFuncCard != null) && (!_frmFuncCard.IsDisposed))
                {
                    // This is a plain assignment, but it is the first contribution to the flag, so
                    // it works the same as the &= used further down. The permission is read before
                    // Close is called.
                    isAllowClose = _frmFuncCard.IsAllowCloseFrm;
                    _frmFuncCard.Close();
                }          
            }

            if (curDisplayModule != CurDisplayModule.GlobalSetting)
            {
                if (_frmGlobalSetting != null && !_frmGlobalSetting.IsDisposed)
                {
                    _frmGlobalSetting.Close();
                }
            }

            if (curDisplayModule != CurDisplayModule.Correction)
            {
                if ((_correctionFrm != null) && (!_correctionFrm.IsDisposed))
                {
                    _correctionFrm.Close();
                }
            }

            // The communication message form is hidden for every target module, with no null
            // check, so it must already exist.
            _commuMessageForm.Visible = false;

            if (curDisplayModule != CurDisplayModule.Monitor)
            {
                if ((_frmMonitor != null) && (!_frmMonitor.IsDisposed))
                {
                    // The monitor window is hidden rather than closed, so its instance stays alive
                    // while other modules are shown.
                    _frmMonitor.Visible = false;
                }
            }

            if (curDisplayModule != CurDisplayModule.LibraryManager)
            {
                if ((_dataBaseManager != null) && (!_dataBaseManager.IsDisposed))
                {
                    _dataBaseManager.Close();
                }
            }

            if (curDisplayModule != CurDisplayModule.CombineManager)
            {
                if ((_frmCombineManager != null) && (!_frmCombineManager.IsDisposed))
                {
                    _frmCombineManager.Close();
                }
            }

            if (curDisplayModule != CurDisplayModule.PointDetect)
            {
                if ((_frmPointDetect != null) && (!_frmPointDetect.IsDisposed))
                {
                    _frmPointDetect.Close();
                    // For point detection and picture prestore, the permission is read after Close
                    // has run, unlike the function card window.
                    isAllowClose &= _frmPointDetect.IsAllowCloseWin;
                }

            }

            if (curDisplayModule != CurDisplayModule.PicturePrestore)
            {
                if ((_frmStroeSetting != null) && (!_frmStroeSetting.IsDisposed))
                {
                    _frmStroeSetting.Close();
                    isAllowClose &= _frmStroeSetting.IsAllowCloseWin;
                }
            }

            if (curDisplayModule != CurDisplayModule.ColorRestroe)
            {
                if ((_frmColorRestore != null) && (!_frmColorRestore.IsDisposed))
                {
                    _frmColorRestore.Close();
                }
            }
          
            // The result is false if any of the three checked windows reported that it may not
            // close. The caller receives this after all the other windows have already been hidden
            // or closed.
            return isAllowClose;
        }

        /// <summary>
        /// 关闭全部模块
        /// </summary>
        private void CloseAllModules()
        {
            foreach (Form ownedForm in OwnedForms)
            {
                // Every form owned by the main window is closed, whether or not it belongs to one
                // of the fields used by HideOtherModules.
                ownedForm.Close();
            }
        }

        /// <summary>
        /// 设置子窗口显示方式
        /// </summary>
        /// <param name="parent">父窗口</param>
        /// <param name="child">子窗口</param>
        private void SetChildFrmShowCenter(Form parent, Form child)
        {
            // The method does nothing when either window is missing or disposed, so _curForm is
            // left unchanged.
            if ((parent == null) || parent.IsDisposed || (child == null) || child.IsDisposed)
            {
                return;
            }
            child.ShowInTaskbar = false;
            child.StartPosition = FormStartPosition.CenterScreen;
            child.Show();
            // 判断子窗口是否是最小化非正常状态
            if (child.WindowState == FormWindowState.Minimized)
            {
                // 很遗憾，采用最小化窗口，当再次显示是，Form会显示在（0,0）位置
                // 所以当主窗口最小化子窗口最小化，主窗口显示时不会回复子窗口，
                // 所以直接重新显示。
                child.WindowState = FormWindowState.Normal;
            }
            // The child is raised and recorded in _curForm as the window currently shown.
            child.BringToFront();
            _curForm = child;
        }

        /// <summary>
        /// 当异步系统和演示模式时禁用一些工具按钮
        /// </summary>
        /// <param name="enable">启用或禁用</param>
        private void EnableButton(bool enable)
        {
            // The monitor and function card entries are switched together through both the toolbar
            // button and the menu item, so neither route stays open while the other is disabled.
            toolStripButton_sysMonitor.Enabled = enable;
            this.toolStripButton_functionCard.Enabled = enable;
            this.ToolStripMenuItem_funcCard.Enabled = enable;
            this.ToolStripMenuItem_monitor.Enabled = enable;            
        }
        #endregion

        /// <summary>
        /// 异步系统状态信息更新
        /// </summary>
        /// <param name="enable">启用或禁用</param>
        private void UpdateAsynControl(bool enable)
        {
            // When called from a worker thread, the method re-enters itself on the UI thread
            // through Invoke. Only the asynchronous system resets the count label to "0" and shows
            // the unconnected status; for other system types the body does nothing.
            if (!InvokeRequired)
            {
                if (_curSystemType == SystemType.Asynchronous)
                {
                    label_AsynTypeCountInfo.Text = "0";
                    string replyStr = "";
                    if (!CustomTransform.GetLanguageString("UnconnectedToServer", _hsLangTable, out replyStr))
                    {
                        replyStr = "未连接到底层服务，请打开服务！";
                    }

                    ChangeProcessStatus(replyStr);
                }               
            }
            else
            {
                UpdateAsynControlDele _myDelegate = new UpdateAsynControlDele( UpdateAsynControl );
                // Invoke blocks the calling thread until the UI thread has finished the call.
                Invoke( _myDelegate, enable );
            }
        }

        /// <summary>
        /// 改变系统显示
        /// </summary>
        private void ChangeSystemDisplay()
        {
            if (!InvokeRequired)
            {
                string ConnInfo = string.Empty;
                string textSysType = string.Empty;
                string textIsConn = string.Empty;
                string tmpUnknown = string.Empty;

                // The synchronized and test systems share the local-system panel. The demo menu
                // item offers to exit in the test system and to enter demo mode otherwise.
                if ((_curSystemType == SystemType.Synchronized) || (_curSystemType == SystemType.TestSystem))
                {
                    if (!CustomTransform.GetLanguageString("SynSystemConnectInfo", _hsLangTable, out ConnInfo))
                    {
                        ConnInfo = "本地系统连接信息";
                    }
                    if (!CustomTransform.GetLanguageString("LocalSystem", _hsLangTable, out textSysType))
                    {
                        textSysType = "本地系统";
                    }
                    panel_Syn.Visible = true;
                    panel_Asyn.Visible = false;
                    string textDemoMode = "";
                    if (_curSystemType == SystemType.TestSystem)
                    {                       
                        if (!CustomTransform.GetLanguageString("ExitDemoMode", _hsLangTable, out textDemoMode))
                        {
                            textDemoMode = "退出演示模式";
                        }
                        ToolStripMenuItem_enterDemo.Text = textDemoMode;
                    }
                    else
                    {                       
                        if (!CustomTransform.GetLanguageString("EnterDemoMode", _hsLangTable, out textDemoMode))
                        {
                            textDemoMode = "进入演示模式";
                        }
                        ToolStripMenuItem_enterDemo.Text = textDemoMode;
                    }             
                }                    
                else if (_curSystemType == SystemType.Asynchronous)
                {
                    if (!CustomTransform.GetLanguageString("AsynSystemConnectInfo", _hsLangTable, out ConnInfo))
                    {
                        ConnInfo = "异步系统连接信息";
                    }
                    if (!CustomTransform.GetLanguageString("AsynchronousSystem", _hsLangTable, out textSysType))
                    {
                        textSysType = "异步系统";
                    }
                    if (_isConnectServer)
                    {
                        if (!CustomTransform.GetLanguageString("HasConnected", _hsLangTable, out textIsConn))
                        {
                            textIsConn = "已连接";
                        }
                    }
                    else
                    {
                        if (!CustomTransform.GetLanguageString("Unconnected", _hsLangTable, out textIsConn))
                        {
                            textIsConn = "未连接";
                        }
                    }

                    // An empty address shows the "Unknown" text, which is looked up in
                    // _hsProtocalTable rather than _hsLangTable. Otherwise the label shows the
                    // host and port joined by a colon.
                    if (_asySystemIP == "")
                    {
                        if (!CustomTransform.GetLanguageString("Unknown", _hsProtocalTable, out tmpUnknown))
                        {
                            tmpUnknown = "未知";
                        }                         
                        label_remoteAddr.Text = tmpUnknown;
                    }
                    else
                    {
                        label_remoteAddr.Text = _asySystemIP + ":" + _asySystemPort.ToString();
                    }

                    label_connectedStatus.Text = textIsConn;
                    panel_Syn.Visible = false;
                    panel_Asyn.Visible = true;
                }
                // If the system type matches none of the branches, the group title and type label
                // become empty strings and the panels keep their previous visibility.
                groupBox_connectInfo.Text = ConnInfo;
                label_sysTpey.Text = textSysType;
            }
            else
            {
                ChangeSystemDisplayDele _myDelegate = new ChangeSystemDisplayDele(ChangeSystemDisplay);
                Invoke(_myDelegate);
            }

            
        }

        /// <summary>
        /// 重置通讯端口的显示屏信息列表
        /// </summary>
        /// <param name="commPortName">通讯端口名</param>
        /// <param name="senderModulationInfoList">显示屏基本信息列表</param>
        private void ResetCommSenderModulationInfoList(String commPortName, List<SenderModulationInfo> senderModulationInfoList)
        {
            // A new dictionary is built and assigned through the SenderModulationInfoDic property
            // instead of changing _senderModulationDict in place. The list objects are the same
            // references, not copies.
            Dictionary<string, List<SenderModulationInfo>> senderModulationDic = new Dictionary<string,List<SenderModulationInfo>>();
            foreach (string key in _senderModulationDict.Keys)
            {
                List<SenderModulationInfo> senderModuInfo = _senderModulationDict[key];
                senderModulationDic.Add(key, senderModuInfo);
            }

            // The port's list is replaced if the port is already present and added otherwise.
            // Resetting a third port when two are stored leaves three keys.
            if (senderModulationDic.ContainsKey(commPortName))
            {
                senderModulationDic[commPortName] = senderModulationInfoList;
            }
            else
            {
                senderModulationDic.Add(commPortName, senderModulationInfoList);
            }

            SenderModulationInfoDic = senderModulationDic;
        }

        /// <summary>
        /// 重置通讯端口的显示屏信息列表
        /// </summary>
        /// <param name="commPortName">通讯端口名</param>
        /// <param name="ledDisplayInfoList">显示屏基本信息列表</param>
        private void ResetCommDisplayInfoList(String commPortName, List<ILEDDisplayInfo> ledDisplayInfoList)
        {
            // As with the modulation lists, the dictionary is new but the display lists are shared
            // with the old one. The result is assigned through the AllCommPortLedDisplayDic
            // property.
            Dictionary<string, List<ILEDDisplayInfo>> allledDisplayDic = new Dictionary<string, List<ILEDDisplayInfo>>();
            foreach (string key in _allCommPortLedDisplayDic.Keys)
            {
                List<ILEDDisplayInfo> iledDisplayInfo = _allCommPortLedDisplayDic[key];
                allledDisplayDic.Add(key, iledDisplayInfo);
            }

            if (allledDisplayDic.ContainsKey(commPortName))
            {
                allledDisplayDic[commPortName] = ledDisplayInfoList;
            }
            else
            {
                allledDisplayDic.Add(commPortName, ledDisplayInfoList);
            }

            AllCommPortLedDisplayDic = allledDisplayDic;
        }

        /// <summary>
        /// 重置通讯端口的冗余信息
        /// </summary>
        /// <param name="commPortName">通讯端口名</param>
        /// <param name="senderReduInfoList">冗余基本信息列表</param>
        private void ResetCommReduInfo(String commPortName, List<SenderRedundancyInfo> senderReduInfoList)
        {
            // Unlike the two methods above, every stored redundancy entry is cloned, so the new
            // dictionary shares no entries with _senderRedundancyDic. The list passed for
            // commPortName is stored as passed.
            Dictionary<string, List<SenderRedundancyInfo>> senderRedundancyDice = new Dictionary<string, List<SenderRedundancyInfo>>();
            foreach (string key in _senderRedundancyDic.Keys)
            {
                List<SenderRedundancyInfo> tmpSenderReduList = new List<SenderRedundancyInfo>();
                for (int i = 0; i < _senderRedundancyDic[key].Count; i++)
                {
                    SenderRedundancyInfo senderReduInfo = (SenderRedundancyInfo)_senderRedundancyDic[key][i].Clone();
                    tmpSenderReduList.Add(senderReduInfo);
                }

                senderRedundancyDice.Add(key, tmpSenderReduList);
            }

            if (senderRedundancyDice.ContainsKey(commPortName))
            {
                senderRedundancyDice[commPortName] = senderReduInfoList;
            }
            else
            {
                senderRedundancyDice.Add(commPortName, senderReduInfoList);
            }

            SenderReduInfoDic = senderRedundancyDice;
        }

        /// <summary>
        /// 加载扫描板工程文件
        /// </summary>
        /// <param name="openFileName">filePath</param>
        /// <returns>success return true，else return false</returns>
        private bool LoadScanProFile(string openFileName)
        {
            XmlSerializer serializer = null;
            StreamReader streamReader = null;	
            XmlReader xmlReader = null;
            string proFilePath = string.Empty;
            bool retValue = false;

            try
            {
                // A new serializer is built on each call for ScanBoardProperty, and the file is
                // read through an XmlReader so that CanDeserialize can inspect the root element
                // before anything is loaded.
                serializer = new XmlSerializer(typeof(ScanBoardProperty));
                streamReader = new StreamReader(openFileName);
                xmlReader = XmlReader.Create(streamReader);
                //Validate XML 
                if (!serializer.CanDeserialize(xmlReader))
                {
                    retValue = false;                   
                    return retValue;
                }
                //Load File
                ScanBoardProperty scanBoardProp = (ScanBoardProperty)serializer.Deserialize(xmlReader);
                // The loaded values are copied into the existing _scanBoardProp object rather than
                // replacing it, so code holding that reference sees the new values. A CopyTo
                // failure returns false.
                if (!scanBoardProp.CopyTo(_scanBoardProp))
	            {
                    retValue = false;
		            return retValue;
	            }
                retValue = true;
                return retValue;
            }
            catch (Exception)
            {
                // A missing file, malformed XML or an error during deserialization all end here
                // and return false, with no exception reaching the caller.
                retValue = false;
                return retValue;
            }
            finally
            {
                if (streamReader != null)
                {
                    streamReader.Close();
                    streamReader.Dispose();
                }
                if (xmlReader != null)
                {
                    xmlReader.Close();
                }
            }
        }

        /// <summary>
        /// 保存扫描板属性到工程文件
        /// </summary>
        /// <param name="fileName">filePath</param>
        /// <param name="scanBdProp">property</param>
        /// <returns>success return true，else return false</returns>
        private bool SaveScanProFile(string fileName, ScanBoardProperty scanBdProp)
        {
            bool retValue = true;
            XmlSerializer serializer = null;
            StreamWriter streamWriter = null;		
            XmlWriter xmlWriter = null;
            string proFilePath = string.Empty;
            try
            {
                // The target folder is created when missing. A bare file name gives an empty
                // directory name, which makes CreateDirectory throw; the catch then returns false.
                string dir = Path.GetDirectoryName(fileName);
                if (!Directory.Exists(dir))
                {
                    Directory.CreateDirectory(dir);
                }
                serializer = new XmlSerializer(typeof(ScanBoardProperty));
                // StreamWriter overwrites any existing file at this path, and the serialized XML
                // replaces its whole content.
                streamWriter = new StreamWriter(fileName);					
                xmlWriter = XmlWriter.Create(streamWriter);
                serializer.Serialize(streamWriter, scanBdProp);
                streamWriter.Close();
                retValue = true;
                return retValue;
            }
            catch (Exception)
            {
                retValue = false;
                return retValue;
            }
            finally
            {
                if (streamWriter != null)
                {
                    // Closing a writer that was already closed in the try block has no effect, so
                    // this only matters when an exception interrupted the write.
                    streamWriter.Close();
                    streamWriter.Dispose();
                }
            }
        }

        #region IServerProvider
        /// <summary>
        /// 初始化服务代理
        /// </summary>
        /// <param name="sysType">服务代理类型</param>
        private void InitalizeServerProxy(SystemType sysType)
        {
            // The old proxy is torn down first, so its event handlers are removed before the field
            // is replaced.
            if (_proxy != null)
            {
                TerminateServerProxy();
            }

            if (sysType == SystemType.Synchronized)
            {
                Proxy = new LCTServerMessageProxy();
                // Only the synchronized proxy exposes ServerProcessChanged. It is detached in
                // TerminateServerProxy under the same system type check.
                _curSystemType = FormMain.SystemType.Synchronized;
                ((LCTServerMessageProxy)Proxy).ServerProcessChanged += new EventHandler(FormMain_ServerProcessChanged);
            }
            else if (sysType == SystemType.TestSystem)
            {
                Proxy = new LCTServerProxyTest();
                _curSystemType = FormMain.SystemType.TestSystem;
            }
            else if (sysType == SystemType.Asynchronous)
            {
                Proxy = new LCTServerNetProxy();
                _curSystemType = FormMain.SystemType.Asynchronous;
            }           

            // The same four proxy events attached here are detached in TerminateServerProxy.
            // Keeping the two lists matched prevents duplicate handler calls after
            // re-initialization.
            _proxy.Initalize();
            _proxy.HandshakeServerProviderInterval = REGISTER_TO_SERVER_INTERVAL;
            _proxy.NotifyRegisterErrEvent += new NotifyRegisterErrEventHandler(OnNotifyRegisterErrEvent);
            _proxy.CompleteConnectAllController += new EventHandler(OnCompleteConnectAllController);
            _proxy.CompleteConnectEquipment += new SyveTra.Message.Client.ConnectEquipmentEventHandler(OnCompleteConnectEquipment);
            _proxy.EquipmentChangeEvent += new EventHandler(OnEquipmentChangeEvent);
        }

        /// <summary>
        /// 终止服务代理
        /// </summary>
        private void TerminateServerProxy()
        {
            if (_proxy == null)
            {
                return;
            }

            // _curSystemType still holds the type of the proxy being torn down, because
            // InitalizeServerProxy calls this method before it assigns the new type.
            if (_curSystemType == FormMain.SystemType.Synchronized)
            {
                ((LCTServerMessageProxy)Proxy).ServerProcessChanged -= new EventHandler(FormMain_ServerProcessChanged);
            }
            // Removing a handler through a newly created delegate works, because delegate removal
            // matches on the target object and method.
            _proxy.NotifyRegisterErrEvent -= new NotifyRegisterErrEventHandler(OnNotifyRegisterErrEvent);
            _proxy.CompleteConnectAllController -= new EventHandler(OnCompleteConnectAllController);
            _proxy.CompleteConnectEquipment -= new SyveTra.Message.Client.ConnectEquipmentEventHandler(OnCompleteConnectEquipment);
            _proxy.EquipmentChangeEvent -= new EventHandler(OnEquipmentChangeEvent);

            _proxy.Terminate();
            // Clearing the field makes later calls to this method return at the guard, and lets
            // InitalizeServerProxy skip teardown.
            _proxy = null;
        }

        /// <summary>
        /// 向服务注册
        /// </summary>
        private bool RegisterToServer(SystemType sysType)
        {
            // All registration work runs on the UI thread. A call from another thread is
            // marshalled through Invoke, and its boolean result is passed back.
            if (!InvokeRequired)
            {
                string replyStr = string.Empty;
                if (!CustomTransform.GetLanguageString("ConnectingToServer", _hsLangTable, out replyStr))
                {
                    replyStr = "正在连接服务底层...";
                }

                ChangeProcessStatus(replyStr);

                bool result = false;

                //设置向服务注册时接收服务数据模式
                if (sysType == SystemType.Synchronized)
                {
                    result = ((LCTServerMessageProxy)_proxy).Register(SERVER_FORM_NAME, out _serverVersion);
                }
                else if (sysType == SystemType.TestSystem)
                {
                    // The test proxy registers through the same Register call as the synchronized
                    // proxy, under the same form name.
                    result = ((LCTServerMessageProxy)((LCTServerProxyTest)_proxy)).Register(SERVER_FORM_NAME, out _serverVersion);
                }
                else if (sysType == SystemType.Asynchronous)
                {
                    // The asynchronous proxy registers with the stored address and port. Its
                    // server version is read from the proxy afterwards, and only on success.
                    result = ((LCTServerNetProxy)_proxy).Register(_asySystemIP, _asySystemPort);
                }

                // This debug text is fixed and not localized, unlike the status messages.
                replyStr = "连接服务结果：" + result;
                OutPutDebugInfo(replyStr);
                
                // On failure, controls are disabled and the retry timer is armed with
                // REGISTER_TO_SERVER_INTERVAL as both its first delay and its period, so
                // TimerRegisterToServerCallBack keeps retrying.
                if (!result)
                {
                    EnabledControl(false);
                    _isConnectServer = false;

                    if (!CustomTransform.GetLanguageString("UnconnectedToServer", _hsLangTable, out replyStr))
                    {
                        replyStr = "未连接到底层服务，请打开服务！";
                    }

                    _reRegisterTimer.Change(REGISTER_TO_SERVER_INTERVAL, REGISTER_TO_SERVER_INTERVAL);
                    ChangeSoftwareMode(true);
                    ChangeSystemDisplay();
                }
                else
                {
                    if (sysType == SystemType.Asynchronous)
                    {
                        _serverVersion = ((LCTServerNetProxy)_proxy).ServerVer;
                    }

                    EnabledControl(true);
                    _isConnectServer = true;
                    if (!CustomTransform.GetLanguageString("ConnectedToServer", _hsLangTable, out replyStr))
                    {
                        replyStr = "连接到底层服务,服务版本:";
                    }                    
                    replyStr = replyStr + _serverVersion;
                    // On success, the retry timer is stopped by setting both its delay and period
                    // to Infinite.
                    _reRegisterTimer.Change(Timeout.Infinite, Timeout.Infinite);
                    ChangeSystemDisplay();                    
                }
              
                ChangeProcessStatus(replyStr);
                return result;
            }
            else
            {
                RegisterToServerDele _myDelegate = new RegisterToServerDele(RegisterToServer);
                return (bool)Invoke(_myDelegate, sysType);
            }
        }

        /// <summary>
        /// 当服务代理连接，注册到显示服务端时，如果发生错误则调用该事件处理，比如显示服务端异常中断等。
        /// </summary>
        /// <param name="sender">被响应对象</param>
        /// <param name="e">事件内容</param>
        private void OnNotifyRegisterErrEvent(object sender, NotifyRegisterErrorEventArgs e)
        {
            if (!InvokeRequired)
            {
                // When _bManualChangeSys is set, one error notification is absorbed and the flag
                // is cleared, with no countdown or reconnect.
                if (_bManualChangeSys)
                {
                    _bManualChangeSys = false;
                }
                else
                {
                    UpdateAsynControl(false);
                    // The countdown restarts from TOTAL_COUNTDOWN. The reconnect timer first fires
                    // after 7000 ms and then every REGISTER_TO_SERVER_INTERVAL.
                    _currentCount = TOTAL_COUNTDOWN;
                    timer_countDown.Start();

                    _reRegisterTimer.Change(7000, REGISTER_TO_SERVER_INTERVAL);                    
                }
                
            }
            else
            {
                NotifyRegisterErrEventHandler _myDelegate = new NotifyRegisterErrEventHandler(OnNotifyRegisterErrEvent);
                Invoke(_myDelegate, sender, e);
            }
        }

        /// <summary>
        /// 重连时间控制函数
        /// </summary>
        /// <param name="state">对象</param>
        private void TimerRegisterToServerCallBack(object state)
        {
            // Exchange sets the flag to 0 and returns its previous value, so only a tick that
            // finds it at 1 runs a retry. A tick arriving while a retry is in progress sees 0 and
            // returns, so retries never overlap.
            if (Interlocked.Exchange(ref _reRegisterIdle, 0) == 1)
            {
                RegisterToServer(_curSystemType);
                // Equipment handling runs right after each retry with null sender and arguments,
                // so OnEquipmentChangeEvent must accept nulls.
                OnEquipmentChangeEvent(null, null);
                Interlocked.Exchange(ref _reRegisterIdle, 1);
            }
        }
        #endregion

        /// <summary>
        /// 连接完成事件响应
        /// </summary>
        /// <param name="sender">被响应对象</param>
        /// <param name="e"></param>
        private void OnCompleteConnectAllController(object sender, EventArgs e)
        {       
            // The device list is rebuilt from the proxy's equipment table once the proxy reports
            // that all controllers are connected.
            ChangeDeviceList(_proxy.EquipmentTable);
        }
    }
}
