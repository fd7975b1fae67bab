/*
 * Shows a borderless, semi-transparent popup with one grid row per serial port that has connected
 * equipment, listing the port, a localized device type and the count, with a total in the header
 * panel. The constructor sets the paint styles, builds the controls, then rebuilds the three
 * columns from the header-name array. UpdateLanguage only rewrites that array, so translated
 * headers appear after InitializationDataGridView runs again. UpdateConnectInfo clears and refills
 * the rows on each call.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Collections;

using Nova.Resource.Language;
using SyveTra.GigabitSystem.Common;
using SyveTra.Message.Client;

namespace Nova.GigabitController
{
    public partial class FrmConnectInfo : Form,ILCTFunctionForm
    {
        /// <summary>
        /// Default headers in column order: index 0 is the port column, 1 the type column and 2 the
        /// count column. UpdateDataGridViewLanguage overwrites these entries in place.
        /// </summary>
        private string[] _listHeadNames = new String[]{"Serial Port", "Type", "Count"}; 
        /// <summary>
        /// Static, so the table loaded by the last UpdateLanguage call serves every instance for
        /// type names and the total label.
        /// </summary>
        private static Hashtable _hsLangTable;

        public FrmConnectInfo()
        {
            // Styles are set before the controls are created, and the columns are built after
            // InitializeComponent because the grid exists only from then on.
            SetStyles();
            InitializeComponent();
            InitializationDataGridView();
        }

        public void InitializationDataGridView()
        {
            // Clearing first lets this method run again, for example after a language change,
            // without stacking duplicate columns.
            this.dataGridView_ConnectInfo.Columns.Clear();
            dataGridView_ConnectInfo.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            DataGridViewTextBoxColumn columnPort = new DataGridViewTextBoxColumn();
            columnPort.DataPropertyName = "Port";
            columnPort.Name = "Port";
            columnPort.HeaderText = _listHeadNames[0];
            columnPort.Width = 100;
            
            this.dataGridView_ConnectInfo.Columns.Add(columnPort);

            DataGridViewTextBoxColumn columnType = new DataGridViewTextBoxColumn();
           
            columnType.DataPropertyName = "EquipType";
            columnType.Name = "EquipType";
            columnType.HeaderText = _listHeadNames[1];
            columnType.Width = 100;
            this.dataGridView_ConnectInfo.Columns.Add(columnType);

            DataGridViewTextBoxColumn columnCount = new DataGridViewTextBoxColumn();
            columnCount.DataPropertyName = "ConnectCount";
            columnCount.Name = "ConnectCount";
            columnCount.HeaderText = _listHeadNames[2];
            columnCount.Width = 40;
            // Fill stretches this column over the width left by the two 100-pixel columns; on the
            // grid's designer width of 285 that is about 85 pixels.
            columnCount.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridView_ConnectInfo.Columns.Add(columnCount);

            this.dataGridView_ConnectInfo.ReadOnly = true;
            this.dataGridView_ConnectInfo.ColumnHeadersDefaultCellStyle.Font = new Font("宋体", 9);
            this.dataGridView_ConnectInfo.DefaultCellStyle.Font = new Font("宋体", 9);
            this.dataGridView_ConnectInfo.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridView_ConnectInfo.AutoGenerateColumns = false;
            this.dataGridView_ConnectInfo.AllowUserToAddRows = false;
            this.dataGridView_ConnectInfo.AllowUserToResizeRows = false;
            this.dataGridView_ConnectInfo.AllowUserToResizeColumns = false;
            this.dataGridView_ConnectInfo.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
        }

        /// <summary>
        /// Applies the language file to this form's controls, loads the FormMain_String section
        /// into the shared table and updates the header array. It returns true without checking
        /// whether any of these steps succeeded.
        /// </summary>
        public bool UpdateLanguage(string langFileName, string proxyLangName)
        {
            MultiLanguageUtils.UpdateLanguage(langFileName, this);
            MultiLanguageUtils.ReadLanguageResource(langFileName, "FormMain_String", out _hsLangTable);
            UpdateDataGridViewLanguage(_hsLangTable);
            return true;
        }

        public bool UpdateFont(Font font)
        {
            return true;
        }

        private void UpdateDataGridViewLanguage(Hashtable _hsTable)
        {
            // Each lookup overwrites only its own slot when the key is found, so a missing key
            // keeps the previous header text.
            string strText = string.Empty;
            if (CustomTransform.GetLanguageString("DevicePort", _hsTable, out strText))
            {
                _listHeadNames[0] = strText;
            }
            if (CustomTransform.GetLanguageString("DeviceType", _hsTable, out strText))
            {
                _listHeadNames[1] = strText;
            }
            if (CustomTransform.GetLanguageString("DeviceCount", _hsTable, out strText))
            {
                _listHeadNames[2] = strText;
            }
        }

        private string GetDeviceTypeLanguage(NSCardType deviceType)
        {
            string languageStr = string.Empty;

            // The key is "DeviceType" followed by the enum member name, so a member named Foo
            // looks up DeviceTypeFoo. When there is no entry, the raw member name is shown.
            if (CustomTransform.GetLanguageString("DeviceType"+deviceType.ToString(), _hsLangTable, out languageStr))
            {
                return languageStr;
            }
            return deviceType.ToString();
        }

        // 更新设备连接信息
        public void UpdateConnectInfo(Dictionary<string, EquipmentInfo> equipmentTable)
        {
            // Rows are cleared first, so a null table leaves an empty grid, but the method returns
            // before the total label is updated.
            this.ClearConnectInfo();

            if (equipmentTable == null)
            {
                return;
            }

            int rowIndex = 0;

            string[] portNameArr = new string[equipmentTable.Keys.Count];

            equipmentTable.Keys.CopyTo(portNameArr, 0);
            String txtInfo = "";
            // ==> 设备总个数
            if (!CustomTransform.GetLanguageString("DeviceTotalCount", _hsLangTable, out txtInfo))
            {
                txtInfo = "设备总个数:";
            }
            for (int i = 0; i < portNameArr.Length; i++)
            {
                // A row is added only for a port whose count is above zero.
                if (equipmentTable.ContainsKey(portNameArr[i]) && equipmentTable[portNameArr[i]].EquipTypeCount > 0)
                {
                    // Adding one row and reading RowCount - 1 gives the new row's index; setting
                    // CurrentCell moves the selection onto that newest row.
                    this.dataGridView_ConnectInfo.Rows.Add(1);
                    rowIndex = this.dataGridView_ConnectInfo.RowCount - 1;
                    this.dataGridView_ConnectInfo.CurrentCell = this.dataGridView_ConnectInfo.Rows[rowIndex].Cells[0];
                    dataGridView_ConnectInfo[0, rowIndex].Value = portNameArr[i];
                    dataGridView_ConnectInfo[1, rowIndex].Value = this.GetDeviceTypeLanguage(CustomTransform.ModelIdToNSCarType(equipmentTable[portNameArr[i]].ModuleID));
                    dataGridView_ConnectInfo[2, rowIndex].Value = equipmentTable[portNameArr[i]].EquipTypeCount;
                }               
            }
            // ==> 设备总个数 x
            txtInfo = txtInfo + dataGridView_ConnectInfo.RowCount.ToString();
            // The total is the number of rows, which counts ports with a nonzero count, not the
            // sum of counts: ports A=2, B=0 and C=3 give two rows and a label ending in 2.
            seperatePanel_ConnectInfo.Text = txtInfo;
        }

        //移除已经断开的信息
        private void RemoveInvalidInfo(Dictionary<string, EquipmentInfo> equipmentTable)
        {
            List<int> removeIdxList = new List<int>();
            for (int i = 0; i < this.dataGridView_ConnectInfo.RowCount; i++)
            {
                if (this.dataGridView_ConnectInfo.Columns.Count <= 0)
                {
                    break;
                }
                //找到断开连接的COM口
                if (equipmentTable != null && !equipmentTable.ContainsKey(dataGridView_ConnectInfo[0, i].Value.ToString()))
                {
                    removeIdxList.Add(i);
                }                
            }

            //将断开连接的信息删掉（从后往前删除，避免行号偏移）
            for (int i = removeIdxList.Count - 1; i >= 0; i--)
            {                
                if (this.dataGridView_ConnectInfo.RowCount <= removeIdxList[i])
                {
                    return;
                }
                this.dataGridView_ConnectInfo.Rows.RemoveAt(removeIdxList[i]);
            }
        }

        //清除所有的连接信息
        public void ClearConnectInfo()
        {
           // Only the rows are removed; the total label keeps its last text until
           // UpdateConnectInfo sets it again.
           this.dataGridView_ConnectInfo.Rows.Clear();
        }

        private void SetStyles()
        {
            // 设置样式
            this.SetStyle(ControlStyles.UserPaint
                | ControlStyles.ResizeRedraw
                | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.OptimizedDoubleBuffer, true);
            // UserPaint, AllPaintingInWmPaint and OptimizedDoubleBuffer make the form draw
            // everything in its paint pass into a back buffer, and UpdateStyles applies the new
            // bits at once.
            this.UpdateStyles();//重置   
        }

        /// <summary>
        /// The region is computed from the current Width and Height, so it must be set again after
        /// a resize to keep the corners matched.
        /// </summary>
        public void SetFrmRegion()
        {
            System.Drawing.Drawing2D.GraphicsPath gPath = CreatePath();
            this.Region = new System.Drawing.Region(gPath);
            gPath.Dispose();
        }

        private System.Drawing.Drawing2D.GraphicsPath CreatePath()
        {
            System.Drawing.Drawing2D.GraphicsPath gPath = new System.Drawing.Drawing2D.GraphicsPath();
            Rectangle rect = new Rectangle();
            rect.X = 0;
            rect.Y = 0;
            rect.Width = this.Width;
            rect.Height = this.Height;
            // Each corner is a 10 by 10 arc: on the 327 by 172 designer form the arc boxes start
            // at (0,0), (317,0), (317,162) and (0,162), and CloseFigure joins the last arc back to
            // the first.
            int arc = 10;
            int ncut = 0;//缺角边
            gPath.AddArc(rect.X, rect.Y, arc, arc, 180, 90);
            gPath.AddArc(rect.Right - arc-ncut, rect.Y, arc, arc, 270, 90);
            gPath.AddArc(rect.Right - arc-ncut, rect.Bottom - arc-ncut, arc, arc, 0, 90);
            gPath.AddArc(rect.X, rect.Bottom - arc-ncut, arc, arc, 90, 90);

            gPath.CloseFigure();
            return gPath;
        }

        private void label_Close_MouseMove(object sender, MouseEventArgs e)
        {
        }

        private void label_Close_MouseLeave(object sender, EventArgs e)
        {
        }

        private void FrmConnectInfo_Deactivate(object sender, EventArgs e)
        {
            // Hide, rather than Close, keeps the instance and its rows so the popup can be shown
            // again; it disappears whenever another window takes focus.
            this.Hide();
        }   

        private void FrmConnectInfo_Paint(object sender, PaintEventArgs e)
        {   
            //边框
            System.Drawing.Drawing2D.GraphicsPath gPath = CreatePath();
            // The 4-pixel pen is centered on the path, so when the rounded region is set, roughly
            // half of the stroke falls outside it and is clipped.
            using (Pen pen = new Pen(Color.FromArgb(150, 199, 250), 4))
            {
                e.Graphics.DrawPath(pen, gPath);
            }
            gPath.Dispose();
        }

        private void crystalButton_Close_Click(object sender, EventArgs e)
        {
            this.Hide();
        }

        /// <summary>
        /// Because the erase message is dropped, the background is drawn only by the
        /// double-buffered paint pass set up in SetStyles.
        /// </summary>
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            // 不处理擦除背景消息(WM_ERASEBKGND)
            if (m.Msg == 20) return;
            base.WndProc(ref m);
        }
    }
}
