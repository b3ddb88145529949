/*
 * Refreshes the full sales-detail grid from a dataset built from the detail query condition, then
 * writes a totals summary into a text box and into the grid tool button's footer. The other
 * handlers route query events to the refresh methods, force the code boxes to upper case, and open
 * the customer-chooser or serial-lookup forms.
 */
using System;
using System.Data;
using Common;
using DevComponents.DotNetBar;
using Frame;
using Parameters;
using System.Windows.Forms;
namespace Query
{
	public partial class FrmQ_网店销售查询 : FrmBaseFrame
	{
		private void RefreshData_AllMingXi()
		{
			db_Piao_Out theTable = new db_Piao_Out();
			// A null dataset clears both the grid and the summary; otherwise only the first table
			// is bound.
			DataSet data =(DataSet)Frame.Database.base_db.dbFunction.GetDataSet(getMingXiCond());
			if (data == null)
			{
				dgv_全部明细.DataSource = null;
				txt_明细合计.Text = "";
			}
			else
			{
				dgv_全部明细.DataSource = data.Tables[0];
				// The totals are read back from the grid after binding, so the row count and sums
				// match the bound table. Amounts use two decimals and weight uses three.
				txt_明细合计.Text = "行数：" + dgv_全部明细.RowCount + " 数量：" + CommFun.GetSumFrom_Dgv(dgv_全部明细, "SL", "").ToString("0.00") +
					" 金额：" + CommFun.GetSumFrom_Dgv(dgv_全部明细, "JINE", "").ToString("0.00");
				if (global_Set.en_版本名称.ToString() == "重量版")
					txt_明细合计.Text += " 重量：" + CommFun.GetSumFrom_Dgv(dgv_全部明细, "ZHONGLIANG", "").ToString("0.000");
				// Cost and profit totals are added only when the permission flag is set.
				if (_IsHave_进价利润查看权)
				{
					txt_明细合计.Text += " 进价：" + CommFun.GetSumFrom_Dgv(dgv_全部明细, "JINJIA", "").ToString("0.00");
					txt_明细合计.Text += " 利润：" + CommFun.GetSumFrom_Dgv(dgv_全部明细, "LIRUN", "").ToString("0.00");
				}
			}

			string headerText = "全部明细：" + dtp_日期_采购明细._BeginDate.ToString("yyyy-MM-dd") + " 至 " + dtp_日期_采购明细._EndDate.ToString("yyyy-MM-dd");
			dgvToolButton_销售明细.TheHeaderText = headerText;
			// The footer copies the summary, so it has to be set after every part of the summary
			// is built.
			dgvToolButton_销售明细.TheEndText = txt_明细合计.Text;

		}

		private void btn_供应商_Click(object sender, EventArgs e)
		{
			FrmD_ChooseCustomer frm;
			frm = new FrmD_ChooseCustomer();
			frm._Allow_添加顾客 = false;
			frm.Show();
		}

		private void dgv_票_SelectionChanged(object sender, EventArgs e)
		{
			RefreshData_MingXi();
		}

		private void btn_顾客_采购明细_Click(object sender, EventArgs e)
		{
			FrmD_ChooseCustomer frm;
			frm = new FrmD_ChooseCustomer();
			frm._Allow_添加顾客 = false;
			frm.Show();
		}

		private void txt_拼音码_TextChanged(object sender, EventArgs e)
		{
			txt_拼音码.Text = txt_拼音码.Text.ToUpper();
		}

		private void txt_拼音码_销售明细_TextChanged(object sender, EventArgs e)
		{
			txt_拼音码_销售明细.Text = txt_拼音码_销售明细.Text.ToUpper();
		}

		private void Query_销售单_MagicQuery查询事件()
		{
			RefreshData_Piao();
		}

		private void Query_销售明细_MagicQuery查询事件()
		{
			RefreshData_AllMingXi();
		}

		private void btn_序列号_Click(object sender, EventArgs e)
		{
			FrmD_QuerySerial frmSer;
			// Returns early on an empty grid or no current row, before the current row's DAIMA
			// cell is read.
			if (dgv_全部明细.RowCount < 1)
				return;
			if (dgv_全部明细.CurrentRow == null)
				return;
			frmSer = new FrmD_QuerySerial();
			frmSer._str_序列号 = dgv_全部明细.CurrentRow.Cells["DAIMA"].Value.ToString();
			frmSer.Show();
		}
	}
}
