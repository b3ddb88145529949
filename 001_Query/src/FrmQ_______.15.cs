/*
 * A sales-order query form: on load it reads two operator rights, presets the status combos and
 * calls myInit, which sets default dates and runs both queries. The order grid dgv_票 is filled
 * from getPiaoCond, and its current row drives the line grid dgv_明细 through RefreshData_MingXi. A
 * separate grid, dgv_全部明细, lists all lines using getMingXiCond. Both condition builders assemble
 * SQL WHERE text from the controls, from _oCustomer (set by the customer picker) and from the
 * Query_ components' getWhere output.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Common;
using Frame;
using DevComponents.DotNetBar.Controls;
using Parameters;
using AxgrproLib;

namespace Query
{
	public partial class FrmQ_销售订单查询 : FrmBaseFrame
	{
        public FrmQ_销售订单查询()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Rights are read and the combos given an index before myInit runs, because myInit checks
        /// the warehouse right and the queries it starts call SelectedValue.ToString() on both
        /// combos.
        /// </summary>
        private void FrmQ_销售查询_Load(object sender, EventArgs e)
        {
            this._IsHave_进价利润查看权 = biz_Right.os_NowOperatorRights.HaveRight("业务权限", "进价利润查看");
            this._ISHave_全仓库查询权 = biz_Right.os_NowOperatorRights.HaveRight("业务权限", "全仓库查询");
            cb_票状态.SelectedIndex = 0;
            this.cb_票状态明细.SelectedIndex = 0;
            this.myInit();
        }
        /*********************
         * 变量初始化
         * 
         * 
         * ***********/
        private void myInit()
        {
            this.cb_仓库_明细.Text = "";
            // Without the all-warehouse right and with a nonzero LimitLibID, the line-warehouse
            // combo is fixed to that warehouse; a LimitLibID of 0 leaves it open.
            if (_ISHave_全仓库查询权 == false)
            {
                if (global_Set.LimitLibID != 0)
                {
                    this.cb_仓库_明细.Enabled = false;
                    this.cb_仓库_明细.SelectedValue = global_Set.LimitLibID;
                }
            }

            // Turning automatic columns off keeps each grid to its designer-defined columns.
            this.dgv_票.AutoGenerateColumns = false;
            this.dgv_明细.AutoGenerateColumns = false;
            this.dgv_全部明细.AutoGenerateColumns = false;

            // Both pickers default to midnight one month back until now, e.g. 15 March 14:00 gives
            // 15 February 00:00 to 15 March 14:00; the queries format only the yyyy-MM-dd part.
            this.dtp_日期_采购明细._BeginDate = this.dtp_日期1._BeginDate = Convert.ToDateTime(DateTime.Now.AddMonths(-1).ToString("yyyy-MM-dd") + " 00:00:00");
            this.dtp_日期_采购明细._EndDate = this.dtp_日期1._EndDate = DateTime.Now;

            this.RefreshData_Piao();
            this.RefreshData_AllMingXi();
            this.Query_销售单.refresh_Dgv所有列();
            this.Query_销售明细.refresh_Dgv所有列();
        }


		private string getPiaoCond()
		{
			string cond = "";

			string[] strs = new string[5];
			strs[0] = " (Date between '";
			strs[1] = this.dtp_日期1._BeginDate.ToString("yyyy-MM-dd");
			strs[2] = "' and '";
			strs[3] = this.dtp_日期1._EndDate.ToString("yyyy-MM-dd");
			strs[4] = "')";
			cond = string.Concat(strs);

			// The value " 作废 " adds no IsInvalided clause; any other selected value is inserted as
			// the comparison value.
			if (this.cb_票状态.SelectedValue.ToString() != " 作废 ")
			{
				cond += " and (IsInvalided = " + this.cb_票状态.SelectedValue.ToString() + ") ";
			}
			// The customer clause needs both the box checked and non-blank text, but it takes the
			// ID from _oCustomer, not from the typed text.
			if (this.chk_顾客.Checked)
			{
				if (this.txt_顾客.Text.Trim() != "")
				{
					cond += " and CorresspondenceUnitId = " + this._oCustomer.顾客ID.ToString();
				}
			}
			if (this.txt_拼音码.Text.Trim() != "")
			{
				// Single quotes are doubled so the typed text stays inside the SQL string literal.
				cond += " and 顾客ID in (select 顾客ID from tb_Customer where 拼音码 like '%" + this.txt_拼音码.Text.Trim().Replace("'", "''") + "%')";
			}
			if (this._ISHave_全仓库查询权 == false)
			{
				if (global_Set.LimitLibID != 0)
				{
					cond += " and StockId = " + global_Set.LimitLibID.ToString();
				}
			}
			// Whatever getWhere returns is joined with " and ", so it has to be a complete
			// predicate.
			cond += " and " + this.Query_销售单.getWhere();

			return cond;
		}

		private string getMingXiCond()
		{
			string cond = "";

			if (this.cb_票状态明细.SelectedValue.ToString() != " 作废 ")
			{
				cond = " (IsInvalided = " + this.cb_票状态明细.SelectedValue.ToString() + ") ";
			}

			string[] strs = new string[6];
			strs[0] = cond;
			// With the status clause absent, " 1=1" gives the following " and" a left operand,
			// e.g. " 1=1 and  (Date between '...' and '...')".
			strs[1] = (cond == "" ? " 1=1" : "") + " and  (Date between '";
			strs[2] = this.dtp_日期_采购明细._BeginDate.ToString("yyyy-MM-dd");
			strs[3] = "' and '";
			strs[4] = this.dtp_日期_采购明细._EndDate.ToString("yyyy-MM-dd");
			strs[5] = "')";
			cond = string.Concat(strs);

			if (this.chk_顾客_采购明细.Checked)
			{
				if (this.txt_顾客_采购明细.Text.Trim() != "")
				{
					cond += " and CorresspondenceUnitId = " + this._oCustomer.顾客ID.ToString();
				}
			}
			if (this.txt_拼音码_销售明细.Text.Trim() != "")
			{
				cond += " and (PinYinStr_code LIKE '%" + this.txt_拼音码_销售明细.Text.Trim().Replace("'", "''") + "%') ";
			}
			// The combo text decides whether to filter; the warehouse ID itself comes from
			// SelectedValue.
			if (cb_仓库_明细.Text.Trim() != "")
			{
				cond += " and StockId = " + Convert.ToInt32(this.cb_仓库_明细.SelectedValue);
			}
			cond += " and " + this.Query_销售明细.getWhere();

			return cond;
		}

		private void RefreshData_Piao()
		{
			db_Piao_Out_Order db = new db_Piao_Out_Order();
			// A null dataset clears both grids, since the line grid depends on a selected order
			// row.
			DataSet ds = db.SelectPiaoInfoByCond(this.getPiaoCond());
			if (ds != null)
			{
				this.dgv_票.DataSource = ds.Tables[0];
				// The summary shows the row count, the sum of 总数量 and the sum of 总金额 formatted as
				// currency.
				this.txt_票合计.Text = "票数=" + this.dgv_票.RowCount.ToString() + "  数量=" + Frame.CommFun.GetSumFrom_Dgv(this.dgv_票, "总数量", "").ToString() + "  金额=" + Frame.CommFun.GetSumFrom_Dgv(this.dgv_票, "总金额", "").ToString("c2") + " ";
			}
			else
			{
				this.dgv_票.DataSource = null;
				this.dgv_明细.DataSource = null;
				this.txt_票合计.Text = "";
			}
            string condstr = "where (a.Date between '" +
              this.dtp_日期1._BeginDate.ToString("yyyy-MM-dd") + "' and '" +
              this.dtp_日期1._EndDate.ToString("yyyy-MM-dd");
            // The toolbar button receives the date condition as header text and the summary as end
            // text.
            this.dgvToolButton_销售单.TheHeaderText = condstr;
			this.dgvToolButton_销售单.TheEndText = this.txt_票合计.Text;
		}

		private void RefreshData_MingXi()
		{
            // A missing current row or the new-row placeholder has no 主ID, so the line grid is
            // cleared instead.
            if (this.dgv_票.CurrentRow == null) { this.dgv_明细.DataSource = null; return; }
            if (this.dgv_票.CurrentRow.IsNewRow) { this.dgv_明细.DataSource = null; return; }
			try
			{
                db_Zhang_Out_Order db = new db_Zhang_Out_Order();
				DataSet ds = Frame.Database.base_db.dbFunction.GetDataSet("select * from view_Zhang_Out_Order where 订单票ID = " + Convert.ToInt32(this.dgv_票.CurrentRow.Cells["主ID"].Value));
                if (ds != null) { this.dgv_明细.DataSource = ds.Tables[0]; } else { this.dgv_明细.DataSource = null; }
			}
			catch (Exception ex)
			{ 
                // Failures are shown in a message box and not passed on to the selection event.
                MessageBox.Show(ex.Message); 
            }
		}
		private void RefreshData_AllMingXi()
		{
            db_Piao_Out_Order db = new db_Piao_Out_Order();
			DataSet ds = db.selectPiaoZhangByCond(this.getMingXiCond(), 0);
			if (ds != null)
			{
				this.dgv_全部明细.DataSource = ds.Tables[0];
				this.txt_明细合计.Text = "行数=" + dgv_全部明细.RowCount.ToString() + "   票数=" + Frame.CommFun.GetSumFrom_Dgv(this.dgv_全部明细, "数量", "").ToString("c2") + "  金额=" + Frame.CommFun.GetSumFrom_Dgv(this.dgv_全部明细, "金额", "").ToString("c2");
			}
			else
			{
				this.dgv_全部明细.DataSource = null;
				this.txt_明细合计.Text = "";
			}
            string condstr = "where (a.Date between '" +
              this.dtp_日期_采购明细._BeginDate.ToString("yyyy-MM-dd") + "' and '" +
              this.dtp_日期_采购明细._EndDate.ToString("yyyy-MM-dd");
            this.dgvToolButton_销售明细.TheHeaderText = condstr;
			this.dgvToolButton_销售明细.TheEndText = this.txt_明细合计.Text;
		}
		private void btn_供应商_Click(object sender, EventArgs e)
		{
			FrmD_ChooseCustomer frm = new FrmD_ChooseCustomer();
			frm._Allow_添加顾客 = false;
			frm.ShowDialog();
			// If the picker returns no customer, the earlier choice and text are kept.
			if (frm.oCustomer != null)
			{
				this._oCustomer = frm.oCustomer;


                this.txt_顾客.Text = this._oCustomer.顾客名称;
			}
		}

        private void dgv_票_SelectionChanged(object sender, EventArgs e)
        {
            // Every selection change reloads the lines for the newly current order.
            this.RefreshData_MingXi();
        }
        
	}
}
