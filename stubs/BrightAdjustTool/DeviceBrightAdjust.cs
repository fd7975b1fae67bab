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
using SyveTra.GigabitSystem.Common;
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

namespace SyveTra.GigabitSystem.BrightAdjustTool
{
    public class DeviceBrightAdjust
    {
        public DeviceBrightAdjust(LCTServerMessageProxy p0, object p1, ChipType p2, object p3, Dictionary<string,List<SenderRedundancyInfo>> p4, string p5, bool p6, bool p7)
        {
        }
        public bool AdjustBright()
        {
            throw new NotImplementedException();
        }
        public string AdjustLogDirPath { get; set; }
        public dynamic AutoBrightDetectPeriod { get; set; }
        public void AutoBrightFileIsChanged()
        {
            throw new NotImplementedException();
        }
        public event object CompleteAdjustEvent;
        public string ConfigDirPath { get; set; }
        public ChipType CurDriverChipType { get; set; }
        public dynamic CurLedInfoDic { get; set; }
        public Dictionary<string,List<SenderRedundancyInfo>> CurSenderRedundancyDic { get; set; }
        public DisplayAdjustmentType GetAdjustMode()
        {
            throw new NotImplementedException();
        }
        public string GetAutoBrightFileName()
        {
            throw new NotImplementedException();
        }
        public string GetColorTempFileName()
        {
            throw new NotImplementedException();
        }
        public void GetIsEnableHWBrightAdjust()
        {
            throw new NotImplementedException();
        }
        public bool GetIsEnableHWProgrammed()
        {
            throw new NotImplementedException();
        }
        public string GetLowBrightFileName()
        {
            throw new NotImplementedException();
        }
        public dynamic GetRetryTimes()
        {
            throw new NotImplementedException();
        }
        public string GetSchedualFileName()
        {
            throw new NotImplementedException();
        }
        public bool IsPauseAdjust { get; set; }
        public dynamic ReadLightSensorCnt { get; set; }
        public void SchedualFileIsChanged()
        {
            throw new NotImplementedException();
        }
        public bool SetAdjustMode(DisplayAdjustmentType p0)
        {
            throw new NotImplementedException();
        }
        public void SetIsEnableHWAutoBright(bool p0)
        {
            throw new NotImplementedException();
        }
        public void SetIsEnableHWProgrammed(bool p0)
        {
            throw new NotImplementedException();
        }
        public void SetRetryTimes(int p0)
        {
            throw new NotImplementedException();
        }
    }
}
