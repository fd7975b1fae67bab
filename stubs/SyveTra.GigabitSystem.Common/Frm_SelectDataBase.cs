// Plain stand-in for the dialog that chooses a module library: "Create..." or "Open..." picks the
// LIB file and ends the dialog with OK.
using System;
using System.Windows.Forms;
using SyveTra.GigabitSystem.UI;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 选择或创建灯箱库（替身）
    /// </summary>
    public class Frm_SelectDataBase : ModuleStandInForm
    {
        private const string LIB_FILTER = "LIB (*.lib)|*.lib";

        public enum CreateType
        {
            ModuleLib
        }

        public Frm_SelectDataBase(CreateType createType)
            : base("Module library")
        {
            Hold(createType, "Library");
            OkButton.Visible = false;
            AddChoice("Open...", new OpenFileDialog(), false);
            AddChoice("Create...", new SaveFileDialog(), true);
        }

        public string FileName { get; private set; }

        public bool IsCreateDataBase { get; private set; }

        private void AddChoice(string text, FileDialog fileDialog, bool isCreate)
        {
            Button button = new Button();
            button.Text = text;
            button.Dock = DockStyle.Bottom;
            button.Click += (sender, e) =>
            {
                fileDialog.Filter = LIB_FILTER;
                if (fileDialog.ShowDialog(this) == DialogResult.OK)
                {
                    FileName = fileDialog.FileName;
                    IsCreateDataBase = isCreate;
                    DialogResult = DialogResult.OK;
                }
            };
            Controls.Add(button);
        }
    }
}
