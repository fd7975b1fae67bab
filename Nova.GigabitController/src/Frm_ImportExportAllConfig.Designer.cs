namespace Nova.GigabitController
{
    partial class Frm_ImportExportAllConfig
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
            this.crystalButton_Export = new Nova.Control.CrystalButton();
            this.crystalButton_Import = new Nova.Control.CrystalButton();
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
            this.crystalButton_cancel.Location = new System.Drawing.Point(204, 26);
            this.crystalButton_cancel.Name = "crystalButton_cancel";
            this.crystalButton_cancel.Size = new System.Drawing.Size(77, 32);
            this.crystalButton_cancel.TabIndex = 5;
            this.crystalButton_cancel.Text = "取消";
            this.crystalButton_cancel.Transparency = 50;
            this.crystalButton_cancel.UseVisualStyleBackColor = false;
            this.crystalButton_cancel.Click += new System.EventHandler(this.crystalButton_cancel_Click);
            // 
            // crystalButton_Export
            // 
            this.crystalButton_Export.AutoEllipsis = true;
            this.crystalButton_Export.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Export.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Export.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Export.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_Export.ButtonCornorRadius = 3;
            this.crystalButton_Export.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Export.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Export.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_Export.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_Export.IsButtonFoucs = false;
            this.crystalButton_Export.Location = new System.Drawing.Point(113, 26);
            this.crystalButton_Export.Name = "crystalButton_Export";
            this.crystalButton_Export.Size = new System.Drawing.Size(77, 32);
            this.crystalButton_Export.TabIndex = 4;
            this.crystalButton_Export.Text = "导出配置";
            this.crystalButton_Export.Transparency = 50;
            this.crystalButton_Export.UseVisualStyleBackColor = false;
            this.crystalButton_Export.Click += new System.EventHandler(this.crystalButton_Export_Click);
            // 
            // crystalButton_Import
            // 
            this.crystalButton_Import.AutoEllipsis = true;
            this.crystalButton_Import.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Import.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Import.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Import.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_Import.ButtonCornorRadius = 3;
            this.crystalButton_Import.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Import.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Import.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_Import.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_Import.IsButtonFoucs = false;
            this.crystalButton_Import.Location = new System.Drawing.Point(22, 26);
            this.crystalButton_Import.Name = "crystalButton_Import";
            this.crystalButton_Import.Size = new System.Drawing.Size(77, 32);
            this.crystalButton_Import.TabIndex = 5;
            this.crystalButton_Import.Text = "导入配置";
            this.crystalButton_Import.Transparency = 50;
            this.crystalButton_Import.UseVisualStyleBackColor = false;
            this.crystalButton_Import.Click += new System.EventHandler(this.crystalButton_Import_Click);
            // 
            // Frm_ImportExportAllConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(309, 81);
            this.Controls.Add(this.crystalButton_Import);
            this.Controls.Add(this.crystalButton_cancel);
            this.Controls.Add(this.crystalButton_Export);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Frm_ImportExportAllConfig";
            this.Text = "配置文件管理";
            this.ResumeLayout(false);
        }

        #endregion

        private Nova.Control.CrystalButton crystalButton_cancel;
        private Nova.Control.CrystalButton crystalButton_Export;
        private Nova.Control.CrystalButton crystalButton_Import;
    }
}
