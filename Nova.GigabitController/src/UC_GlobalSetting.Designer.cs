namespace Nova.GigabitController
{
    partial class UC_GlobalSetting
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.checkBox_switch = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.crystalButton_setVirtual = new Nova.Control.CrystalButton();
            this.label1 = new System.Windows.Forms.Label();
            this.comboBox_virtualMode = new System.Windows.Forms.ComboBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.crystalButton_saveToHW = new Nova.Control.CrystalButton();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // checkBox_switch
            // 
            this.checkBox_switch.AutoSize = true;
            this.checkBox_switch.Location = new System.Drawing.Point(21, 20);
            this.checkBox_switch.Name = "checkBox_switch";
            this.checkBox_switch.Size = new System.Drawing.Size(72, 16);
            this.checkBox_switch.TabIndex = 0;
            this.checkBox_switch.Text = "校正开启";
            this.checkBox_switch.UseVisualStyleBackColor = true;
            this.checkBox_switch.CheckedChanged += new System.EventHandler(this.checkBox_switch_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Controls.Add(this.crystalButton_setVirtual);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.comboBox_virtualMode);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(336, 54);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "虚拟方式设置";
            // 
            // crystalButton_setVirtual
            // 
            this.crystalButton_setVirtual.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_setVirtual.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_setVirtual.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_setVirtual.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_setVirtual.ButtonCornorRadius = 5;
            this.crystalButton_setVirtual.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_setVirtual.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_setVirtual.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_setVirtual.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_setVirtual.IsButtonFoucs = false;
            this.crystalButton_setVirtual.Location = new System.Drawing.Point(249, 15);
            this.crystalButton_setVirtual.Name = "crystalButton_setVirtual";
            this.crystalButton_setVirtual.Size = new System.Drawing.Size(70, 28);
            this.crystalButton_setVirtual.TabIndex = 1;
            this.crystalButton_setVirtual.Text = "设置";
            this.crystalButton_setVirtual.Transparency = 50;
            this.crystalButton_setVirtual.UseVisualStyleBackColor = false;
            this.crystalButton_setVirtual.Click += new System.EventHandler(this.crystalButton_setVirtual_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(19, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "虚拟方式:";
            // 
            // comboBox_virtualMode
            // 
            this.comboBox_virtualMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_virtualMode.FormattingEnabled = true;
            this.comboBox_virtualMode.Location = new System.Drawing.Point(113, 20);
            this.comboBox_virtualMode.Name = "comboBox_virtualMode";
            this.comboBox_virtualMode.Size = new System.Drawing.Size(121, 20);
            this.comboBox_virtualMode.TabIndex = 0;
            // 
            // groupBox2
            // 
            this.groupBox2.BackColor = System.Drawing.Color.Transparent;
            this.groupBox2.Controls.Add(this.checkBox_switch);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox2.Location = new System.Drawing.Point(0, 54);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(336, 46);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "校正开关设置";
            // 
            // crystalButton_saveToHW
            // 
            this.crystalButton_saveToHW.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_saveToHW.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_saveToHW.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_saveToHW.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_saveToHW.ButtonCornorRadius = 5;
            this.crystalButton_saveToHW.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_saveToHW.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_saveToHW.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_saveToHW.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_saveToHW.IsButtonFoucs = false;
            this.crystalButton_saveToHW.Location = new System.Drawing.Point(248, 121);
            this.crystalButton_saveToHW.Name = "crystalButton_saveToHW";
            this.crystalButton_saveToHW.Size = new System.Drawing.Size(70, 28);
            this.crystalButton_saveToHW.TabIndex = 2;
            this.crystalButton_saveToHW.Text = "保存到硬件";
            this.crystalButton_saveToHW.Transparency = 50;
            this.crystalButton_saveToHW.UseVisualStyleBackColor = false;
            this.crystalButton_saveToHW.Click += new System.EventHandler(this.crystalButton_saveToHW_Click);
            // 
            // UC_GlobalSetting
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Controls.Add(this.crystalButton_saveToHW);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.DoubleBuffered = true;
            this.Name = "UC_GlobalSetting";
            this.Size = new System.Drawing.Size(336, 161);
            this.Load += new System.EventHandler(this.UC_GlobalSetting_Load);
            this.VisibleChanged += new System.EventHandler(this.UC_GlobalSetting_VisibleChanged);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.CheckBox checkBox_switch;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox comboBox_virtualMode;
        private System.Windows.Forms.GroupBox groupBox2;
        private Nova.Control.CrystalButton crystalButton_setVirtual;
        private Nova.Control.CrystalButton crystalButton_saveToHW;

    }
}
