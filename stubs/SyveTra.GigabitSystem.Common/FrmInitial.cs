// Replacement for the maker's splash window: shows the start-up step being done.
using System.Drawing;
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 启动画面
    /// </summary>
    public class FrmInitial : Form
    {
        private readonly Label _labelStatus = new Label();

        public FrmInitial()
        {
            FormBorderStyle = FormBorderStyle.None;
            ClientSize = new Size(400, 260);
            BackgroundImageLayout = ImageLayout.Stretch;
            _labelStatus.Dock = DockStyle.Bottom;
            _labelStatus.BackColor = Color.Transparent;
            _labelStatus.ForeColor = Color.White;
            Controls.Add(_labelStatus);
        }

        /// <summary>
        /// 显示当前的启动步骤
        /// </summary>
        public void SetStatus(string status)
        {
            _labelStatus.Text = status;
            _labelStatus.Refresh();
        }
    }
}
