// Plain stand-in for the error notice: shows the exception and the report details it is handed
// (it sends no report). With bAlert it also offers "Exit", which ends the dialog with Abort.
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using SyveTra.GigabitSystem.UI;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 异常提示窗口（替身）
    /// </summary>
    public class Form_ErrorNotice : ModuleStandInForm
    {
        private readonly Button _exitButton = new Button();

        public Form_ErrorNotice()
            : base("Error")
        {
            RecipientEmailList = new List<string>();
            _exitButton.Text = "Exit";
            _exitButton.Dock = DockStyle.Bottom;
            _exitButton.DialogResult = DialogResult.Abort;
            _exitButton.Visible = false;
            Controls.Add(_exitButton);
        }

        public string ExceptionMsg { get { return Held<string>(); } set { Hold(value); } }

        public string SoftwareName { get { return Held<string>(); } set { Hold(value); } }

        public string SoftVersion { get { return Held<string>(); } set { Hold(value); } }

        public List<string> RecipientEmailList { get { return Held<List<string>>(); } private set { Hold(value); } }

        /// <summary>
        /// 是否提供退出程序
        /// </summary>
        public bool bAlert
        {
            get { return Held<bool>(); }
            set
            {
                Hold(value);
                _exitButton.Visible = value;
            }
        }

        public void LoadLanguageResource(Hashtable langTable)
        {
            Hold(langTable, "Language texts");
        }
    }
}
