namespace Nova.GigabitController
{
    partial class Frm_SetMainPosition
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.crystalButton_cancel = new Nova.Control.CrystalButton();
            this.crystalButton_ok = new Nova.Control.CrystalButton();
            this.textBox_StartX = new System.Windows.Forms.NumericUpDown();
            this.label_StartX = new System.Windows.Forms.Label();
            this.label_StartY = new System.Windows.Forms.Label();
            this.textBox_StartY = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_StartX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_StartY)).BeginInit();
            this.SuspendLayout();
            // 
            // crystalButton_cancel
            // 
            this.crystalButton_cancel.AutoEllipsis = true;
            this.crystalButton_cancel.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_cancel.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_cancel.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_cancel.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_cancel.ButtonCornorRadius = 3;
            this.crystalButton_cancel.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_cancel.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.crystalButton_cancel.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_cancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_cancel.IsButtonFoucs = false;
            this.crystalButton_cancel.Location = new System.Drawing.Point(138, 84);
            this.crystalButton_cancel.Name = "crystalButton_cancel";
            this.crystalButton_cancel.Size = new System.Drawing.Size(77, 32);
            this.crystalButton_cancel.TabIndex = 3;
            this.crystalButton_cancel.Text = "取消";
            this.crystalButton_cancel.Transparency = 50;
            this.crystalButton_cancel.UseVisualStyleBackColor = false;
            this.crystalButton_cancel.Click += new System.EventHandler(this.crystalButton_cancel_Click);
            // 
            // crystalButton_ok
            // 
            this.crystalButton_ok.AutoEllipsis = true;
            this.crystalButton_ok.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_ok.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_ok.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_ok.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_ok.ButtonCornorRadius = 3;
            this.crystalButton_ok.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_ok.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_ok.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_ok.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_ok.IsButtonFoucs = false;
            this.crystalButton_ok.Location = new System.Drawing.Point(39, 84);
            this.crystalButton_ok.Name = "crystalButton_ok";
            this.crystalButton_ok.Size = new System.Drawing.Size(77, 32);
            this.crystalButton_ok.TabIndex = 2;
            this.crystalButton_ok.Text = "确定";
            this.crystalButton_ok.Transparency = 50;
            this.crystalButton_ok.UseVisualStyleBackColor = false;
            this.crystalButton_ok.Click += new System.EventHandler(this.crystalButton_ok_Click);
            // 
            // textBox_StartX
            // 
            this.textBox_StartX.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_StartX.Location = new System.Drawing.Point(124, 14);
            this.textBox_StartX.Name = "textBox_StartX";
            this.textBox_StartX.Size = new System.Drawing.Size(91, 21);
            this.textBox_StartX.TabIndex = 0;
            // 
            // label_StartX
            // 
            this.label_StartX.AutoEllipsis = true;
            this.label_StartX.Location = new System.Drawing.Point(16, 19);
            this.label_StartX.Name = "label_StartX";
            this.label_StartX.Size = new System.Drawing.Size(100, 20);
            this.label_StartX.TabIndex = 6;
            this.label_StartX.Text = "坐标X：";
            // 
            // label_StartY
            // 
            this.label_StartY.AutoEllipsis = true;
            this.label_StartY.Location = new System.Drawing.Point(16, 48);
            this.label_StartY.Name = "label_StartY";
            this.label_StartY.Size = new System.Drawing.Size(100, 20);
            this.label_StartY.TabIndex = 6;
            this.label_StartY.Text = "坐标Y：";
            // 
            // textBox_StartY
            // 
            this.textBox_StartY.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_StartY.Location = new System.Drawing.Point(124, 43);
            this.textBox_StartY.Name = "textBox_StartY";
            this.textBox_StartY.Size = new System.Drawing.Size(91, 21);
            this.textBox_StartY.TabIndex = 1;
            // 
            // Frm_SetMainPosition
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(258, 137);
            this.Controls.Add(this.textBox_StartY);
            this.Controls.Add(this.textBox_StartX);
            this.Controls.Add(this.label_StartY);
            this.Controls.Add(this.label_StartX);
            this.Controls.Add(this.crystalButton_cancel);
            this.Controls.Add(this.crystalButton_ok);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Frm_SetMainPosition";
            this.Text = "设置起始坐标";
            ((System.ComponentModel.ISupportInitialize)(this.textBox_StartX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_StartY)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private Nova.Control.CrystalButton crystalButton_cancel;
        private Nova.Control.CrystalButton crystalButton_ok;
        private System.Windows.Forms.NumericUpDown textBox_StartX;
        private System.Windows.Forms.Label label_StartX;
        private System.Windows.Forms.Label label_StartY;
        private System.Windows.Forms.NumericUpDown textBox_StartY;
    }
}
