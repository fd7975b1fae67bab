/*
 * Shows global parameter settings for each LED display on its own tab, and each tab hosts a
 * UC_GlobalSetting. Callers supply the display list, server proxy and port name through the
 * constructor or the write-only properties, and Load reads them only when it builds the tabs. The
 * language file names and both lookup tables are static, so UpdateLanguage on any instance decides
 * what every later Load reads. Load and UpdateLanguage both reload the tables and rebuild the
 * title, tab captions and child texts from them. With no displays, Load hides the tab control and
 * shows a notice instead.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Nova.Control;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.DataType;
using SyveTra.Message.Client;
using Nova.Resource.Language;
using Nova.Windows.Forms;
using Nova.Xml.Serialization;


namespace Nova.GigabitController
{
    /// <summary>全局参数设置窗口</summary>
    public partial class Frm_GlobalSetting : Form, ILCTFunctionForm
    {
        #region 成员

        /// <summary>LED显示屏信息</summary>
        private List<ILEDDisplayInfo> _ledDisplayInfoList;

        /// <summary>LED通讯代理</summary>
        private ILCTServerBaseProxy _serverProxy;

        /// <summary>LED通讯端口</summary>
        private string _selectedPortName = "";

        /// <summary>多语言文件</summary>
        private static string LanguageFileName = string.Empty;
        /// <summary>
        /// Static like LanguageFileName: UpdateLanguage sets it and all instances share it, so it
        /// names the protocol language file that every later Load reads.
        /// </summary>
        private static string ProtocalLangFileName = string.Empty;
        /// <summary>
        /// Base title that Load and UpdateLanguage replace with the translated text; the demo
        /// suffix is appended to it when building this.Text, never stored in it.
        /// </summary>
        private string _windowText = "全局参数设置";
        /// <summary>
        /// Static lookup tables reloaded by Load and UpdateLanguage; the title code, tab captions
        /// and every child UC_GlobalSetting read from them.
        /// </summary>
        private static Hashtable _hsLangTable = null;
        private static Hashtable _hsProtocalTable = null;

        /// <summary>是否为演示模式</summary>
        private bool _isDemoMode = false;

        /// <summary>全局参数UI列表</summary>
        private List<UC_GlobalSetting> _globalSettingUIList = new List<UC_GlobalSetting>();

        #endregion

        #region 属性

        /// <summary>LED显示屏信息</summary>
        [Browsable(false)]
        public List<ILEDDisplayInfo> LEDDisplayInfoList
        {
            // Write-only; the list is used only when Load builds tabs, so assigning it after the
            // form has loaded changes no existing tab.
            set
            {
                _ledDisplayInfoList = value;
            }
        }

        /// <summary>LED通讯代理</summary>
        [Browsable(false)]
        public ILCTServerBaseProxy ServerProxy
        {
            // Write-only; handed to each UC_GlobalSetting in Load, so a later assignment does not
            // reach tabs already built.
            set
            {
                _serverProxy = value;
            }
        }

        /// <summary>端口</summary>
        [Browsable(false)]
        public string SelectedPortName
        {
            // Write-only; like ServerProxy, it reaches the child controls only through Load.
            set
            {
                _selectedPortName = value;
            }
        }

        /// <summary>是否为演示模式</summary>
        [Browsable(false)]
        public bool IsDemoMode
        {
            set
            {
                _isDemoMode = value;
                // The setter rewrites the title at once from the current _windowText, which is
                // still the default before Load; Load then recomputes the title itself.
                if (_isDemoMode)
                {
                    string strNoHardware = "";
                    if (!CustomTransform.GetLanguageString("NoHardware", _hsLangTable, out strNoHardware))
                    {
                        strNoHardware = "未检测到发送卡";
                    }
                    this.Text = _windowText + "(" + strNoHardware + ")";
                }
                else
                {
                    this.Text = _windowText;
                }
            }
        }

        #endregion

        #region 初始化

        /// <summary>
        /// Leaves the display list null, so unless LEDDisplayInfoList is assigned before showing,
        /// Load takes the no-display path.
        /// </summary>
        public Frm_GlobalSetting()
        {
            InitializeComponent();
        }

        public Frm_GlobalSetting(List<ILEDDisplayInfo> ledDisplayInfoList, ILCTServerBaseProxy serverProxy, string selectedPortName)
        {
            InitializeComponent();

            this._ledDisplayInfoList = ledDisplayInfoList;
            this._serverProxy = serverProxy;
            _selectedPortName = selectedPortName;
        }
        #endregion

        #region 相关事件

        /// <summary>全局参数设置界面加载事件</summary>
        private void Frm_GlobalSetting_Load(object sender, EventArgs e)
        {
            // Reloads both tables from the static file names each time the form loads, so the text
            // comes from whichever files UpdateLanguage last recorded.
            MultiLanguageUtils.ReadLanguageResource(LanguageFileName, "FormMain_String", out _hsLangTable);
            MultiLanguageUtils.ReadLanguageResource(ProtocalLangFileName, "ProtocolEnum_Interface", out _hsProtocalTable);
            if (!CustomTransform.GetLanguageString("FrmGlobalSettingText", _hsLangTable, out _windowText))
            {
                _windowText = "全局参数设置";
            }
            if (_isDemoMode)
            {
                string strNoHardware = "";
                if (!CustomTransform.GetLanguageString("NoHardware", _hsLangTable, out strNoHardware))
                {
                    strNoHardware = "未检测到发送卡";
                }
                this.Text = _windowText + "(" + strNoHardware + ")";
            }
            else
            {
                this.Text = _windowText;
            }
            // Null and empty lists are handled alike; docking the tab control to fill happens only
            // when there are tabs to show.
            if (_ledDisplayInfoList == null || _ledDisplayInfoList.Count == 0)
            {
                tabControl_screenTabCtrl.Visible = false;
                label_LEDListNullNotice.Visible = true;
            }
            else
            {
                label_LEDListNullNotice.Visible = false;
                tabControl_screenTabCtrl.Dock = DockStyle.Fill;
                string strScreen = string.Empty;
                if (!CustomTransform.GetLanguageString("Screen", _hsLangTable, out strScreen))
                {
                    strScreen = "显示屏";
                }
                for (int i = 0; i < _ledDisplayInfoList.Count; i++)
                {
                    // Captions count from 1: with three displays the tabs read the translated
                    // screen word followed by 1, 2 and 3.
                    TabPage tempPage = new TabPage(strScreen + (i + 1).ToString());
                    // Each control gets the whole display list plus its own index i rather than a
                    // single entry, and is kept in _globalSettingUIList so UpdateLanguage can
                    // retranslate it later.
                    UC_GlobalSetting tempGlobalSettingUI = new UC_GlobalSetting(_ledDisplayInfoList, _serverProxy, _selectedPortName, i);
                    tempGlobalSettingUI.UpdateLaguage(_hsLangTable, _hsProtocalTable);
                    tempGlobalSettingUI.Dock = DockStyle.Fill;
                    tempPage.Controls.Add(tempGlobalSettingUI);
                    tabControl_screenTabCtrl.TabPages.Add(tempPage);
                    _globalSettingUIList.Add(tempGlobalSettingUI);
                }
            }
            MultiLanguageUtils.UpdateLanguage(LanguageFileName, this);
        }

        #endregion

        #region ILCTFunctionForm 成员

        /// <summary>更新界面语言</summary>
        public bool UpdateLanguage(string langFileName, string proxyLangName)
        {
            // Storing the names in static fields affects every instance and every later Load; the
            // rest of the method refreshes this instance at once.
            LanguageFileName = langFileName;
            ProtocalLangFileName = proxyLangName;

            MultiLanguageUtils.ReadLanguageResource(LanguageFileName, "FormMain_String", out _hsLangTable);
            MultiLanguageUtils.ReadLanguageResource(ProtocalLangFileName, "ProtocolEnum_Interface", out _hsProtocalTable);
            if (!CustomTransform.GetLanguageString("FrmGlobalSettingText", _hsLangTable, out _windowText))
            {
                _windowText = "全局参数设置";
            }
            string strScreen = string.Empty;
            if (!CustomTransform.GetLanguageString("Screen", _hsLangTable, out strScreen))
            {
                strScreen = "显示屏";
            }
            // Only renames existing tabs; if Load has not run or found no displays there are none,
            // and the child list below is empty as well.
            for (int i = 0; i < tabControl_screenTabCtrl.TabPages.Count; i++)
            {
                tabControl_screenTabCtrl.TabPages[i].Text = strScreen + (i + 1).ToString();
            }
            // Re-runs the IsDemoMode setter with the unchanged flag just to rebuild the title from
            // the new _windowText.
            IsDemoMode = _isDemoMode;
            if (_globalSettingUIList != null)
            {
                for (int i = 0; i < _globalSettingUIList.Count; i++)
                {
                    _globalSettingUIList[i].UpdateLaguage(_hsLangTable, _hsProtocalTable);
                }
            }
            MultiLanguageUtils.UpdateLanguage(LanguageFileName, this);
            return true;
        }

        /// <summary>更新界面字体样式</summary>
        public bool UpdateFont(Font font)
        {
            // Applies no font; it only reports success.
            return true;
        }
        #endregion
    }
}
