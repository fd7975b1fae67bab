namespace Nova.GigabitController
{
    partial class FrmConnectInfo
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dataGridView_ConnectInfo = new Nova.Control.DoubleBufferControl.DoublebufferDataGridView();
            this.crystalButton_Close = new Nova.Control.CrystalButton();
            this.seperatePanel_ConnectInfo = new Nova.Control.Panel.SeperatePanel();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_ConnectInfo)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView_ConnectInfo
            // 
            this.dataGridView_ConnectInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView_ConnectInfo.BackgroundColor = System.Drawing.Color.FromArgb(230, 240, 255);
            this.dataGridView_ConnectInfo.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridView_ConnectInfo.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.PowderBlue;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView_ConnectInfo.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView_ConnectInfo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(230, 240, 255);
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(230, 240, 255);
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView_ConnectInfo.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView_ConnectInfo.EnableHeadersVisualStyles = false;
            this.dataGridView_ConnectInfo.GridColor = System.Drawing.Color.FromArgb(230, 240, 255);
            this.dataGridView_ConnectInfo.Location = new System.Drawing.Point(15, 34);
            this.dataGridView_ConnectInfo.Name = "dataGridView_ConnectInfo";
            this.dataGridView_ConnectInfo.RowHeadersVisible = false;
            this.dataGridView_ConnectInfo.RowTemplate.Height = 23;
            this.dataGridView_ConnectInfo.Size = new System.Drawing.Size(285, 126);
            this.dataGridView_ConnectInfo.TabIndex = 2;
            // 
            // crystalButton_Close
            // 
            this.crystalButton_Close.BackColor = System.Drawing.Color.PaleVioletRed;
            this.crystalButton_Close.BottonActivatedColor = System.Drawing.Color.Crimson;
            this.crystalButton_Close.ButtonBusyBorderColor = System.Drawing.Color.LightSlateGray;
            this.crystalButton_Close.ButtonClickColor = System.Drawing.Color.FromArgb(0, 192, 192);
            this.crystalButton_Close.ButtonCornorRadius = 3;
            this.crystalButton_Close.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.crystalButton_Close.ButtonSelectedColor = System.Drawing.Color.Red;
            this.crystalButton_Close.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.crystalButton_Close.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.crystalButton_Close.ForeColor = System.Drawing.Color.White;
            this.crystalButton_Close.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_Close.IsButtonFoucs = false;
            this.crystalButton_Close.Location = new System.Drawing.Point(299, 3);
            this.crystalButton_Close.Name = "crystalButton_Close";
            this.crystalButton_Close.Size = new System.Drawing.Size(23, 23);
            this.crystalButton_Close.TabIndex = 4;
            this.crystalButton_Close.Text = "×";
            this.crystalButton_Close.Transparency = 50;
            this.crystalButton_Close.UseVisualStyleBackColor = false;
            this.crystalButton_Close.Click += new System.EventHandler(this.crystalButton_Close_Click);
            // 
            // seperatePanel_ConnectInfo
            // 
            this.seperatePanel_ConnectInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.seperatePanel_ConnectInfo.ColorGradualType = Nova.Control.Panel.GradualColorPanel.GradualType.Horizontal;
            this.seperatePanel_ConnectInfo.GradualStartColor = System.Drawing.Color.Blue;
            this.seperatePanel_ConnectInfo.GradualStopColor = System.Drawing.Color.LightBlue;
            this.seperatePanel_ConnectInfo.Location = new System.Drawing.Point(12, 3);
            this.seperatePanel_ConnectInfo.Name = "seperatePanel_ConnectInfo";
            this.seperatePanel_ConnectInfo.SeperateLineHeight = 2;
            this.seperatePanel_ConnectInfo.Size = new System.Drawing.Size(285, 19);
            this.seperatePanel_ConnectInfo.TabIndex = 5;
            this.seperatePanel_ConnectInfo.Text = "设备总个数:";
            // 
            // FrmConnectInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(327, 172);
            this.Controls.Add(this.seperatePanel_ConnectInfo);
            this.Controls.Add(this.crystalButton_Close);
            this.Controls.Add(this.dataGridView_ConnectInfo);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmConnectInfo";
            this.Opacity = 0.9D;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "LCT Service Provider";
            this.Deactivate += new System.EventHandler(this.FrmConnectInfo_Deactivate);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.FrmConnectInfo_Paint);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_ConnectInfo)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private Nova.Control.DoubleBufferControl.DoublebufferDataGridView dataGridView_ConnectInfo;
        private Nova.Control.CrystalButton crystalButton_Close;
        private Nova.Control.Panel.SeperatePanel seperatePanel_ConnectInfo;
    }
}
