namespace BrightAdjustTool
{
    partial class Frm_DisplayInfo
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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm_DisplayInfo));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.seperatePanel_ScreenInfo = new Nova.Control.Panel.SeperatePanel();
            this.dataGridView_ScreenInfo = new Nova.Control.DoubleBufferControl.DoublebufferDataGridView();
            this.crystalButton_Close = new Nova.Control.CrystalButton();
            this.label_NoServer = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_ScreenInfo)).BeginInit();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "Running.png");
            this.imageList1.Images.SetKeyName(1, "Stop.png");
            // 
            // seperatePanel_ScreenInfo
            // 
            this.seperatePanel_ScreenInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.seperatePanel_ScreenInfo.BackColor = System.Drawing.Color.Transparent;
            this.seperatePanel_ScreenInfo.ColorGradualType = Nova.Control.Panel.GradualColorPanel.GradualType.Horizontal;
            this.seperatePanel_ScreenInfo.GradualStartColor = System.Drawing.Color.Blue;
            this.seperatePanel_ScreenInfo.GradualStopColor = System.Drawing.Color.LightBlue;
            this.seperatePanel_ScreenInfo.Location = new System.Drawing.Point(7, 5);
            this.seperatePanel_ScreenInfo.Name = "seperatePanel_ScreenInfo";
            this.seperatePanel_ScreenInfo.SeperateLineHeight = 2;
            this.seperatePanel_ScreenInfo.Size = new System.Drawing.Size(498, 23);
            this.seperatePanel_ScreenInfo.TabIndex = 1;
            this.seperatePanel_ScreenInfo.Text = "亮度调节信息";
            // 
            // dataGridView_ScreenInfo
            // 
            this.dataGridView_ScreenInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView_ScreenInfo.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(245)))), ((int)(((byte)(255)))));
            this.dataGridView_ScreenInfo.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridView_ScreenInfo.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(240)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView_ScreenInfo.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView_ScreenInfo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(240)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(240)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView_ScreenInfo.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView_ScreenInfo.EnableHeadersVisualStyles = false;
            this.dataGridView_ScreenInfo.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(215)))), ((int)(((byte)(240)))));
            this.dataGridView_ScreenInfo.Location = new System.Drawing.Point(7, 34);
            this.dataGridView_ScreenInfo.Name = "dataGridView_ScreenInfo";
            this.dataGridView_ScreenInfo.RowHeadersVisible = false;
            this.dataGridView_ScreenInfo.RowTemplate.Height = 23;
            this.dataGridView_ScreenInfo.Size = new System.Drawing.Size(533, 111);
            this.dataGridView_ScreenInfo.TabIndex = 2;
            this.dataGridView_ScreenInfo.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_ScreenInfo_CellContentClick);
            // 
            // crystalButton_Close
            // 
            this.crystalButton_Close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.crystalButton_Close.BackColor = System.Drawing.Color.PaleVioletRed;
            this.crystalButton_Close.BottonActivatedColor = System.Drawing.Color.Crimson;
            this.crystalButton_Close.ButtonBusyBorderColor = System.Drawing.Color.LightSlateGray;
            this.crystalButton_Close.ButtonClickColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.crystalButton_Close.ButtonCornorRadius = 3;
            this.crystalButton_Close.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.crystalButton_Close.ButtonSelectedColor = System.Drawing.Color.Red;
            this.crystalButton_Close.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.crystalButton_Close.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.crystalButton_Close.ForeColor = System.Drawing.Color.White;
            this.crystalButton_Close.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_Close.IsButtonFoucs = false;
            this.crystalButton_Close.Location = new System.Drawing.Point(519, 5);
            this.crystalButton_Close.Name = "crystalButton_Close";
            this.crystalButton_Close.Size = new System.Drawing.Size(23, 23);
            this.crystalButton_Close.TabIndex = 4;
            this.crystalButton_Close.Text = "×";
            this.crystalButton_Close.Transparency = 50;
            this.crystalButton_Close.UseVisualStyleBackColor = false;
            this.crystalButton_Close.Click += new System.EventHandler(this.crystalButton_Close_Click);
            // 
            // label_NoServer
            // 
            this.label_NoServer.BackColor = System.Drawing.Color.Transparent;
            this.label_NoServer.Font = new System.Drawing.Font("宋体", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_NoServer.ForeColor = System.Drawing.Color.Green;
            this.label_NoServer.Location = new System.Drawing.Point(66, 57);
            this.label_NoServer.Name = "label_NoServer";
            this.label_NoServer.Size = new System.Drawing.Size(413, 43);
            this.label_NoServer.TabIndex = 5;
            this.label_NoServer.Text = "当前未连接到服务!";
            this.label_NoServer.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Frm_DisplayInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(240)))), ((int)(((byte)(255)))));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(548, 155);
            this.Controls.Add(this.label_NoServer);
            this.Controls.Add(this.crystalButton_Close);
            this.Controls.Add(this.dataGridView_ScreenInfo);
            this.Controls.Add(this.seperatePanel_ScreenInfo);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Frm_DisplayInfo";
            this.Opacity = 0.9D;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "LCT Service Provider";
            this.Deactivate += new System.EventHandler(this.Frm_DisplayInfo_Deactivate);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.Frm_DisplayInfo_Paint);
            this.VisibleChanged += new System.EventHandler(this.Frm_DisplayInfo_VisibleChanged);
            this.Load += new System.EventHandler(this.Frm_DisplayInfo_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_ScreenInfo)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Nova.Control.Panel.SeperatePanel seperatePanel_ScreenInfo;
        private System.Windows.Forms.ImageList imageList1;
        private Nova.Control.DoubleBufferControl.DoublebufferDataGridView dataGridView_ScreenInfo;
        private Nova.Control.CrystalButton crystalButton_Close;
        private System.Windows.Forms.Label label_NoServer;
    }
}
