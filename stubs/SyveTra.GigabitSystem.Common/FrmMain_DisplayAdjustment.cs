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
using SyveTra.GigabitSystem.CommonInfoAccessor;
using SyveTra.GigabitSystem.CorrectionConfig;
using SyveTra.GigabitSystem.DataBase;
using SyveTra.GigabitSystem.DataClass;
using SyveTra.GigabitSystem.HWConfigAccessor;
using SyveTra.GigabitSystem.HWProgrammedAccessor;
using SyveTra.GigabitSystem.LoadProgramControl;
using SyveTra.GigabitSystem.UI;
using SyveTra.GigabitSystem.UI.Dialog;
using SyveTra.Message.Client;

namespace SyveTra.GigabitSystem.Common
{
    public class FrmMain_DisplayAdjustment : Form
    {
        public FrmMain_DisplayAdjustment(ILCTServerBaseProxy p0, ScanBoardProperty p1, SenderProperty p2, NSCardType p3, List<PhysicalDisplayInfo> p4, Dictionary<ChipType,ChipInfo> p5, Dictionary<string,List<SenderRedundancyInfo>> p6, Dictionary<string,SenderProperty> p7)
        {
        }
        public dynamic CurUserLogonType { get; set; }
        public SaveDataToHWInfo SaveDataToHW { get; set; }
        public void UpdateFont(System.Drawing.Font p0)
        {
            throw new NotImplementedException();
        }
        public void UpdateLanguage(string p0, string p1)
        {
            throw new NotImplementedException();
        }
    }
}
