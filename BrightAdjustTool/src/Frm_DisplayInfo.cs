/*
 * Shows a borderless popup that lists brightness-adjustable screen objects in a five-column grid:
 * name, a configuration link, adjust mode, driver chip and a link to the last adjustment result.
 * The caller fills the grid with UpdateScreenList, or calls UpdateNoServerNotice to swap the grid
 * for a notice label. UpdateLanguage relabels the column headers. A row-aligned copy of the last
 * list is kept so that clicks on link cells in columns 1 and 4 can open a layout window or a modal
 * preview for that row. At most one window of each kind is kept open; both are closed before a new
 * one opens, when the form becomes visible and when the close button is pressed. The form hides
 * itself when it loses activation, and CreatePath supplies the rounded outline used both for the
 * window region and for the painted border.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using Nova.Control.DoubleBufferControl;
using SyveTra.GigabitSystem.BrightAdjustTool;
using SyveTra.GigabitSystem.Common;
using Nova.Resource.Language;
using SyveTra.GigabitSystem.DataClass;
using Nova.Control.Panel;

namespace BrightAdjustTool
{
    public partial class Frm_DisplayInfo : Form
    {
        #region 字段

        /// <summary>
        /// DataGridView中标题
        /// </summary>
        private string[] _listHeadNames = new string[] { "Name", "Config", "Adjust Mode", "Driver Type","Last Adjust Info"};
        /// <summary>
        /// Copy of the list last passed to UpdateScreenList, in grid row order; the click handler
        /// indexes it by e.RowIndex, so it must stay aligned with the rows.
        /// </summary>
        private List<OneAdjustObjInfo> _curDviceScreenList;
        /// <summary>
        /// Modeless layout window opened from the Config column; kept so it can be closed before
        /// another one opens or when the form is shown again.
        /// </summary>
        private Frm_SupperDisplayLayout _supperDisplayFrm;
        /// <summary>
        /// 调节参数预览窗体
        /// </summary>
        private Frm_AdjustInfoPreview _previewAdjustInfo;
        
        #endregion

        #region 构造函数
        public Frm_DisplayInfo()
        {
            // Styles are set before InitializeComponent so the double-buffered, user-painted setup
            // is in place before the designer's controls are added.
            SetStyles();
            InitializeComponent();
            _curDviceScreenList = new List<OneAdjustObjInfo>();
            // Must run after InitializeComponent, because the column width is derived from the
            // grid's designer width.
            this.InitializationDataGridView();
        } 
        #endregion

        #region 私有方法


        /// <summary>
        /// 初始化列标题
        /// </summary>
        private void InitializationDataGridView()
        {
            // Columns are rebuilt in a fixed order; indexes 0 to 4 are relied on by
            // UpdateLanguage, by the [1, i] and [4, i] cell lookups in UpdateScreenList, by the
            // SetValues call and by the click handler.
            dataGridView_ScreenInfo.Columns.Clear();
            // Integer division gives each column an equal share, e.g. the designer width 533 / 5 =
            // 106 px, which leaves 3 px unused.
            int columnWidth = dataGridView_ScreenInfo.Width / 5;
            DataGridViewTextBoxColumn nameColumn = new DataGridViewTextBoxColumn();
            nameColumn.DataPropertyName = "Name";
            nameColumn.HeaderText = _listHeadNames[0];
            nameColumn.Name = "Name";
            nameColumn.Width = columnWidth;
            nameColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridView_ScreenInfo.Columns.Add(nameColumn);

            // Created as a link column; whether a cell actually looks clickable is set per row in
            // UpdateScreenList.
            DataGridViewLinkColumn configColumn = new DataGridViewLinkColumn();
            configColumn.DataPropertyName = "Config";
            configColumn.HeaderText = _listHeadNames[1];
            configColumn.Name = "Config";
            configColumn.Width = columnWidth;
            configColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridView_ScreenInfo.Columns.Add(configColumn);

            DataGridViewTextBoxColumn adjustModeColumn = new DataGridViewTextBoxColumn();
            adjustModeColumn.DataPropertyName = "AdjustMode";
            adjustModeColumn.HeaderText = _listHeadNames[2];
            adjustModeColumn.Name = "AdjustMode";
            adjustModeColumn.Width = columnWidth;
            adjustModeColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridView_ScreenInfo.Columns.Add(adjustModeColumn);

            DataGridViewTextBoxColumn driverTypeColumn = new DataGridViewTextBoxColumn();
            driverTypeColumn.DataPropertyName = "DriverType";
            driverTypeColumn.HeaderText = _listHeadNames[3];
            driverTypeColumn.Name = "DriverType";
            driverTypeColumn.Width = columnWidth;
            driverTypeColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridView_ScreenInfo.Columns.Add(driverTypeColumn);

            DataGridViewLinkColumn lastAdjustInfoColumn = new DataGridViewLinkColumn();
            lastAdjustInfoColumn.DataPropertyName = "LastAdjustInfo";
            lastAdjustInfoColumn.HeaderText = _listHeadNames[4];
            lastAdjustInfoColumn.Name = "LastAdjustInfo";
            lastAdjustInfoColumn.Width = columnWidth;
            lastAdjustInfoColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridView_ScreenInfo.Columns.Add(lastAdjustInfoColumn);

            // These settings override the designer's header font and its AutoSize header height,
            // and block user edits, added rows and resizing.
            this.dataGridView_ScreenInfo.ReadOnly = true;
            this.dataGridView_ScreenInfo.ColumnHeadersDefaultCellStyle.Font = new Font("宋体", 9f);
            this.dataGridView_ScreenInfo.DefaultCellStyle.Font = new Font("宋体", 9f);
            this.dataGridView_ScreenInfo.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridView_ScreenInfo.AutoGenerateColumns = false;
            this.dataGridView_ScreenInfo.AllowUserToAddRows = false;
            this.dataGridView_ScreenInfo.AllowUserToResizeRows = false;
            this.dataGridView_ScreenInfo.AllowUserToResizeColumns = false;
            this.dataGridView_ScreenInfo.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
        }



        #endregion

        #region 内部方法

        /// <summary>
        /// 更新语言
        /// </summary>
        public void UpdateLanguage()
        {
            // The form's own controls are translated by MultiLanguageUtils; the grid headers are
            // set separately by language key, with Chinese default text, at the column positions
            // fixed in InitializationDataGridView.
            MultiLanguageUtils.UpdateLanguage(BrightAdjustTool.LanFileName, this);

            string headName = BrightAdjustTool.GetLangControlText("Name", "名称");
            this.dataGridView_ScreenInfo.Columns[0].HeaderCell.Value = headName;
            headName = BrightAdjustTool.GetLangControlText("Config", "屏配置");
            this.dataGridView_ScreenInfo.Columns[1].HeaderCell.Value = headName;
            headName = BrightAdjustTool.GetLangControlText("AdjustMode", "调节模式");
            this.dataGridView_ScreenInfo.Columns[2].HeaderCell.Value = headName;
            headName = BrightAdjustTool.GetLangControlText("DriverType", "驱动芯片");
            this.dataGridView_ScreenInfo.Columns[3].HeaderCell.Value = headName;
            headName = BrightAdjustTool.GetLangControlText("LastAdjustInfo", "上一次的调节信息");
            this.dataGridView_ScreenInfo.Columns[4].HeaderCell.Value = headName;
        }

        /// <summary>
        /// 设置窗口圆角
        /// </summary>
        public void SetFrmRegion()
        {
            // Clips the window to the rounded outline using its current Width and Height, so it
            // should be called once the size is final; the path is disposed because only the
            // Region is kept.
            GraphicsPath drawingPath = this.CreatePath();
            Region = new Region(drawingPath);
            drawingPath.Dispose();
        }

        /// <summary>
        /// 更新窗口显示的数据
        /// </summary>
        public void UpdateScreenList(List<OneAdjustObjInfo> curDviceScreenList)
        {
            // Resets the stored list and reverses UpdateNoServerNotice before anything else, so a
            // null list still leaves the grid visible, but empty.
            _curDviceScreenList.Clear();
            seperatePanel_ScreenInfo.Visible = true;
            dataGridView_ScreenInfo.Visible = true;
            label_NoServer.Visible = false;
            if (curDviceScreenList == null)
            {
                dataGridView_ScreenInfo.RowCount = 0;
                return;
            }
            // Rows are created up front, so cells [1, i] and [4, i] exist when they are styled
            // inside the loop.
            dataGridView_ScreenInfo.RowCount = curDviceScreenList.Count;

            string name = "";
            string lastAdjustsinfo = "";
            string configStr = "";
            string adjustModeStr = "";
            string driverTypeStr = "";
            int positionIndex = 0;
            DataGridViewLinkCell curLinkCell = null;
            //更新显示列表
            for (int i = 0; i < curDviceScreenList.Count; i++)
            {
                _curDviceScreenList.Add(curDviceScreenList[i]);
                // Without combine info, or with a screen count of zero, the name is built from the
                // first key of LedInfoDic plus a localized "Screen" and a 1-based position, e.g.
                // key "A" with index 0 gives "A-Screen1" in English.
                if (curDviceScreenList[i].PhysicalInfo.ScreenCombineInfo == null
                    || curDviceScreenList[i].PhysicalInfo.ScreenCombineInfo.ScreenCount <= 0)
                {
                    foreach (string key in curDviceScreenList[i].PhysicalInfo.LedInfoDic.Keys)
                    {
                        positionIndex = curDviceScreenList[i].PhysicalInfo.CurConfigLedInfoIndexDic[key][0];
                        name = key + "-" + BrightAdjustTool.GetLangControlText("Screen", "屏") + (positionIndex + 1); ;
                        break;
                    }
                }
                else
                {
                    // Combined screens use their physical screen name instead.
                    name = curDviceScreenList[i].PhysicalInfo.PhysicalScreenName;
                }

                curLinkCell = dataGridView_ScreenInfo[1, i] as DataGridViewLinkCell;
                // Single-screen rows get empty config text and a black, never-underlined link so
                // the cell doesn't look clickable; all other rows show a localized "View" link in
                // the usual link colours.
                if (curDviceScreenList[i].CurDisplayType == DisplayType.SingleScreen)
                {
                    configStr = "";
                    curLinkCell.LinkBehavior = LinkBehavior.NeverUnderline;
                    curLinkCell.ActiveLinkColor = Color.Black;
                    curLinkCell.VisitedLinkColor = Color.Black;
                    curLinkCell.LinkColor = Color.Black;
                }
                else
                {
                    curLinkCell.LinkBehavior = LinkBehavior.SystemDefault;
                    curLinkCell.ActiveLinkColor = Color.Red;
                    curLinkCell.VisitedLinkColor = Color.Purple;
                    curLinkCell.LinkColor = Color.Blue;
                    configStr = BrightAdjustTool.GetLangControlText("View", "查看");
                }

                curLinkCell = dataGridView_ScreenInfo[4, i] as DataGridViewLinkCell;
                // No adjustment info, Manual mode and HWProgrammed mode all show a plain black
                // "None"; otherwise the text is the long time string of the last adjustment, a
                // dash and the localized result.
                if (curDviceScreenList[i].AdjustInfo == null || curDviceScreenList[i].AjustMode == DisplayAdjustmentType.Manual || curDviceScreenList[i].AjustMode == DisplayAdjustmentType.HWProgrammed)
                {
                    lastAdjustsinfo = BrightAdjustTool.GetLangControlText("None", "无");
                    curLinkCell.LinkBehavior = LinkBehavior.NeverUnderline;
                    curLinkCell.ActiveLinkColor = Color.Black;
                    curLinkCell.VisitedLinkColor = Color.Black;
                    curLinkCell.LinkColor = Color.Black;
                }
                else
                {
                    // Each branch handles one of three result values: Succeed, Failed and
                    // SomeScreenNotExit.
                    if (curDviceScreenList[i].AdjustInfo.AdjustResult == AdjustBrightResultType.Succeed)
                    {
                        lastAdjustsinfo = curDviceScreenList[i].AdjustInfo.LastAdjsutTime.ToLongTimeString() + "-" + BrightAdjustTool.GetLangControlText("Succeed", "成功");
                    }
                    else if (curDviceScreenList[i].AdjustInfo.AdjustResult == AdjustBrightResultType.Failed)
                    {
                        lastAdjustsinfo = curDviceScreenList[i].AdjustInfo.LastAdjsutTime.ToLongTimeString() + "-" + BrightAdjustTool.GetLangControlText("Failed", "失败");
                    }
                    else if (curDviceScreenList[i].AdjustInfo.AdjustResult == AdjustBrightResultType.SomeScreenNotExit)
                    {
                        lastAdjustsinfo = curDviceScreenList[i].AdjustInfo.LastAdjsutTime.ToLongTimeString() + "-" + BrightAdjustTool.GetLangControlText("SomeScreenIsNotExist", "发送成功，但有不存在的屏!");
                    }
                    curLinkCell.LinkBehavior = LinkBehavior.SystemDefault;
                    curLinkCell.ActiveLinkColor = Color.Red;
                    curLinkCell.VisitedLinkColor = Color.Purple;
                    curLinkCell.LinkColor = Color.Blue;
                }
                // Maps each of the five adjustment modes to its localized label.
                if (curDviceScreenList[i].AjustMode == DisplayAdjustmentType.Manual)
                {
                    adjustModeStr = BrightAdjustTool.GetLangControlText("Manual", "手动");
                }
                else if (curDviceScreenList[i].AjustMode == DisplayAdjustmentType.Schedual)
                {
                    adjustModeStr = BrightAdjustTool.GetLangControlText("Schedual", "定时");
                }
                else if (curDviceScreenList[i].AjustMode == DisplayAdjustmentType.SoftAuto)
                {
                    adjustModeStr = BrightAdjustTool.GetLangControlText("Auto", "软件自动");
                }
                else if (curDviceScreenList[i].AjustMode == DisplayAdjustmentType.Programmed)
                {
                    adjustModeStr = BrightAdjustTool.GetLangControlText("Programmed", "程控");
                }
                else if (curDviceScreenList[i].AjustMode == DisplayAdjustmentType.HWProgrammed)
                {
                    adjustModeStr = BrightAdjustTool.GetLangControlText("HWAuto", "硬件自动");
                }

                // Converts the driver chip value to display text through the protocol hash table.
                driverTypeStr = CustomTransform.GetChipTypeToString(curDviceScreenList[i].DirverChip, BrightAdjustTool.ProtocalHashTable);

                DataGridViewRow dataRow = dataGridView_ScreenInfo.Rows[i];
                // The value order must match the column order set in InitializationDataGridView.
                dataRow.SetValues(name, configStr, adjustModeStr, driverTypeStr, lastAdjustsinfo);
            }

        }

        /// <summary>
        /// 更新没有连接到服务器需要显示的界面
        /// </summary>
        public void UpdateNoServerNotice()
        {
            // Hides the header panel and the grid and shows the "not connected" label; the next
            // UpdateScreenList call reverses this.
            seperatePanel_ScreenInfo.Visible = false;
            dataGridView_ScreenInfo.Visible = false;
            label_NoServer.Visible = true;
        }

        #endregion

        #region 私有方法
        /// <summary>
        /// 初始化窗体
        /// </summary>
        private void SetStyles()
        {
            //双缓冲控制            
            this.SetStyle(
                          ControlStyles.UserPaint |
                          ControlStyles.ResizeRedraw |
                          ControlStyles.AllPaintingInWmPaint |
                          ControlStyles.OptimizedDoubleBuffer,
                          true);
            // Applies the style flags at once; together with the WndProc override this keeps the
            // form from flickering when it repaints.
            this.UpdateStyles();
        }
        /// <summary>
        /// 创建窗体圆角 
        /// </summary>
        /// <returns></returns>
        private GraphicsPath CreatePath()
        {
            // Builds the outline clockwise from four quarter arcs of a 10 x 10 ellipse (corner
            // radius 5) starting at 180, 270, 0 and 90 degrees; AddArc joins them with straight
            // edges. For a 548 x 155 form, the right-hand arcs start at x = 538 and the bottom
            // arcs at y = 145. With shadow at 0, the corners are not inset.
            GraphicsPath drawingPath = new GraphicsPath();
            Rectangle baseRect = new Rectangle();
            baseRect.X = 0;
            baseRect.Y = 0;
            baseRect.Width = this.Width;
            baseRect.Height = this.Height;
            int arcWidth = 10;
            int shadow = 0;
            drawingPath.AddArc(baseRect.X, baseRect.Y, arcWidth, arcWidth, 180, 90);
            drawingPath.AddArc(baseRect.Right - arcWidth - shadow, baseRect.Y, arcWidth, arcWidth, 270, 90);
            drawingPath.AddArc(baseRect.Right - arcWidth - shadow, baseRect.Bottom - arcWidth - shadow, arcWidth, arcWidth, 0, 90);
            drawingPath.AddArc(baseRect.X, baseRect.Bottom - arcWidth - shadow, arcWidth, arcWidth, 90, 90);
            drawingPath.CloseFigure();
            return drawingPath;
        }

        private void Frm_DisplayInfo_Deactivate(object sender, EventArgs e)
        {
            // Acts like a popup: clicking elsewhere hides the form instead of closing it, so its
            // state and child-window references survive.
            this.Hide();
        }

        private void Frm_DisplayInfo_Paint(object sender, PaintEventArgs e)
        {
            GraphicsPath drawingPath = this.CreatePath();
            // The 4 px pen is centred on the outline, so when the region from SetFrmRegion is
            // applied, about half of the stroke falls outside the window and only the inner part
            // shows.
            using (Pen borderPen = new Pen(Color.FromArgb(140, 180, 250), 4))
            {
                e.Graphics.DrawPath(borderPen, drawingPath);
            }
            drawingPath.Dispose();
        }

        private void crystalButton_Close_Click(object sender, EventArgs e)
        {
            // Calls the visibility handler while the form is still visible, so its Visible check
            // passes and any open layout or preview window is closed before the form hides.
            this.Frm_DisplayInfo_VisibleChanged(null,null);
            this.Hide();
        }

        /// <summary>
        /// 屏蔽擦除背景消息，其余消息交由基类处理
        /// </summary> 
        /// <param name="m"></param> 
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == 0x14) // 禁掉清除背景消息
            {
                return;
            }
            // Every message except the background-erase one goes to the base form's normal
            // handling.
            base.WndProc(ref m);
        }

        #endregion

        private void dataGridView_ScreenInfo_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks arrive with RowIndex -1; these checks also keep the later
            // _curDviceScreenList lookup inside the list.
            if (e.RowIndex < 0 || e.RowIndex >= dataGridView_ScreenInfo.RowCount)
            {
                return;
            }
            if (e.ColumnIndex < 0 || e.ColumnIndex >= dataGridView_ScreenInfo.ColumnCount)
            {
                return;
            }

            // Any valid cell click, even in columns 0, 2 or 3, first closes the open layout or
            // preview window.
            if (_supperDisplayFrm != null && !_supperDisplayFrm.IsDisposed)
            {
                _supperDisplayFrm.Close();
                _supperDisplayFrm = null;
            }
            //预览界面
            if (_previewAdjustInfo != null && !_previewAdjustInfo.IsDisposed)
            {
                _previewAdjustInfo.Close();
                _previewAdjustInfo = null;
            }

            if (e.ColumnIndex == 1)
            {
                // Only SupperDisplay rows open the layout window; it is modeless, so this handler
                // returns at once.
                if (_curDviceScreenList[e.RowIndex].CurDisplayType == DisplayType.SupperDisplay)
                {
                    _supperDisplayFrm = new Frm_SupperDisplayLayout(_curDviceScreenList[e.RowIndex].PhysicalInfo);
                    _supperDisplayFrm.StartPosition = FormStartPosition.CenterScreen;
                    _supperDisplayFrm.Show();
                }
            }
            else if (e.ColumnIndex == 4)
            {
                // Only the presence of AdjustInfo is checked here, so a row that shows "None"
                // because of its mode can still open a preview; ShowDialog is modal and blocks
                // until the preview closes.
                if (_curDviceScreenList[e.RowIndex].AdjustInfo != null)
                {
                    _previewAdjustInfo = new Frm_AdjustInfoPreview(_curDviceScreenList[e.RowIndex].AdjustInfo);
                    _previewAdjustInfo.StartPosition = FormStartPosition.CenterScreen;
                    _previewAdjustInfo.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Acts only when the form becomes visible, so re-showing it starts without leftover child
        /// windows; the close button also calls it directly.
        /// </summary>
        private void Frm_DisplayInfo_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible)
            {
                if (_supperDisplayFrm != null && !_supperDisplayFrm.IsDisposed)
                {
                    _supperDisplayFrm.Close();
                    _supperDisplayFrm = null;
                }
                //预览界面
                if (_previewAdjustInfo != null && !_previewAdjustInfo.IsDisposed)
                {
                    _previewAdjustInfo.Close();
                    _previewAdjustInfo = null;
                }
            }
        }

        /// <summary>
        /// Wired to Load in the designer; all setup is done in the constructor instead.
        /// </summary>
        private void Frm_DisplayInfo_Load(object sender, EventArgs e)
        {

        }
    }
}
