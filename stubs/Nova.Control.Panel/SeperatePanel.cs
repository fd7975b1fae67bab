// Replacement for the maker's header panel: a colour gradient with its text and a separator line.
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Nova.Control.Panel.GradualColorPanel;

namespace Nova.Control.Panel
{
    /// <summary>
    /// 渐变色分隔面板
    /// </summary>
    public class SeperatePanel : System.Windows.Forms.Panel
    {
        public SeperatePanel()
        {
            DoubleBuffered = true;
            ResizeRedraw = true;
        }

        public GradualType ColorGradualType { get; set; }
        public Color GradualStartColor { get; set; }
        public Color GradualStopColor { get; set; }
        public int SeperateLineHeight { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (Width <= 0 || Height <= 0)
            {
                return;
            }
            LinearGradientMode mode = ColorGradualType == GradualType.Horizontal ? LinearGradientMode.Horizontal : LinearGradientMode.Vertical;
            using (LinearGradientBrush brush = new LinearGradientBrush(ClientRectangle, GradualStartColor, GradualStopColor, mode))
            {
                e.Graphics.FillRectangle(brush, ClientRectangle);
            }
            if (SeperateLineHeight > 0)
            {
                using (Brush line = new SolidBrush(GradualStopColor))
                {
                    e.Graphics.FillRectangle(line, 0, Height - SeperateLineHeight, Width, SeperateLineHeight);
                }
            }
            TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
        }
    }
}
