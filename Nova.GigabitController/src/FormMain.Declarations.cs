/*
 * Holds the declarations of the main form: Win32-style window constants, resource paths under the
 * startup folder, a static gate event, language and protocol tables, and nested enums, data
 * holders and delegate signatures. It has no behavior of its own. Static members are shared by
 * every FormMain instance, while the language table belongs to each instance.
 */
using System;
using System.Collections;
using System.Timers;
using System.Windows.Forms;
using System.Net.NetworkInformation;
using System.Threading;
using System.Collections.Generic;

using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Common.ConfigFiles;
using SyveTra.GigabitSystem.DataClass;
using SyveTra.GigabitSystem.CommonInfoAccessor;
using SyveTra.GigabitSystem.Files;
using SyveTra.GigabitSystem.UI;
using SyveTra.GigabitSystem.UI.MetaDataSetting;
using SyveTra.GigabitSystem.LEDConfigAccessor;

using LED.ScreenManager;

using Nova.FuncCard.ScanBdConfigPackage;

using LME_CS_Client.ConfigStruct;
using SyveTra.LCTServerMessageProxy;
using SyveTra.Message.Client;

namespace Nova.GigabitController
{
    public partial class FormMain : System.Windows.Forms.Form, SyveTra.GigabitSystem.Common.ILCTFunctionForm
    {
        /// <summary>
        /// Named after GetSystemMetrics indices for caption, frame and edge sizes; they are public
        /// static fields, not constants, so any code can assign them.
        /// </summary>
        public static int SM_CYCAPTION = 4;
        public static int SM_CYSMCAPTION = 51;
        public static int SM_CXFIXEDFRAME = 7;
        public static int SM_CYFIXEDFRAME = 8;
        public static int SM_CXFRAME = 32;
        public static int SM_CYFRAME = 33;
        public static int SM_CXEDGE = 45;
        public static int SM_CYEDGE = 46;

        /// <summary>
        /// Named after SetWindowPos flags, each a single bit, so they combine with bitwise OR:
        /// SWP_NOSIZE | SWP_NOMOVE gives 0x0003 and keeps both size and position.
        /// </summary>
        public static uint SWP_NOACTIVATE = 0x0010;
        public static uint SWP_NOSIZE = 0x0001;
        public static uint SWP_NOMOVE = 0x0002;
        public static uint SWP_SHOWWINDOW = 0x0040;
        public static uint SWP_HIDEWINDOW = 0x0080;
        public static uint SWP_NOZORDER = 0x0004;

        /// <summary>
        /// Static, so one title value is shared by all instances; it starts empty.
        /// </summary>
        public static String FormTitle = String.Empty;

        #region 成员变量

        /// <summary>
        /// Built once when the type is initialized, from the folder of the running executable, and
        /// never recomputed afterwards.
        /// </summary>
        private static string PRODUCT_INFOFILE = Application.StartupPath + @"\Resource\CopyRight.xml";
        private static string ABOUT_BOX_PIC = Application.StartupPath + @"\Resource\AboutImage.png";
        private static string APPLICATION_LANG_PATH = Application.StartupPath + @"\Lang\";
        /// <summary>
        /// An AutoResetEvent lets one WaitOne through per signal and then resets itself. With the
        /// initial true, the first waiter passes at once and each later waiter blocks until Set is
        /// called.
        /// </summary>
        private static AutoResetEvent autoResetEvent = new AutoResetEvent(true);  //初始为true 表示可以使用资源的信号

        private System.Collections.Hashtable _hsLangTable = null;
        /// <summary>
        /// Static, unlike the language table above, so a value stored here is seen by every
        /// instance; both tables start null.
        /// </summary>
        private static System.Collections.Hashtable _hsProtocalTable = null;

        /// <summary>
        /// Static and null until assigned, so readers must handle the null case.
        /// </summary>
        private static List<OEDiscriptionItem> _oeDiscriptionItemList = null;                // 读取出的厂家机型描述列表
        #endregion

        private delegate System.Windows.Forms.DialogResult ShowCustomMessageBoxDele(System.Windows.Forms.Form parent, string sMsg, string sTitle, System.Windows.Forms.MessageBoxButtons Button, Nova.Windows.Forms.MessageBoxIconType messageType);

        // 委托类型：注册到服务
        delegate bool RegisterToServerDele(SystemType sysType);

        private enum LanguageType
        {
            Chinese = 0,
            English = 1  // ==> 修改为 0-中文，1-英文
        }

        #region 类型定义
        /// <summary>
        /// Ties a language folder, its display text and its file name together; [Serializable] lets
        /// formatters that honor the attribute store all three public fields.
        /// </summary>
        [Serializable]
        private class LanguageConfig
        {
            public string LangFolderName = string.Empty;
            public string LangText = string.Empty;
            public string LangFileName = string.Empty;

            public LanguageConfig(string langFolderName, string langText, string langFileName)
            {
                this.LangFolderName = langFolderName;
                this.LangText = langText;
                this.LangFileName = langFileName;
            }
        }

        /// <summary>
        /// Only None is numbered explicitly, so the rest count up from it: ScreenConfig is 1,
        /// Brightness 2 and ColorRestroe 12. Inserting a member shifts every later value.
        /// </summary>
        private enum CurDisplayModule
        {
            None = 0,
            ScreenConfig,      // 屏体配置
            Brightness,        // 亮度/色温调整
            LibraryManager,    // 节目素材库
            Correction,        // 校正
            DisplayCtrl,       // 屏幕控制 
            Monitor,           // 监控
            FuncCard,          // 功能卡操作
            GlobalSetting,     // 全局设置
            CombineManager,    // 组合文件管理
            PointDetect,       // 像素点检测
            PicturePrestore,   // 多图片预存储
            ColorRestroe       // 颜色还原功能
        }

        /// <summary>
        /// Pairs a port name with a card type behind read-write properties, so both can change
        /// after construction.
        /// </summary>
        private class DeviceMenuInfo
        {
            string _selectPortName;
            public string SelectPortName { get { return _selectPortName; } set { _selectPortName = value; } }

            NSCardType _nsCardType;
            public NSCardType NSCardType { get { return _nsCardType; } set { _nsCardType = value; } }

            public DeviceMenuInfo(string selectPortName, NSCardType nsCardType)
            {
                this._selectPortName = selectPortName;
                this._nsCardType = nsCardType;
            }
        }

        /// <summary>
        /// The same pairing as DeviceMenuInfo, held in public fields.
        /// </summary>
        private class ReadSysCOMInfo
        {
            public string PortName;
            public NSCardType HWCardType;

            public ReadSysCOMInfo(string portName, NSCardType hwCardType)
            {
                this.PortName = portName;
                this.HWCardType = hwCardType;
            }
        }

        // 委托类型：设备列表监控
        private delegate void ChangeDeviceListDele(Dictionary<string, SyveTra.Message.Client.EquipmentInfo> equipmentTable);

        // 委托类型：进度状态改变
        private delegate void ChangeProcessStatusDele(string strMsg);  

        // 委托类型：软件模式改变（无硬件模式）
        private delegate void ChangeSoftwareModeDele(bool isNoHardware);

        // 委托类型：显示系统布局
        private delegate void ChangeSystemDisplayDele();

        // 委托类型：关闭进度条提示窗口
        private delegate void CloseProcessFormDele();
        
        // 委托类型：显示监控故障显示界面
        private delegate void OnMonitorErrNotifyDele(object sender, SyveTra.GigabitSystem.UI.MonitorFaultAndAlarmInfoNotifyArgs e);

        // 委托类型：读取软件硬件信息完成处理（适用于连接多张发送卡多串口多串口箱的情况）
        private delegate void ReadSoftwareInfoCompeleteDele(object sender, SyveTra.GigabitSystem.CommonInfoAccessor.CommonInfoCompeleteArgs args);
               
        //委托类型：显示TPService进度提示窗口
        private delegate void ShowProcessFormDele(string msg, bool isShowCancelButton);

        // 系统运行方式，同步或异步
        private enum SystemType : int
        {
            /// <summary>
            /// The last three names are aliases of Synchronized, so all four share the value 0.
            /// Enum.ToString on 0 may return any of them, and a switch cannot list two of them as
            /// separate cases.
            /// </summary>
            Synchronized = 0,   // 同步（回调）
            Asynchronous = 1,   // 异步
            TestSystem = 2,
            Synchronous = Synchronized,
            Synchronize = Synchronized,
            SynchronousFigure = Synchronized
        };

        // 委托类型：更新异步控制
        private delegate void UpdateAsynControlDele(bool enable);
        #endregion
    }
}
