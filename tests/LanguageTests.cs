/*
 * Checks the shipped translation tables, both through the main window's language menu and by
 * reading the resource files under the startup folder's Lang directory. The menu test switches to
 * English, checks window texts, the stored program config and Lang.txt, then switches back so
 * later tests start from Chinese. The other two tests read the tables directly: one looks keys up
 * through CustomTransform, the other compares the key sets of the two languages.
 */
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Resources;
using System.Windows.Forms;
using Nova.Resource.Language;
using SyveTra.GigabitSystem.Common;
using Xunit;

namespace NovaGigabitController.Tests
{
    /// <summary>
    /// The language tables shipped with the main program and the look-ups in them.
    /// </summary>
    public class LanguageTests
    {
        private static string LangFile(string culture, string name)
        {
            // For example ("en", "FormMain") gives StartupPath\Lang\en\FormMain.en.resources.
            return Application.StartupPath + "\\Lang\\" + culture + "\\" + name + "." + culture + ".resources";
        }

        [Fact]
        public void ChoosingEnglishInTheLanguageMenuTurnsTheWindowsEnglish()
        {
            using (MainWindow main = new MainWindow())
            {
                ToolStripMenuItem language = main.Field<ToolStripMenuItem>("ToolStripMenuItem_language");
                // Sorting by Tag makes the order independent of the menu's order; "en" sorts
                // before "zh-CN", so items[0] is English.
                List<ToolStripItem> items = language.DropDownItems.Cast<ToolStripItem>().OrderBy(i => (string)i.Tag).ToList();
                Assert.Equal(new[] { "en", "zh-CN" }, items.Select(i => (string)i.Tag));
                Assert.StartsWith("English", items[0].Text);
                Assert.StartsWith("中文", items[1].Text);

                items[0].PerformClick();

                Assert.Equal("Language", language.Text);
                Assert.Equal("Display Configuration", main.Field<ToolStripItem>("toolStripButton_LED").Text);
                Assert.Equal("Local system", main.Field<Label>("label_sysTpey").Text);
                Assert.Equal("en", main.Field<ProgramConfig>("_programConfig").LastLangExtern);
                // The choice is also persisted as the whole content of Lang.txt in the config
                // folder.
                Assert.Equal("en", File.ReadAllText(ConstValue.CONFIG_FOLDER + "Lang.txt"));

                string title = null;
                using (DialogAnswerer answerer = new DialogAnswerer())
                {
                    // Records the title of the window the import and export item opens, then
                    // closes it so the click can return.
                    answerer.OnDialog = form =>
                    {
                        title = form.Text;
                        form.Close();
                    };
                    main.Click("ToolStripMenuItem_ConfigImpExp");
                }
                Assert.Equal("Configuration Files", title);
                // Switching back keeps later tests, and the persisted Lang.txt, in Chinese.
                items[1].PerformClick();
            }
        }

        [Fact]
        public void KeyMissingFromTheTableIsNotFound()
        {
            Hashtable table;
            MultiLanguageUtils.ReadLanguageResource(LangFile("en", "FormMain"), "FormMain_String", out table);
            string text;
            Assert.True(CustomTransform.GetLanguageString("NoHardware", table, out text));
            Assert.Equal("No sending card detected", text);
            // A missing key yields false; the out text is not checked in that case.
            Assert.False(CustomTransform.GetLanguageString("NoSuchKey", table, out text));
        }

        [Fact]
        public void EnglishTablesHoldTheKeysOfTheChineseOnes()
        {
            foreach (string name in new[] { "FormMain", "Protocal" })
            {
                // Equality of the sorted lists demands the same keys in both directions, so a key
                // present in only one language fails.
                Assert.Equal(Keys(LangFile("zh-CN", name)), Keys(LangFile("en", name)));
            }
        }

        private static List<string> Keys(string file)
        {
            using (ResourceReader reader = new ResourceReader(file))
            {
                // Sorting removes any dependence on the order the file stores its entries in.
                return reader.Cast<DictionaryEntry>().Select(e => (string)e.Key).OrderBy(k => k).ToList();
            }
        }
    }
}
