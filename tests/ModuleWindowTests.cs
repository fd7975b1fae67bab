using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI;
using Xunit;

namespace NovaGigabitController.Tests
{
    /// <summary>
    /// The module windows that the main window opens from its toolbar, in demo mode.
    /// </summary>
    public class ModuleWindowTests
    {
        [Fact]
        public void DemoModuleWindowsAreHandedTheDemoScreen()
        {
            using (MainWindow main = StartDemo())
            {
                main.Click("toolStripButton_Brightness");
                Assert.Contains("Physical screens: 1 item(s)", Lines(main.Field<Form>("_displayAdjustment")));

                main.Click("toolStripButton_correction");
                Assert.Contains("AllCommPortLedDisplayDic: COM4 (1)", Lines(main.Field<Form>("_correctionFrm")));

                main.Click("toolStripButton_sysMonitor");
                Form monitor = main.Field<Form>("_frmMonitor");
                Assert.True(monitor.Visible);
                Assert.Contains("ScreenInfoList: COM4 (1)", Lines(monitor));
                Assert.True(main.Field<Form>("_displayAdjustment").IsDisposed);
            }
        }

        private static MainWindow StartDemo()
        {
            MainWindow main = new MainWindow();
            main.Click("ToolStripMenuItem_enterDemo");
            Assert.True(MainWindow.WaitFor(() => main.Form.AllCommPortLedDisplayDic.Count > 0));
            return main;
        }

        private static List<string> Lines(Control window)
        {
            HeldItemList list = window.Controls.OfType<HeldItemList>().Single();
            return list.Items.Cast<string>().ToList();
        }
    }
}
