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
using SyveTra.GigabitSystem.UI;
using SyveTra.GigabitSystem.UI.Dialog;
using SyveTra.Message.Client;

namespace Nova.Equipment.Protocol.TGProtocol
{
    public static partial class TGProtocolParser
    {
        public static void ParseControllerModelId(PackageRequestReadData p0, out int p1)
        {
            throw new NotImplementedException();
        }
        public static bool ParseControllerSnHigh(PackageRequestReadData p0, out byte[] p1, out int p2)
        {
            throw new NotImplementedException();
        }
        public static void ParseCorrectionOn(PackageRequestReadData p0, ref bool p1)
        {
            throw new NotImplementedException();
        }
        public static bool ParseDriverType(PackageRequestReadData p0, out ChipType p1)
        {
            throw new NotImplementedException();
        }
        public static void ParseSender_HWBrightAdjustType(PackageRequestReadData p0, out HWBrightAdjustType p1)
        {
            throw new NotImplementedException();
        }
        public static void ParseVirtualEnable(PackageRequestReadData p0, ref VirtualModeType p1)
        {
            throw new NotImplementedException();
        }
        public static PackageRequestReadData ReadControllerSnHigh(string p0, byte p1, object p2, string p3, object p4, CompletePackageRequestEventHandler p5)
        {
            throw new NotImplementedException();
        }
        public static PackageRequestReadData ReadCorrectionOn(string p0, byte p1, byte p2, ushort p3, object p4, string p5, object p6, CompletePackageRequestEventHandler p7)
        {
            throw new NotImplementedException();
        }
        public static PackageRequestReadData ReadDriverType(string p0, byte p1, byte p2, ushort p3, object p4, string p5, object p6, CompletePackageRequestEventHandler p7)
        {
            throw new NotImplementedException();
        }
        public static PackageRequestReadData ReadSender_HWBrightAdjustType(string p0, int p1, object p2, string p3, object p4, CompletePackageRequestEventHandler p5)
        {
            throw new NotImplementedException();
        }
        public static PackageRequestReadData ReadVirtualEnable(string p0, byte p1, object p2, string p3, object p4, CompletePackageRequestEventHandler p5)
        {
            throw new NotImplementedException();
        }
        public static PackageRequestWriteData SetCorrectionOn(string p0, byte p1, byte p2, object p3, object p4, string p5, bool p6, bool p7, object p8, CompletePackageRequestEventHandler p9)
        {
            throw new NotImplementedException();
        }
        public static PackageRequestWriteData SetParameterStore2SpiFlash(string p0, object p1, object p2, object p3, object p4, string p5, bool p6, int p7, object p8, CompletePackageRequestEventHandler p9)
        {
            throw new NotImplementedException();
        }
        public static PackageRequestWriteData SetSaveSendCardsParameters(string p0, object p1, object p2, string p3, bool p4, int p5, object p6, CompletePackageRequestEventHandler p7)
        {
            throw new NotImplementedException();
        }
        public static PackageRequestWriteData SetVirtualEnable(string p0, byte p1, object p2, string p3, bool p4, VirtualModeType p5, object p6, CompletePackageRequestEventHandler p7)
        {
            throw new NotImplementedException();
        }
        public static PackageRequestWriteData SetVirtualFrameRate(string p0, byte p1, object p2, string p3, bool p4, int p5, object p6, CompletePackageRequestEventHandler p7)
        {
            throw new NotImplementedException();
        }
    }
}
