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
    public class MsgBrightAdjustServer
    {
        public MsgBrightAdjustServer(object p0, uint p1)
        {
        }
        public void BroadcastCurrentAdjustModeChange(int p0, MessageBaseInfo p1, DisplayAdjustmentType p2)
        {
            throw new NotImplementedException();
        }
        public void BroadcastIsEnableHWProgrammed(int p0, MessageBaseInfo p1, bool p2)
        {
            throw new NotImplementedException();
        }
        public void BroadcastRetryTimesChange(int p0, MessageBaseInfo p1, int p2)
        {
            throw new NotImplementedException();
        }
        public void BroadcastServerCompleteStart(int p0)
        {
            throw new NotImplementedException();
        }
        public void Initalize()
        {
            throw new NotImplementedException();
        }
        public event ReceiveDataFromRemoteHandler ReceiveDataEvent;
        public MessageResult ReplyAutoBrightFileName(object p0, object p1, string p2)
        {
            throw new NotImplementedException();
        }
        public MessageResult ReplyColorTempFileName(object p0, object p1, string p2)
        {
            throw new NotImplementedException();
        }
        public MessageResult ReplyCurrentAdjustMode(object p0, object p1, DisplayAdjustmentType p2)
        {
            throw new NotImplementedException();
        }
        public MessageResult ReplyGetRetryTimes(object p0, object p1, int p2)
        {
            throw new NotImplementedException();
        }
        public MessageResult ReplyIsEnableHWProgrammed(object p0, object p1, bool p2)
        {
            throw new NotImplementedException();
        }
        public MessageResult ReplyLowBrightFileName(object p0, object p1, string p2)
        {
            throw new NotImplementedException();
        }
        public MessageResult ReplyStorageFileName(object p0, string p1)
        {
            throw new NotImplementedException();
        }
        public MessageResult ReplyTimedAdjustFileName(object p0, object p1, string p2)
        {
            throw new NotImplementedException();
        }
        public void Terminate()
        {
            throw new NotImplementedException();
        }
    }
}
