/*
 * Writes a configuration naming the language "en", has the program's private static ReadConfigFile
 * load it, and checks that message boxes then use the English resource file.
 */
using System.IO;
using System.Windows.Forms;
using Nova.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using Xunit;

namespace NovaGigabitController.Tests
{
    /// <summary>
    /// Start-up of the main program: its configuration and language, then the main window.
    /// </summary>
    public class StartupTests
    {
        [Fact]
        public void ProgramLoadsItsConfigAndTheLanguageItNames()
        {
            ProgramConfig config = new ProgramConfig();
            config.LastLangExtern = "en";
            Assert.True(ProgramConfig.SaveConfigFile(ConstValue.APPLICATION_CONFIG_FILE, config));
            try
            {
                // Program is reached through FormMain's assembly, and MainWindow.Call invokes the
                // method with a null instance because a Type is passed.
                MainWindow.Call(typeof(Nova.GigabitController.FormMain).Assembly.GetType("Nova.GigabitController.Program"), "ReadConfigFile");

                Assert.EndsWith("en\\FormMain.en.resources", CustomMessageBox.LangFileName);
            }
            finally
            {
                // Deleting the file in finally keeps later tests from reading this configuration.
                File.Delete(ConstValue.APPLICATION_CONFIG_FILE);
            }
        }
    }
}
