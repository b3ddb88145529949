/*
 * Loads the salesperson report's commission grids from database queries filtered by the date
 * picker's range, and writes summary text beside each grid. Refresh_按收款后单据的利润 fills the commission
 * grid, then ComputeDgv_销售提成 derives each row's commission from the mode held in _Type_提成方式.
 * Selecting a row in the single-item grid loads its detail grid. Refresh_销售票 loads sales tickets
 * for the current commission row, using the condition from getCond_销售票. When a query returns null,
 * the grid is cleared along with its summary text.
 */
using Common;
using Frame;
using Parameters;
using System;
using System.Data;
using System.Windows.Forms;

namespace Query
{
	public partial class FrmQ_业务员报表 : FrmBaseFrame
	{
		/// <summary>
		/// Does nothing until the form's _IsInitOk flag is set.
		/// </summary>
		private void Refresh_按收款后单据的利润()
		{
			if (!this._IsInitOk)
			{
				return;
			}
			// The condition joins fixed text fragments with the begin and end dates, each
			// formatted as yyyyMMdd, in a fixed order.
			string[] array = new string[9];
			array[0] = "";
			array[1] = this.dtp_日期1._BeginDate.ToString("yyyyMMdd");
			array[2] = "";
			array[3] = this.dtp_日期1._EndDate.ToString("yyyyMMdd");
			array[4] = "'";
			array[5] = this.dtp_日期1._BeginDate.ToString("yyyyMMdd");
			array[6] = "";
			array[7] = this.dtp_日期1._EndDate.ToString("yyyyMMdd");
			array[8] = "";
			string str = string.Concat(array);
			DataSet dataSet = (DataSet)new db_Piao_Out().Select_按收款后单据的利润(str);
			if (dataSet == null)
			{
				this.dgv_销售提成.DataSource = null;
				this.txt_合计_销售提成.Text = "";
				this.txt_销售票.Text = "";
			}
			else
			{
				this.dgv_销售提成.DataSource = dataSet.Tables[0];
				this.txt_合计_销售提成.Text = "记录数:" + this.dgv_销售提成.Rows.Count + "";
			}
			// Runs even after the grid was cleared, so every call ends with a recompute.
			this.ComputeDgv_销售提成();
		}

		private void ComputeDgv_销售提成()
		{
			// For each row the commission is numerator / 销售总额合计 * 100. For example, 订单金额 500 over
			// a total of 2000 in 按总金额 mode gives 25.
			for (int index = 0; index < this.dgv_销售提成.Rows.Count; index++)
			{
				DataGridViewRow row = this.dgv_销售提成.Rows[index];
				decimal totalAmount = Convert.ToDecimal(row.Cells["订单金额"].Value);
				decimal profit = 0m;
				// The profit and limit-price columns are optional; when a column is absent its
				// value stays 0, so the commission becomes 0.
				if (this.dgv_销售提成.Columns.Contains("优惠后利润"))
				{
					profit = Convert.ToDecimal(row.Cells["优惠后利润"].Value);
				}
				decimal salesTotal = Convert.ToDecimal(row.Cells["销售总额合计"].Value);
				decimal normalPrice = 0m;
				if (this.dgv_销售提成.Columns.Contains("普通限价"))
				{
					normalPrice = Convert.ToDecimal(row.Cells["普通限价"].Value);
				}
				// A zero total gives commission 0, which avoids a divide-by-zero error.
				if (salesTotal == 0m)
				{
					row.Cells["销售提成"].Value = 0;
				}
				else if (this._Type_提成方式 == FrmQ_业务员报表.Type_提成计算.按总金额)
				{
					row.Cells["销售提成"].Value = totalAmount / salesTotal * 100m;
				}
				else if (this._Type_提成方式 == FrmQ_业务员报表.Type_提成计算.按优惠后利润)
				{
					row.Cells["销售提成"].Value = profit / salesTotal * 100m;
				}
				else if (this._Type_提成方式 == FrmQ_业务员报表.Type_提成计算.按商品普通限价)
				{
					row.Cells["销售提成"].Value = normalPrice / salesTotal * 100m;
				}
				else if (this._Type_提成方式 == FrmQ_业务员报表.Type_提成计算.按收款后单据的利润)
				{
					row.Cells["销售提成"].Value = profit / salesTotal * 100m;
				}
			}
		}

		private void dgv_单品提成_SelectionChanged(object sender, EventArgs e)
		{
			if (this.dgv_单品提成.CurrentRow == null)
			{
				this.dgv_单品提成明细.DataSource = null;
				this.txt_单品合计.Text = "";
				return;
			}
			string[] array = new string[5];
			array[0] = "";
			array[1] = this.dtp_日期1._BeginDate.ToString("yyyyMMdd");
			array[2] = "";
			array[3] = this.dtp_日期1._EndDate.ToString("yyyyMMdd");
			array[4] = "";
			string cond = string.Concat(array);
			// Single quotes in the product name are doubled before being put into the condition
			// text.
			cond = cond + "" + this.dgv_单品提成.CurrentRow.Cells["品名"].Value.ToString().Replace("'", "''") + "";
			cond = cond + "";
			DataSet dataSet = (DataSet)new db_TiCheng_Setting().Select_单品明细提成金额(cond);
			if (dataSet == null)
			{
				this.dgv_单品提成明细.DataSource = null;
				this.txt_单品合计.Text = "";
				return;
			}
			this.dgv_单品提成明细.DataSource = dataSet.Tables[0];
			// Shows the row count, then the sums of the 盈亏额 and 总成本 columns, each to two decimals.
			this.txt_单品合计.Text = "" + dataSet.Tables[0].Rows.Count.ToString() + Environment.NewLine + "总额合计:" + Frame.CommFun.GetSumFrom_Dgv(this.dgv_单品提成明细, "盈亏额", "").ToString("F02") + Environment.NewLine + "利润:" + Frame.CommFun.GetSumFrom_Dgv(this.dgv_单品提成明细, "总成本", "").ToString("F02");
		}

		/// <summary>
		/// Reads CurrentRow without any check, so callers must first make sure a current row exists
		/// and that its 客退 cell is not null, as Refresh_销售票 does.
		/// </summary>
		private string getCond_销售票()
		{
			string[] array = new string[7];
			array[0] = "";
			array[1] = this.dtp_日期1._BeginDate.ToString("yyyyMMdd");
			array[2] = "' AND '";
			array[3] = this.dtp_日期1._EndDate.ToString("yyyyMMdd");
			array[4] = "";
			array[5] = this.dgv_销售提成.CurrentRow.Cells["客退"].Value.ToString().Replace("'", "''");
			array[6] = "";
			return string.Concat(array);
		}

		private void Refresh_销售票()
		{
			if (this.dgv_销售提成.CurrentRow == null)
			{
				return;
			}
			if (this.dgv_销售提成.CurrentRow.Cells["客退"].Value == null)
			{
				return;
			}
			Parameters.db_Piao_Out query = new Parameters.db_Piao_Out();
			DataSet dataSet = (DataSet)query.Select_业务员销售(this.getCond_销售票());
			if (dataSet == null)
			{
				this.dgv_销售票.DataSource = null;
				this.txt_销售票.Text = "";
				return;
			}
			this.dgv_销售票.DataSource = dataSet.Tables[0];
			this.txt_销售票.Text = "总数量:" + this.dgv_销售票.RowCount.ToString() + Environment.NewLine + "销售额:" + Frame.CommFun.GetSumFrom_Dgv(this.dgv_销售票, "销售额", "").ToString("F02") + Environment.NewLine + "盈亏额:" + Frame.CommFun.GetSumFrom_Dgv(this.dgv_销售票, "盈亏额", "").ToString("F02") + Environment.NewLine + "利润:" + Frame.CommFun.GetSumFrom_Dgv(this.dgv_销售票, "利润", "").ToString("F02") + Environment.NewLine + "总成本:" + Frame.CommFun.GetSumFrom_Dgv(this.dgv_销售票, "总成本", "").ToString("F02") + "";
			// This is a reference comparison with the combo item. In 按总金额 mode the summary stops
			// here, and the 原单总额 sum is added only for the other modes.
			if (this.cb_提成计算方式.SelectedItem == this.ci_按总金额)
			{
				return;
			}
			this.txt_销售票.Text = this.txt_销售票.Text + Environment.NewLine + "原单总额:" + Frame.CommFun.GetSumFrom_Dgv(this.dgv_销售票, "原单总额", "").ToString("F02") + "";
		}
	}
}
