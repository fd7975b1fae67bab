// SKELETON (generated from the callers; to be replaced)
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Nova.Message.Common;
using SyveTra.Message.Client;
using DistributeLoadProgram;
using Nova.Control;
using Nova.Control.Assist;
using Nova.Control.DoubleBufferControl;
using Nova.Control.ExternalProgram;
using Nova.Control.GammaAdjust;
using Nova.Control.ModuleCabinetControl;
using Nova.Control.Panel;
using Nova.Control.Panel.GradualColorPanel;
using Nova.Control.Tray;
using Nova.Diagnostics;
using Nova.Equipment.Protocol.TGProtocol;
using Nova.FuncCard.UI;
using Nova.IO.Port;
using Nova.Net.Udp;
using Nova.Pluto.UI;
using Nova.Resource.Language;
using Nova.Windows.Forms;
using Nova.Xml;
using Nova.Xml.Serialization;
using SyveTra.Common.HWMonitorProtocol;
using SyveTra.GigabitSystem.BrightAdjustTool;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.CommonInfoAccessor;
using SyveTra.GigabitSystem.CorrectionConfig;
using SyveTra.GigabitSystem.DataBase;
using SyveTra.GigabitSystem.DataClass;
using SyveTra.GigabitSystem.HWConfigAccessor;
using SyveTra.GigabitSystem.HWProgrammedAccessor;
using SyveTra.GigabitSystem.LoadProgramControl;
using SyveTra.GigabitSystem.UI.Dialog;
using SyveTra.Message.Client;

namespace SyveTra.GigabitSystem.UI
{
    public class Form_LEDScreenConfig : Form
    {
        public Form_LEDScreenConfig(ILCTServerBaseProxy p0, SenderProperty p1, ScanBoardProperty p2, ModuleCabinetDataBase p3, GraphicsDVIPortInfo p4, List<ILEDDisplayInfo> p5, Dictionary<ChipType,ChipInfo> p6, NSCardType p7, string p8, ProgramConfig p9)
        {
        }
        public event System.EventHandler BeginLoadProgramEvent;
        public dynamic CurUserLoginType { get; set; }
        public event System.EventHandler DataBaseChangeEvent;
        public event System.EventHandler EndLoadProgramEvent;
        public GraphicsDVIPortInfo GraphicsDVIInfo { get; set; }
        public NSCardType HWCardType { get; set; }
        public bool IsDemoMode { get; set; }
        public List<ILEDDisplayInfo> LEDDisplayInfo { get; set; }
        public ModuleCabinetDataBase ModuleCabinetDB { get; set; }
        public static List<OEDiscriptionItem> OEDiscriptionItemList { get; set; }
        public event System.EventHandler ReduInformationChangeEvent;
        public SaveDataToHWInfo SaveDataToHW { get; set; }
        public void SaveToHardware()
        {
            throw new NotImplementedException();
        }
        public ScanBoardProperty ScanBoardProp { get; set; }
        public event ScreenInfoChangedEventHandler ScreenInfoChangedEvent;
        public dynamic SelectedPortName { get; set; }
        public event SenderModulationInfoChangedEventHandler SenderModulationInfoChangedEvent;
        public List<SenderModulationInfo> SenderModulationInfoList { get; set; }
        public SenderProperty SenderProp { get; set; }
        public List<SenderRedundancyInfo> SenderReduInfoList { get; set; }
        public ILCTServerBaseProxy ServerProxy { get; set; }
        public void SetCloseWindow(bool p0)
        {
            throw new NotImplementedException();
        }
        public void UpdateFont(System.Drawing.Font p0)
        {
            throw new NotImplementedException();
        }
        public void UpdateLanguage(string p0, string p1)
        {
            throw new NotImplementedException();
        }
        public static void UpdateStaticLanguage(string p0, string p1)
        {
            throw new NotImplementedException();
        }
    }
}
