// Plain stand-in for the calibration window: keeps and shows what the main window hands it, and
// declares the events the main window subscribes to.
using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.UI;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 校正窗口（替身）
    /// </summary>
    public class Frm_CorrectionConfig : ModuleStandInForm
    {
        public Frm_CorrectionConfig(ILCTServerBaseProxy serverProxy, List<ILEDDisplayInfo> ledDisplayList,
            NSCardType cardType, string selectedPortName)
            : base("Calibration")
        {
            ServerProxy = serverProxy;
            Hold(selectedPortName, "Port");
            Hold(cardType, "Card type");
            Hold(ledDisplayList, "Screens");
        }

        public event EventHandler BeginUploadCoefsEvent;
        public event EventHandler EndUploadCoefsEvent;
        public event CorrectionSwitchChangeEventHandler CorrectionSwitchChangeEvent;

        public static Dictionary<ChipType, ChipInfo> ChipBuildInAttributeDict { get; set; }
        public static SenderProperty SenderProp { get; set; }
        public static string PRODUCT_INFOFILE { get; set; }

        public Dictionary<string, List<ILEDDisplayInfo>> AllCommPortLedDisplayDic
        {
            get { return Held<Dictionary<string, List<ILEDDisplayInfo>>>(); }
            set { Hold(value); }
        }

        public bool IsDemoMode { get { return Held<bool>(); } set { Hold(value); } }

        public bool IsInitialize { get { return Held<bool>(); } set { Hold(value); } }

        public ILCTServerBaseProxy ServerProxy { get { return Held<ILCTServerBaseProxy>(); } set { Hold(value); } }

        /// <summary>
        /// Shows the settings the main window put on the type before creating the window.
        /// </summary>
        public void InitialForm()
        {
            Hold(ChipBuildInAttributeDict, "Chips");
            Hold(SenderProp, "Sender");
            Hold(PRODUCT_INFOFILE, "Product info file");
        }
    }
}
