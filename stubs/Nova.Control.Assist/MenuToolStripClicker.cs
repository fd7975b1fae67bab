// Replacement for the maker's menu helper: a menu or toolbar of an inactive window answers the first
// click, because the window is activated as soon as the mouse enters the strip.
using System;
using System.Windows.Forms;

namespace Nova.Control.Assist
{
    /// <summary>
    /// 使非活动窗口的菜单和工具栏响应第一次单击
    /// </summary>
    public class MenuToolStripClicker
    {
        private readonly Form _form;

        public MenuToolStripClicker(Form form)
        {
            _form = form;
        }

        public void AddMenuStrip(MenuStrip menuStrip)
        {
            menuStrip.MouseEnter += OnStripMouseEnter;
        }

        public void AddToolStrip(ToolStrip toolStrip)
        {
            toolStrip.MouseEnter += OnStripMouseEnter;
        }

        private void OnStripMouseEnter(object sender, EventArgs e)
        {
            if (Form.ActiveForm != _form && _form.Visible)
            {
                _form.Activate();
            }
        }
    }
}
