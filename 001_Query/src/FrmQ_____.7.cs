/*
 * Queries stock-transfer slips and their detail lines. On load it removes cost and profit columns
 * unless the operator has the "进价利润查看" right, and removes operator columns for anyone not named
 * "admin". It then sets both date ranges to the last month and fills the slip grid and the
 * all-details grid. getPiaoCond and getMingXiCond build WHERE fragments from each tab's own
 * controls. RefreshData_Piao uses the slip fragment to fill the slip grid and its totals, and
 * RefreshData_MingXi loads the lines of the slip in the current row.
 */
using System;

namespace Query
{
	public partial class FrmQ_调库查询 : Frame.FrmBaseFrame
	{
		public FrmQ_调库查询()
		{
			this.InitializeComponent();
		}
		private void FrmQ_调库查询_Load(object sender, EventArgs e)
		{
			this.dgv_票.AutoGenerateColumns = false;
			this.dgv_明细.AutoGenerateColumns = false;
			this.dgv_全部明细.AutoGenerateColumns = false;
			// The right is kept in a field because RefreshData_Piao checks it again to decide
			// whether to add the profit sum to the totals text.
			this._IsHave_进价利润查看权 = Parameters.biz_Right.os_NowOperatorRights.HaveRight("业务权限", "进价利润查看");
			if (!this._IsHave_进价利润查看权)
			{
				this.dgv_票.Columns.Remove("利润");
				this.dgv_明细.Columns.Remove("进价");
				this.dgv_明细.Columns.Remove("利润");
				this.dgv_全部明细.Columns.Remove("进价");
				this.dgv_全部明细.Columns.Remove("利润");
			}
			// The match is exact, so any other operator name loses the operator and time columns
			// in both detail grids.
			if (Frame.global_Set.sNowOperatorName != "admin")
			{
				this.dgv_明细.Columns.Remove("操作员");
				this.dgv_明细.Columns.Remove("操作时间");
				this.dgv_全部明细.Columns.Remove("操作员");
				this.dgv_全部明细.Columns.Remove("操作时间");
			}
			this.cb_票状态.SelectedIndex = 0;
			this.cb_票状态_调库明细.SelectedIndex = 0;
			// On Access the status combos are hidden, and both condition builders ignore them and
			// filter on 出库标志=true instead.
			if (Frame.global_Set.isAccessDatabase)
			{
				this.cb_票状态_调库明细.Visible = this.cb_票状态.Visible = this.lb_票状态_调库明细.Visible = this.lb_票状态.Visible = false;
			}
			// The start is one month back at midnight, while the end keeps the current time; the
			// conditions use only the yyyy-MM-dd part of either.
			this.dtp_日期_调库单._BeginDate = Convert.ToDateTime(DateTime.Now.AddMonths(-1).ToString("yyyy-MM-dd") + " 00:00:00");
			this.dtp_日期_调库单._EndDate = DateTime.Now;
			this.dtp_日期_调库明细._BeginDate = Convert.ToDateTime(DateTime.Now.AddMonths(-1).ToString("yyyy-MM-dd") + " 00:00:00");
			this.dtp_日期_调库明细._EndDate = DateTime.Now;
			// The refreshes come after the date and combo setup because the condition builders
			// read those controls.
			this.RefreshData_Piao();
			this.RefreshData_AllMingXi();
			this.Query_调库单.refresh_Dgv所有列();
			this.Query_调库明细.refresh_Dgv所有列();
		}
		/// <summary>
		/// The result starts with " and", so it must follow a base clause such as "where 1=1", as
		/// in RefreshData_Piao.
		/// </summary>
		private string getPiaoCond()
		{
			string[] array = new string[5];
			array[0] = "  and 日期>='";
			array[1] = this.dtp_日期_调库单._BeginDate.ToString("yyyy-MM-dd");
			array[2] = "' and 日期<='";
			array[3] = this.dtp_日期_调库单._EndDate.ToString("yyyy-MM-dd");
			array[4] = "' ";
			string text = string.Concat(array);
			// 已出库 means sent out but not yet received, and 已入库 means received; any other selection
			// only requires the out flag, so it covers both.
			if (Frame.global_Set.isAccessDatabase)
			{
				text += " and 出库标志=true ";
			}
			else if (this.cb_票状态.SelectedItem == this.ci_已出库)
			{
				text += " and 出库标志=1 and 入库标志=0 ";
			}
			else if (this.cb_票状态.SelectedItem == this.ci_已入库)
			{
				text += " and 入库标志=1 ";
			}
			else
			{
				text += " and 出库标志=1 ";
			}
			// The warehouse filter applies only when its box is checked and the combo text is not
			// blank, and it compares against SelectedValue.
			if (this.chk_从仓库.Checked && this.cb_从仓库.Text.Trim() != "")
			{
				text = text + " and 调出仓库=" + this.cb_从仓库.SelectedValue.ToString();
			}
			if (this.chk_到仓库.Checked && this.cb_到仓库.Text.Trim() != "")
			{
				text = text + " and 调入仓库=" + this.cb_到仓库.SelectedValue.ToString();
			}
			// getWhere's result is appended after " and", so it has to be a complete condition on
			// its own.
			text = text + " and " + this.Query_调库单.getWhere();
			return text;
		}
		private void RefreshData_Piao()
		{
			Parameters.db_Piao_To db_Piao_To = new Parameters.db_Piao_To();
			System.Data.DataSet dataSet = db_Piao_To.SelectByCond(" where 1=1" + this.getPiaoCond());
			// With no DataSet, the slip grid, the detail grid and the totals text are all cleared
			// together.
			if (dataSet == null)
			{
				this.dgv_票.DataSource = null;
				this.dgv_明细.DataSource = null;
				this.txt_票合计.Text = "";
			}
			else
			{
				this.dgv_票.DataSource = dataSet.Tables[0];
				// The totals come from the rows now in the grid, giving a row count and the sum of
				// the 调库金额 column.
				this.txt_票合计.Text = string.Concat("行数:", this.dgv_票.RowCount.ToString(), " 金额:", Frame.CommFun.GetSumFrom_Dgv(this.dgv_票, "调库金额", "").ToString());
				if (this._IsHave_进价利润查看权)
				{
					this.txt_票合计.Text = string.Concat(this.txt_票合计.Text, " 利润:", Frame.CommFun.GetSumFrom_Dgv(this.dgv_票, "利润", "").ToString("0.00"), "元");
				}
			}
			// The header shows the date range and the footer repeats the totals text, both for the
			// grid's tool button.
			string text = string.Concat("日期:", this.dtp_日期_调库单._BeginDate.ToString("yyyy-MM-dd"), "至", this.dtp_日期_调库单._EndDate.ToString("yyyy-MM-dd"));
			this.dgvToolButton_调库单.TheHeaderText = text;
			this.dgvToolButton_调库单.TheEndText = this.txt_票合计.Text;
		}
		/// <summary>
		/// Builds the same kind of fragment as getPiaoCond from the detail tab's controls, and also
		/// adds a 拼音码 substring match with single quotes doubled.
		/// </summary>
		private string getMingXiCond()
		{
			string[] array = new string[5];
			array[0] = "  and 日期>='";
			array[1] = this.dtp_日期_调库明细._BeginDate.ToString("yyyy-MM-dd");
			array[2] = "' and 日期<='";
			array[3] = this.dtp_日期_调库明细._EndDate.ToString("yyyy-MM-dd");
			array[4] = "' ";
			string text = string.Concat(array);
			if (Frame.global_Set.isAccessDatabase)
			{
				text += " and 出库标志=true ";
			}
			else if (this.cb_票状态_调库明细.SelectedItem == this.ci_已出库_调库明细)
			{
				text += " and 出库标志=1 and 入库标志=0 ";
			}
			else if (this.cb_票状态_调库明细.SelectedItem == this.ci_已入库_调库明细)
			{
				text += " and 入库标志=1 ";
			}
			else
			{
				text += " and 出库标志=1 ";
			}
			if (this.chk_从仓库_调库明细.Checked && this.cb_从仓库_调库明细.Text.Trim() != "")
			{
				text = text + " and 调出仓库=" + this.cb_从仓库_调库明细.SelectedValue.ToString();
			}
			if (this.chk_到仓库_调库明细.Checked && this.cb_到仓库_调库明细.Text.Trim() != "")
			{
				text = text + " and 调入仓库=" + this.cb_到仓库_调库明细.SelectedValue.ToString();
			}
			if (this.txt_拼音码_明细.Text.Trim() != "")
			{
				text = string.Concat(text, " and 拼音码 like '%", this.txt_拼音码_明细.Text.Trim().Replace("'", "''"), "%'");
			}
			text = text + " and " + this.Query_调库明细.getWhere();
			return text;
		}
		private void RefreshData_MingXi()
		{
			// With no slip selected there is no slip ID to look up, so the detail grid is emptied.
			if (this.dgv_票.CurrentRow == null)
			{
				this.dgv_明细.DataSource = null;
				return;
			}
			Parameters.db_Zhang_To db_Zhang_To = new Parameters.db_Zhang_To();
			System.Data.DataSet dataSet = db_Zhang_To.SelectBy_ToPiaoID(this.dgv_票.CurrentRow.Cells["调库票ID"].Value.ToString());
			if (dataSet == null)
			{
				this.dgv_明细.DataSource = null;
				return;
			}
			this.dgv_明细.DataSource = dataSet.Tables[0];
		}
	}
}
