using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Nova.GigabitController;
using SyveTra.GigabitSystem.Common;
using Xunit;

namespace NovaGigabitController.Tests
{
    /// <summary>
    /// Configuration files: export and import of the config folder, the main window's start position,
    /// the program config saved on exit.
    /// </summary>
    public class ConfigFileTests
    {
        private static readonly string EnglishMainFile = Application.StartupPath + "\\Lang\\en-US\\FormMain.en-US.resources";

        [Fact]
        public void ExportThenImportGivesBackTheConfigFolder()
        {
            string configFile = ConstValue.CONFIG_FOLDER + "ExportTest\\screen.xml";
            string documentFile = ConstValue.MYDOCUMENT_PATH + "LCT\\ExportTest\\project.txt";
            string[] folders = { ConstValue.CONFIG_FOLDER + "ExportTest", ConstValue.CONFIG_FOLDER + "LCT\\ExportTest", ConstValue.MYDOCUMENT_PATH + "LCT\\ExportTest" };
            Directory.CreateDirectory(Path.GetDirectoryName(configFile));
            Directory.CreateDirectory(Path.GetDirectoryName(documentFile));
            File.WriteAllText(configFile, "<Screen Width=\"128\" />");
            File.WriteAllText(documentFile, "project");
            string zip = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".zip");
            try
            {
                Assert.Equal(new[] { "导出配置成功!" }, ClickWithFile("crystalButton_Export_Click", zip));

                DeleteFolders(folders);
                Assert.Equal(new[] { "导入配置成功!" }, ClickWithFile("crystalButton_Import_Click", zip));

                Assert.Equal("<Screen Width=\"128\" />", File.ReadAllText(configFile));
                Assert.Equal("project", File.ReadAllText(documentFile));
            }
            finally
            {
                File.Delete(zip);
                DeleteFolders(folders);
            }
        }

        [Fact]
        public void ImportOfAFileThatIsNoZipReportsUnZipFailed()
        {
            string notZip = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".zip");
            File.WriteAllText(notZip, "not a zip");
            try
            {
                Assert.Equal(new[] { "Failed to import the configuration!" }, ClickWithFile("crystalButton_Import_Click", notZip, EnglishMainFile));
            }
            finally
            {
                File.Delete(notZip);
            }
        }

        [Fact]
        public void StartPositionSetInTheWindowIsReadAtTheNextStart()
        {
            Directory.CreateDirectory(ConstValue.CONFIG_FOLDER);
            using (FormMain first = new FormMain())
            {
                MainWindow.Call(first, "MainStartPosition");
                using (DialogAnswerer answerer = new DialogAnswerer())
                {
                    answerer.OnDialog = form =>
                    {
                        Frm_SetMainPosition position = (Frm_SetMainPosition)form;
                        position.StartX = 50;
                        position.StartY = 40;
                        ((Button)MainWindow.Get(position, "crystalButton_ok")).PerformClick();
                    };
                    ((ToolStripItem)MainWindow.Get(first, "ToolStripMenuItem_SetStart")).PerformClick();
                }
            }

            using (FormMain next = new FormMain())
            {
                MainWindow.Call(next, "MainStartPosition");
                Assert.Equal(new Point(50, 40), next.Location);
            }
        }

        /// <summary>
        /// Clicks a button of the config file window and answers its file dialog with the given file;
        /// gives the messages shown.
        /// </summary>
        private static string[] ClickWithFile(string handler, string fileName, string langFile = null)
        {
            using (Frm_ImportExportAllConfig frm = new Frm_ImportExportAllConfig())
            using (DialogAnswerer answerer = new DialogAnswerer())
            {
                frm.UpdateLanguage(langFile ?? Application.StartupPath + "\\Lang\\zh-CN\\FormMain.zh-CN.resources", null);
                answerer.OnDialog = dialog =>
                {
                    FileNameBox(dialog).Text = fileName;
                    ((Button)dialog.AcceptButton).PerformClick();
                };
                MainWindow.Call(frm, handler, null, EventArgs.Empty);
                return answerer.Messages.ToArray();
            }
        }

        /// <summary>The file name box of a file dialog (Mono shows it as a managed form).</summary>
        private static ComboBox FileNameBox(System.Windows.Forms.Control parent)
        {
            foreach (System.Windows.Forms.Control child in parent.Controls)
            {
                ComboBox box = child as ComboBox ?? FileNameBox(child);
                if (box != null && box.DropDownStyle == ComboBoxStyle.DropDown)
                {
                    return box;
                }
            }
            return null;
        }

        private static void DeleteFolders(string[] folders)
        {
            foreach (string folder in folders)
            {
                if (Directory.Exists(folder))
                {
                    Directory.Delete(folder, true);
                }
            }
        }
    }
}
