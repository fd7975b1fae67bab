// Plain stand-in for the screen configuration window: keeps and shows the port, screens and settings
// the main window hands it, and declares the events the main window subscribes to (it changes no
// screen, so it raises none and has nothing to save to the hardware). Closing only hides it until
// the main window calls SetCloseWindow(true).
using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.CommonInfoAccessor;
using SyveTra.GigabitSystem.DataBase;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 显示屏配置窗口（替身）
    /// </summary>
    public class Form_LEDScreenConfig : ModuleStandInForm
    {
        private static string _staticLangFile;

        public Form_LEDScreenConfig(ILCTServerBaseProxy serverProxy, SenderProperty senderProp, ScanBoardProperty scanBoardProp,
            ModuleCabinetDataBase moduleCabinetDB, GraphicsDVIPortInfo graphicsDVIInfo, List<ILEDDisplayInfo> ledDisplayInfoList,
            Dictionary<ChipType, ChipInfo> chipInherentDict, NSCardType cardType, string selectedPortName, ProgramConfig programConfig)
            : base("Screen configuration")
        {
            IsHiddenOnClose = true;
            SelectedPortName = selectedPortName;
            LEDDisplayInfo = ledDisplayInfoList;
            HWCardType = cardType;
            ServerProxy = serverProxy;
            SenderProp = senderProp;
            ScanBoardProp = scanBoardProp;
            ModuleCabinetDB = moduleCabinetDB;
            GraphicsDVIInfo = graphicsDVIInfo;
            Hold(chipInherentDict, "Chips");
            Hold(programConfig, "Program config");
            Hold(OEDiscriptionItemList, "OE descriptions");
            Hold(_staticLangFile, "Language file");
        }

        public event EventHandler DataBaseChangeEvent;
        public event ScreenInfoChangedEventHandler ScreenInfoChangedEvent;
        public event SenderModulationInfoChangedEventHandler SenderModulationInfoChangedEvent;
        public event EventHandler ReduInformationChangeEvent;
        public event EventHandler BeginLoadProgramEvent;
        public event EventHandler EndLoadProgramEvent;

        /// <summary>
        /// OE描述项列表
        /// </summary>
        public static List<OEDiscriptionItem> OEDiscriptionItemList { get; set; }

        public string SelectedPortName { get { return Held<string>(); } set { Hold(value); } }

        public List<ILEDDisplayInfo> LEDDisplayInfo { get { return Held<List<ILEDDisplayInfo>>(); } set { Hold(value); } }

        public NSCardType HWCardType { get { return Held<NSCardType>(); } set { Hold(value); } }

        public List<SenderRedundancyInfo> SenderReduInfoList { get { return Held<List<SenderRedundancyInfo>>(); } set { Hold(value); } }

        public List<SenderModulationInfo> SenderModulationInfoList
        {
            get { return Held<List<SenderModulationInfo>>(); }
            set { Hold(value); }
        }

        public ILCTServerBaseProxy ServerProxy { get { return Held<ILCTServerBaseProxy>(); } set { Hold(value); } }

        public SenderProperty SenderProp { get { return Held<SenderProperty>(); } set { Hold(value); } }

        public ScanBoardProperty ScanBoardProp { get { return Held<ScanBoardProperty>(); } set { Hold(value); } }

        public ModuleCabinetDataBase ModuleCabinetDB { get { return Held<ModuleCabinetDataBase>(); } set { Hold(value); } }

        public GraphicsDVIPortInfo GraphicsDVIInfo { get { return Held<GraphicsDVIPortInfo>(); } set { Hold(value); } }

        public UserLoginType CurUserLoginType { get { return Held<UserLoginType>(); } set { Hold(value); } }

        public SaveDataToHWInfo SaveDataToHW { get { return Held<SaveDataToHWInfo>(); } set { Hold(value); } }

        public bool IsDemoMode { get { return Held<bool>(); } set { Hold(value); } }

        /// <summary>
        /// Keeps the language file for the window created next.
        /// </summary>
        public static void UpdateStaticLanguage(string langFileName, string protocolLangFileName)
        {
            _staticLangFile = langFileName;
        }

        /// <summary>
        /// 为真时关闭窗口，否则关闭只隐藏窗口
        /// </summary>
        public void SetCloseWindow(bool isClose)
        {
            IsHiddenOnClose = !isClose;
        }

        /// <summary>
        /// The stand-in changed no screen parameter, so there is nothing to write to the hardware.
        /// </summary>
        public void SaveToHardware()
        {
        }
    }
}
