// Plain stand-in for the modal "please wait" window: shows its message; the code that opened it
// closes it. Its button is a Cancel button, shown only when asked for.
using System.Windows.Forms;
using SyveTra.GigabitSystem.UI;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 等待窗口（替身）
    /// </summary>
    public class Form_ProcessingEx : ModuleStandInForm
    {
        public Form_ProcessingEx()
            : base("Processing")
        {
            OkButton.Text = "Cancel";
            OkButton.DialogResult = DialogResult.Cancel;
            OkButton.Visible = false;
        }

        public string ProcessText { get { return Held<string>(); } set { Hold(value); } }

        public bool IsShowCancelButton
        {
            get { return Held<bool>(); }
            set
            {
                Hold(value);
                OkButton.Visible = value;
            }
        }
    }
}
