// Plain stand-in helper: the list that the stand-in windows and controls of other subsystems show,
// one "name: value" line for each thing they were handed (a port, the screens, a setting).
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 显示替身窗口所持有内容的列表，每项一行 "名称: 值"
    /// </summary>
    public class HeldItemList : ListBox
    {
        #region 字段
        private const int MAX_SHOWN_KEYS = 5;
        private readonly List<string> _names = new List<string>();
        private readonly Dictionary<string, object> _values = new Dictionary<string, object>();
        #endregion

        #region 方法
        /// <summary>
        /// Keeps the value under the name and shows it; a name keeps the line it got first.
        /// </summary>
        public void Hold(string name, object value)
        {
            if (!_values.ContainsKey(name))
            {
                _names.Add(name);
            }
            _values[name] = value;
            ShowHeldValues();
        }

        /// <summary>
        /// The value kept under the name, or the type's default when nothing was handed.
        /// </summary>
        public T Held<T>(string name)
        {
            object value;
            return _values.TryGetValue(name, out value) && value != null ? (T)value : default(T);
        }

        /// <summary>
        /// Describes every kept value again, so that lists changed after they were handed show
        /// their present content.
        /// </summary>
        public void ShowHeldValues()
        {
            BeginUpdate();
            Items.Clear();
            foreach (string name in _names)
            {
                Items.Add(name + ": " + Describe(_values[name]));
            }
            EndUpdate();
        }

        /// <summary>
        /// A port dictionary shows its keys with the number of entries under each, a list of texts
        /// the texts, another list its number of entries, text its lines joined.
        /// </summary>
        private static string Describe(object value)
        {
            if (value == null)
            {
                return "(none)";
            }
            string text = value as string;
            if (text != null)
            {
                return text.Replace("\r", string.Empty).Replace("\n", " | ");
            }
            IDictionary dictionary = value as IDictionary;
            if (dictionary != null)
            {
                IEnumerable<string> keys = dictionary.Keys.Cast<object>().Take(MAX_SHOWN_KEYS)
                    .Select(key => key + DescribeEntry(dictionary[key]));
                return dictionary.Count == 0 ? "(empty)"
                    : string.Join(", ", keys) + (dictionary.Count > MAX_SHOWN_KEYS ? ", ..." : string.Empty);
            }
            IEnumerable<string> texts = value as IEnumerable<string>;
            if (texts != null)
            {
                return string.Join(", ", texts);
            }
            ICollection collection = value as ICollection;
            if (collection != null)
            {
                return collection.Count + " item(s)";
            }
            return value.ToString();
        }

        private static string DescribeEntry(object entry)
        {
            ICollection collection = entry as ICollection;
            return collection != null ? " (" + collection.Count + ")" : "=" + entry;
        }
        #endregion
    }
}
