// Plain stand-in for the pixel (point) detection window: keeps and shows what the main window hands
// it, and declares the events the main window subscribes to. Closing only hides it until the main
// window sets IsCloseWindow.
using System;
using System.Collections.Generic;
using Nova.Xml.Serialization;
using SyveTra.GigabitSystem.CorrectionConfig;
using SyveTra.GigabitSystem.UI;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 点检窗口（替身）
    /// </summary>
    public class FrmPointDetect : ModuleStandInForm
    {
        /// <summary>
        /// Shows the settings the main window put on the type before creating the window.
        /// </summary>
        public FrmPointDetect()
            : base("Point detection")
        {
            IsHiddenOnClose = true;
            Hold(ChipInherentDict, "Chips");
            Hold(PointDetectConfigDict, "Point detection settings");
        }

        public event EventHandler BeginDetectEvent;
        public event EventHandler CompletedDetectEvent;

        public static Dictionary<ChipType, ChipInfo> ChipInherentDict { get; set; }

        /// <summary>
        /// 点检配置（属于程序配置，随其保存）
        /// </summary>
        public static SerializableDictionary<string, PointDetectConfig> PointDetectConfigDict { get; set; }

        public Dictionary<string, List<ILEDDisplayInfo>> AllCommPortLedDisplayDic
        {
            get { return Held<Dictionary<string, List<ILEDDisplayInfo>>>(); }
            set { Hold(value); }
        }

        public ILCTServerBaseProxy ServerProxy { get { return Held<ILCTServerBaseProxy>(); } set { Hold(value); } }

        public bool IsDemoMode { get { return Held<bool>(); } set { Hold(value); } }

        /// <summary>
        /// The stand-in runs no detection that closing could cut short.
        /// </summary>
        public bool IsAllowCloseWin
        {
            get { return true; }
        }

        /// <summary>
        /// 为真时关闭窗口，否则关闭只隐藏窗口
        /// </summary>
        public bool IsCloseWindow
        {
            get { return !IsHiddenOnClose; }
            set { IsHiddenOnClose = !value; }
        }
    }
}
