// Plain stand-in for the one-line-per-screen list of the monitor summary: a line for each screen
// with faults or alarms; a double click on a line raises ClickFaultOrAlarmInfoEvent for it.
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 监控摘要的单行信息列表（替身）
    /// </summary>
    public class Frm_OneErrInfo : ListBox
    {
        private readonly List<KeyValuePair<string, MonitorDisplayType>?> _lineTargets =
            new List<KeyValuePair<string, MonitorDisplayType>?>();

        public event ClickOneTypeFaultOrAlarmInfoEventHandler ClickFaultOrAlarmInfoEvent;

        /// <summary>
        /// Texts "Fault" / "Alarm" / "MonitorInvalid" of the monitor language section, when given.
        /// </summary>
        public Hashtable LangTable { get; set; }

        public void ShowErrInfo(Dictionary<string, int> faultInfo, Dictionary<string, int> alarmInfo,
            bool isMonitorValid, List<string> redundantStateErrList)
        {
            Items.Clear();
            _lineTargets.Clear();
            if (!isMonitorValid)
            {
                AddLine(LangText("MonitorInvalid"), null);
            }
            AddScreenLines(faultInfo, MonitorDisplayType.Fault);
            AddScreenLines(alarmInfo, MonitorDisplayType.Alarm);
            foreach (string error in redundantStateErrList ?? new List<string>())
            {
                AddLine(error, null);
            }
        }

        protected override void OnDoubleClick(System.EventArgs e)
        {
            base.OnDoubleClick(e);
            if (SelectedIndex >= 0 && _lineTargets[SelectedIndex].HasValue && ClickFaultOrAlarmInfoEvent != null)
            {
                KeyValuePair<string, MonitorDisplayType> target = _lineTargets[SelectedIndex].Value;
                ClickFaultOrAlarmInfoEvent(target.Key, target.Value);
            }
        }

        private void AddScreenLines(Dictionary<string, int> countDict, MonitorDisplayType type)
        {
            foreach (KeyValuePair<string, int> screen in countDict ?? new Dictionary<string, int>())
            {
                if (screen.Value > 0)
                {
                    AddLine(screen.Key + ": " + screen.Value + " " + LangText(type.ToString()),
                        new KeyValuePair<string, MonitorDisplayType>(screen.Key, type));
                }
            }
        }

        private void AddLine(string text, KeyValuePair<string, MonitorDisplayType>? target)
        {
            Items.Add(text);
            _lineTargets.Add(target);
        }

        private string LangText(string key)
        {
            string text = LangTable != null ? LangTable[key] as string : null;
            return text ?? key;
        }
    }
}
