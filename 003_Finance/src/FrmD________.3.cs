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
            // Only these two methods offset against the party's prepaid balance, so it is shown
            // only for them and cleared otherwise.
            if (cb_付款方式.Text == Program.str_抵款 || cb_付款方式.Text == Program.str_转应付款)
            {
                txt_显示预付款.Visible = true;
                lb_显示预付款.Visible = true;
                if (_oCustomer != null)
                {
                    txt_显示预付款.Text = _oCustomer.dec预收款余额.ToString("f2");
                }
                // If both parties were set, the supplier balance is the one shown, because it is
                // written last.
                if (_oSupplier != null)
                {
                    txt_显示预付款.Text = _oSupplier.dec预付款余额.ToString("f2");
                }
            }
            else
            {
                txt_显示预付款.Visible = false;
                lb_显示预付款.Visible = false;
                txt_显示预付款.Text = "";
            }

            if (cb_付款方式.Text == Program.str_预付款)
            {
                // Choosing prepayment resets the amount to a default and disallows negative input.
                // Every other method allows negative amounts again.
                txt_实际收付金额.Text = Program.str_默认转预付款;
                lb_欠款金额.Text = Program.str_付款欠款;
                txt_实际收付金额.allowNumMinor = false;
            }
            else
            {
                txt_实际收付金额.allowNumMinor = true;
            }
        }


        private void btn_银行设置_Click(object sender, EventArgs e)
        {
            if (!Program.HasRight(Program.GetCurrentUser(), Program.str权限_资产设置模块, Program.str权限_资产设置操作))
            {
                MessageOK(Program.str提示_无权限);
                return;
            }

            // The method list is rebuilt after the asset dialog closes, which rebinds the combo.
            // The current text is saved first and put back afterwards so the user's choice
            // survives if that method still exists.
            string str = cb_付款方式.Text;
            ItemsSetting.Frm_ZiChan frm = new ItemsSetting.Frm_ZiChan();
            frm.ShowDialog();

            Refresh_cb付款方式_and_欠款额();
            cb_付款方式.Text = str;
        }
        private void cb_付款方式_KeyDown(object sender, KeyEventArgs e)
        {
            if (cb_付款方式.Text == Program.str_预付款)
            {
                if (e.KeyData == Keys.Down || e.KeyData == Keys.Enter)
                {
                    sender_Focus(txt_付款人);
                    txt_付款人.SelectAll();
                }
            }
        }
        private void txt_备注_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Enter)
            {
                GoEnter(btn_Ok);
            }
        }
        private void txt_实际收付金额_KeyDown(object sender, KeyEventArgs e)
        {
            // The discount field sits between the amount and payer fields. When it is visible,
            // this handler skips it and leaves navigation to it.
            if (!txt_输入优惠额.Visible)
            {
                if (e.KeyData == Keys.Enter || e.KeyData == Keys.Down)
                {
                    sender_Focus(txt_付款人);
                }
            }
        }
        private void txt_付款人_KeyDown(object sender, KeyEventArgs e)
        {
            // With prepayment the payer field follows the method combo directly, so Up returns
            // there and skips the amount check.
            if (cb_付款方式.Text == Program.str_预付款 && e.KeyData == Keys.Up)
            {
                sender_Focus(cb_付款方式);
                return;
            }

            if (!txt_输入优惠额.Visible && e.KeyData == Keys.Up)
            {
                sender_Focus(txt_实际收付金额);
            }
        }
        private void FrmD_公共付款对话框_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.F5)
            {
                if (btn_优惠.Visible)
                {
                    GoEnter(btn_优惠);
                }
            }
        }
        #endregion

        #region 方法

        /// <summary>
        /// The party name and earlier debt are filled before the query runs. The method filter is
        /// appended only when the record type is not a prepayment type, so prepayment records see
        /// every method.
        /// </summary>
        void Refresh_cb付款方式_and_欠款额()
        {
            string str初始化sql = Program.str初始化_付款方式sql;

            if (_oSupplier != null)
            {
                txt_收付款对象.Text = _oSupplier.str供应商名;

                if (_oSupplier.dec欠款余额 != 0)
                {
                    lb_以往欠款额.Text = Program.str以往欠款 + _oSupplier.dec欠款余额.ToString("f2") + Program.str欠款金额;
                }
                else
                {
                    // With zero debt the label is hidden rather than showing 0.00.
                    lb_以往欠款额.Visible = false;
                }

                if (_recType != enumFinanceRec.供应商_预付款单)
                {
                    str初始化sql = str初始化sql + Program.str初始化_付款方式Where供应商;
                }
            }

            if (_oCustomer != null)
            {
                txt_收付款对象.Text = _oCustomer.str品牌名;

                if (_oCustomer.dec欠款余额 != 0)
                {
                    lb_以往欠款额.Text = Program.str以往欠款 + _oCustomer.dec欠款余额.ToString("f2") + Program.str欠款金额;
                }
                else
                {
                    lb_以往欠款额.Visible = false;
                }

                if (_recType != enumFinanceRec.品牌商_预付款付款单)
                {
                    str初始化sql = str初始化sql + Program.str初始化_付款方式Where是建设银行;
                }
            }

            // The allow-debt rule goes to the query helper along with the SQL.
            DataSet dsPublic = Program.ShowDS(new db_Finance_ZiChan(), str初始化sql, _rule.is允许欠款);

            cb_付款方式.DataSource = dsPublic.Tables[0];
            cb_付款方式.DisplayMember = Program.str付款方式_显示列;
            cb_付款方式.ValueMember = Program.str付款方式_值列;
        }
        #endregion

        #region void控件事件
        private void dtp_日期_ValueChanged(object sender, EventArgs e)
        {
            txt_收付款日期.Text = dtp_日期.Value.ToShortDateString();
        }
        #endregion
    }
}
