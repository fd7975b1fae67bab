// Plain stand-in for the multi-picture prestore window: keeps and shows what the main window hands
// it.
using System.Collections.Generic;
using Nova.Xml.Serialization;
using SyveTra.GigabitSystem.Common;
using SyveTra.Message.Client;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 图片预存窗口（替身）
    /// </summary>
    public class FrmStoreSetting : ModuleStandInForm
    {
        public FrmStoreSetting()
            : base("Picture prestore")
        {
        }

        /// <summary>
        /// 图片预存配置（属于程序配置，随其保存）
        /// </summary>
        public SerializableDictionary<string, PicturePrestoreConfig> PicturePrestoreConfigDict
        {
            get { return Held<SerializableDictionary<string, PicturePrestoreConfig>>(); }
            set { Hold(value); }
        }

        public Dictionary<string, List<ILEDDisplayInfo>> AllCommPortLedDisplayDic
        {
            get { return Held<Dictionary<string, List<ILEDDisplayInfo>>>(); }
            set { Hold(value); }
        }

        public ILCTServerBaseProxy ServerProxy { get { return Held<ILCTServerBaseProxy>(); } set { Hold(value); } }

        public bool IsDemoMode { get { return Held<bool>(); } set { Hold(value); } }

        /// <summary>
        /// The stand-in runs no prestore that closing could cut short.
        /// </summary>
        public bool IsAllowCloseWin
        {
            get { return true; }
        }
    }
}
