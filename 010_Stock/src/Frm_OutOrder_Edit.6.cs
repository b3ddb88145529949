/*
 * Handles two button actions on the outbound-order edit form, plus its disposal: recording a
 * customer prepayment through the shared payment dialog, and choosing a salesperson. Each action
 * writes its result into a form field, the prepayment as text appended to cb_备注 and the
 * salesperson's name into cb_业务员.
 */
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Common;
using Parameters;

namespace Stock
{
	public partial class Frm_OutOrder_Edit : Frame.FrmBaseSizeFrame
	{
		private void btn_顾客预收款_Click(object sender, EventArgs e)
		{
			Parameters.o_Customer o_Customer;
			Finance.FrmD_公共付款对话框 frmD_公共付款对话框;
			Parameters.stru_付款参数集 strU_付款参数集;
			string str;
			Parameters.stru_付款返回 strU_付款返回;
			string str1;
			if (this._oCustomer != null)
			{
				// The customer is looked up again by ID, so the dialog receives the stored record
				// rather than the cached _oCustomer.
				o_Customer = Parameters.biz_Customer.Query_oByID(this._oCustomer.顾客ID.ToString());
				if (o_Customer == null)
				{
					MessageBox.Show("未找到该顾客的资料", "提示");
					return;
				}
				frmD_公共付款对话框 = new Finance.FrmD_公共付款对话框(enumFinanceRec.顾客预收款, null, o_Customer, new decimal(0));
			}
			else
			{
				MessageBox.Show("请先选择顾客再进行收款", "提示");
				return;
			}
            frmD_公共付款对话框._日期 = DateTime.Now.Date;
            // Any result other than Cancel counts as confirmation.
            if (frmD_公共付款对话框.ShowDialog() != DialogResult.Cancel)
			{
				try
				{
					strU_付款参数集 = frmD_公共付款对话框._stru_返回参数;
					strU_付款返回 = Parameters.CaiWu.预收预付.Save_Transact_顾客_预收款(frmD_公共付款对话框._stru_返回参数);
					// An empty strMsg means the save succeeded; for example, 金额 100 and 付款方式 现金
					// append "预收款100元，现金；".
					if (strU_付款返回.strMsg == "")
					{
						str1 = string.Concat(new object[] { "预收款", strU_付款参数集.金额, "元，", strU_付款参数集.付款方式, "；" });
						this.cb_备注.Text = this.cb_备注.Text + str1;
					}
					else
					{
						MessageBox.Show("付款记录保存失败", "提示");
					}
				}
				catch (Exception exception)
				{
					MessageBox.Show(exception.Message, "提示");
				}
			}
		}

		private void btn_业务员_Click(object sender, EventArgs e)
		{
			FrmD_ChooseEmployee frmD_ChooseEmployee = new FrmD_ChooseEmployee();
			frmD_ChooseEmployee.str_标题 = "请选择业务员";
			frmD_ChooseEmployee.is允许管理本机默认业务员 = true;
			frmD_ChooseEmployee.str_员工类型 = "业务员";
			// A null selection after OK leaves cb_业务员 unchanged.
			if (frmD_ChooseEmployee.ShowDialog() != DialogResult.OK)
			{
				return;
			}
			Parameters.o_Employee oEmployee = frmD_ChooseEmployee.chooseEmployee;
			if (oEmployee != null) this.cb_业务员.Text = oEmployee.姓名;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
