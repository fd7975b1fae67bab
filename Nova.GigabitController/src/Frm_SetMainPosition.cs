/*
 * Dialog for entering a start X and Y position on screen, bounded by the working area. Callers set
 * StartX and StartY, show the form modally and read both back when it returns OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using Nova.Resource.Language;


namespace Nova.GigabitController
{
    public partial class Frm_SetMainPosition : Form, ILCTFunctionForm
    {
        public Frm_SetMainPosition()
        {
            InitializeComponent();
            // Caps each value 10 below the working area, so a 1920 by 1040 working area allows X
            // up to 1910 and Y up to 1030.
            textBox_StartX.Maximum = SystemInformation.WorkingArea.Width - 10;
            textBox_StartY.Maximum = SystemInformation.WorkingArea.Height - 10;
        }

        /// <summary>
        /// 横坐标
        /// </summary>
        public int StartX
        {
            get { return (int)textBox_StartX.Value; }
            // NumericUpDown throws ArgumentOutOfRangeException for values outside Minimum to
            // Maximum, so callers must pass values in range.
            set { textBox_StartX.Value = value; }
        }

        /// <summary>
        /// 纵坐标
        /// </summary>
        public int StartY
        {
            get { return (int)textBox_StartY.Value; }
            set { textBox_StartY.Value = value; }
        }

        #region 相关事件

        private void crystalButton_ok_Click(object sender, EventArgs e)
        {
            // Setting DialogResult before Close lets a ShowDialog caller tell OK apart from
            // Cancel.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void crystalButton_cancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        #endregion
        #region ILCTFunctionForm 成员

        public bool UpdateFont(Font windowFont)
        {
            return true;
        }

        public bool UpdateLanguage(string langFileName, string proxyLangName)
        {
            MultiLanguageUtils.UpdateLanguage(langFileName, this);
            return true;
        }

        #endregion
    }
}
