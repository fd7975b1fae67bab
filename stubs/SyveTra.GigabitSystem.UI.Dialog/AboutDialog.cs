// Plain stand-in for the About box: shows the product information, the picture path and the
// description (readme text) it is handed.
using SyveTra.GigabitSystem.UI;

namespace SyveTra.GigabitSystem.UI.Dialog
{
    /// <summary>
    /// 关于对话框（替身）
    /// </summary>
    public class AboutDialog : ModuleStandInForm
    {
        public AboutDialog()
            : base("About")
        {
        }

        public string FormTextTitle
        {
            get { return Text; }
            set { Text = value; }
        }

        public new string ProductName { get { return Held<string>(); } set { Hold(value); } }

        public new string CompanyName { get { return Held<string>(); } set { Hold(value); } }

        public string CopyRight { get { return Held<string>(); } set { Hold(value); } }

        public string CompanyURLAddress { get { return Held<string>(); } set { Hold(value); } }

        public string AboutPicturePath { get { return Held<string>(); } set { Hold(value); } }

        public string Description { get { return Held<string>(); } set { Hold(value); } }

        public string Reserved1Info { get { return Held<string>(); } set { Hold(value); } }

        public string OkButtonText
        {
            get { return OkButton.Text; }
            set { OkButton.Text = value; }
        }
    }
}
