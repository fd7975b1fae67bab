// Replacement for the maker's combo box that shows the selected text as a tooltip.
using System;
using System.Windows.Forms;

namespace Nova.Control
{
    /// <summary>
    /// 带提示的下拉框
    /// </summary>
    public class ComboBoxWithTooltip : ComboBox
    {
        private readonly ToolTip _toolTip = new ToolTip();

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            _toolTip.SetToolTip(this, Text);
        }
    }
}
