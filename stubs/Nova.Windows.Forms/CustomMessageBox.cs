// Replacement for the maker's message box: a small dialog with an icon, the message and the buttons
// asked for; the button texts come from section "CustomMessageBox" of LangFileName.
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Nova.Resource.Language;
using SyveTra.GigabitSystem.Common;

namespace Nova.Windows.Forms
{
    /// <summary>
    /// 自定义消息框
    /// </summary>
    public class CustomMessageBox : Form
    {
        #region Fields

        private readonly PictureBox _pictureBox = new PictureBox();
        private readonly Label _label = new Label();
        private readonly FlowLayoutPanel _buttonPanel = new FlowLayoutPanel();
        private MessageBoxButtons _buttons = MessageBoxButtons.OK;
        private MessageBoxIconType _messageType = MessageBoxIconType.Information;

        #endregion

        public CustomMessageBox()
        {
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(360, 140);
            TopMost = IsShowTopMost;
            if (WindowFont != null)
            {
                Font = WindowFont;
            }
            _pictureBox.SetBounds(16, 20, 32, 32);
            _label.SetBounds(60, 16, 284, 72);
            _buttonPanel.Dock = DockStyle.Bottom;
            _buttonPanel.Height = 40;
            _buttonPanel.FlowDirection = FlowDirection.RightToLeft;
            Controls.AddRange(new System.Windows.Forms.Control[] { _pictureBox, _label, _buttonPanel });
            CreateButtons();
            ShowIcon();
        }

        #region Properties

        /// <summary>是否总在最前</summary>
        public static bool IsShowTopMost { get; set; }

        /// <summary>语言文件</summary>
        public static string LangFileName { get; set; }

        /// <summary>消息框字体</summary>
        public static Font WindowFont { get; set; }

        /// <summary>消息</summary>
        public string Message
        {
            get { return _label.Text; }
            set { _label.Text = value; }
        }

        /// <summary>图标</summary>
        public MessageBoxIconType MessageType
        {
            get { return _messageType; }
            set { _messageType = value; ShowIcon(); }
        }

        /// <summary>按钮</summary>
        public MessageBoxButtons Buttons
        {
            get { return _buttons; }
            set { _buttons = value; CreateButtons(); }
        }

        #endregion

        #region Methods

        /// <summary>
        /// 显示消息框
        /// </summary>
        /// <returns>用户按下的按钮</returns>
        public static DialogResult ShowCustomMessageBox(IWin32Window owner, string message, string title,
            MessageBoxButtons buttons, MessageBoxIconType messageType)
        {
            using (CustomMessageBox box = new CustomMessageBox())
            {
                box.Text = title;
                box.Message = message;
                box.Buttons = buttons;
                box.MessageType = messageType;
                return owner == null ? box.ShowDialog() : box.ShowDialog(owner);
            }
        }

        /// <summary>
        /// 显示提示消息
        /// </summary>
        public static void ShowCustomMessageBox(IWin32Window owner, string message)
        {
            ShowCustomMessageBox(owner, message, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
        }

        private void ShowIcon()
        {
            Icon icon;
            switch (_messageType)
            {
                case MessageBoxIconType.Warning:
                    icon = SystemIcons.Warning;
                    break;
                case MessageBoxIconType.Error:
                case MessageBoxIconType.Hand:
                    icon = SystemIcons.Error;
                    break;
                case MessageBoxIconType.Question:
                    icon = SystemIcons.Question;
                    break;
                default:
                    icon = SystemIcons.Information;
                    break;
            }
            _pictureBox.Image = icon.ToBitmap();
        }

        private void CreateButtons()
        {
            _buttonPanel.Controls.Clear();
            switch (_buttons)
            {
                case MessageBoxButtons.OKCancel:
                    AddButtons(DialogResult.Cancel, DialogResult.OK);
                    break;
                case MessageBoxButtons.YesNo:
                    AddButtons(DialogResult.No, DialogResult.Yes);
                    break;
                case MessageBoxButtons.YesNoCancel:
                    AddButtons(DialogResult.Cancel, DialogResult.No, DialogResult.Yes);
                    break;
                case MessageBoxButtons.RetryCancel:
                    AddButtons(DialogResult.Cancel, DialogResult.Retry);
                    break;
                case MessageBoxButtons.AbortRetryIgnore:
                    AddButtons(DialogResult.Ignore, DialogResult.Retry, DialogResult.Abort);
                    break;
                default:
                    AddButtons(DialogResult.OK);
                    break;
            }
        }

        private void AddButtons(params DialogResult[] results)
        {
            Hashtable texts;
            MultiLanguageUtils.ReadLanguageResource(LangFileName, "CustomMessageBox", out texts);
            foreach (DialogResult result in results)
            {
                Button button = new Button();
                string text;
                if (!CustomTransform.GetLanguageString(result.ToString(), texts, out text))
                {
                    text = DefaultText(result);
                }
                button.Text = text;
                button.DialogResult = result;
                _buttonPanel.Controls.Add(button);
                if (result == DialogResult.OK || result == DialogResult.Yes)
                {
                    AcceptButton = button;
                }
                if (result == DialogResult.Cancel || results.Length == 1)
                {
                    CancelButton = button;
                }
            }
        }

        private static string DefaultText(DialogResult result)
        {
            switch (result)
            {
                case DialogResult.OK: return "确定";
                case DialogResult.Cancel: return "取消";
                case DialogResult.Yes: return "是";
                case DialogResult.No: return "否";
                case DialogResult.Retry: return "重试";
                case DialogResult.Abort: return "中止";
                default: return "忽略";
            }
        }

        #endregion
    }
}
