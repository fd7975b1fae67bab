// Plain stand-in for the maker's advanced settings dialog of the brightness tool: it shows the three
// values it is handed (log days, auto-bright detect period, light sensor read count), lets them be
// changed, and hands them back when closed with OK.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 高级配置
    /// </summary>
    public class Frm_AdvancedConfig : Form
    {
        #region 字段

        private readonly NumericUpDown _logEffectiveDays = new NumericUpDown();
        private readonly NumericUpDown _autoBrightDetectPeriod = new NumericUpDown();
        private readonly NumericUpDown _readLightSensorCnt = new NumericUpDown();

        #endregion

        #region 属性

        /// <summary>
        /// 日志保存天数
        /// </summary>
        public int LogEffectiveDays { get; private set; }

        /// <summary>
        /// 自动亮度检测周期（毫秒）
        /// </summary>
        public int AutoBrightDetectPeriod { get; private set; }

        /// <summary>
        /// 每次读取光探头的次数
        /// </summary>
        public byte ReadLightSensorCnt { get; private set; }

        #endregion

        /// <summary>
        /// 创建高级配置窗口
        /// </summary>
        public Frm_AdvancedConfig(int logEffectiveDays, int autoBrightDetectPeriod, byte readLightSensorCnt)
        {
            LogEffectiveDays = logEffectiveDays;
            AutoBrightDetectPeriod = autoBrightDetectPeriod;
            ReadLightSensorCnt = readLightSensorCnt;

            Text = "高级配置";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(300, 150);

            AddValue("日志保存天数", _logEffectiveDays, int.MaxValue, logEffectiveDays, 12);
            AddValue("自动亮度检测周期(ms)", _autoBrightDetectPeriod, int.MaxValue, autoBrightDetectPeriod, 42);
            AddValue("光探头读取次数", _readLightSensorCnt, byte.MaxValue, readLightSensorCnt, 72);

            Button ok = new Button { Text = "确定", DialogResult = DialogResult.OK, Location = new Point(120, 110), Size = new Size(75, 25) };
            Button cancel = new Button { Text = "取消", DialogResult = DialogResult.Cancel, Location = new Point(205, 110), Size = new Size(75, 25) };
            ok.Click += new EventHandler(OK_Click);
            Controls.Add(ok);
            Controls.Add(cancel);
            AcceptButton = ok;
            CancelButton = cancel;
        }

        private void AddValue(string text, NumericUpDown box, decimal maximum, decimal value, int top)
        {
            Controls.Add(new Label { Text = text, Location = new Point(12, top + 3), AutoSize = true });
            box.Maximum = maximum;
            box.Value = value;
            box.Location = new Point(160, top);
            box.Width = 120;
            Controls.Add(box);
        }

        private void OK_Click(object sender, EventArgs e)
        {
            LogEffectiveDays = (int)_logEffectiveDays.Value;
            AutoBrightDetectPeriod = (int)_autoBrightDetectPeriod.Value;
            ReadLightSensorCnt = (byte)_readLightSensorCnt.Value;
        }
    }
}
