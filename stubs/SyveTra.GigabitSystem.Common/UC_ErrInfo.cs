// Plain stand-in for the monitor summary on the main window: it shows the monitor's last fault and
// alarm notice in its one list (Frm_OneErrInfo).
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 主窗体上的监控信息摘要（替身）
    /// </summary>
    public class UC_ErrInfo : UserControl
    {
        private readonly Frm_OneErrInfo _oneErrInfoFrm = new Frm_OneErrInfo();

        public UC_ErrInfo()
        {
            _oneErrInfoFrm.Dock = DockStyle.Fill;
            Controls.Add(_oneErrInfoFrm);
        }

        /// <summary>
        /// 单行信息列表
        /// </summary>
        public Frm_OneErrInfo OneErrInfoFrm
        {
            get { return _oneErrInfoFrm; }
        }

        /// <summary>
        /// Shows the whole notice, whichever part of it the monitor refreshed.
        /// </summary>
        public void UpdateCurErrInfo(Dictionary<string, int> faultMonitorInfo, Dictionary<string, int> alarmMonitorInfo,
            MonitorDisplayType refreshTypeInfo, bool isMonitorValid, List<string> redundantStateInfoErrList)
        {
            _oneErrInfoFrm.ShowErrInfo(faultMonitorInfo, alarmMonitorInfo, isMonitorValid, redundantStateInfoErrList);
        }

        public void UpdateLanguge(Hashtable langTable)
        {
            _oneErrInfoFrm.LangTable = langTable;
        }
    }
}
