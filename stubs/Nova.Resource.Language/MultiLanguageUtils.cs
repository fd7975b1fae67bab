// Replacement for the maker's language-resource reader.
//
// Format: a language file Lang\<culture>\<Name>.<culture>.resources is a plain .resources file
// (System.Resources.ResourceReader) of string entries, built by resgen from a text source of
// "key=value" lines. An entry's key is "<Section>.<Key>":
//   - a string table: the section is the one the caller names (e.g. "FormMain_String"), the key is the
//     string's name (e.g. "FormMain_String.ConnectedToServer=已连接到服务");
//   - control texts: the section is the form's (or user control's) Name, the key is the control's
//     Name, "$this" for the form itself (e.g. "FormMain.toolStripButton_LED=显示屏配置").
// A missing file, section or key leaves the text as it is: ReadLanguageResource then gives an empty
// table, in which CustomTransform.GetLanguageString finds nothing. Keys are found in any case (the
// brightness tool looks them up lower-cased).
using System;
using System.Collections;
using System.IO;
using System.Resources;
using System.Windows.Forms;

namespace Nova.Resource.Language
{
    /// <summary>
    /// 多语言资源
    /// </summary>
    public static class MultiLanguageUtils
    {
        /// <summary>
        /// 读取语言文件中一个段的字符串表
        /// </summary>
        /// <param name="langFileName">语言文件</param>
        /// <param name="section">段名</param>
        /// <param name="langTable">键 → 文字</param>
        public static void ReadLanguageResource(string langFileName, string section, out Hashtable langTable)
        {
            langTable = new Hashtable(StringComparer.OrdinalIgnoreCase);
            string prefix = section + ".";
            foreach (DictionaryEntry entry in ReadAll(langFileName))
            {
                string key = (string)entry.Key;
                if (key.StartsWith(prefix, StringComparison.Ordinal))
                {
                    langTable[key.Substring(prefix.Length)] = entry.Value;
                }
            }
        }

        /// <summary>
        /// 按语言文件更新窗体（或用户控件）及其控件、菜单项的文字
        /// </summary>
        /// <param name="langFileName">语言文件</param>
        /// <param name="control">窗体或用户控件</param>
        public static void UpdateLanguage(string langFileName, System.Windows.Forms.Control control)
        {
            Hashtable texts;
            ReadLanguageResource(langFileName, control.Name, out texts);
            if (texts.ContainsKey("$this"))
            {
                control.Text = (string)texts["$this"];
            }
            UpdateChildren(control, texts);
        }

        private static void UpdateChildren(System.Windows.Forms.Control parent, Hashtable texts)
        {
            foreach (System.Windows.Forms.Control child in parent.Controls)
            {
                SetText(child.Name, texts, delegate (string text) { child.Text = text; });
                ToolStrip strip = child as ToolStrip;
                if (strip != null)
                {
                    UpdateItems(strip.Items, texts);
                }
                UpdateChildren(child, texts);
            }
        }

        private static void UpdateItems(ToolStripItemCollection items, Hashtable texts)
        {
            foreach (ToolStripItem item in items)
            {
                SetText(item.Name, texts, delegate (string text) { item.Text = text; });
                ToolStripDropDownItem dropDown = item as ToolStripDropDownItem;
                if (dropDown != null)
                {
                    UpdateItems(dropDown.DropDownItems, texts);
                }
            }
        }

        private static void SetText(string name, Hashtable texts, Action<string> setter)
        {
            if (!string.IsNullOrEmpty(name) && texts.ContainsKey(name))
            {
                setter((string)texts[name]);
            }
        }

        private static IEnumerable ReadAll(string langFileName)
        {
            ArrayList entries = new ArrayList();
            if (string.IsNullOrEmpty(langFileName) || !File.Exists(langFileName))
            {
                return entries;
            }
            try
            {
                using (ResourceReader reader = new ResourceReader(langFileName))
                {
                    foreach (DictionaryEntry entry in reader)
                    {
                        entries.Add(entry);
                    }
                }
            }
            catch (Exception)
            {
                entries.Clear();
            }
            return entries;
        }
    }
}
