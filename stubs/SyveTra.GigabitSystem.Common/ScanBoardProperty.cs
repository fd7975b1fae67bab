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
    public class ScanBoardProperty
    {
        public bool ABCDRollOver { get; set; }
        public int AddrExtend { get; set; }
        public int BlankUnitNumPerScan { get; set; }
        public int BlueBright { get; set; }
        public int Brightness { get; set; }
        public dynamic CoefSourceType { get; set; }
        public dynamic ColorMatrix { get; set; }
        public bool CopyTo(ScanBoardProperty p0)
        {
            throw new NotImplementedException();
        }
        public dynamic CorrectionMode { get; set; }
        public int CtrlEndPoint { get; set; }
        public int DclkHigh { get; set; }
        public int DclkHighRatio { get; set; }
        public int DclkPhase { get; set; }
        public int DclkUnitCycle { get; set; }
        public dynamic DriverFucntion { get; set; }
        public int GammaValue { get; set; }
        public int GCLKDuty { get; set; }
        public int GclkNumPerScan { get; set; }
        public int GCLKPhase { get; set; }
        public int GCLKRate { get; set; }
        public dynamic GhostRemoveType { get; set; }
        public int GrayDepth { get; set; }
        public dynamic GrayMode { get; set; }
        public dynamic GrayRealize { get; set; }
        public int GreenBright { get; set; }
        public bool GroupSwapEnable { get; set; }
        public dynamic GroupSwapInfo { get; set; }
        public dynamic Height { get; set; }
        public dynamic IsChromaCorrentionLowGray { get; set; }
        public dynamic IsEnableCalibration { get; set; }
        public bool IsIrRegular { get; set; }
        public bool IsLightFrom1stGray { get; set; }
        public int LightTime { get; set; }
        public int LightTimeRatio { get; set; }
        public int LogicalDataGroupNum { get; set; }
        public int LowGrayCompensation { get; set; }
        public dynamic LowGrayQuery { get; set; }
        public dynamic ModCascadeType { get; set; }
        public int ModuleCols { get; set; }
        public int ModuleRows { get; set; }
        public dynamic OfflineFrame { get; set; }
        public int PhysicalDataGroupNum { get; set; }
        public int PointNumberPerDriver { get; set; }
        public int RedBright { get; set; }
        public int RefNumPerVs { get; set; }
        public int RowChangePoint { get; set; }
        public int ShiftUnitNum { get; set; }
        public dynamic SmartSetMode { get; set; }
        public dynamic StandardLedModuleProp { get; set; }
        public dynamic SubFieldPart { get; set; }
        public int SubFields { get; set; }
        public int TotalGclkUnitNumPerScan { get; set; }
        public int TotalUnitNum { get; set; }
        public bool TwentyDataGroupEnable { get; set; }
        public int VRedBright { get; set; }
        public dynamic Width { get; set; }
        public int X { get; set; }
        public int Y { get; set; }
    }
}
