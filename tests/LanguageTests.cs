using System.Collections;
using System.Collections.Generic;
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
            return Application.StartupPath + "\\Lang\\" + culture + "\\" + name + "." + culture + ".resources";
        }

        [Fact]
        public void KeyMissingFromTheTableIsNotFound()
        {
            Hashtable table;
            MultiLanguageUtils.ReadLanguageResource(LangFile("en-US", "FormMain"), "FormMain_String", out table);
            string text;
            Assert.True(CustomTransform.GetLanguageString("NoHardware", table, out text));
            Assert.Equal("No sending card detected", text);
            Assert.False(CustomTransform.GetLanguageString("NoSuchKey", table, out text));
        }

        [Fact]
        public void EnglishTablesHoldTheKeysOfTheChineseOnes()
        {
            foreach (string name in new[] { "FormMain", "Protocal" })
            {
                Assert.Equal(Keys(LangFile("zh-CN", name)), Keys(LangFile("en-US", name)));
            }
        }

        private static List<string> Keys(string file)
        {
            using (ResourceReader reader = new ResourceReader(file))
            {
                return reader.Cast<DictionaryEntry>().Select(e => (string)e.Key).OrderBy(k => k).ToList();
            }
        }
    }
}
