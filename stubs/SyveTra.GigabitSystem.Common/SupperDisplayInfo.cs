// Replacement for the maker's combined display: a named display made of screens of several ports.
// Stored in the combined-display file (see SupperDisplayConfigFile).
using System.Collections.Generic;
using System.Xml.Serialization;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 组合屏（超级显示屏）信息
    /// </summary>
    public class SupperDisplayInfo
    {
        private List<SupperDisplayScreenInfo> _screenList = new List<SupperDisplayScreenInfo>();

        /// <summary>组合屏名称</summary>
        public string DisplayName { get; set; }

        /// <summary>组成组合屏的显示屏</summary>
        public List<SupperDisplayScreenInfo> ScreenList
        {
            get { return _screenList; }
            set { _screenList = value; }
        }

        /// <summary>组成组合屏的显示屏个数</summary>
        [XmlIgnore]
        public int ScreenCount
        {
            get { return _screenList == null ? 0 : _screenList.Count; }
        }
    }
}
