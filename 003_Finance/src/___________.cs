/*
 * Validates and collects a sales payment entered in up to three slots, each a method combo box and
 * an amount text box, where slots 2 and 3 count only while the panels pl_2种付款 and pl_3种付款 are
 * visible. The check methods each read the slot controls, show a message box on the first failure
 * and return false. btn_Ok_Click runs the checks and reads the totals. It then confirms with the
 * user, fills the shared stru_销售收款 and _IsPrint fields and closes the dialog with DialogResult.OK.
 * return_积分折现金额 supplies the amount used for the points check.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Frame;
using Common;
using Frame.MyControls;


namespace Finance
{
    public partial class FrmD_销售_Pay : FrmBaseDialog
    {
        #region 已付金额检查

        /// <summary>
        /// Looks for the amount in the first slot, checked in order 1, 2, 3, whose method text is
        /// "预收款". It passes when that amount's magnitude covers the change's magnitude. With no
        /// such slot the amount stays 0, so only a change of 0 passes. For example, 20 in a "预收款"
        /// slot and a change of -15 passes, but a change of 25 fails.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private bool Check_找零是否正确(decimal deci_找零)
        {
            decimal deci_已付 = new decimal(0);
            if (cb_收款方式1.Text == "预收款")
            {
                deci_已付 = StringToDecimal(txt_收款1.Text);
            }
            else if (cb_收款方式2.Text == "预收款")
            {
                deci_已付 = StringToDecimal(txt_收款2.Text);
            }
            else if (cb_收款方式3.Text == "预收款")
            {
                deci_已付 = StringToDecimal(txt_收款3.Text);
            }

            // Comparing absolute values lets negative amounts and negative change be checked the
            // same way as positive ones.
            if (Math.Abs(deci_已付) >= Math.Abs(deci_找零))
            {
                return true;
            }

            if (deci_已付 == 0)
            {
                MessageBox.Show("已付金额计算不正确，请重新操作", "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else
            {
                MessageBox.Show("已付金额计算不正确，请重新操作", "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            return false;
        }

        /// <summary>
        /// Checks are made in a fixed order and stop at the first failure. Slot 1 needs a method
        /// and an amount. A visible slot 2 or 3 also needs a method, an amount and a method that
        /// differs from each earlier slot.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private bool Check_付款方式检查()
        {
            if (cb_收款方式1.Text == "")
            {
                MessageBox.Show("请选择付款方式", "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            if (txt_收款1.Text == "")
            {
                MessageBox.Show("请填写付款金额", "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                this.txt_收款1.Focus();
                return false;
            }

            #region 2种付款
            if (this.pl_2种付款.Visible)
            {
                if (cb_收款方式2.Text == "")
                {
                    MessageBox.Show("请选择付款方式", "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    this.cb_收款方式2.Focus();
                    return false;
                }
                // Methods are compared by account ID rather than by text, so each visible method
                // must be distinct.
                if (IntFromObject(cb_收款方式1.SelectedValue) == IntFromObject(cb_收款方式2.SelectedValue))
                {
                    MessageBox.Show("付款方式不能相同", "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    this.cb_收款方式2.Focus();
                    return false;
                }
                if (txt_收款2.Text == "")
                {
                    MessageBox.Show("请填写付款金额", "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    this.txt_收款2.Focus();
                    return false;
                }
            }
            #endregion 2种付款

            #region 3种付款
            // Slot 3 is checked only by its own panel's visibility, not by whether slot 2's panel
            // is visible.
            if (this.pl_3种付款.Visible)
            {
                if (cb_收款方式3.Text == "")
                {
                    MessageBox.Show("请选择付款方式", "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    this.cb_收款方式3.Focus();
                    return false;
                }
                if (IntFromObject(cb_收款方式1.SelectedValue) == IntFromObject(cb_收款方式3.SelectedValue))
                {
                    MessageBox.Show("付款方式不能相同", "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    this.cb_收款方式3.Focus();
                    return false;
                }
                if (IntFromObject(cb_收款方式2.SelectedValue) == IntFromObject(cb_收款方式3.SelectedValue))
                {
                    MessageBox.Show("付款方式不能相同", "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    this.cb_收款方式3.Focus();
                    return false;
                }
                if (txt_收款3.Text == "")
                {
                    MessageBox.Show("请填写付款金额", "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    this.txt_收款3.Focus();
                    return false;
                }
            }
            #endregion 3种付款

            return true;

        }

        #region 欠款控制部分

        /// <summary>
        /// Blocks "储值卡" as a method in any visible slot, but only when there is a nonzero remainder
        /// and the label shows the debt text rather than the change text.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        bool Check_有欠款_其他付款方式不能再欠款()
        {
            if (StringToDecimal(txt_找零.Text) == 0)
            {
                return true;
            }
            // The same txt_找零 box holds either change or debt, and the label text tells which, so
            // a nonzero value under any other label passes.
            if (lb_找零.Text != _str_欠款文本)
            {
                return true;
            }

            bool isOk = true;
            if (cb_收款方式1.Text == "储值卡")
            {
                isOk = false;
            }
            if (this.pl_2种付款.Visible)
            {
                if (cb_收款方式2.Text == "储值卡")
                {
                    isOk = false;
                }
            }
            if (this.pl_3种付款.Visible)
            {
                if (cb_收款方式3.Text == "储值卡")
                {
                    isOk = false;
                }
            }

            if (!isOk)
            {
                MessageBox.Show("一笔销售欠款或抵扣，不能再用储值卡收款");
            }
            return isOk;
        }
        #endregion




        #endregion 已付金额检查



        /// <summary>
        /// Each check returns early and leaves the dialog open. Only a full pass sets DialogResult,
        /// which closes the modal form.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void btn_Ok_Click(object sender, EventArgs e)
        {
            if (!CheckInput())
            {
                return;
            }

            decimal deci_优惠 = StringToDecimal(txt_优惠.Text);
            decimal deci_收银;
            deci_收银 = return_收银金额();
            decimal deci_欠款;
            deci_欠款 = return_欠款金额();

            // The amount added to prepayment is read only while its text box is shown, so a hidden
            // box counts as 0.
            decimal deci_进预收款 = 0;
            if (txt_进预收款.Visible)
            {
                deci_进预收款 = StringToDecimal(txt_进预收款.Text);
            }

            // Change is taken only when the label shows the change text. Under the debt text it
            // stays 0.
            decimal deci_找零 = 0;
            if (lb_找零.Text == _str_找零文本)
            {
                deci_找零 = StringToDecimal(txt_找零.Text);
                // With the global flag on, the part moved into prepayment is taken out of the
                // change, so 30 change with 10 into prepayment gives 20. This line reads the text
                // box even when it is hidden.
                if (Frame.global_Set.is_找零自动变成预收款)
                {
                    deci_找零 = deci_找零 - StringToDecimal(txt_进预收款.Text);
                }
            }

            //使用积分折现金额 2010-7-13
            decimal deci_剩余积分折现金 = return_积分折现金额();
            // The amount comes from the 储值卡 payment slot, so points are checked only when that
            // method is used. The points needed are that amount times the points-to-cash ratio. For
            // example, 50 at a ratio of 10 needs 500 points, checked against GetCustomerPoints(_oCustomer).
            if (deci_剩余积分折现金 > 0)
            {
                //说明存在积分折现
                decimal deci_所需积分 = deci_剩余积分折现金 * GetPointsConversionRate();
                if (deci_所需积分 > GetCustomerPoints(_oCustomer))
                {
                    MessageBox.Show("积分不足");
                    return;
                }
            }
            // The debt limit is checked after the points check and before the user is asked to
            // confirm.
            if (!checkOk_欠款限额(deci_欠款))
            {
                return;
            }

            string Tip_信息 = "确定吗？";
            // Trimmed text "0" or an empty box means no discount, so the prompt only names the
            // discount when another value was entered.
            if (txt_优惠.Text.Trim() != "0" && txt_优惠.Text.Trim() != "")
            {
                Tip_信息 = "优惠金额" + txt_优惠.Text + "元，确定吗？";
            }
            if (MessageBox.Show(Tip_信息, "", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) == DialogResult.Cancel)
            {
                return;
            }

            // The field gets a new value before the payment details and the mobile authorization
            // step, which can still return early.
            stru_销售收款 = new Parameters.XiaoShou.stru_销售收款参数集();

            string msg = "";
            List<Parameters.XiaoShou.stru_销售一种收款信息> list_多种付款明细;
            list_多种付款明细 = return_多种付款明细(ref msg);
            if (msg != "")
            {
                MessageBox.Show(msg);
                return;
            }

            // The list is passed by ref, so this step may change the payment details stored below.
            if (isOk_输入移动支付授权码(ref list_多种付款明细) == false)
            {
                return;
            }

            // "销售" and "积分兑换现金" both map to 积分兑换. Every other ticket type maps to 普通销售.
            if (_PiaoType == "销售" || _PiaoType == "积分兑换现金")
            {
                stru_销售收款.财务记录类型 = Parameters.enumFinanceRec.积分兑换;
            }
            else
            {
                stru_销售收款.财务记录类型 = Parameters.enumFinanceRec.普通销售;
            }

            stru_销售收款.日期 = _日期;
            stru_销售收款.S收款人 = txt_收款人.Text;
            stru_销售收款.S付款人 = txt_付款人.Text;
            stru_销售收款.str_备注 = txt_备注.Text;
            stru_销售收款.顾客ID = _oCustomer.顾客ID;
            stru_销售收款.S顾客 = _oCustomer.顾客名称
;
            stru_销售收款.Int_票ID = _票ID;

            stru_销售收款.deci_优惠额 = deci_优惠;
            stru_销售收款.deci_收银  = deci_收银;
            stru_销售收款.deci_欠款额 = deci_欠款;
            // The amount received is the amount due less debt and discount. For example, 100 due
            // with 30 debt and 5 discount gives 65.
            stru_销售收款.deci_收款额 = _YingShouFuJinE - deci_欠款 - deci_优惠;

            stru_销售收款.stru_收款方式 = list_多种付款明细.ToArray();
            stru_销售收款.str_付款说明 = return_付款说明(list_多种付款明细, deci_优惠, deci_欠款);

            stru_销售收款.deci_找零 = deci_找零;
            stru_销售收款.deci_进预收款 = deci_进预收款;

            CustomerDisplay(txt_应收金额.Text);

            _IsPrint = chk_收款后打印.Checked;

            // Setting DialogResult closes the dialog, so the caller reads stru_销售收款 and _IsPrint
            // only after an OK result.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Returns the amount in the "储值卡" slot, or 0 when no visible slot uses it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private decimal return_积分折现金额()
        {
            string str_储值卡 = "储值卡";
            decimal deci_储值卡金额 = 0;
            if (cb_收款方式1.Text == str_储值卡)
            {
                deci_储值卡金额 = StringToDecimal(txt_收款1.Text);
            }
            // Later visible slots overwrite earlier ones, so if several slots show "储值卡" the last
            // one's amount is returned, not their sum.
            if (pl_2种付款.Visible)
            {
                if (cb_收款方式2.Text == str_储值卡)
                {
                    deci_储值卡金额 = StringToDecimal(txt_收款2.Text);
                }
            }
            if (pl_3种付款.Visible)
            {
                if (cb_收款方式3.Text == str_储值卡)
                {
                    deci_储值卡金额 = StringToDecimal(txt_收款3.Text);
                }
            }

            return deci_储值卡金额;
        }
    }
}
