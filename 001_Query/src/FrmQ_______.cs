/*
 * Shows order headers in one grid with the selected order's lines in a second grid, and runs a
 * separate line-level search into a third grid, each filtered by its own set of controls. Each
 * search turns its filter controls into an SQL condition fragment, runs the query and binds the
 * resulting table to a grid. Load must run first: it reads the operator's rights, hides price
 * columns when needed and selects the status combo items before myInit sets default dates and runs
 * the first queries. The two supplier objects and the warehouse limit from Frame.global_Set are
 * shared inputs to both condition builders.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Common;
using Parameters;

using DevComponents.DotNetBar;
using RightManage;
namespace Query
{
    public partial class FrmQ_采购订单查询 : Frame.FrmBaseFrame
    {
        /// <summary>
        /// Stays null until a supplier is chosen; getPiaoCond reads it only when chk_供应商 is checked
        /// and txt_供应商 is non-empty, so it must be assigned whenever that text box holds a name.
        /// </summary>
        private o_Supplier _oSupplier_采购单 = null;
        private o_Supplier _oSupplier_采购明细=null;

        /// <summary>
        /// Set once in Load; when false, the 进价 column is hidden or removed from the grids before
        /// any data is bound.
        /// </summary>
        bool _IsHave_进价利润查看权 = false;

        /// <summary>
        /// When false and a warehouse limit is configured, myInit locks both warehouse combos to
        /// that warehouse.
        /// </summary>
        bool _ISHave_全仓库查询权 = false;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label2;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgv_票;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgv_全部明细;
        private Common.DateInterval dtp_日期_采购单;
        private Frame.MyControls.LableLine txt_供应商;
        private DevComponents.DotNetBar.ButtonX btn_供应商;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgv_明细;
        private Frame.MyControls.dgvToolButton dgvToolButton_采购明细;
        private System.Windows.Forms.Label label1;
        private Frame.TextBoxLine txt_明细合计;
        private System.Windows.Forms.Label label3;
        private Frame.TextBoxLine txt_票合计;
        private Frame.MyControls.dgvToolButton dgvToolButton_采购查询;
        private System.Windows.Forms.CheckBox chk_供应商;
        private DevComponents.DotNetBar.TabControl tab_Main;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel1;
        private DevComponents.DotNetBar.TabItem tp_票;
        private DevComponents.DotNetBar.TabControlPanel tp_明细;
        private DevComponents.DotNetBar.TabItem tabItem2;
        private Common.DateInterval dtp_日期_采购明细;
        private System.Windows.Forms.CheckBox cb_供应商_采购明细;
        private Frame.MyControls.LableLine txt_供应商_采购明细;
        private DevComponents.DotNetBar.ButtonX btn_供应商_采购明细;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label8;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cb_票状态;
        private System.Windows.Forms.Label label9;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cb_票状态明细;
        private System.Windows.Forms.Label label10;
        private DevComponents.DotNetBar.Controls.TextBoxX txt_拼音码;
        private Common.MyComboBox cb_仓库;
        private Common.MyComboBox cb_仓库_明细;
        private Common.MagicQuery Query_采购明细;
        private DevComponents.DotNetBar.Controls.TextBoxX txt_拼音码明细;
        private System.Windows.Forms.Label label4;
        private Common.MagicQuery Query_采购单;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.DataGridViewTextBoxColumn 品名_采购单明细;
        private System.Windows.Forms.DataGridViewTextBoxColumn 规格_采购单明细;
        private System.Windows.Forms.DataGridViewTextBoxColumn 单位_采购单明细;
        private System.Windows.Forms.DataGridViewTextBoxColumn 数量_采购单明细;
        private System.Windows.Forms.DataGridViewTextBoxColumn 进价_采购单明细;
        private System.Windows.Forms.DataGridViewTextBoxColumn 副单位_帐;
        private System.Windows.Forms.DataGridViewTextBoxColumn 条码_帐;
        private System.Windows.Forms.DataGridViewTextBoxColumn 品牌_采购单明细;
        private System.Windows.Forms.DataGridViewTextBoxColumn 仓库名称_采购单明细;
        private DevComponents.Editors.ComboItem cbi_已审核;
        private DevComponents.Editors.ComboItem cbi_已完成;
        private DevComponents.Editors.ComboItem cbi_全部;
        private DevComponents.Editors.ComboItem cbi_已审核2;
        private DevComponents.Editors.ComboItem cbi_已完成2;
        private DevComponents.Editors.ComboItem cbi_全部2;
        private DevComponents.Editors.ComboItem cbi_草稿;
        private DevComponents.Editors.ComboItem cbi_草稿2;
        private DevComponents.DotNetBar.ButtonX btn_打印;
        private System.Windows.Forms.DataGridViewTextBoxColumn 商品ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn 录入日期;
        private System.Windows.Forms.DataGridViewTextBoxColumn 交货日期;
        private System.Windows.Forms.DataGridViewTextBoxColumn 票号;
        private System.Windows.Forms.DataGridViewTextBoxColumn 单据号_明细;
        private System.Windows.Forms.DataGridViewTextBoxColumn 品名;
        private System.Windows.Forms.DataGridViewTextBoxColumn 规格;
        private System.Windows.Forms.DataGridViewTextBoxColumn 单位;
        private System.Windows.Forms.DataGridViewTextBoxColumn 数量;
        private System.Windows.Forms.DataGridViewTextBoxColumn 已入库;
        private System.Windows.Forms.DataGridViewTextBoxColumn 未入库;
        private System.Windows.Forms.DataGridViewTextBoxColumn 进价;
        private System.Windows.Forms.DataGridViewTextBoxColumn 供应商;
        private System.Windows.Forms.DataGridViewTextBoxColumn 地址_明细;
        private System.Windows.Forms.DataGridViewTextBoxColumn 品牌;
        private System.Windows.Forms.DataGridViewTextBoxColumn 采购员;
        private System.Windows.Forms.DataGridViewTextBoxColumn 操作员_明细;
        private System.Windows.Forms.DataGridViewTextBoxColumn 仓库;
        private System.Windows.Forms.DataGridViewTextBoxColumn 备注;
        private System.Windows.Forms.DataGridViewTextBoxColumn 条码;
        private System.Windows.Forms.DataGridViewTextBoxColumn 分类;
        private System.Windows.Forms.DataGridViewTextBoxColumn 商品备注;
        private System.Windows.Forms.DataGridViewTextBoxColumn 订单票ID_采购订单;
        private System.Windows.Forms.DataGridViewTextBoxColumn 供应商ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn 录入日期_采购订单;
        private System.Windows.Forms.DataGridViewTextBoxColumn 交货日期_采购订单;
        private System.Windows.Forms.DataGridViewTextBoxColumn 票号_采购订单;
        private System.Windows.Forms.DataGridViewTextBoxColumn 单据号;
        private System.Windows.Forms.DataGridViewTextBoxColumn 名称_采订购单;
        private System.Windows.Forms.DataGridViewTextBoxColumn 地址;
        private System.Windows.Forms.DataGridViewTextBoxColumn 品种数_采购订单;
        private System.Windows.Forms.DataGridViewTextBoxColumn 订单金额_采购订单;
        private System.Windows.Forms.DataGridViewTextBoxColumn 采购员_采购单;
        private System.Windows.Forms.DataGridViewTextBoxColumn 操作员;
        private System.Windows.Forms.DataGridViewTextBoxColumn 仓库名称_采购单;
        private System.Windows.Forms.DataGridViewTextBoxColumn 备注_采购订单;

        public FrmQ_采购订单查询()
        {
            InitializeComponent();
        }

        private void FrmQ_采购查询_Load(object sender, EventArgs e)
        {
            // Rights are read before myInit so the column and warehouse restrictions are in place
            // before the first query fills the grids.
            this._IsHave_进价利润查看权 = biz_Right.os_NowOperatorRights.HaveRight("业务权限", "进价利润查看"); //确定 进价利润 查看权

            this._ISHave_全仓库查询权 = biz_Right.os_NowOperatorRights.HaveRight("业务权限", "全仓库查询");

            if(!this._IsHave_进价利润查看权)
            {
                this.dgv_全部明细.Columns["进价"].Visible = false;
                this.dgvToolButton_采购明细.NoShowColumns += "进价";
                // The column is removed from dgv_明细, not just hidden, so any later lookup of
                // Columns["进价"] on that grid returns null.
                this.dgv_明细.Columns.Remove("进价");
            }

            // Both condition builders call SelectedItem.ToString(), which throws if nothing is
            // selected, so index 0 must be chosen before myInit runs the first queries.
            cb_票状态.SelectedIndex = 0;
            cb_票状态明细.SelectedIndex = 0;

            myInit();
        }
        /// <summary>
        /// 初始化界面
        /// </summary>
        private void myInit()
        {
            // "全部" is the text that both condition builders treat as no warehouse filter, so this
            // is the default.
            cb_仓库_明细.Text = "全部";
            this.cb_仓库.Text = "全部";

            if(_ISHave_全仓库查询权==false)
            {
                // A LimitLibID of 0 leaves both combos enabled and on 全部; any other value selects
                // that warehouse, so the combo text is no longer 全部 and the DepartmentID filter
                // applies.
                if (Frame.global_Set.LimitLibID != 0)
                {
                    cb_仓库_明细.Enabled = false;
                    this.cb_仓库.Enabled = false;
                    object departmentId = Frame.global_Set.LimitLibID;
                    cb_仓库_明细.SelectedValue = departmentId;
                    this.cb_仓库.SelectedValue = departmentId;
                }
            }

            this.dgv_票.ReadOnly = false;//允许复制
            this.dgv_明细.ReadOnly = false;
            this.dgv_全部明细.ReadOnly = false;

            // Starts the range one month back, cut to midnight, and ends it at the current moment.
            // AddMonths clamps the day, so a run on the 31st gives the last day of the previous
            // month if that month is shorter.
            DateTime dtBegin = Convert.ToDateTime(DateTime.Now.AddMonths(-1).ToString("yyyy-MM-dd") + " 00:00:00");
            this.dtp_日期_采购明细._BeginDate = dtBegin;
            this.dtp_日期_采购单._BeginDate = dtBegin;

            DateTime dtEnd = DateTime.Now;
            this.dtp_日期_采购明细._EndDate = dtEnd;
            this.dtp_日期_采购单._EndDate = dtEnd;

           // Both queries run only after the dates are set, so the first results use the one-month
           // window.
           this.RefreshData_Piao();
           
           this.RefreshData_AllMingXi();

            Query_采购单.refresh_Dgv所有列();
            Query_采购明细.refresh_Dgv所有列();
        }
        private void RefreshData_Piao()//刷新 采购单的数据
        {
            // The condition string is appended by the query method; a null result clears the
            // header grid, its line grid and the totals line.
            System.Data.DataSet ds = new Parameters.db_Piao_In_Order().Select_到期订单(this.getPiaoCond());

            if (ds != null)
            {
                this.dgv_票.DataSource = ds.Tables[0];

                //刷新 统计金额
                this.txt_票合计.Text = "票数:" + this.dgv_票.RowCount.ToString()
                    + "  品种数:" + Frame.CommFun.GetSumFrom_Dgv(this.dgv_票, "品种数_采购订单", "").ToString()
                    + "  金额:" + Frame.CommFun.GetSumFrom_Dgv(this.dgv_票, "订单金额_采购订单", "").ToString("0.00")
                    + "元";
            }
            else
            {
                this.dgv_票.DataSource = null;

                this.dgv_明细.DataSource = null;

                this.txt_票合计.Text = "";
            }

            // This text is handed to the grid tool button as its header, and the totals line
            // becomes its footer.
            string mySql = " and i.InDate >= '" + this.dtp_日期_采购单._BeginDate.ToString("yyyy-MM-dd") + "' and i.InDate <= '" + this.dtp_日期_采购单._EndDate.ToString("yyyy-MM-dd");

            this.dgvToolButton_采购查询.TheHeaderText = mySql;

            this.dgvToolButton_采购查询.TheEndText = this.txt_票合计.Text;
        }

        /// <summary>
        /// Every clause starts with "and", so the fragment can only follow an existing WHERE
        /// condition; the status clause is added only when the selected item is not 全部.
        /// </summary>
        private string getPiaoCond() //采购单 查询条件
        {
            string mySql = "";

            if (this.cb_票状态.SelectedItem.ToString() != "全部")
            {
                mySql = " And OrderCheck = '" + this.cb_票状态.SelectedItem.ToString() + "'";
            }

            // The parts concatenate to the status clause followed by indate between the two dates,
            // each written as yyyy-MM-dd with the time part dropped.
            string[] strArr = new string[6];
            strArr[0]=mySql;
            strArr[1] = " and indate >= \' ";
            strArr[2] = this.dtp_日期_采购单._BeginDate.ToString("yyyy-MM-dd");
            strArr[3] = "' and indate <= '";
            strArr[4] = this.dtp_日期_采购单._EndDate.ToString("yyyy-MM-dd");
            strArr[5] = "'";

            mySql = string.Concat(strArr);

            if (this.chk_供应商.Checked == true)
            {
                if(this.txt_供应商.Text.Trim()!="")
                {
                    mySql += " AND SupplierID = " + this._oSupplier_采购单.供应商ID.ToString();
                }
            }

            if (this.txt_拼音码.Text.Trim() != "")
            {
                // Doubling apostrophes keeps the typed text inside the SQL literal; a single
                // trailing % makes this a prefix match, so "zs" matches codes beginning with zs.
                mySql += " AND pinyincode LIKE '" + this.txt_拼音码.Text.Trim().Replace("'", "''") + "%'";
            }

            if(this.cb_仓库.Text.Trim()!="全部")
            {
                // SelectedValue holds the warehouse ID; the filter is skipped only when the combo
                // text is exactly 全部.
                mySql +=" and DepartmentID = "+Convert.ToInt32(this.cb_仓库.SelectedValue);
            }

            // The filter builder's result is appended after a bare "and", so it must return a
            // complete condition.
            mySql += " and " + Query_采购单.getWhere();

            return mySql;
        }

        /// <summary>
        /// Builds the same clause sequence as getPiaoCond but from the line-search controls and
        /// _oSupplier_采购明细, so the two searches filter independently.
        /// </summary>
        private string getMingXiCond() //采购明细 查询条件
        {
            string mySql = "";

            if (this.cb_票状态明细.SelectedItem.ToString() != "全部")
            {
                mySql = " And OrderCheck = '" + this.cb_票状态明细.SelectedItem.ToString() + "'";
            }

            string[] strArr = new string[6];
            strArr[0] = mySql;
            strArr[1] = " and indate >= '";
            strArr[2] = this.dtp_日期_采购明细._BeginDate.ToString("yyyy-MM-dd");
            strArr[3] = "' and indate <= '";
            strArr[4] = this.dtp_日期_采购明细._EndDate.ToString("yyyy-MM-dd");
            strArr[5] = "'";

            mySql = string.Concat(strArr);

            if (this.cb_供应商_采购明细.Checked == true)
            {
                if(this.txt_供应商_采购明细.Text.Trim()!="")
                {
                    // As with the header search, _oSupplier_采购明细 must be assigned whenever the
                    // text box is non-empty and the checkbox is checked.
                    mySql += " AND SupplierID = " + this._oSupplier_采购明细.供应商ID.ToString();
                }
            }

            if (this.txt_拼音码明细.Text.Trim() != "")
            {
                // With % on both sides this is a substring match, unlike the prefix match in
                // getPiaoCond: "zs" also matches codes that only contain zs in the middle.
                mySql += " AND pinyincode LIKE \'%" + this.txt_拼音码明细.Text.Trim().Replace("'", "''") + "%\'";
            }

            if(this.cb_仓库_明细.Text.Trim()!="全部")
            {
                mySql += " and DepartmentID = " + Convert.ToInt32(this.cb_仓库_明细.SelectedValue);
            }

            mySql += " and " + Query_采购明细.getWhere();
            return mySql;
            
        }

        private void RefreshData_MingXi() //刷新 明细  单票的 DGV数据
        {
            // Loads lines only for the header row under the cursor; with no current row the line
            // grid is emptied.
            if (this.dgv_票.CurrentRow != null)//显示明细的信息
            {
                // The header's 订单票ID_采购订单 cell, converted to int, selects every row of that order
                // from v_采购订单明细.
                System.Data.DataSet ds = Frame.Database.base_db.dbFunction.GetDataSet("select * from v_采购订单明细 where 订单票ID = " + Convert.ToInt32(this.dgv_票.CurrentRow.Cells["订单票ID_采购订单"].Value));//显示 单票全部的订单信息

                this.dgv_明细.DataSource = (ds != null) ? ds.Tables[0] : null;
            }
            else
            {
                this.dgv_明细.DataSource = null;
            }

        }

        private void btn_供应商1_Click(object sender, EventArgs e)
        {
            // Both supplier buttons share one handler, btn_供应商_采购明细_Click, rather than each having
            // its own selection logic.
            this.btn_供应商_采购明细_Click(sender, e);


        }

        private void cb_供应商_采购明细_CheckedChanged(object sender, EventArgs e)
        {
            // Checking or unchecking the supplier filter reruns the line search right away.
            this.RefreshData_AllMingXi();
        }

       

        /// <summary>
        /// A status change in the line search reruns that search with the new OrderCheck clause.
        /// </summary>
        private void cb_票状态_明细_TextChanged(object sender, EventArgs e)
        {
            this.RefreshData_AllMingXi();
        }

        private void cb_仓库_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Changing the header warehouse reruns the header query, so the DepartmentID filter
            // takes effect at once.
            this.RefreshData_Piao();
        }

        private void cb_仓库_明细_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Changing the line-search warehouse reruns the line search with the new DepartmentID
            // filter.
            this.RefreshData_AllMingXi();
        }
    }
}
