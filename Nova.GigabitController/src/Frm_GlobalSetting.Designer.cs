namespace Nova.GigabitController
{
    partial class Frm_GlobalSetting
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
            this.tabControl_screenTabCtrl = new System.Windows.Forms.TabControl();
            this.label_LEDListNullNotice = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // tabControl_screenTabCtrl
            // 
            this.tabControl_screenTabCtrl.Location = new System.Drawing.Point(12, 12);
            this.tabControl_screenTabCtrl.Name = "tabControl_screenTabCtrl";
            this.tabControl_screenTabCtrl.SelectedIndex = 0;
            this.tabControl_screenTabCtrl.Size = new System.Drawing.Size(200, 100);
            this.tabControl_screenTabCtrl.TabIndex = 0;
            // 
            // label_LEDListNullNotice
            // 
            this.label_LEDListNullNotice.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_LEDListNullNotice.Location = new System.Drawing.Point(27, 60);
            this.label_LEDListNullNotice.Name = "label_LEDListNullNotice";
            this.label_LEDListNullNotice.Size = new System.Drawing.Size(280, 73);
            this.label_LEDListNullNotice.TabIndex = 2;
            this.label_LEDListNullNotice.Text = "    当前无屏体信息,请在退出该页面后到显示屏配置页面配置显示屏!";
            // 
            // Frm_GlobalSetting
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(334, 192);
            this.Controls.Add(this.label_LEDListNullNotice);
            this.Controls.Add(this.tabControl_screenTabCtrl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Frm_GlobalSetting";
            this.Text = "全局参数设置";
            this.Load += new System.EventHandler(this.Frm_GlobalSetting_Load);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TabControl tabControl_screenTabCtrl;
        private System.Windows.Forms.Label label_LEDListNullNotice;
    }
}
