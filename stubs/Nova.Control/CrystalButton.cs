// Replacement for the maker's flat button: its colour settings drive a flat WinForms button.
using System.Drawing;
using System.Windows.Forms;

namespace Nova.Control
{
    /// <summary>
    /// 平面风格按钮
    /// </summary>
    public class CrystalButton : Button
    {
        public CrystalButton()
        {
            FlatStyle = FlatStyle.Flat;
        }

        public Color BottonActivatedColor { get; set; }
        public Color ButtonBusyBorderColor { get; set; }
        public int ButtonCornorRadius { get; set; }
        public bool IsButtonFoucs { get; set; }
        public int Transparency { get; set; }

        public Color ButtonFreeBorderColor
        {
            get { return FlatAppearance.BorderColor; }
            set { FlatAppearance.BorderColor = value; }
        }

        public Color ButtonSelectedColor
        {
            get { return FlatAppearance.MouseOverBackColor; }
            set { FlatAppearance.MouseOverBackColor = value; }
        }

        public Color ButtonClickColor
        {
            get { return FlatAppearance.MouseDownBackColor; }
            set { FlatAppearance.MouseDownBackColor = value; }
        }
    }
}
