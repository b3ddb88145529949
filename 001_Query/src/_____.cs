/*
 * Drives a salesperson report form: on load it sets a default date range and commission mode, and
 * strips profit and cost columns plus three mode choices when the operator lacks the 进价利润查看 right.
 * Once shown, the form runs the query, which records the selected mode in _Type_提成方式 and reloads
 * one grid from a data-access call filtered by the begin and end dates. The _IsInitOk flag, set at
 * the end of Load, stops most refreshes until setup is done. A null result clears the grid and its
 * count box.
 */
using Common;
using DevComponents.DotNetBar;
using Frame;
using Parameters;
using RightManage;
using System;
using System.Collections.Generic;
using System.Data;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
namespace Query
{
	public partial class FrmQ_业务员报表 : Frame.FrmBaseFrame
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public FrmQ_业务员报表()
		{
			this.InitializeComponent();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void 业务员报表_Load(object sender, EventArgs e)
		{
			// The blank new-row line is hidden, which also keeps Rows.Count, used in the
			// record-count boxes, equal to the number of data rows.
			this.dgv_销售提成.AllowUserToAddRows = false;
			this.dgv_收款明细.AllowUserToAddRows = false;
			this.dgv_销售票.AllowUserToAddRows = false;
			this.dgv_单品提成明细.AllowUserToAddRows = false;
			this.dgv_收款提成.AllowUserToAddRows = false;
			// Default range runs from one month before today up to now.
			this.dtp_日期1._BeginDate = Convert.ToDateTime(DateTime.Now.AddMonths(-1).ToString("yyyyMMdd"));
			this.dtp_日期1._EndDate = DateTime.Now;
			this.cb_提成计算方式.SelectedItem = this.ci_按总金额;
			this.tabControl_业务员.SelectedTab = this.tab_销售提成;
			bool flag = biz_Right.os_NowOperatorRights.HaveRight("业务权限", "进价利润查看");
			if (!flag)
			{
				// Items go from the highest index down, so each removal leaves the lower indexes
				// still pointing at the intended items; reordering these calls would remove
				// different entries.
				this.cb_提成计算方式.Items.RemoveAt(5);
				this.cb_提成计算方式.Items.RemoveAt(3);
				this.cb_提成计算方式.Items.RemoveAt(1);
				// These columns are removed, not hidden, so they no longer exist in the grid for
				// operators without the right.
				this.dgv_销售提成.Columns.Remove("利润率");
				this.dgv_销售提成.Columns.Remove("成本");
				this.dgv_销售提成.Columns.Remove("优惠后额");
				this.dgv_销售提成.Columns.Remove("优惠后利润");
				this.dgv_销售提成.Columns.Remove("提成建议额");
				this.dgv_单品提成明细.Columns.Remove("利润");
				this.dgv_单品提成明细.Columns.Remove("成本价");
				this.dgv_单品提成明细.Columns.Remove("进价");
				this.dgv_销售票.Columns.Remove("成本金额");
				this.dgv_销售票.Columns.Remove("利润");
			}
			// Set only after the pruning above, so guarded refreshes never fill grids while the
			// layout is still changing.
			this._IsInitOk = true;
			this.dgvToolButton2.Read_RegSetting();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void FrmQ_业务员报表_Shown(object sender, EventArgs e)
		{
			// Runs the query once the form appears, after Load has set _IsInitOk, so the default
			// 按总金额 report loads without a click.
			this.btn_查询.PerformClick();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void btn_查询_Click(object sender, EventArgs e)
		{
			// Items are compared by reference to the ci_ fields; if the selection matches none of
			// them, nothing is refreshed and _Type_提成方式 keeps its previous value.
			if (this.cb_提成计算方式.SelectedItem == this.ci_按单品提成)
			{
				this._Type_提成方式 = FrmQ_业务员报表.Type_提成计算.按单品提成;
				this.Refresh_单品提成();
			}
			else if (this.cb_提成计算方式.SelectedItem == this.ci_按总金额)
			{
				this._Type_提成方式 = FrmQ_业务员报表.Type_提成计算.按总金额;
				this.Refresh_销售金额();
				this.Dgv_加粗字体(this.dgv_销售提成, "销售额");
			}
			else if (this.cb_提成计算方式.SelectedItem == this.ci_按优惠后利润)
			{
				this._Type_提成方式 = FrmQ_业务员报表.Type_提成计算.按优惠后利润;
				this.Refresh_销售金额();
				this.Dgv_加粗字体(this.dgv_销售提成, "优惠后额");
			}
			else if (this.cb_提成计算方式.SelectedItem == this.ci_按总收款)
			{
				this._Type_提成方式 = FrmQ_业务员报表.Type_提成计算.按总收款;
				this.Refresh_收款金额();
			}
			else if (this.cb_提成计算方式.SelectedItem == this.ci_按商品普通限价计算利润)
			{
				this._Type_提成方式 = FrmQ_业务员报表.Type_提成计算.按商品普通限价;
				// This mode shares dgv_销售提成 with the 按总金额 and 按优惠后利润 modes, so switching among
				// them replaces that grid's rows.
				this.Refresh_销售提成();
				this.Dgv_加粗字体(this.dgv_销售提成, "提成建议额");
			}
			else if (this.cb_提成计算方式.SelectedItem == this.ci_按收款后单据的利润)
			{
				this._Type_提成方式 = FrmQ_业务员报表.Type_提成计算.按收款后单据的利润;
				this.Refresh_按收款后单据的利润();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void Refresh_单品提成()
		{
			// Both dates are formatted as yyyyMMdd, so the filter carries no time of day.
			string[] array = new string[5];
			array[0] = "";
			array[1] = this.dtp_日期1._BeginDate.ToString("yyyyMMdd");
			array[2] = "";
			array[3] = this.dtp_日期1._EndDate.ToString("yyyyMMdd");
			array[4] = "";
			string text = string.Concat(array);
			text = text + "" + "" + "";
			// Unlike the other refreshes, this one has no _IsInitOk guard.
			DataSet dataSet = (DataSet)new db_TiCheng_Setting().Select_单品提成金额(text);
			if (dataSet != null)
			{
				this.dgv_单品提成.DataSource = dataSet.Tables[0];
				this.txt_合计_单品提成.Text = "记录数:" + this.dgv_单品提成.Rows.Count.ToString() + "";
			}
			else
			{
				this.dgv_单品提成.DataSource = null;
				this.txt_合计_单品提成.Text = "";
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void Refresh_销售金额()
		{
			// Returns early so no query runs before Load has finished setup.
			if (!this._IsInitOk)
			{
				return;
			}
			string[] array = new string[5];
			array[0] = "";
			array[1] = this.dtp_日期1._BeginDate.ToString("yyyyMMdd");
			array[2] = "";
			array[3] = this.dtp_日期1._EndDate.ToString("yyyyMMdd");
			array[4] = "";
			string text = string.Concat(array);
			DataSet dataSet = (DataSet)new db_Piao_Out().Select_业务员销售(text);
			if (dataSet != null)
			{
				this.dgv_销售提成.DataSource = dataSet.Tables[0];
				this.txt_合计_销售提成.Text = "记录数:" + this.dgv_销售提成.Rows.Count.ToString() + "";
			}
			else
			{
				// On a null result the grid, its count box and txt_销售票 are all cleared.
				this.dgv_销售提成.DataSource = null;
				this.txt_合计_销售提成.Text = "";
				this.txt_销售票.Text = "";
			}
			// Called whether or not data came back, so it also runs over a cleared grid.
			this.ComputeDgv_销售提成();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void Refresh_收款金额()
		{
			if (!this._IsInitOk)
			{
				return;
			}
			string[] array = new string[5];
			array[0] = "";
			array[1] = this.dtp_日期1._BeginDate.ToString("yyyyMMdd");
			array[2] = "";
			array[3] = this.dtp_日期1._EndDate.ToString("yyyyMMdd");
			array[4] = "";
			string text = string.Concat(array);
			// Fills dgv_收款提成, kept apart from the sales grid; no ComputeDgv_销售提成 pass follows
			// here.
			DataSet dataSet = (DataSet)new db_Piao_Out().Select_业务员销售已收款(text);
			if (dataSet != null)
			{
				this.dgv_收款提成.DataSource = dataSet.Tables[0];
				this.txt_合计_收款提成.Text = "记录数:" + this.dgv_收款提成.Rows.Count.ToString() + "";
			}
			else
			{
				this.dgv_收款提成.DataSource = null;
				this.txt_合计_收款提成.Text = "";
				this.txt_收款明细.Text = "";
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void Refresh_销售提成()
		{
			if (!this._IsInitOk)
			{
				return;
			}
			string[] array = new string[5];
			array[0] = "";
			array[1] = this.dtp_日期1._BeginDate.ToString("yyyyMMdd");
			array[2] = "";
			array[3] = this.dtp_日期1._EndDate.ToString("yyyyMMdd");
			array[4] = "";
			string text = string.Concat(array);
			DataSet dataSet = (DataSet)new db_Piao_Out().Select_业务员普通限价(text);
			if (dataSet != null)
			{
				this.dgv_销售提成.DataSource = dataSet.Tables[0];
				this.txt_合计_销售提成.Text = "记录数:" + this.dgv_销售提成.Rows.Count.ToString() + "";
			}
			else
			{
				this.dgv_销售提成.DataSource = null;
				this.txt_合计_销售提成.Text = "";
				this.txt_销售票.Text = "";
			}
			// Same post-pass as Refresh_销售金额, applied to the 普通限价 rows.
			this.ComputeDgv_销售提成();
		}
	}
}
