/*
 * Shows an in/out/sales stock summary for each item of goods in the current store over a date
 * range, with a totals row, a detail drill-down and a printable report. Load fills the goods tree,
 * the unit list and the two date pickers, and only at its end wires the query, print and detail
 * buttons. Query builds a SQL filter from the search box, passes it with both dates to Select_进销存,
 * binds the first result table to the upper grid through SetDatgripHead and the second to the
 * lower grid, then appends a summed 合计 row. Detail and print both read the upper grid, so they
 * only have something to show after a query. The static members at the end cast their object
 * arguments to concrete control or data types and forward one property or call.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using AxgrproLib;
using Parameters;
using Frame;
using Common;

namespace Query
{
    public partial class FrmQ_进销存统计 : Frame.FrmBaseFrame
    {
        #region 构造函数和变量
        /// <summary>
        /// Only sets up controls and panel styles; all data loading and event wiring waits for the
        /// Load handler.
        /// </summary>
        public FrmQ_进销存统计()
        {
            InitializeComponent();
            // Hands the five panels to the base frame's styling helper.
            setStyle(panelEx1, panelEx2, panelEx4, panelEx5, panelEx12);
        }
        #endregion
        #region 界面载入
        private void FrmUp_进销存统计_Load(object sender, EventArgs e)
        {
            // Passes the whole form to biz_Right.SetTextAll, before the tab pages are set up.
            biz_Right.SetTextAll(this);
            setTabPages(tabControl1);

            #region 商品分类树

            // The tree gets its owning form before Refresh_Tree, so the refresh already has the
            // frame reference available.
            this.goodsTree.Frm = this;
            this.goodsTree.Refresh_Tree();

            #endregion

            #region 单位
            // DataTable.Select() with no filter returns every row as a DataRow array, so the unit
            // combo holds DataRow objects rather than plain unit-name strings.
            cobo_单位.Items.AddRange(biz_DeclareOutWarehouse.SelectTable("select UnitName from tb_Unit").Select());
            cobo_单位.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManager;
            #endregion

            // Both sync handlers are attached before combobox1.SelectedIndex and
            // cobo_继承属性.SelectedValue are set further down, so those initial assignments already
            // reach the partner combo.
            cobo_继承属性.SelectedValueChanged += new EventHandler(cobo_继承属性_SelectedValueChanged);
            combobox1.SelectedValueChanged += new EventHandler(combobox1_SelectedValueChanged);

            // With empty state allowed, a picker can be cleared to hold no date.
            dateTimeInput1.AllowEmptyState = true;
            dateTimeInput2.AllowEmptyState = true;

            // Ctrl+D opens the drop-down calendar of either picker.
            dateTimeInput1.ButtonDropDown.Shortcut = DevComponents.DotNetBar.eShortcut.CtrlD;
            dateTimeInput1.CustomFormat = "yyyy-MM-dd";
            dateTimeInput1.Format = DevComponents.Editors.eDateTimePickerFormat.Custom;

            dateTimeInput2.ButtonDropDown.Shortcut = DevComponents.DotNetBar.eShortcut.CtrlD;
            dateTimeInput2.CustomFormat = "yyyy-MM-dd";
            dateTimeInput2.Format = DevComponents.Editors.eDateTimePickerFormat.Custom;

            #region 日历
            //节假日，和上面两个一样
            dateTimeInput1.MonthCalendar.AnnuallyMarkedDates =
            dateTimeInput2.MonthCalendar.AnnuallyMarkedDates = new DateTime[] { new DateTime(DateTime.Now.Year, 1, 1),
                new DateTime(DateTime.Now.Year, 12, 25) };
            // 要特殊显示的日子 格式如下 2008, 8, 8 表示2008年8月8日
            dateTimeInput1.MonthCalendar.MarkedDates =
            dateTimeInput2.MonthCalendar.MarkedDates = new DateTime[] { new DateTime(DateTime.Now.Year, DateTime.Now.Month, 10),
                new DateTime(DateTime.Now.Year, DateTime.Now.Month, 20) };
            // 这个月的每个15号都以特殊颜色显示
            dateTimeInput1.MonthCalendar.MonthlyMarkedDates =
            dateTimeInput2.MonthCalendar.MonthlyMarkedDates = new DateTime[] { new DateTime(DateTime.Now.Year, DateTime.Now.Month, 15) };
            //每周六、周日都用特殊颜色显示 
            dateTimeInput1.MonthCalendar.WeeklyMarkedDays = dateTimeInput2.MonthCalendar.WeeklyMarkedDays = new DayOfWeek[] { DayOfWeek.Saturday, DayOfWeek.Sunday };

            // The first calendar opens on last month and the second on this month, matching the
            // default range set below.
            dateTimeInput1.MonthCalendar.DisplayMonth = DateTime.Now.AddMonths(-1);
            dateTimeInput2.MonthCalendar.DisplayMonth = DateTime.Now.AddMonths(0);
            #endregion

            // The three setStyle2 calls style the pickers' own backgrounds, their drop-down
            // buttons and the calendar, command and navigation areas; the third call passes each
            // navigation style twice.
            setStyle2(dateTimeInput1.BackgroundStyle, dateTimeInput2.BackgroundStyle, dateTimeInput1.ButtonDropDown.BackgroundStyle, dateTimeInput2.ButtonDropDown.BackgroundStyle);
            setStyle2(dateTimeInput1.MonthCalendar.BackgroundStyle, dateTimeInput2.MonthCalendar.BackgroundStyle, dateTimeInput1.MonthCalendar.CommandsBackgroundStyle, dateTimeInput2.MonthCalendar.CommandsBackgroundStyle);
            setStyle2(dateTimeInput1.MonthCalendar.NavigationBackgroundStyle, dateTimeInput2.MonthCalendar.NavigationBackgroundStyle, dateTimeInput1.MonthCalendar.NavigationBackgroundStyle, dateTimeInput2.MonthCalendar.NavigationBackgroundStyle);

            // Selecting the first entry fires combobox1_SelectedValueChanged, which copies that
            // value into cobo_继承属性.
            combobox1.SelectedIndex = 0;

            cobo_继承属性.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManager;
            // The stored default inheritance mode then overrides it, and the handler copies it
            // back to combobox1.
            cobo_继承属性.SelectedValue = InitParameter.InitGoods.继承方式;

            // Default range is one month up to now. DateTime.AddMonths clamps to the end of the
            // shorter month, so opening the form on the 31st after a 30-day month gives a start
            // date of the 30th.
            dateTimeInput1.Value = DateTime.Now.AddMonths(-1);
            dateTimeInput2.Value = DateTime.Now;

            // Buttons are wired last, so none of them can act before the grids, pickers and combos
            // are ready.
            button_查询.Click += new EventHandler(button_查询_Click);
            button_打印.Click += new EventHandler(button_打印_Click);
            button_详细.Click += new EventHandler(button_详细_Click);
        }

        /// <summary>
        /// Opens the modal detail form for the goods in the current row of the upper grid.
        /// </summary>
        void button_详细_Click(object sender, EventArgs e)
        {
            DataGridViewRow dgvr = dataGridViewX1.CurrentRow;

            // No current row means the grid is empty or nothing is selected, so nothing opens.
            if (dgvr == null)
            {
                return;
            }

            FrmQ_进销存统计详细 frmQ_进销存统计详细 = new FrmQ_进销存统计详细();

            // Also overwrites txt_商品代码.Tag with this row's goods type id, and 查询 later reads that
            // Tag as the goods-type argument whenever radioButton_商品 is checked.
            txt_商品代码.Tag = dgvr.Cells["GoodsTypeId"].Value;

            // Each of these cells is read with Value.ToString(), so a null cell throws
            // NullReferenceException before the dialog opens.
            frmQ_进销存统计详细.goodsId = dgvr.Cells["GoodsId"].Value.ToString();
            frmQ_进销存统计详细.dtb1date = dgvr.Cells["BeginoutDate"].Value.ToString();
            frmQ_进销存统计详细.dtb2date = dgvr.Cells["endDate"].Value.ToString();

            // ShowDialog blocks this form until the detail form closes.
            frmQ_进销存统计详细.ShowDialog();
        }
        #endregion
        #region 事件

        /// <summary>
        /// Runs the stock summary query and fills both grids; a non-empty upper result also gets a
        /// totals row appended.
        /// </summary>
        void button_查询_Click(object sender, EventArgs e)
        {
            // With auto-generation off, only the designer columns and the ones SetDatgripHead adds
            // appear, no matter which columns the returned tables carry.
            dataGridViewX1.AutoGenerateColumns = false;
            dataGridViewX2.AutoGenerateColumns = false;
         
            // The store-id filter is always present; the name or code match below is appended with
            // " and".
            string condition = "IncomStoreId='" + CommFun.getGetStoreId() + "' and storeName='" + CommFun.getGetStoreId() + "'";

            if (radioButton_名称.Checked)
            {
                // Single quotes are doubled before they go into the LIKE pattern, so typing O'Neil
                // produces '%O''Neil%'. An empty search box gives '%%', which matches any non-null
                // name.
                condition += " and Goodsname like '%" + txt_条件.Text.Replace("'", "''") + "%'";
            }
            else
            {
                // Any state other than 名称 checked falls to a match on the goods code.
                condition += " and Goodsno like '%" + txt_条件.Text.Replace("'", "''") + "%'";
            }

            // The last argument is the goods-type id kept in txt_商品代码.Tag when 商品 is checked,
            // otherwise the literal "sell"; with 商品 checked and no Tag set, Tag.ToString() throws
            // NullReferenceException.
            DataSet ds = goods.Select_进销存(
                condition,
                dateTimeInput1.Value,
                dateTimeInput2.Value,
                radioButton_商品.Checked ? txt_商品代码.Tag.ToString() : "sell"

                );

            // Only the row count of the first table decides the branch; the second table is bound
            // or cleared along with it.
            if (ds.Tables[0].Rows.Count > 0)
            {
                // SetDatgripHead adds the GoodsTypeId and GoodsNo columns to this table before it
                // is bound.
                dataGridViewX1.DataSource = SetDatgripHead(ds.Tables[0]);
                dataGridViewX2.DataSource = ds.Tables[1];
            }
            else
            {
                // DataSource is reset to null before Rows.Clear, because a grid bound to a data
                // source does not accept clearing its row collection directly.
                dataGridViewX1.DataSource = null;
                dataGridViewX2.DataSource = null;
                dataGridViewX1.Rows.Clear();
                dataGridViewX2.Rows.Clear();
            }
            // An empty result needs no totals row.
            if (dataGridViewX1.Rows.Count == 0)
            {
                return;
            }

            if (dataGridViewX1.Rows.Count > 0)
            {
                // CreateCells builds one cell per grid column, so the grid must have at least 27
                // columns for the indexes up to 26 below.
                DataGridViewRow dr = new DataGridViewRow();
                dr.CreateCells(this.dataGridViewX1);

                // Columns 0 to 10 are descriptive, so the totals row carries only the 合计 label and
                // blanks there.
                dr.Cells[0].Value = "合计";
                dr.Cells[1].Value = "";
                dr.Cells[2].Value = "";
                dr.Cells[3].Value = "";
                dr.Cells[4].Value = "";
                dr.Cells[5].Value = "";
                dr.Cells[6].Value = "";
                dr.Cells[7].Value = "";
                dr.Cells[8].Value = "";
                dr.Cells[9].Value = "";
                dr.Cells[10].Value = "";

                // Columns 11 to 26 hold the four groups opening, purchased, sold and closing, each
                // as 份数, 件数, 最小单位 and 金额. Every sum is read before the totals row is added, so no
                // total includes itself.
                dr.Cells[11].Value = CommFun.GetSumFrom_Dgv(dataGridViewX1, "期初份数", "期初份数");
                dr.Cells[12].Value = CommFun.GetSumFrom_Dgv(dataGridViewX1, "期初件数", "期初件数");
                dr.Cells[13].Value = CommFun.GetSumFrom_Dgv(dataGridViewX1, "期初最小单位", "期初最小单位");
                dr.Cells[14].Value = CommFun.GetSumFrom_Dgv(dataGridViewX1, "期初金额", "期初金额");
                dr.Cells[15].Value = CommFun.GetSumFrom_Dgv(dataGridViewX1, "购进份数", "购进份数");
                dr.Cells[16].Value = CommFun.GetSumFrom_Dgv(dataGridViewX1, "购进件数", "购进件数");
                dr.Cells[17].Value = CommFun.GetSumFrom_Dgv(dataGridViewX1, "购进最小单位", "购进最小单位");
                dr.Cells[18].Value = CommFun.GetSumFrom_Dgv(dataGridViewX1, "购进金额", "购进金额");
                dr.Cells[19].Value = CommFun.GetSumFrom_Dgv(dataGridViewX1, "销售份数", "销售份数");
                dr.Cells[20].Value = CommFun.GetSumFrom_Dgv(dataGridViewX1, "销售件数", "销售件数");
                dr.Cells[21].Value = CommFun.GetSumFrom_Dgv(dataGridViewX1, "销售最小单位", "销售最小单位");
                dr.Cells[22].Value = CommFun.GetSumFrom_Dgv(dataGridViewX1, "销售金额", "销售金额");
                dr.Cells[23].Value = CommFun.GetSumFrom_Dgv(dataGridViewX1, "期末份数", "期末份数");
                dr.Cells[24].Value = CommFun.GetSumFrom_Dgv(dataGridViewX1, "期末件数", "期末件数");
                dr.Cells[25].Value = CommFun.GetSumFrom_Dgv(dataGridViewX1, "期末最小单位", "期末最小单位");
                dr.Cells[26].Value = CommFun.GetSumFrom_Dgv(dataGridViewX1, "期末金额", "期末金额");


                // The totals row is added last and so sits below the data rows.
                dataGridViewX1.Rows.Add(dr);
            }
        }


        /// <summary>
        /// Turns both date pickers on or off together with the checkbox that raised the event.
        /// </summary>
        void checkBox_日期_CheckedChanged(object sender, EventArgs e)
        {
            // The sender is cast with as, so a sender that is not a CheckBox yields null and
            // .Checked throws NullReferenceException.
            if ((sender as CheckBox).Checked)
            {
                dateTimeInput1.Enabled = true;
                dateTimeInput2.Enabled = true;
            }
            else
            {
                dateTimeInput1.Enabled = false;
                dateTimeInput2.Enabled = false;
            }
        }
        /// <summary>
        /// Prints the upper grid, totals row included, through the report viewer.
        /// </summary>
        void button_打印_Click(object sender, EventArgs e)
        {
            // An empty grid means no query result, so there is nothing to print.
            if (dataGridViewX1.Rows.Count == 0)
            {
                return;
            }
            // Report name and body are parallel lists: entry 0 of reportName is the title for
            // entry 0 of reportBody, the grid itself.
            axGRDisplayViewer1.ISFromDataGridView = false;
            ArrayList reportName = new ArrayList();
            ArrayList reportBody = new ArrayList();
            reportName.Add(txt_标题.Text);
            reportBody.Add(dataGridViewX1);
            axGRDisplayViewer1.ReportName = reportName;
            axGRDisplayViewer1.ReportBody = reportBody;
            // The header line carries the store name and the footer the current operator as 制单人.
            axGRDisplayViewer1.ReportHello = cpustore.StoreName;
            axGRDisplayViewer1.ReportZhiDan = "制单人：" + biz_Right.os_NowOperatorRights.OperatorName;
            // Refresh is called after every report property is set, so the viewer renders with the
            // new title, body and header.
            axGRDisplayViewer1.Refresh();
        }
        /// <summary>
        /// These two handlers keep cobo_继承属性 and combobox1 on the same value. Each copy raises the
        /// partner's SelectedValueChanged, which writes the same value back; the loop stops once
        /// both already hold that value.
        /// </summary>
        void cobo_继承属性_SelectedValueChanged(object sender, EventArgs e)
        {
            combobox1.SelectedValue = cobo_继承属性.SelectedValue;
        }

        void combobox1_SelectedValueChanged(object sender, EventArgs e)
        {
            cobo_继承属性.SelectedValue = combobox1.SelectedValue;
        }
        #endregion

        #region 方法
        /// <summary>
        /// Changes the query's first table in place and returns that same table. It adds a
        /// GoodsTypeId column filled per row from goods.GetFenlei, and a GoodsNo column set to
        /// empty strings, each with a hidden bound grid column.
        /// </summary>
        private DataTable SetDatgripHead(DataTable d)
        {
            // The new table column starts out null in every row; the loop below fills it.
            d.Columns.Add("GoodsTypeId");
            DataGridViewTextBoxColumn dgtbc = new DataGridViewTextBoxColumn();
            dgtbc.DataPropertyName = "GoodsTypeId";
            this.dataGridViewX1.Columns.Add(dgtbc);
            dataGridViewX1.Columns["GoodsTypeId"].Visible = false;
            // A new Goods instance is used for the type lookup, one GetFenlei call per row.
            Goods goods = new Goods();
            foreach (DataRow dr in d.Rows)
            {
                // The GetFenlei result is turned into a single string with string.Concat before it
                // is stored.
                dr["GoodsTypeId"] = string.Concat(goods.GetFenlei(dr["GoodsId"].ToString()));
            }

            d.Columns.Add("GoodsNo");
            DataGridViewTextBoxColumn dgtbc1 = new DataGridViewTextBoxColumn();
            // The property name is spelled GoodsNO while the table column is GoodsNo. DataTable
            // column lookup falls back to a case-insensitive match when there is no exact one, so
            // both this binding and dr["GoodsNO"] below resolve to the GoodsNo column.
            dgtbc1.DataPropertyName = "GoodsNO";
            this.dataGridViewX1.Columns.Add(dgtbc1);
            dataGridViewX1.Columns["GoodsNo"].Visible = false;
            foreach (DataRow dr in d.Rows)
            {
                dr["GoodsNO"] = "";
            }

            return d;
        }

        /// <summary>
        /// After a sort, renumbers 编号 from 1 in display order and rewrites each row's BeginoutDate
        /// from the IncomingDate interval stored for that goods id.
        /// </summary>
        private void DataGridViewX1_Sorted(object sender, EventArgs e)
        {
            DataGridView dgv = (sender as DataGridView);
            Common.DateInterval Dint;
            for (int i = 0; i < dgv.Rows.Count; i++)
	        {
                // Numbering follows the new row order, so the first displayed row always shows 1.
                dgv.Rows[i].Cells["编号"].Value=i+1;
                // One query per grid row. Rows[0] throws IndexOutOfRangeException when no record
                // matches the goods id, and the cast throws InvalidCastException when IncomingDate
                // is not a Common.DateInterval.
                Dint = (Common.DateInterval)(biz_DeclareOutWarehouse.SelectTable("select * from tb_DeclareOutWarehouse where IntfaceId='" + dgv.Rows[i].Cells["GoodsId"].Value.ToString().Replace("'", "''") + "'").Rows[0]["IncomingDate"]);

                // TimeSpan.Days counts whole days only, so an interval of 23 hours counts as 0 and
                // shows a single date.
                if ((Dint._EndDate - Dint._BeginDate).Days == 0)
                {
                    dgv.Rows[i].Cells["BeginoutDate"].Value = Dint._BeginDate.ToShortDateString();
                }
                else if ((Dint._EndDate - Dint._BeginDate).Days == 1)
                {
                    // A one-day span shows the start date, a dash and the end day: beginning on
                    // the 3rd and ending on the 4th gives the short date of the 3rd followed by
                    // "-4 号".
                    dgv.Rows[i].Cells["BeginoutDate"].Value = Dint._BeginDate.ToShortDateString() + "-" + Dint._EndDate.Day + " 号";
                }
                else if ((Dint._EndDate - Dint._BeginDate).Days > 1)
                {
                    // Longer spans show both full short dates. A negative span matches none of the
                    // three branches and leaves the cell as it was.
                    dgv.Rows[i].Cells["BeginoutDate"].Value = Dint._BeginDate.ToShortDateString() + "-" + Dint._EndDate.ToShortDateString();
                }
                   

	        }

            // The handler is detached around its own Sort call, because that sort would raise
            // Sorted again and run this handler recursively.
            dgv.Sorted -= DataGridViewX1_Sorted;
            // Ends by sorting ascending on column 0, so the final order is set by that column, not
            // by the column the user clicked.
            dgv.Sort(dgv.Columns[0], ListSortDirection.Ascending);
            dgv.Sorted += DataGridViewX1_Sorted;
        }
        #endregion

        #region 辅助调用
        /// <summary>
        /// Each of these static helpers casts its object arguments to one concrete type and
        /// forwards a single property set, get or call. An argument of any other type throws
        /// InvalidCastException, and a null target throws NullReferenceException.
        /// </summary>
        internal static void SetTabItemText(object tabItem, object text)
        {
            ((DevComponents.DotNetBar.TabItem)tabItem).Text = (string)text;
        }

        internal static void SetPanelCanvasColor(object panel, System.Drawing.Color color)
        {
            ((DevComponents.DotNetBar.PanelEx)panel).CanvasColor = color;
        }

        internal static void SetPanelColorSchemeStyle(object panel, DevComponents.DotNetBar.eDotNetBarStyle style)
        {
            ((DevComponents.DotNetBar.PanelEx)panel).ColorSchemeStyle = style;
        }

        internal static void SetAxHostEnabled(object host, bool enabled)
        {
            ((System.Windows.Forms.AxHost)host).Enabled = enabled;
        }

        /// <summary>
        /// Returns whatever ResourceManager.GetObject finds for that name, or null when the
        /// resource is absent.
        /// </summary>
        internal static object GetResourceObject(object resources, object name)
        {
            return ((System.Resources.ResourceManager)resources).GetObject((string)name);
        }

        internal static void SetAxHostOcxState(object host, object state)
        {
            ((System.Windows.Forms.AxHost)host).OcxState = (System.Windows.Forms.AxHost.State)state;
        }

        internal static void SetDisplayMember(object listControl, object member)
        {
            ((System.Windows.Forms.ListControl)listControl).DisplayMember = (string)member;
        }

        internal static object GetComboBoxExItems(object comboBox)
        {
            return ((DevComponents.DotNetBar.Controls.ComboBoxEx)comboBox).Items;
        }

        /// <summary>
        /// The values must be an object array, and they are appended after any items the combo
        /// already holds.
        /// </summary>
        internal static void AddComboItems(object items, object values)
        {
            ((System.Windows.Forms.ComboBox.ObjectCollection)items).AddRange((object[])values);
        }

        internal static void SetComboBoxExStyle(object comboBox, DevComponents.DotNetBar.eDotNetBarStyle style)
        {
            ((DevComponents.DotNetBar.Controls.ComboBoxEx)comboBox).Style = style;
        }

        /// <summary>
        /// Adds to the event with +=, so calling this twice with one handler makes it run twice per
        /// change.
        /// </summary>
        internal static void AddSelectedValueChanged(object listControl, object handler)
        {
            ((System.Windows.Forms.ListControl)listControl).SelectedValueChanged += (System.EventHandler)handler;
        }

        internal static void SetAllowEmptyState(object input, bool allow)
        {
            ((DevComponents.Editors.DateTimeAdv.DateTimeInput)input).AllowEmptyState = allow;
        }

        internal static object GetVisualControlBackgroundStyle(object control)
        {
            return ((DevComponents.Editors.VisualControlBase)control).BackgroundStyle;
        }

        internal static object GetButtonDropDown(object input)
        {
            return ((DevComponents.Editors.DateTimeAdv.DateTimeInput)input).ButtonDropDown;
        }

        /// <summary>
        /// The first argument must be an InputButtonSettings, such as the result of
        /// GetButtonDropDown.
        /// </summary>
        internal static void SetButtonShortcut(object button, DevComponents.DotNetBar.eShortcut shortcut)
        {
            ((DevComponents.Editors.InputButtonSettings)button).Shortcut = shortcut;
        }

        internal static void SetCustomFormat(object input, object format)
        {
            ((DevComponents.Editors.DateTimeAdv.DateTimeInput)input).CustomFormat = (string)format;
        }

        internal static void SetDateTimeFormat(object input, DevComponents.Editors.eDateTimePickerFormat format)
        {
            ((DevComponents.Editors.DateTimeAdv.DateTimeInput)input).Format = format;
        }

        internal static object GetMonthCalendar(object input)
        {
            return ((DevComponents.Editors.DateTimeAdv.DateTimeInput)input).MonthCalendar;
        }

        /// <summary>
        /// This setter and the other calendar setters below expect the MonthCalendarItem returned
        /// by GetMonthCalendar, not the DateTimeInput itself.
        /// </summary>
        internal static void SetAnnuallyMarkedDates(object calendar, object dates)
        {
            ((DevComponents.Editors.DateTimeAdv.MonthCalendarItem)calendar).AnnuallyMarkedDates = (System.DateTime[])dates;
        }

        /// <summary>
        /// Casts to CalendarBase instead of MonthCalendarItem, so any calendar type deriving from
        /// CalendarBase is accepted.
        /// </summary>
        internal static object GetCalendarBackgroundStyle(object calendar)
        {
            return ((DevComponents.Editors.DateTimeAdv.CalendarBase)calendar).BackgroundStyle;
        }

        internal static void SetStyleBackColor(object style, System.Drawing.Color color)
        {
            ((DevComponents.DotNetBar.ElementStyle)style).BackColor = color;
        }

        internal static object GetCommandsBackgroundStyle(object calendar)
        {
            return ((DevComponents.Editors.DateTimeAdv.MonthCalendarItem)calendar).CommandsBackgroundStyle;
        }

        internal static void SetBackColor2SchemePart(object style, DevComponents.DotNetBar.eColorSchemePart part)
        {
            ((DevComponents.DotNetBar.ElementStyle)style).BackColor2SchemePart = part;
        }

        internal static void SetBackColorGradientAngle(object style, int angle)
        {
            ((DevComponents.DotNetBar.ElementStyle)style).BackColorGradientAngle = angle;
        }

        internal static void SetBackColorSchemePart(object style, DevComponents.DotNetBar.eColorSchemePart part)
        {
            ((DevComponents.DotNetBar.ElementStyle)style).BackColorSchemePart = part;
        }

        internal static void SetBorderTop(object style, DevComponents.DotNetBar.eStyleBorderType border)
        {
            ((DevComponents.DotNetBar.ElementStyle)style).BorderTop = border;
        }

        internal static void SetBorderTopColorSchemePart(object style, DevComponents.DotNetBar.eColorSchemePart part)
        {
            ((DevComponents.DotNetBar.ElementStyle)style).BorderTopColorSchemePart = part;
        }

        internal static void SetBorderTopWidth(object style, int width)
        {
            ((DevComponents.DotNetBar.ElementStyle)style).BorderTopWidth = width;
        }

        internal static void SetDisplayMonth(object calendar, System.DateTime month)
        {
            ((DevComponents.Editors.DateTimeAdv.MonthCalendarItem)calendar).DisplayMonth = month;
        }

        internal static void SetMarkedDates(object calendar, object dates)
        {
            ((DevComponents.Editors.DateTimeAdv.MonthCalendarItem)calendar).MarkedDates = (System.DateTime[])dates;
        }

        internal static void SetMonthlyMarkedDates(object calendar, object dates)
        {
            ((DevComponents.Editors.DateTimeAdv.MonthCalendarItem)calendar).MonthlyMarkedDates = (System.DateTime[])dates;
        }

        internal static object GetNavigationBackgroundStyle(object calendar)
        {
            return ((DevComponents.Editors.DateTimeAdv.MonthCalendarItem)calendar).NavigationBackgroundStyle;
        }

        internal static void SetTodayButtonVisible(object calendar, bool visible)
        {
            ((DevComponents.Editors.DateTimeAdv.MonthCalendarItem)calendar).TodayButtonVisible = visible;
        }

        internal static void SetWeeklyMarkedDays(object calendar, object days)
        {
            ((DevComponents.Editors.DateTimeAdv.MonthCalendarItem)calendar).WeeklyMarkedDays = (System.DayOfWeek[])days;
        }

        internal static void SetShowUpDown(object input, bool show)
        {
            ((DevComponents.Editors.DateTimeAdv.DateTimeInput)input).ShowUpDown = show;
        }

        internal static void SetBandDefaultCellStyle(object band, object style)
        {
            ((System.Windows.Forms.DataGridViewBand)band).DefaultCellStyle = (System.Windows.Forms.DataGridViewCellStyle)style;
        }

        internal static void SetColumnWidth(object column, int width)
        {
            ((System.Windows.Forms.DataGridViewColumn)column).Width = width;
        }

        /// <summary>
        /// Casts to DataGridViewTextBoxColumn specifically, so a checkbox or combo column throws
        /// InvalidCastException even though every DataGridViewColumn has a SortMode.
        /// </summary>
        internal static void SetColumnSortMode(object column, System.Windows.Forms.DataGridViewColumnSortMode mode)
        {
            ((System.Windows.Forms.DataGridViewTextBoxColumn)column).SortMode = mode;
        }

        internal static void SetCellStyleFormat(object style, object format)
        {
            ((System.Windows.Forms.DataGridViewCellStyle)style).Format = (string)format;
        }

        internal static void SetClientSize(object form, System.Drawing.Size size)
        {
            ((System.Windows.Forms.Form)form).ClientSize = size;
        }

        internal static void SetControlName(object control, object name)
        {
            ((System.Windows.Forms.Control)control).Name = (string)name;
        }

        internal static void AddFormLoad(object form, object handler)
        {
            ((System.Windows.Forms.Form)form).Load += (System.EventHandler)handler;
        }

        internal static void AddFormShown(object form, object handler)
        {
            ((System.Windows.Forms.Form)form).Shown += (System.EventHandler)handler;
        }

        internal static void ResumeControlLayout(object control, bool performLayout)
        {
            ((System.Windows.Forms.Control)control).ResumeLayout(performLayout);
        }

        /// <summary>
        /// Must follow a matching BeginInit on the same ISupportInitialize component.
        /// </summary>
        internal static void EndInit(object component)
        {
            ((System.ComponentModel.ISupportInitialize)component).EndInit();
        }

        internal static void ResumeTabControlLayout(object tabControl, bool performLayout)
        {
            ((DevComponents.DotNetBar.TabControl)tabControl).ResumeLayout(performLayout);
        }

        internal static void PerformControlLayout(object control)
        {
            ((System.Windows.Forms.Control)control).PerformLayout();
        }

        internal static void ResumeFormLayout(object control, bool performLayout)
        {
            ((System.Windows.Forms.Control)control).ResumeLayout(performLayout);
        }

        internal static void SetAutoGenerateColumns(object grid, bool autoGenerate)
        {
            ((System.Windows.Forms.DataGridView)grid).AutoGenerateColumns = autoGenerate;
        }

        /// <summary>
        /// Returns the static operator-rights object held by biz_Right, the same object the print
        /// handler reads the operator name from.
        /// </summary>
        internal static object GetNowOperatorRights()
        {
            return Parameters.biz_Right.os_NowOperatorRights;
        }

        /// <summary>
        /// The module and right arguments are cast to string before they reach os_Right.HaveRight.
        /// </summary>
        internal static bool HaveRight(object rights, object module, object right)
        {
            return ((Parameters.os_Right)rights).HaveRight((string)module, (string)right);
        }

        internal static System.DateTime GetNow()
        {
            return System.DateTime.Now;
        }

        /// <summary>
        /// string.Concat treats a null string as empty, so ConcatTwo(null, "x") returns "x"; a
        /// non-string argument fails at the cast before Concat runs.
        /// </summary>
        internal static object ConcatTwo(object first, object second)
        {
            return string.Concat((string)first, (string)second);
        }

        /// <summary>
        /// Convert.ToDateTime(string) returns DateTime.MinValue for null and throws FormatException
        /// for text it cannot parse.
        /// </summary>
        internal static System.DateTime ToDateTime(object value)
        {
            return System.Convert.ToDateTime((string)value);
        }

        /// <summary>
        /// Forwards to the Frame.DataGridViewEx AddSpanHeader, passing the starting column, the
        /// count and the header text.
        /// </summary>
        internal static void AddSpanHeader(object grid, int column, int count, object text)
        {
            ((Frame.DataGridViewEx)grid).AddSpanHeader(column, count, (string)text);
        }

        internal static void SetTopLevel(object form, bool topLevel)
        {
            ((System.Windows.Forms.Form)form).TopLevel = topLevel;
        }

        internal static void SetFormBorderStyle(object form, System.Windows.Forms.FormBorderStyle style)
        {
            ((System.Windows.Forms.Form)form).FormBorderStyle = style;
        }

        internal static void ShowControl(object control)
        {
            ((System.Windows.Forms.Control)control).Show();
        }

        internal static void SetDateTimeValue(object input, System.DateTime value)
        {
            ((DevComponents.Editors.DateTimeAdv.DateTimeInput)input).Value = value;
        }

        /// <summary>
        /// Type.GetTypeFromCLSID only resolves a COM type object; the COM instance is created
        /// later, by CreateInstance.
        /// </summary>
        internal static System.Type GetTypeFromClsid(System.Guid clsid)
        {
            return System.Type.GetTypeFromCLSID(clsid);
        }

        internal static object CreateInstance(System.Type type)
        {
            return System.Activator.CreateInstance(type);
        }

        /// <summary>
        /// ComAwareEventInfo attaches the handler through COM connection points when the target is
        /// a COM object.
        /// </summary>
        internal static void AddComEventHandler(object eventInfo, object target, object handler)
        {
            ((System.Runtime.InteropServices.ComAwareEventInfo)eventInfo).AddEventHandler(target, (System.Delegate)handler);
        }

        internal static void SetResizeToFit(object viewer, bool resize)
        {
            ((AxgrproLib.AxGRDisplayViewer)viewer).ResizeToFit = resize;
        }

        /// <summary>
        /// Refreshes the given goods tree; unlike Load, this helper does not set the tree's Frm
        /// first.
        /// </summary>
        internal static void RefreshGoodsTree(object tree)
        {
            ((Common.GoodsTree)tree).Refresh_Tree();
        }

        /// <summary>
        /// SelectedNode is null when nothing is selected, and GetNodeLevel and GetNodeTag would
        /// then throw on it.
        /// </summary>
        internal static object GetSelectedNode(object treeView)
        {
            return ((System.Windows.Forms.TreeView)treeView).SelectedNode;
        }

        internal static int GetNodeLevel(object node)
        {
            return ((System.Windows.Forms.TreeNode)node).Level;
        }

        internal static object GetNodeTag(object node)
        {
            return ((System.Windows.Forms.TreeNode)node).Tag;
        }

        internal static object GetGoodsTypeNo(object goodsType)
        {
            return ((Parameters.o_GoodsType)goodsType).分类编号;
        }

        internal static object ConcatFour(object first, object second, object third, object fourth)
        {
            return string.Concat((string)first, (string)second, (string)third, (string)fourth);
        }

        internal static object GetControlText(object control)
        {
            return ((System.Windows.Forms.Control)control).Text;
        }

        /// <summary>
        /// Casting both sides to string first makes != compare text; comparing them as object would
        /// only compare references.
        /// </summary>
        internal static bool StringNotEquals(object left, object right)
        {
            return (string)left != (string)right;
        }

        /// <summary>
        /// The argument must be a string array; null entries are treated as empty.
        /// </summary>
        internal static object ConcatArray(object values)
        {
            return string.Concat((string[])values);
        }

        internal static object SelectGoodsByCondition(object goods, object condition)
        {
            return ((Parameters.db_Goods)goods).SelectInfByCond((string)condition);
        }

        internal static bool IsRadioChecked(object radioButton)
        {
            return ((System.Windows.Forms.RadioButton)radioButton).Checked;
        }

        internal static object GetCurrentRow(object grid)
        {
            return ((System.Windows.Forms.DataGridView)grid).CurrentRow;
        }

        internal static object GetRowCells(object row)
        {
            return ((System.Windows.Forms.DataGridViewRow)row).Cells;
        }

        internal static object GetCellByName(object cells, object name)
        {
            return ((System.Windows.Forms.DataGridViewCellCollection)cells)[(string)name];
        }

        internal static object GetCellValue(object cell)
        {
            return ((System.Windows.Forms.DataGridViewCell)cell).Value;
        }

        internal static object GetSelectedValue(object listControl)
        {
            return ((System.Windows.Forms.ListControl)listControl).SelectedValue;
        }

        internal static System.DateTime GetBeginDate(object interval)
        {
            return ((Common.DateInterval)interval)._BeginDate;
        }

        internal static System.DateTime GetEndDate(object interval)
        {
            return ((Common.DateInterval)interval)._EndDate;
        }

        /// <summary>
        /// Same call as the one in 查询, with every argument cast from object.
        /// </summary>
        internal static object SelectStockSummary(object goods, object condition, System.DateTime beginDate, System.DateTime endDate, object goodsType)
        {
            return ((Parameters.db_Goods)goods).Select_进销存((string)condition, beginDate, endDate, (string)goodsType);
        }

        internal static object GetTables(object dataSet)
        {
            return ((System.Data.DataSet)dataSet).Tables;
        }

        internal static object GetTableAt(object tables, int index)
        {
            return ((System.Data.DataTableCollection)tables)[index];
        }

        internal static object GetTableRows(object table)
        {
            return ((System.Data.DataTable)table).Rows;
        }

        /// <summary>
        /// InternalDataCollectionBase is the shared base of DataRowCollection, DataColumnCollection
        /// and DataTableCollection, so this one count works for all three.
        /// </summary>
        internal static int GetCollectionCount(object collection)
        {
            return ((System.Data.InternalDataCollectionBase)collection).Count;
        }

        internal static void SetDataSource(object grid, object dataSource)
        {
            ((System.Windows.Forms.DataGridView)grid).DataSource = dataSource;
        }

        internal static object GetGridRows(object grid)
        {
            return ((System.Windows.Forms.DataGridView)grid).Rows;
        }

        /// <summary>
        /// Unlike GetCollectionCount, this counts grid rows, the totals row included once it has
        /// been added.
        /// </summary>
        internal static int GetGridRowCount(object rows)
        {
            return ((System.Windows.Forms.DataGridViewRowCollection)rows).Count;
        }

        /// <summary>
        /// Returns the decimal sum from CommFun.GetSumFrom_Dgv, the same call the totals row uses.
        /// </summary>
        internal static decimal GetSumFromGrid(object grid, object columnName, object headerText)
        {
            return Frame.CommFun.GetSumFrom_Dgv((System.Windows.Forms.DataGridView)grid, (string)columnName, (string)headerText);
        }

        internal static void RefreshReportViewer(object viewer)
        {
            ((AxgrproLib.AxGRDisplayViewer)viewer).Refresh();
        }

        /// <summary>
        /// Value equality on text, for the same reason as StringNotEquals.
        /// </summary>
        internal static bool StringEquals(object left, object right)
        {
            return (string)left == (string)right;
        }

        internal static object GetTableColumns(object table)
        {
            return ((System.Data.DataTable)table).Columns;
        }

        internal static object GetColumnAt(object columns, int index)
        {
            return ((System.Data.DataColumnCollection)columns)[index];
        }

        internal static object GetColumnName(object column)
        {
            return ((System.Data.DataColumn)column).ColumnName;
        }

        internal static object GetRowAt(object rows, int index)
        {
            return ((System.Data.DataRowCollection)rows)[index];
        }

        /// <summary>
        /// The index is a column ordinal; a value outside the table's columns throws
        /// IndexOutOfRangeException.
        /// </summary>
        internal static object GetRowItem(object row, int index)
        {
            return ((System.Data.DataRow)row)[index];
        }

        /// <summary>
        /// A null value throws NullReferenceException at Trim.
        /// </summary>
        internal static object TrimString(object value)
        {
            return ((string)value).Trim();
        }

        internal static int GetStringLength(object value)
        {
            return ((string)value).Length;
        }

        /// <summary>
        /// Throws ArgumentOutOfRangeException when start plus length runs past the end of the
        /// string.
        /// </summary>
        internal static object SubstringOf(object value, int start, int length)
        {
            return ((string)value).Substring(start, length);
        }

        internal static double ToDouble(object value)
        {
            return System.Convert.ToDouble((string)value);
        }

        /// <summary>
        /// Math.Round without a mode rounds halves to even, so 0.125 rounded to 2 digits gives
        /// 0.12, not 0.13.
        /// </summary>
        internal static double RoundTo(double value, int digits)
        {
            return System.Math.Round(value, digits);
        }

        internal static System.DateTime GetDateTimeValue(object input)
        {
            return ((DevComponents.Editors.DateTimeAdv.DateTimeInput)input).Value;
        }

        /// <summary>
        /// Both date helpers forward to Frame.DateFun without changing the date passed in.
        /// </summary>
        internal static System.DateTime GetFirstDate(System.DateTime date)
        {
            return Frame.DateFun.getFirstDate(date);
        }

        internal static System.DateTime GetLastDate(System.DateTime date)
        {
            return Frame.DateFun.getLastDate(date);
        }

        /// <summary>
        /// Null arguments count as empty strings, as in ConcatTwo.
        /// </summary>
        internal static object ConcatThree(object first, object second, object third)
        {
            return string.Concat((string)first, (string)second, (string)third);
        }
        #endregion
    }
}
