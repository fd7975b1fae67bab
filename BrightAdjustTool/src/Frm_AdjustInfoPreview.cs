/*
 * Shows one display's last brightness adjustment in a fixed-size dialog that the user can only
 * read and close. The constructor first builds the controls, then copies the passed record's time,
 * result, low-grey flag, brightness, Gamma, RGB gain and RGB brightness into value labels. Any
 * part whose adjust flag is off shows a localized "None" instead of numbers. When the form loads,
 * the language file is applied to the form, after the constructor has already filled the value
 * labels.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using SyveTra.GigabitSystem.BrightAdjustProtocol;

namespace BrightAdjustTool
{
    /// <summary>
    /// 亮度调节工具上一次的调节数据预览
    /// </summary>
    public class Frm_AdjustInfoPreview : Form
    {
        //******************************定义变量****************************
        private System.ComponentModel.IContainer components;
        private Label label_Time;
        private GroupBox groupBox_Data;
        private Label label_AdjustTimeValue;
        private Label label_ResultValue;
        private Label label_Result;
        private Label label_BrightValue;
        private Label label_Bright;
        private Label label1_Gamma;
        private Label label1_GammaValue;
        private GroupBox groupBox_RGBBrightness;
        private Label label_BBright;
        private Label label_GBright;
        private Label label_RBright;
        private GroupBox groupBox_Gain;
        private Label label_BGain;
        private Label label_GGain;
        private Label label_RGain;
        private Label label_BlueGain;
        private Label label_RedGain;
        private Label label_GreenGain;
        private Label label_BlueBright;
        private Label label_RedBright;
        private Label label_GreeenBright;
        private Nova.Control.CrystalButton crystalButton_Close;
        private GroupBox groupBox_ColorTemp;
        private Label label_IsEnableLowBright;
        private Label label_IsEnableLowBrightValue;

        /// <summary>
        /// 构造函数。
        /// </summary>
        public Frm_AdjustInfoPreview(OneDisplayLastAdjustInfo adjustInfo)
        {
            // This must run before anything else, because the value labels are created here and
            // would be null below.
            InitializeComponent();
            // With a null record nothing is overwritten, so the designer placeholder texts such as
            // "Gamma" or "RGain" stay visible.
            if (adjustInfo != null)
            {
                // One scratch string is reused for the result text and for each localized "None"
                // below.
                string s = "";
                // ToLongTimeString shows only the time of day, so a record from an earlier date
                // looks the same as one from today.
                this.label_AdjustTimeValue.Text = adjustInfo.LastAdjsutTime.ToLongTimeString();
                // Each known result sets both the colour and the text, and only full success is
                // drawn in black.
                switch (adjustInfo.AdjustResult)
                {
                    case AdjustBrightResultType.AllSucceed:
                        this.label_ResultValue.ForeColor = Color.Black;
                        s = BrightAdjustTool.GetLangControlText("Succeed", "成功!");
                        break;
                    case AdjustBrightResultType.Failed:
                        this.label_ResultValue.ForeColor = Color.Red;
                        s = BrightAdjustTool.GetLangControlText("Failed", "失败!");
                        break;
                    case AdjustBrightResultType.SomeScreenNotExit:
                        this.label_ResultValue.ForeColor = Color.Red;
                        s = BrightAdjustTool.GetLangControlText("SomeScreenIsNotExist", "发送成功，但有不存在的屏!");
                        break;
                    // Any other result value leaves s empty, so the result label is cleared and
                    // keeps its current colour.
                    default:
                        break;
                }
                this.label_ResultValue.Text = s;
                // AdjustData is read here without a null check, so a record with no data throws.
                if (adjustInfo.AdjustData.IsEnableLowBrightMode)
                {
                    this.label_IsEnableLowBrightValue.Text = BrightAdjustTool.GetLangControlText("Yes", "是");
                }
                else
                {
                    this.label_IsEnableLowBrightValue.Text = BrightAdjustTool.GetLangControlText("No", "否");
                }
                // The "f2" format always gives two decimals: 75.5 becomes "75.50%".
                this.label_BrightValue.Text = adjustInfo.AdjustData.BrightPercent.ToString("f2") + "%";
                // The Gamma number is shown only when Gamma adjustment was on, whatever value
                // GammaValue holds.
                if (adjustInfo.AdjustData.IsAdjustGamma)
                {
                    this.label1_GammaValue.Text = adjustInfo.AdjustData.GammaValue.ToString();
                }
                else
                {
                    s = BrightAdjustTool.GetLangControlText("None", "无");
                    this.label1_GammaValue.Text = s;
                }
                // The three gain labels are switched together, so they show either all three
                // numbers or "None" three times.
                if (adjustInfo.AdjustData.IsAdjustGain)//增益
                {
                    this.label_RGain.Text = adjustInfo.AdjustData.RedGain.ToString();
                    this.label_GGain.Text = adjustInfo.AdjustData.GreenGain.ToString();
                    this.label_BGain.Text = adjustInfo.AdjustData.BlueGain.ToString();
                }
                else
                {
                    s = BrightAdjustTool.GetLangControlText("None", "无");
                    this.label_RGain.Text = s;
                    this.label_GGain.Text = s;
                    this.label_BGain.Text = s;
                }
                // RGB brightness follows the same all-or-none rule as gain, and is driven by its
                // own flag.
                if (adjustInfo.AdjustData.IsAdjustRGBBrightness)//RGB分亮度
                {
                    this.label_RBright.Text = adjustInfo.AdjustData.RedBright.ToString();
                    this.label_GBright.Text = adjustInfo.AdjustData.GreenBright.ToString();
                    this.label_BBright.Text = adjustInfo.AdjustData.BlueBright.ToString();
                }
                else
                {
                    s = BrightAdjustTool.GetLangControlText("None", "无");
                    this.label_RBright.Text = s;
                    this.label_GBright.Text = s;
                    this.label_BBright.Text = s;
                }
            }
        }

        private void crystalButton_Close_Click(object sender, EventArgs e)
        {
            // Close only closes the dialog and returns no result, so a caller can't tell how it
            // was closed.
            this.Close();
        }

        private void Frm_AdjustInfoPreview_Load(object sender, EventArgs e)
        {
            // This uses the tool's shared language file name and runs on every load of this form.
            Nova.Resource.Language.MultiLanguageUtils.UpdateLanguage(BrightAdjustTool.LanFileName, this);
        }

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // The components container is released only on an explicit dispose, not during
            // finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.label_Time = new System.Windows.Forms.Label();
            this.groupBox_Data = new System.Windows.Forms.GroupBox();
            this.label1_Gamma = new System.Windows.Forms.Label();
            this.label1_GammaValue = new System.Windows.Forms.Label();
            this.groupBox_RGBBrightness = new System.Windows.Forms.GroupBox();
            this.label_BlueBright = new System.Windows.Forms.Label();
            this.label_BBright = new System.Windows.Forms.Label();
            this.label_RedBright = new System.Windows.Forms.Label();
            this.label_GreeenBright = new System.Windows.Forms.Label();
            this.label_GBright = new System.Windows.Forms.Label();
            this.label_RBright = new System.Windows.Forms.Label();
            this.label_Bright = new System.Windows.Forms.Label();
            this.label_BrightValue = new System.Windows.Forms.Label();
            this.groupBox_Gain = new System.Windows.Forms.GroupBox();
            this.label_BlueGain = new System.Windows.Forms.Label();
            this.label_RedGain = new System.Windows.Forms.Label();
            this.label_BGain = new System.Windows.Forms.Label();
            this.label_GreenGain = new System.Windows.Forms.Label();
            this.label_GGain = new System.Windows.Forms.Label();
            this.label_RGain = new System.Windows.Forms.Label();
            this.label_AdjustTimeValue = new System.Windows.Forms.Label();
            this.label_ResultValue = new System.Windows.Forms.Label();
            this.label_Result = new System.Windows.Forms.Label();
            this.crystalButton_Close = new Nova.Control.CrystalButton();
            this.groupBox_ColorTemp = new System.Windows.Forms.GroupBox();
            this.label_IsEnableLowBright = new System.Windows.Forms.Label();
            this.label_IsEnableLowBrightValue = new System.Windows.Forms.Label();
            this.groupBox_Data.SuspendLayout();
            this.groupBox_RGBBrightness.SuspendLayout();
            this.groupBox_Gain.SuspendLayout();
            this.groupBox_ColorTemp.SuspendLayout();
            this.SuspendLayout();
            // 
            // label_Time
            // 
            this.label_Time.AutoSize = true;
            this.label_Time.Location = new System.Drawing.Point(43, 22);
            this.label_Time.Name = "label_Time";
            this.label_Time.Size = new System.Drawing.Size(59, 12);
            this.label_Time.TabIndex = 0;
            this.label_Time.Text = "调节时间:";
            // 
            // groupBox_Data
            // 
            this.groupBox_Data.Controls.Add(this.label_IsEnableLowBrightValue);
            this.groupBox_Data.Controls.Add(this.label_IsEnableLowBright);
            this.groupBox_Data.Controls.Add(this.groupBox_ColorTemp);
            this.groupBox_Data.Controls.Add(this.label1_Gamma);
            this.groupBox_Data.Controls.Add(this.label1_GammaValue);
            this.groupBox_Data.Controls.Add(this.label_Bright);
            this.groupBox_Data.Controls.Add(this.label_BrightValue);
            this.groupBox_Data.ForeColor = System.Drawing.Color.Black;
            this.groupBox_Data.Location = new System.Drawing.Point(12, 71);
            this.groupBox_Data.Name = "groupBox_Data";
            this.groupBox_Data.Size = new System.Drawing.Size(379, 186);
            this.groupBox_Data.TabIndex = 1;
            this.groupBox_Data.TabStop = false;
            this.groupBox_Data.Text = "调节数据";
            // 
            // label1_Gamma
            // 
            this.label1_Gamma.AutoSize = true;
            this.label1_Gamma.Location = new System.Drawing.Point(211, 47);
            this.label1_Gamma.Name = "label1_Gamma";
            this.label1_Gamma.Size = new System.Drawing.Size(53, 12);
            this.label1_Gamma.TabIndex = 15;
            this.label1_Gamma.Text = "Gamma值:";
            // 
            // label1_GammaValue
            // 
            this.label1_GammaValue.AutoSize = true;
            this.label1_GammaValue.Location = new System.Drawing.Point(288, 47);
            this.label1_GammaValue.Name = "label1_GammaValue";
            this.label1_GammaValue.Size = new System.Drawing.Size(35, 12);
            this.label1_GammaValue.TabIndex = 16;
            this.label1_GammaValue.Text = "Gamma";
            // 
            // groupBox_RGBBrightness
            // 
            this.groupBox_RGBBrightness.Controls.Add(this.label_BlueBright);
            this.groupBox_RGBBrightness.Controls.Add(this.label_BBright);
            this.groupBox_RGBBrightness.Controls.Add(this.label_RedBright);
            this.groupBox_RGBBrightness.Controls.Add(this.label_GreeenBright);
            this.groupBox_RGBBrightness.Controls.Add(this.label_GBright);
            this.groupBox_RGBBrightness.Controls.Add(this.label_RBright);
            this.groupBox_RGBBrightness.ForeColor = System.Drawing.Color.Black;
            this.groupBox_RGBBrightness.Location = new System.Drawing.Point(186, 16);
            this.groupBox_RGBBrightness.Name = "groupBox_RGBBrightness";
            this.groupBox_RGBBrightness.Size = new System.Drawing.Size(176, 96);
            this.groupBox_RGBBrightness.TabIndex = 14;
            this.groupBox_RGBBrightness.TabStop = false;
            this.groupBox_RGBBrightness.Text = "RGB 分亮度";
            // 
            // label_BlueBright
            // 
            this.label_BlueBright.BackColor = System.Drawing.Color.DodgerBlue;
            this.label_BlueBright.Location = new System.Drawing.Point(19, 67);
            this.label_BlueBright.Name = "label_BlueBright";
            this.label_BlueBright.Size = new System.Drawing.Size(41, 19);
            this.label_BlueBright.TabIndex = 22;
            this.label_BlueBright.Text = "蓝";
            this.label_BlueBright.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_BBright
            // 
            this.label_BBright.AutoSize = true;
            this.label_BBright.Location = new System.Drawing.Point(91, 71);
            this.label_BBright.Name = "label_BBright";
            this.label_BBright.Size = new System.Drawing.Size(47, 12);
            this.label_BBright.TabIndex = 13;
            this.label_BBright.Text = "BBright";
            // 
            // label_RedBright
            // 
            this.label_RedBright.BackColor = System.Drawing.Color.Red;
            this.label_RedBright.Location = new System.Drawing.Point(19, 20);
            this.label_RedBright.Name = "label_RedBright";
            this.label_RedBright.Size = new System.Drawing.Size(41, 17);
            this.label_RedBright.TabIndex = 20;
            this.label_RedBright.Text = "红";
            this.label_RedBright.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_GreeenBright
            // 
            this.label_GreeenBright.BackColor = System.Drawing.Color.LimeGreen;
            this.label_GreeenBright.Location = new System.Drawing.Point(19, 44);
            this.label_GreeenBright.Name = "label_GreeenBright";
            this.label_GreeenBright.Size = new System.Drawing.Size(41, 17);
            this.label_GreeenBright.TabIndex = 21;
            this.label_GreeenBright.Text = "绿";
            this.label_GreeenBright.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_GBright
            // 
            this.label_GBright.AutoSize = true;
            this.label_GBright.Location = new System.Drawing.Point(91, 47);
            this.label_GBright.Name = "label_GBright";
            this.label_GBright.Size = new System.Drawing.Size(47, 12);
            this.label_GBright.TabIndex = 11;
            this.label_GBright.Text = "GBright";
            // 
            // label_RBright
            // 
            this.label_RBright.AutoSize = true;
            this.label_RBright.Location = new System.Drawing.Point(91, 22);
            this.label_RBright.Name = "label_RBright";
            this.label_RBright.Size = new System.Drawing.Size(47, 12);
            this.label_RBright.TabIndex = 9;
            this.label_RBright.Text = "RBright";
            // 
            // label_Bright
            // 
            this.label_Bright.AutoSize = true;
            this.label_Bright.Location = new System.Drawing.Point(31, 47);
            this.label_Bright.Name = "label_Bright";
            this.label_Bright.Size = new System.Drawing.Size(47, 12);
            this.label_Bright.TabIndex = 5;
            this.label_Bright.Text = "亮度值:";
            // 
            // label_BrightValue
            // 
            this.label_BrightValue.AutoSize = true;
            this.label_BrightValue.Location = new System.Drawing.Point(111, 47);
            this.label_BrightValue.Name = "label_BrightValue";
            this.label_BrightValue.Size = new System.Drawing.Size(41, 12);
            this.label_BrightValue.TabIndex = 6;
            this.label_BrightValue.Text = "Bright";
            // 
            // groupBox_Gain
            // 
            this.groupBox_Gain.Controls.Add(this.label_BlueGain);
            this.groupBox_Gain.Controls.Add(this.label_RedGain);
            this.groupBox_Gain.Controls.Add(this.label_BGain);
            this.groupBox_Gain.Controls.Add(this.label_GreenGain);
            this.groupBox_Gain.Controls.Add(this.label_GGain);
            this.groupBox_Gain.Controls.Add(this.label_RGain);
            this.groupBox_Gain.ForeColor = System.Drawing.Color.Black;
            this.groupBox_Gain.Location = new System.Drawing.Point(6, 15);
            this.groupBox_Gain.Name = "groupBox_Gain";
            this.groupBox_Gain.Size = new System.Drawing.Size(169, 96);
            this.groupBox_Gain.TabIndex = 7;
            this.groupBox_Gain.TabStop = false;
            this.groupBox_Gain.Text = "增益";
            // 
            // label_BlueGain
            // 
            this.label_BlueGain.BackColor = System.Drawing.Color.DodgerBlue;
            this.label_BlueGain.Location = new System.Drawing.Point(19, 64);
            this.label_BlueGain.Name = "label_BlueGain";
            this.label_BlueGain.Size = new System.Drawing.Size(41, 19);
            this.label_BlueGain.TabIndex = 19;
            this.label_BlueGain.Text = "蓝";
            this.label_BlueGain.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_RedGain
            // 
            this.label_RedGain.BackColor = System.Drawing.Color.Red;
            this.label_RedGain.Location = new System.Drawing.Point(19, 17);
            this.label_RedGain.Name = "label_RedGain";
            this.label_RedGain.Size = new System.Drawing.Size(41, 17);
            this.label_RedGain.TabIndex = 17;
            this.label_RedGain.Text = "红";
            this.label_RedGain.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_BGain
            // 
            this.label_BGain.AutoSize = true;
            this.label_BGain.Location = new System.Drawing.Point(99, 66);
            this.label_BGain.Name = "label_BGain";
            this.label_BGain.Size = new System.Drawing.Size(35, 12);
            this.label_BGain.TabIndex = 13;
            this.label_BGain.Text = "BGain";
            // 
            // label_GreenGain
            // 
            this.label_GreenGain.BackColor = System.Drawing.Color.LimeGreen;
            this.label_GreenGain.Location = new System.Drawing.Point(19, 41);
            this.label_GreenGain.Name = "label_GreenGain";
            this.label_GreenGain.Size = new System.Drawing.Size(41, 17);
            this.label_GreenGain.TabIndex = 18;
            this.label_GreenGain.Text = "绿";
            this.label_GreenGain.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_GGain
            // 
            this.label_GGain.AutoSize = true;
            this.label_GGain.Location = new System.Drawing.Point(99, 42);
            this.label_GGain.Name = "label_GGain";
            this.label_GGain.Size = new System.Drawing.Size(35, 12);
            this.label_GGain.TabIndex = 11;
            this.label_GGain.Text = "GGain";
            // 
            // label_RGain
            // 
            this.label_RGain.AutoSize = true;
            this.label_RGain.Location = new System.Drawing.Point(99, 19);
            this.label_RGain.Name = "label_RGain";
            this.label_RGain.Size = new System.Drawing.Size(35, 12);
            this.label_RGain.TabIndex = 9;
            this.label_RGain.Text = "RGain";
            // 
            // label_AdjustTimeValue
            // 
            this.label_AdjustTimeValue.AutoSize = true;
            this.label_AdjustTimeValue.Location = new System.Drawing.Point(174, 22);
            this.label_AdjustTimeValue.Name = "label_AdjustTimeValue";
            this.label_AdjustTimeValue.Size = new System.Drawing.Size(29, 12);
            this.label_AdjustTimeValue.TabIndex = 2;
            this.label_AdjustTimeValue.Text = "时间";
            // 
            // label_ResultValue
            // 
            this.label_ResultValue.AutoSize = true;
            this.label_ResultValue.Location = new System.Drawing.Point(174, 43);
            this.label_ResultValue.Name = "label_ResultValue";
            this.label_ResultValue.Size = new System.Drawing.Size(29, 12);
            this.label_ResultValue.TabIndex = 4;
            this.label_ResultValue.Text = "结果";
            // 
            // label_Result
            // 
            this.label_Result.AutoSize = true;
            this.label_Result.Location = new System.Drawing.Point(43, 43);
            this.label_Result.Name = "label_Result";
            this.label_Result.Size = new System.Drawing.Size(59, 12);
            this.label_Result.TabIndex = 3;
            this.label_Result.Text = "调节结果:";
            // 
            // crystalButton_Close
            // 
            this.crystalButton_Close.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Close.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Close.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Close.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_Close.ButtonCornorRadius = 3;
            this.crystalButton_Close.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Close.ButtonSelectedColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Close.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_Close.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_Close.IsButtonFoucs = false;
            this.crystalButton_Close.Location = new System.Drawing.Point(302, 263);
            this.crystalButton_Close.Name = "crystalButton_Close";
            this.crystalButton_Close.Size = new System.Drawing.Size(78, 30);
            this.crystalButton_Close.TabIndex = 28;
            this.crystalButton_Close.Text = "关闭";
            this.crystalButton_Close.Transparency = 50;
            this.crystalButton_Close.UseVisualStyleBackColor = false;
            this.crystalButton_Close.Click += new System.EventHandler(this.crystalButton_Close_Click);
            // 
            // groupBox_ColorTemp
            // 
            this.groupBox_ColorTemp.Controls.Add(this.groupBox_Gain);
            this.groupBox_ColorTemp.Controls.Add(this.groupBox_RGBBrightness);
            this.groupBox_ColorTemp.Location = new System.Drawing.Point(6, 68);
            this.groupBox_ColorTemp.Name = "groupBox_ColorTemp";
            this.groupBox_ColorTemp.Size = new System.Drawing.Size(367, 114);
            this.groupBox_ColorTemp.TabIndex = 17;
            this.groupBox_ColorTemp.TabStop = false;
            this.groupBox_ColorTemp.Text = "色温信息";
            // 
            // label_IsEnableLowBright
            // 
            this.label_IsEnableLowBright.AutoSize = true;
            this.label_IsEnableLowBright.Location = new System.Drawing.Point(31, 23);
            this.label_IsEnableLowBright.Name = "label_IsEnableLowBright";
            this.label_IsEnableLowBright.Size = new System.Drawing.Size(83, 12);
            this.label_IsEnableLowBright.TabIndex = 18;
            this.label_IsEnableLowBright.Text = "是否保证低灰:";
            // 
            // label_IsEnableLowBrightValue
            // 
            this.label_IsEnableLowBrightValue.AutoSize = true;
            this.label_IsEnableLowBrightValue.Location = new System.Drawing.Point(162, 23);
            this.label_IsEnableLowBrightValue.Name = "label_IsEnableLowBrightValue";
            this.label_IsEnableLowBrightValue.Size = new System.Drawing.Size(23, 12);
            this.label_IsEnableLowBrightValue.TabIndex = 19;
            this.label_IsEnableLowBrightValue.Text = "Yes";
            // 
            // Frm_AdjustInfoPreview
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(406, 305);
            this.Controls.Add(this.crystalButton_Close);
            this.Controls.Add(this.label_ResultValue);
            this.Controls.Add(this.label_Result);
            this.Controls.Add(this.label_AdjustTimeValue);
            this.Controls.Add(this.groupBox_Data);
            this.Controls.Add(this.label_Time);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Frm_AdjustInfoPreview";
            this.ShowIcon = false;
            this.Text = "查看上一次的调节数据";
            this.Load += new System.EventHandler(this.Frm_AdjustInfoPreview_Load);
            this.groupBox_Data.ResumeLayout(false);
            this.groupBox_Data.PerformLayout();
            this.groupBox_RGBBrightness.ResumeLayout(false);
            this.groupBox_RGBBrightness.PerformLayout();
            this.groupBox_Gain.ResumeLayout(false);
            this.groupBox_Gain.PerformLayout();
            this.groupBox_ColorTemp.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
