/*
 * Handles the payment dialog's events and fills its payment-method list. Changing the method shows
 * or hides the prepayment balance and sets the amount rules. Key handlers move focus between the
 * method, amount and payer fields, and F5 triggers the discount button. Refresh_cb付款方式_and_欠款额
 * fills in the party name, the earlier-debt label and the account list, and the bank-setup button
 * calls it again after its dialog closes.
 */
using System;
using System.Windows.Forms;
using Common;
using Frame;
using Frame.MyControls;
using Finance;
using Parameters;
using System.Data;
namespace Finance
{
    public partial class FrmD_公共付款对话框 : FrmBaseDialog
    {
        #region 事件
        //付款方式
        private void cb_付款方式_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Both prepayment choices show the party's balance. If a customer and a supplier are
            // both set, the supplier's value is written last and stays.
            if (cb_付款方式.Text == "预付款" || cb_付款方式.Text == "使用预付款")
            {
                txt_显示预付款.Visible = true;
                lb_显示预付款.Visible = true;
                if (_oCustomer != null)
                {
                    txt_显示预付款.Text = _oCustomer.预收款.ToString("f2");
                }
                if (_oSupplier != null)
                {
                    txt_显示预付款.Text = _oSupplier.预付款.ToString("f2");
                }
            }
            else
            {
                txt_显示预付款.Visible = false;
                lb_显示预付款.Visible = false;
                txt_显示预付款.Text = "";
            }

            // For plain prepayment the amount is filled with the full due amount (120.5 shows as
            // "120.50") and negative input is blocked. Every other method allows negatives again.
            if (cb_付款方式.Text == "预付款")
            {
                txt_实际收付金额.Text = _JinE_应收付.ToString("0.00");
                lb_欠款金额.Text = "欠款金额";
                txt_实际收付金额.AllowNegative = false;
            }
            else
            {
                txt_实际收付金额.AllowNegative = true;
            }
        }


        private void btn_银行设置_Click(object sender, EventArgs e)
        {
            if (!biz_Right.os_NowOperatorRights.HaveRight("业务权限", "基础项目"))
            {
                MessageBox.Show("您没有此权限");
                return;
            }

            // The selected text is saved here because rebinding the list inside the refresh can
            // change the selection. It is then restored by text, which only works if that account
            // still exists.
            string str = cb_付款方式.Text;
            ItemsSetting.Frm_ZiChan frm = new ItemsSetting.Frm_ZiChan();
            frm.ShowDialog();

            Refresh_cb付款方式_and_欠款额();
            cb_付款方式.Text = str;
        }
        private void cb_付款方式_KeyDown(object sender, KeyEventArgs e)
        {
            if (cb_付款方式.Text == "预付款")
            {
                if (e.KeyData == Keys.Down || e.KeyData == Keys.Enter)
                {
                    txt_付款人.Focus();
                    txt_付款人.SelectAll();
                }
            }
        }
        private void txt_备注_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Enter)
            {
                // Enter in the remarks box submits the dialog through the OK button.
                btn_Ok.PerformClick();
            }
        }
        private void txt_实际收付金额_KeyDown(object sender, KeyEventArgs e)
        {
            // With no discount box shown, Enter or Down goes straight from the amount to the
            // payer.
            if (!txt_输入优惠额.Visible)
            {
                if (e.KeyData == Keys.Enter || e.KeyData == Keys.Down)
                {
                    txt_付款人.Focus();
                }
            }
        }
        private void txt_付款人_KeyDown(object sender, KeyEventArgs e)
        {
            // For prepayment, Up from the payer field goes back to the method list. The return
            // stops the amount check below from moving focus a second time.
            if (cb_付款方式.Text == "预付款" && e.KeyData == Keys.Up)
            {
                cb_付款方式.Focus();
                return;
            }

            if (!txt_输入优惠额.Visible && e.KeyData == Keys.Up)
            {
                txt_实际收付金额.Focus();
            }
        }
        private void FrmD_公共付款对话框_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.F5)
            {
                // F5 does nothing while the discount button is hidden.
                if (btn_优惠.Visible)
                {
                    btn_优惠.PerformClick();
                }
            }
        }
        #endregion

        #region 方法

        /// <summary>
        /// The party name and earlier debt are filled before the query runs; the list holds the
        /// accounts in use.

        /// </summary>
        void Refresh_cb付款方式_and_欠款额()
        {
            // Only accounts that are not disabled are loaded. The allow-debt rule is passed along
            // with this filter.
            string str初始化sql = " where 停用=0";

            if (_oSupplier != null)
            {
                txt_收付款对象.Text = _oSupplier.名称;

                // A zero debt hides the label instead of showing 0.00. Nothing here makes the
                // label visible again.
                if (_oSupplier.应付额 != 0)
                {
                    lb_以往欠款额.Text = "以往欠款额:" + _oSupplier.应付额.ToString("f2");
                }
                else
                {
                    lb_以往欠款额.Visible = false;
                }

            }

            if (_oCustomer != null)
            {
                txt_收付款对象.Text = _oCustomer.顾客名称;

                if (_oCustomer.应收额 != 0)
                {
                    lb_以往欠款额.Text = "以往欠款额:" + _oCustomer.应收额.ToString("f2");
                }
                else
                {
                    lb_以往欠款额.Visible = false;
                }

            }

            DataSet dsPublic = new db_Finance_ZiChan().SelectByCond_公共付款对话框(str初始化sql, _rule.is允许欠款);

            // The list shows each account's 名称, and SelectedValue returns its 资产分类ID.
            cb_付款方式.DataSource = dsPublic.Tables[0];
            cb_付款方式.DisplayMember = "名称";
            cb_付款方式.ValueMember = "资产分类ID";

        }
        #endregion

        #region void控件事件
        private void dtp_日期_ValueChanged(object sender, EventArgs e)
        {
            // Copies the picked date into the text box as a short date string.
            txt_收付款日期.Text = dtp_日期.Value.ToShortDateString();
        }
        #endregion
    }
}
