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
    public class Form_ErrorNotice : Form
    {
        public bool bAlert { get; set; }
        public string ExceptionMsg { get; set; }
        public void LoadLanguageResource(System.Collections.Hashtable p0)
        {
            throw new NotImplementedException();
        }
        public List<string> RecipientEmailList { get; } = new List<string>();
        public string SoftVersion { get; set; }
        public string SoftwareName { get; set; }
    }
}
