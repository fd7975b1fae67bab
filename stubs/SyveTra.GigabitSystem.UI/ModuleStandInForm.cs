// Plain stand-in base for the windows of other subsystems that the main window opens: a window with
// a title, the list of what it was handed and an OK button. It does none of the subsystem's work.
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 其他子系统窗口的替身基类：标题、所持内容列表和确定按钮
    /// </summary>
    public class ModuleStandInForm : Form
    {
        #region 字段
        private readonly Label _titleLabel = new Label();
        private readonly HeldItemList _heldList = new HeldItemList();
        private readonly Button _okButton = new Button();
        #endregion

        #region 构造函数
        public ModuleStandInForm(string title)
        {
            Size = new Size(480, 320);
            // The title is also shown inside the window, for desktops that draw no title bar.
            _titleLabel.Dock = DockStyle.Top;
            _titleLabel.Font = new Font(Font, FontStyle.Bold);
            Text = title;
            _heldList.Dock = DockStyle.Fill;
            _heldList.HorizontalScrollbar = true;
            _okButton.Text = "OK";
            _okButton.Dock = DockStyle.Bottom;
            // A modal window ends with OK through DialogResult; a modeless one is closed.
            _okButton.DialogResult = DialogResult.OK;
            _okButton.Click += (sender, e) =>
            {
                if (!Modal)
                {
                    Close();
                }
            };
            Controls.Add(_heldList);
            Controls.Add(_titleLabel);
            Controls.Add(_okButton);
            AcceptButton = _okButton;
        }
        #endregion

        #region 属性
        /// <summary>
        /// The OK button, for windows that rename or hide it.
        /// </summary>
        protected Button OkButton
        {
            get { return _okButton; }
        }

        /// <summary>
        /// While true, closing the window only hides it (the subsystem window stays alive until
        /// the main window says it may really close).
        /// </summary>
        protected bool IsHiddenOnClose { get; set; }
        #endregion

        #region 方法
        /// <summary>
        /// Keeps the language file the window was given (the stand-in has no texts of its own).
        /// </summary>
        public void UpdateLanguage(string langFileName, string protocolLangFileName)
        {
            Hold(langFileName, "Language file");
        }

        public void UpdateFont(Font font)
        {
            Font = font;
        }

        /// <summary>
        /// Keeps a value handed to the window and shows it as a line "name: value"; in a property
        /// the name is the property's.
        /// </summary>
        protected void Hold(object value, [CallerMemberName] string name = null)
        {
            _heldList.Hold(name, value);
        }

        /// <summary>
        /// The value kept under the name (in a property: the property's), or its type's default.
        /// </summary>
        protected T Held<T>([CallerMemberName] string name = null)
        {
            return _heldList.Held<T>(name);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            _titleLabel.Text = Text;
            base.OnTextChanged(e);
        }

        protected override void OnShown(EventArgs e)
        {
            _heldList.ShowHeldValues();
            base.OnShown(e);
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (IsHiddenOnClose)
            {
                e.Cancel = true;
                Hide();
            }
            base.OnFormClosing(e);
        }
        #endregion
    }
}
