/*
 * Drives a sales-ranking query form. The profit tab fills a grid-report chart from a
 * cross-tabulated query, while the customer, category and slow-moving goods tabs each refresh
 * their own grid. Option controls re-run the matching query when they change, and unit and
 * show-values changes only do so once _IsInitOK is set. Filters for slow-moving goods are built as
 * SQL text with single quotes doubled.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Frame;
using Parameters;

namespace Query
{
	public partial class FrmQ_销售排行榜 : FrmBaseFrame
	{
		#region 报表初始化
		/// <summary>
		/// Loads the chart layout and queries profit data for the selected data kind, item and date
		/// range. It then maps the cross-tabulated table onto the chart: every column except the
		/// last is a series, and each row is a group labelled by its last column.
		/// </summary>
		private void gReport_Initialize()
		{
			//报表初始化
			gReport.LoadFromFile(global_Set.ReportPath + gReport.FileName);
			gReport.ControlByName(rpt_Title).AsChart.Title = cb_数据.Text;
			gReport.ControlByName(rpt_Title).AsChart.XAxisLabel = "月份";
			// Index 0 of the data kind labels the Y axis in ten-thousands; every other kind uses
			// the plain label.
			if (cb_数据.SelectedIndex == 0) { gReport.ControlByName(rpt_Title).AsChart.YAxisLabel = "金额(万元)"; }
			else
			{
				gReport.ControlByName(rpt_Title).AsChart.YAxisLabel = "金额";//报表,Y轴标签
			}
			gReport.ControlByName(rpt_Title).AsChart.ChartType = grproLib.GRChartType.grctStepBarChart;
			gReport.ControlByName(rpt_Title).AsChart.BarWidthPercent = 15;//表宽度

			string startDate = dt_起始日期.Value.ToString("yyyy-MM-dd");
			string endDate = dt_结束日期.Value.ToString("yyyy-MM-dd");
			string item = cb_项目.Text.ToString();
			DataSet ds = new db_Zhang_Out().Select_经营利润(cb_数据.Text.ToString(), item, startDate, endDate);
			DataTable dt = CrossTable.Make(ds.Tables[0], "", "", "");
			grid_view.Visible = true;

			short rowCount = 0;//几行
			short serie_Count = 0;//除开末列，需要计算几组数据
			if (dt != null)
			{
				rowCount = (short)dt.Rows.Count;
				// The last column holds the group label, so it is left out of the series; a table
				// with 4 columns gives 3 series.
				serie_Count = (short)(dt.Columns.Count - 1);
				gReport.ControlByName(rpt_Title).AsChart.GroupCount = rowCount;//设置报表显示几行
				gReport.ControlByName(rpt_Title).AsChart.SeriesCount = serie_Count;
				gReport.ControlByName(rpt_Title).AsChart.ValueVisible = chk_显示数值.Checked;

				//系列标签取各列列名,末列除外
				short counter = 0;
				while (counter < serie_Count)
				{
					gReport.ControlByName(rpt_Title).AsChart.set_SeriesLabel(counter, dt.Columns[counter].ColumnName.ToString());
					counter++;
				}

				// The legend is shown only when there are two or more series.
				if (serie_Count > 1) { gReport.ControlByName(rpt_Title).AsChart.LegendVisible = true; }
				else { gReport.ControlByName(rpt_Title).AsChart.LegendVisible = false; }

				//组标签取末列
				short groupIndex = 0;
				while (groupIndex < rowCount)
				{
					string label = dt.Rows[groupIndex][serie_Count].ToString();
					gReport.ControlByName(rpt_Title).AsChart[groupIndex] = label;
					groupIndex++;
				}
			}

			int valueCount = 1;//显示报表数据除的级别,1:不除;1万:10000
			// Values are divided by 10000 only when all three conditions hold: the data kind is
			// not "SQL备份", values are shown, and the unit combo is at index 1. Otherwise values
			// are plotted unscaled.
			bool byTenThousand = cb_数据.Text.ToString() != "SQL备份" && chk_显示数值.Checked && cb_单位.SelectedIndex == 1;
			if (byTenThousand) { valueCount = 10000; }

			if (dt.Rows.Count > 0)
			{
				//填充报表细节数据
				short rowIndex = 0;
				while (rowIndex < dt.Rows.Count)
				{
					short colIndex = 0;
					while (colIndex < serie_Count)
					{
						string value = dt.Rows[rowIndex][colIndex].ToString();
						// Empty cells count as 0. Each value is first rounded to a whole number.
						// When scaling by 10000 it is written again with two decimals, so "123456"
						// ends as 12.35 rather than 12, while an unscaled "1234.6" stays 1235.
						gReport.ControlByName(rpt_Title).AsChart.set_Value(colIndex, rowIndex, Math.Round(Convert.ToDouble(string.IsNullOrEmpty(value) ? "0" : value) / valueCount, 0));
						if (byTenThousand)
						{
							gReport.ControlByName(rpt_Title).AsChart.set_Value(colIndex, rowIndex, Math.Round(Convert.ToDouble(string.IsNullOrEmpty(value) ? "0" : value) / valueCount, 2));
						}
						colIndex++;
					}
					rowIndex++;
				}
				gReport.ControlByName(rpt_Title).AsChart.XAxisTextFormat = "#,##0.0##";
			}
		}
		#endregion

		#region 查询按钮 + 打印预览按钮 + 关闭按钮
		private void btn_查询经营利润_Click(object sender, EventArgs e) => ShowReport();

		private void btn_打印_Click(object sender, EventArgs e)
		{
			// Printing goes ahead only when the user confirms the landscape reminder with OK;
			// Cancel does nothing.
			if (MessageBox.Show("请将报表打印方向设置成：横向，否则无法正确打印！", "", MessageBoxButtons.OKCancel) == DialogResult.OK)
			{ gReport.Print(false); }
		}
		#endregion

		#region 选项改变时
		private void cb_单位_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Unit changes are ignored for the "SQL备份" data kind, which is also excluded from
			// scaling.
			if (cb_数据.Text.ToString() == "SQL备份") { return; }

			if (_IsInitOK) { ShowReport(); }
		}
		private void chk_显示数值_CheckedChanged(object sender, EventArgs e)
		{
			if (_IsInitOK) { ShowReport(); }
		}
		//顾客排行 和 商品排行 和 滞销商品 的查询
		//在选项卡改变事件里添加
		private void tabControl1_SelectedTabChanged(object sender, DevComponents.DotNetBar.TabStripTabChangedEventArgs e)
		{
			// The category tab queries only while its grid is empty, so it keeps earlier results;
			// the other tabs query again on every switch.
			if (tabControl1.SelectedTab == tabItem_经营利润分析) { ShowReport(); }
			else if (tabControl1.SelectedTab == tabItem_顾客排行) { RefreshDgv_顾客排行(); }
			else if (tabControl1.SelectedTab == tabItem2) { if (dgv_分类排行.RowCount < 1) { RefreshDgv_分类排行(); } }
			else if (tabControl1.SelectedTab == tabItem_滞销品) { RefreshDgv_滞销品(); }
		}//tabControl1_SelectedTabChanged

		//顾客排行查询页面
		private void txt_拼音码_KeyDown(object sender, KeyEventArgs e)
		{
			// Pressing Enter in the text box runs the same query as the button.
			if (e.KeyCode == Keys.Return) { btn_查询_顾客排行.PerformClick(); }
		}
		private void cb_是否考虑优惠额_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The chosen index is stored under this form's name and the key ConsiderPrefer before
			// the customer ranking is refreshed.
			CommonX.SaveReg(this.Name, "ConsiderPrefer", "", Convert.ToInt32(cb_是否考虑优惠额.SelectedIndex));
			RefreshDgv_顾客排行();
		}

		//商品排行查询
		private void txt_编码_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return) { btn_查询_商品排行.PerformClick(); }
		}
		#endregion

		#region 滞销品查询
		/// <summary>
		/// Builds a date argument and a SQL where fragment from the name box, the filter control
		/// and the selected category node. It then binds the result and shows the item count and
		/// total stock.
		/// </summary>
		private void RefreshDgv_滞销品()
		{
			string[] dateKeys = new string[5];
			dateKeys[0] = "酒水";
			dateKeys[1] = dtp_滞销品._BeginDate.ToString("yyyy-MM-dd");
			dateKeys[2] = "";
			dateKeys[3] = dtp_滞销品._EndDate.ToString("yyyy-MM-dd");
			dateKeys[4] = "";
			string dateParam = string.Concat(dateKeys);

			string param = "";
			if (txt_滞销品品名.Text != "")
			{
				// Single quotes are doubled so the name can sit inside a SQL string literal.
				string name = txt_滞销品品名.Text.Replace("'", "''");
				string[] searchKeys = new string[6];
				searchKeys[0] = param;
				searchKeys[1] = "";
				searchKeys[2] = name;
				searchKeys[3] = "";
				searchKeys[4] = name;
				searchKeys[5] = "";
				param = string.Concat(searchKeys);
			}
			param = param + " and " + Query_滞销商品.getWhere();

			// Root nodes and nodes without a Tag add no category filter; only a tagged child node
			// narrows results to its 分类ID.
			if (Tree_goods_滞销商品.SelectedNode != null && Tree_goods_滞销商品.SelectedNode.Level != 0 && Tree_goods_滞销商品.SelectedNode.Tag != null)
			{
				Parameters.o_GoodsType goodsType = (Parameters.o_GoodsType)Tree_goods_滞销商品.SelectedNode.Tag;
				param += " AND 类型='" + Convert.ToString(goodsType.分类ID).Replace("'", "''") + "'";
			}

			DataSet ds = new db_NowLib().Query_滞销品(param, dateParam);
			// A null or empty result clears both the grid and the summary text, so no stale rows
			// remain.
			if (ds != null && ds.Tables[0].Rows.Count > 0)
			{
				dgv_滞销品.DataSource = ds.Tables[0];
				// The summary sums the 库存数量合计 column of the bound grid and formats it with
				// thousands separators and up to three decimals.
				txt_滞销品.Text = "滞销品" + dgv_滞销品.RowCount.ToString() + "个，共" + Frame.CommFun.GetSumFrom_Dgv(dgv_滞销品, "库存数量合计", "").ToString("#,##0.0##");
			}
			else { dgv_滞销品.DataSource = null; txt_滞销品.Text = ""; }
		}

		private void Query_滞销商品_MagicQuery查询事件()
		{
			RefreshDgv_滞销品();
		}

		private void Tree_goods_滞销商品_AfterSelect(object sender, TreeViewEventArgs e)
		{
			RefreshDgv_滞销品();
		}
		#endregion

		#region 计算前期按钮是否显示
		private void chk_显示分类树_CheckedChanged(object sender, EventArgs e)
		{
			// Both branches re-run the customer query after the tree panel is shown or hidden.
			if (chk_显示分类树.Checked) { panel_顾客排行_Tree.Visible = true; btn_查询_顾客排行.PerformClick(); }
			else
			{
				panel_顾客排行_Tree.Visible = false;
				btn_查询_顾客排行.PerformClick();
			}
		}

		private void custTree_AfterSelect(object sender, TreeViewEventArgs e)
		{
			btn_查询_顾客排行.PerformClick();
		}

		private void chk_计算前期_CheckedChanged(object sender, EventArgs e)
		{
			Show_计算前期显示();
		}

		private void Show_计算前期显示()
		{
			// Both prior-period columns are shown or hidden together, following the checkbox.
			if (chk_计算前期.Checked)
			{
				this.dgv_顾客排行.Columns["计算前期"].Visible = true;
				this.dgv_顾客排行.Columns[""].Visible = true;
			}
			else
			{
				this.dgv_顾客排行.Columns["计算前期"].Visible = false;
				this.dgv_顾客排行.Columns[""].Visible = false;
			}
		}
		#endregion

		//引用组件释放
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) { components.Dispose(); }
			base.Dispose(disposing);
		}
	}
}
