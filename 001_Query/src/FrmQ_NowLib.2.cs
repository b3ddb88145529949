/*
 * Partial query form that loads three tabbed views: overstocked goods, totals grouped by category
 * or warehouse, and current stock. Each loader builds a filter string, binds the resulting table
 * to its grid and writes a count-and-sum summary to a text box and the matching toolbar button.
 * Switching tabs loads a view only while its grid is empty. The serial-number and picture buttons
 * read the current row of the detail or summary grid, depending on which query radio is checked.
 */
namespace Query
{
	using DevComponents.DotNetBar;
	using Frame;
	using Common;
	using Parameters;
	using System;
	using System.Data;
	using System.Runtime.CompilerServices;
	using System.Windows.Forms;

	public partial class FrmQ_NowLib : FrmBaseFrame
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void refreshData_积压商品()
		{
			// Non-numeric text in either box makes Convert throw before any query runs.
			decimal 库存数 = Convert.ToDecimal(this.txt_库存数.Text);
			int 天数 = Convert.ToInt32(this.txt_天数积压.Text);
			// Keeps rows whose z_ck_tygs date is on or after the cutoff and whose kc_ljsl is at
			// most the stock threshold; with 天数 = 30 the cutoff is the date thirty days before
			// today, in yyyy-MM-dd form.
			string text = " and z_ck_tygs >='" + DateTime.Now.AddDays((double)(-天数)).ToString("yyyy-MM-dd") + "' and kc_ljsl <= " + 库存数.ToString();
			// When the warehouse combo shows "0", no warehouse filter is added.
			if (this.cb_仓库.Text != "0")
			{
				text = text + " and z_ck_cpid = " + Convert.ToInt32(this.cb_仓库.SelectedValue).ToString();
			}
			DataSet dataSet = new db_NowLib().Query_滞销品(text, "");
			if (dataSet != null)
			{
				this.dgv_积压商品.DataSource = dataSet.Tables[0];
				// The summary is the row count plus the summed 数量 column; "n0" gives thousand
				// separators and no decimals.
				this.txt_合计积压.Text = this.dgv_积压商品.Rows.Count.ToString() + " 合计数量:" + CommFun.GetSumFrom_Dgv(this.dgv_积压商品, "数量", "").ToString("n0");
				// The cost total is appended only for operators holding the 查看进价 right.
				if (biz_Right.os_NowOperatorRights.HaveRight("业务权限", "查看进价"))
				{
					this.txt_合计积压.Text = this.txt_合计积压.Text + " 合计进价:" + CommFun.GetSumFrom_Dgv(this.dgv_积压商品, "成本金额", "").ToString("n0");
				}
			}
			else
			{
				this.dgv_积压商品.DataSource = null;
				this.txt_合计积压.Text = null;
			}
			// Runs on both branches, so a failed query also clears the button's text.
			this.btn_工具积压.TheEndText = this.txt_合计积压.Text;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void refreshData_分组统计()
		{
			// The first column's header shows the selected grouping value.
			this.dgv_分组统计.Columns[0].HeaderCell.Value = this.cb_分组.SelectedValue.ToString();
			string strWhere = "";
			string strSql = "SELECT tlb_gy_fl [大类], gy_flmc [名称], SUM(ck_lszlpc) [零售价总额], SUM(ck_hsje) [进货价总额], SUM(ck_ckpc) [数量] FROM tlb_ck_spck INNER JOIN tlb_gy_spda ON tlb_ck_spck.tlb_gy_gsid = tlb_gy_spda.tlb_gy_gsid INNER JOIN tlb_gy_spfl ON tlb_gy_spda.tlb_gy_fl = tlb_gy_spfl.gy_spfl WHERE 1 = 1";
			// The warehouse limit goes into both strings, because each grouping branch uses a
			// different one.
			if (!this._ISHave_全仓库查询权 && global_Set.LimitLibID != 0)
			{
				strWhere = strWhere + " and z_ck_cpid = " + global_Set.LimitLibID.ToString();
				strSql = strSql + " and z_ck_cpid = " + global_Set.LimitLibID.ToString();
			}
			DataTable dataTable = null;
			// A value of "0" groups by product category; "2" groups by warehouse. Any other value
			// leaves dataTable null, which clears the grid.
			if (this.cb_分组.SelectedValue.ToString() == "0")
			{
				DataSet dsGroup = Frame.Database.base_db.dbFunction.GetDataSet(strSql + " GROUP BY tlb_gy_fl, gy_flmc");
				dataTable = dsGroup == null ? null : dsGroup.Tables[0];
			}
			else if (this.cb_分组.SelectedValue.ToString() == "2")
			{
				// The warehouse grouping uses the db_NowLib query and only the collected filter,
				// not strSql.
				DataSet dataSet = new db_NowLib().Select_仓库分组(" where 1 = 1" + strWhere + " group by NowLib.仓库ID");
				if (dataSet != null)
				{
					dataTable = dataSet.Tables[0];
				}
			}
			if (dataTable != null)
			{
				this.dgv_分组统计.DataSource = dataTable;
				this.txt_合计分组.Text = this.dgv_分组统计.RowCount.ToString() + " 合计数量:" + CommFun.GetSumFrom_Dgv(this.dgv_分组统计, "数量", "").ToString("n0");
				if (biz_Right.os_NowOperatorRights.HaveRight("业务权限", "查看进价"))
				{
					this.txt_合计分组.Text = this.txt_合计分组.Text + " 合计进价:" + CommFun.GetSumFrom_Dgv(this.dgv_分组统计, "进货价总额", "").ToString("n0");
				}
			}
			else
			{
				this.dgv_分组统计.DataSource = null;
				this.txt_合计分组.Text = null;
			}
			this.btn_工具.TheEndText = this.txt_合计分组.Text;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void cb_分组_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.refreshData_分组统计();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void tabControl1_SelectedTabChanged(object sender, TabStripTabChangedEventArgs e)
		{
			// Each tab is loaded lazily, and only while its grid has no rows.
			if (this.tabControl1.SelectedTab == this.tabItem1)
			{
				if (this.dgv_明细.Rows.Count < 1)
				{
					this.RefreshData();
				}
			}
			else if (this.tabControl1.SelectedTab == this.tabItem2)
			{
				if (this.dgv_积压商品.Rows.Count < 1)
				{
					this.refreshData_积压商品();
				}
			}
			else if (this.tabControl1.SelectedTab == this.tabItem3)
			{
				if (this.dgv_分组统计.Rows.Count < 1)
				{
					// Loading comes from the SelectedIndexChanged handler that this assignment
					// triggers.
					this.cb_分组.SelectedIndex = 0;
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void btn_序列号_Click(object sender, EventArgs e)
		{
			string strValues = "";
			int num = 0;
			int num2 = 0;
			string strWhere = "";
			if (this.radio_明细查询.Checked)
			{
				// EndEdit commits any pending cell edit before the row's values are read.
				this.dgv_明细.EndEdit();
				if (this.dgv_明细.RowCount < 1 || this.dgv_明细.CurrentRow == null)
				{
					return;
				}
				// In detail mode the tlb_gy_gsid cell feeds the tlb_gy_spid filter, alongside the
				// row's warehouse ID.
				num = Convert.ToInt32(this.dgv_明细.CurrentRow.Cells["tlb_gy_gsid"].Value);
				num2 = Convert.ToInt32(this.dgv_明细.CurrentRow.Cells["tlb_ck_id"].Value);
				if (num2 > 0 || num > 0)
				{
					strWhere = " and tlb_gy_spid = " + num.ToString() + " and tlb_ck_id = " + num2.ToString();
				}
			}
			else
			{
				this.dgv_汇总.EndEdit();
				if (this.dgv_汇总.RowCount < 1 || this.dgv_汇总.CurrentRow == null)
				{
					return;
				}
				num = Convert.ToInt32(this.dgv_汇总.CurrentRow.Cells["tlb_gy_spid"].Value);
				if (num > 0)
				{
					strWhere = " and tlb_gy_spid = " + num.ToString();
				}
			}
			// With no usable ID the dialog still opens, with an empty serial list.
			if (strWhere != "")
			{
				os_NowLib_serial serials = biz_NowLib_serial.Query_osByCond(" 1 = 1" + strWhere);
				if (serials != null)
				{
					o_NowLib_serial[] objs = serials.objs;
					for (int i = 0; i < objs.Length; i++)
					{
						// Each serial is prefixed with a space, so the string starts with one.
						strValues = strValues + " " + objs[i].序列号;
					}
				}
			}
			FrmD_QuerySerial frmD_QuerySerial = new FrmD_QuerySerial();
			frmD_QuerySerial._str_序列号 = strValues;
			frmD_QuerySerial.ShowDialog();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void btn_显示图片_Click(object sender, EventArgs e)
		{
			// The picture window is created once, owned by this form and reused afterwards.
			if (this._FrmD_商品图片 == null)
			{
				this._FrmD_商品图片 = new FrmD_商品图片();
				this._FrmD_商品图片._groupName = this.GetType().FullName;
				this.AddOwnedForm(this._FrmD_商品图片);
			}
			if (this.radio_汇总查询.Checked)
			{
				// An empty ID is passed when the grid has no current row.
				this._FrmD_商品图片.Show_图片((this.dgv_汇总.CurrentRow == null) ? "" : Convert.ToInt32(this.dgv_汇总.CurrentRow.Cells["tlb_gy_spid"].Value).ToString());
			}
			else
			{
				this._FrmD_商品图片.Show_图片((this.dgv_明细.CurrentRow == null) ? "" : Convert.ToInt32(this.dgv_明细.CurrentRow.Cells["tlb_gy_gsid"].Value).ToString());
			}
			this._FrmD_商品图片.Visible = true;
			// Focus returns to the query form so the grid keeps keyboard input.
			this.Activate();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void dgv_明细_CurrentCellChanged(object sender, EventArgs e)
		{
			// Re-running the click makes an open picture window follow the selection; a hidden or
			// unopened window is left alone.
			if (this._FrmD_商品图片 != null && this._FrmD_商品图片.Visible)
			{
				this.btn_显示图片.PerformClick();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void dgv_汇总_CurrentCellChanged(object sender, EventArgs e)
		{
			if (this._FrmD_商品图片 != null && this._FrmD_商品图片.Visible)
			{
				this.btn_显示图片.PerformClick();
			}
		}
	}
}
