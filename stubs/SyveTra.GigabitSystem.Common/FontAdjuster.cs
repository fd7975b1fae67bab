// Replacement for the maker's font helper: the windows attached to it take the program's font.
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 统一调整窗体字体
    /// </summary>
    public class FontAdjuster
    {
        private readonly List<Control> _controls = new List<Control>();
        private Font _font;

        /// <summary>
        /// 加入一个窗体，并应用当前字体
        /// </summary>
        public void Attach(Control control)
        {
            _controls.RemoveAll(c => c.IsDisposed);
            if (!_controls.Contains(control))
            {
                _controls.Add(control);
            }
            if (_font != null)
            {
                control.Font = _font;
            }
        }

        /// <summary>
        /// 更新所有已加入窗体的字体
        /// </summary>
        public void UpdateFont(Font font)
        {
            _font = font;
            _controls.RemoveAll(c => c.IsDisposed);
            foreach (Control control in _controls)
            {
                control.Font = font;
            }
        }
    }
}
