/*
 * Records a customer's payment against their outstanding sales tickets in a dialog. The caller
 * sets _oCustomer and _JinE_总应收额 before the form loads. On load, the form reads the
 * print-after-payment setting and the operator's maximum discount, binds the payment methods
 * queried in the constructor, and fills the totals and the ticket grid. On confirm, it checks that
 * the entered actual payment, discount and remaining debt match the grid's column sums, then
 * validates each ticket. It then fills stru_收款信息 and _IsPrint before setting the OK result.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Frame;
using Parameters;
#endregion

namespace Finance
{
	public partial class FrmD_CustomerPay : FrmBaseDialog
	{
		/// <summary>
		/// Load shows a message and skips all setup when this is null.
		/// </summary>
		public o_Customer _oCustomer;
		public string _strPiaoIDs;
		/// <summary>
		/// Shown on load as both the amount and the starting debt, formatted to two decimals.
		/// </summary>
		public decimal _JinE_总应收额;
		public bool _IsPrint;
		public stru_付款参数集 stru_收款信息;

		/// <summary>
		/// Read on load for the current operator.
		/// </summary>
		decimal _JinE_最大优惠;
		int _ID_经营分类;
		os_Finance_ZiChan _osFinance_ZiChan;
		int _payType;
		decimal _payMoney;

		private System.ComponentModel.IContainer components;
		private Label label2;
		private Label lb_名称;
		private TextNumBox txt_付款人;
		private TextNumBox txt_备注;
		private TextNumBox txt_收款人;
		private Label lb_应收付额;
		private Label label7;
		private Label label6;
		private Label label11;
		private Label label8;
		private Common.MyComboBox cb_付款方式;
		private Label label12;
		private Label lb_收付款;
		private Label label10;
		private DevComponents.Editors.DateTimeAdv.DateTimeInput dtp_日期;
		private Frame.MyControls.LableLine txt_名称;
		private Frame.MyControls.LableLine txt_金额;
		private Frame.MyControls.LableLine txt_欠款额;
		private Frame.MyControls.LableLine txt_优惠额;
		private Frame.MyControls.LableLine txt_实际付款;
		private DevComponents.DotNetBar.Controls.DataGridViewX dgv_票;
		private CheckBox chk_收付款后打印;
		private Label label1;
		private DevComponents.DotNetBar.ButtonX btn_银行设置;
		private Frame.MyControls.LableLine txt_预付金额;
		private Label lb_预付金额;
		private DevComponents.DotNetBar.ButtonX btn_自动填金额;
		private DataGridViewTextBoxColumn 销售票ID;
		private DataGridViewTextBoxColumn 顾客ID;
		private DataGridViewTextBoxColumn 日期;
		private DataGridViewTextBoxColumn 票号;
		private DataGridViewTextBoxColumn 品种数;
		private DataGridViewTextBoxColumn 销售金额;
		private DataGridViewTextBoxColumn 欠款额;
		private DataGridViewTextBoxColumn 收款额;
		private DataGridViewTextBoxColumn 优惠额;
		private DataGridViewTextBoxColumn 成本金额;
		private DataGridViewTextBoxColumn 利润;
		private DataGridViewTextBoxColumn 销售方式;
		private DataGridViewTextBoxColumn 付款方式;
		private DataGridViewTextBoxColumn 业务员;
		private DataGridViewTextBoxColumn 操作员;
		private DataGridViewTextBoxColumn 收款员;
		private DataGridViewTextBoxColumn 备注1;

		public FrmD_CustomerPay()
		{
			InitializeComponent();

			_ID_经营分类 = -1;
			_strPiaoIDs = "";

			// Queried in the constructor so the asset list is ready when Load binds the payment
			// combo.
			_osFinance_ZiChan = (os_Finance_ZiChan)QueryAllAssets();
		}

		private void FrmD_CustomerPay_Load(object sender, EventArgs e)
		{
			if (_oCustomer == null)
			{
				ShowMessage("没有选择顾客.");
				return;
			}

			// Only a stored value of 1 ticks the print box; a missing value defaults to 0.
			bool 收钱后打印 = LoadRegistryValue(
				"f_030042", "SaveValue", "Type_0014_001", 0) == 1;

			chk_收付款后打印.Checked = 收钱后打印;

			_JinE_最大优惠 = GetMaxDiscountAmount(global_Set.sNowOperatorID);

			this.cb_付款方式.DisplayMember = "名称";
			this.cb_付款方式.ValueMember = "资产分类ID";
			this.cb_付款方式.DataSource = _osFinance_ZiChan.objs;

			//分类
			_ID_经营分类 = GetBusinessCategoryId(Common.Type_JingYing.收入_销售收入);

			dtp_日期.Value = GetNow();
			dtp_日期.CustomFormat = ("yyyy-MM-dd HH:mm:ss");

			txt_欠款额.Text = txt_金额.Text = _JinE_总应收额.ToString("0.00");
			txt_名称.Text = _oCustomer.顾客名称;

			SetSelectedValue(cb_付款方式, _oCustomer.默认资产分类ID);

			// Falls back to the cash text when the customer's default category matches no item.
			if (cb_付款方式.Text == "")
				cb_付款方式.Text = "现金";


			// The grid stays editable so receipt and discount can be typed per ticket.
			dgv_票.AllowUserToAddRows = false; dgv_票.ReadOnly = false;

			RefreshData_Piao();
		}

		private void btn_Ok_Click(object sender, EventArgs e)
		{
			if (dgv_票.RowCount < 1)
			{
				ShowMessage("没有数据.");
				return;
			}

			set_合计信息();

			decimal 收款额合计 = SumGridColumn(dgv_票, "收款额", "");

			// Decimal equality compares by value, so 100.00 in the box equals a column sum of 100.
			if (!Decimal.Parse(txt_实际付款.Text).Equals(收款额合计))
			{
				ShowMessage("\"实际付款\"应当等于金额.");
				return;
			}

			decimal 优惠额合计 = SumGridColumn(dgv_票, "优惠额", "");

			if (!decimal.Parse(txt_优惠额.Text).Equals(优惠额合计))
			{
				ShowMessage("\"优惠额\"应当等于选中的票的优惠额.");
				return;
			}

			// Remaining debt is total debt minus receipts minus discounts: debts 500, receipts 300
			// and discount 20 give 180, which must match the debt box.
			decimal 金额 = SumGridColumn(dgv_票, "欠款额", "") - 收款额合计 - 优惠额合计;

			if (!decimal.Parse(txt_欠款额.Text).Equals(金额))
			{
				ShowMessage("\"欠款额\"应当等于选中的票的金额.");
				return;
			}

			// Set true as soon as any row has a nonzero receipt or discount; if none does, there
			// is nothing to record.
			bool iHasNull = false;
			foreach (
				DataGridViewRow row in dgv_票.Rows)
			{
				foreach (string col in new string[] { "收款额", "优惠额" })
				{
					object mValue = row.Cells[col].Value;
					if (mValue != null && decimal.Parse(mValue.ToString()) != 0)
					{
						iHasNull = true;
						break;
					}
				}
				if (iHasNull)
					break;
			}
			if (!iHasNull)
			{
				ShowMessage("没有数据.00.\r\n" +
					"有可能是在单元格直接修改了数据");
				// Commits any cell still in edit mode, so the next click sees the typed value.
				dgv_票.EndEdit();
				return;
			}

			stru_收款信息 = new stru_付款参数集();

			int num = IntFromObject(cb_付款方式.SelectedValue);

			stru_收款信息.资产分类ID = (num);

			stru_收款信息.使用预付款 = false;

			// Paying from prepayment needs a balance at least as large as the actual payment, or
			// the save is aborted.
			if (Is_用预付款(cb_付款方式.Text))
			{
				if (Decimal.Parse(txt_预付金额.Text) < Decimal.Parse(txt_实际付款.Text))
				{
					ShowMessage("单据保存不成功\r\n预付且金额不够.");
					return;
				}
				else 
					stru_收款信息.使用预付款 = true;
			}

			stru_收款信息.财务记录类型 = enumFinanceRec.顾客_应收;

			stru_收款信息.备注 = (txt_备注.Text);

			stru_收款信息.付款方式 = (cb_付款方式.Text);

			stru_收款信息.付款人 = (txt_付款人.Text);
			stru_收款信息.顾客或供应商 = ((string)_oCustomer.顾客名称);
			stru_收款信息.顾客或供应商ID = (_oCustomer.顾客ID);

			stru_收款信息.金额 = decimal.Parse(txt_实际付款.Text);

			Parameters.stru_付款参数集 stru_付款参数集 = stru_收款信息;
			DateTime dateTime = (dtp_日期.Value);

			// Only the calendar date of the picker is used; the time of day is dropped.
			DateTime date = dateTime.Date;
			stru_付款参数集.日期 = (date);

			stru_收款信息.收款人 = (txt_收款人.Text);
			stru_收款信息.优惠额 = decimal.Parse(txt_优惠额.Text);

			List<stru_单票付款信息> list = new List<stru_单票付款信息>();

			string s = "";
			decimal 票欠款, 票收款, 票优惠;
			foreach (
				DataGridViewRow row2 in dgv_票.Rows)
			{
				stru_单票付款信息 oStru = new stru_单票付款信息();

				票欠款 = decimal.Parse(row2.Cells["欠款额"].Value.ToString());
				票收款 = decimal.Parse(row2.Cells["收款额"].Value.ToString());
				票优惠 = decimal.Parse(row2.Cells["优惠额"].Value.ToString());

				string[] sArr = new string[5];
				sArr[0] = "第";
				sArr[1] = (row2.Index + 1) + "";
				sArr[2] = "的收款票号是";
				sArr[3] = "" + row2.Cells["票号"].Value + "";
				sArr[4] = ",但此员工汇款过多.\r\n";

				s = string.Concat(sArr);

				// Rejects overpayment in either sign: a debt of 100 with receipt 80 and discount
				// 30 gives 110, which exceeds 100. For a negative debt, the comparison runs the
				// other way. Focus then moves to that row's receipt cell.
				if ((票欠款 > 0 && 票收款 + 票优惠 > 票欠款)
					|| (票欠款 < 0 && 票收款 + 票优惠 < 票欠款))
				{
					ShowMessage(s);
					dgv_票.ClearSelection();
					dgv_票.CurrentCell = dgv_票.Rows[row2.Index].Cells["收款额"];
					dgv_票.CurrentCell.Selected = true;
					return;
				}

				// Rows with nothing entered are left out, so the detail list holds only paid or
				// discounted tickets.
				if (票收款 == 0 && 票优惠 == 0)
					continue;

				oStru.付款额 = 票收款;
				oStru.票ID = ParseInt("" + row2.Cells["销售票ID"].Value + "");

				oStru.优惠额 = 票优惠;
				list.Add(oStru);
			}
			stru_收款信息.票付款明细 = list.ToArray();

			// Runs after the detail list is built; on failure the dialog stays open.
			if (!CheckInput())
				return;

			_IsPrint = chk_收付款后打印.Checked;

			// Cancel keeps the dialog open, though stru_收款信息 is already filled.
			if (MessageBox.Show("确定收款吗?", "提示", MessageBoxButtons.OKCancel) == DialogResult.Cancel)
				return;

			SetDialogResult(this, DialogResult.OK);

		}
	}
}
