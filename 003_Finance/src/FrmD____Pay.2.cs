/*
 * Handles the payment dialog's interactive side and its final validation. Button handlers move
 * part of the change into a prepayment and cycle how many payment rows are open. Key handlers
 * chain focus through the visible payment rows and then on to 付款人 or 备注, depending on _IS_POS销售.
 * CheckInput runs its checks in a fixed order, shows a message for the first failure and returns
 * false, so each later check can rely on the earlier ones having passed. The methods share state
 * through the form's controls and fields such as _Int_付款方式种类 and the text of lb_找零.
 */
using System;
using System.Windows.Forms;
using Common;
using Frame;

namespace Finance
{
    public partial class FrmD_销售_Pay : FrmBaseDialog
    {
        #region 自定义函数

        #region (UI控件) 事件

        /// <summary>
        /// Moves part of the change into a customer prepayment. The entered value may not exceed
        /// the current prepayment entry plus the remaining change, so repeated edits redistribute
        /// one pool. With change 30 and prepayment 0, entering 20 leaves change 10.00; entering 25
        /// later gives a pool of 20 + 10 = 30 and change 5.00.
        /// </summary>
        private void btn_进预收款_Click(object sender, EventArgs e)
        {
            decimal jinyushou;
            decimal yushou;
            decimal zhaoling;
            decimal zongzhaoling;
            FrmD_两个值输入 f;

            // When the label is not showing the change text there is nothing to move, so the
            // handler stops before opening the dialog.
            if (lb_找零.Text != _str_找零文本)
            {//不存在找零
                MessageBox.Show(Const.const_现付金额小于等于应收金额);
                return;
            }

            f = new FrmD_两个值输入();
            f._isShow_名称 = true;
            f._Lb_Title = @"进/取预收款";
            f._Lb_名称 = Const.Const_yushoukuanjine;
            f._int_名称_小数位数 = 2;

            // An entry that converts to zero prefills an empty field rather than 0.
            if (StringToDecimal(txt_进预收款.Text) != 0)
                f.Value_名称 = txt_进预收款.Text;
            else
                f.Value_名称 = "";

            if (f.ShowDialog() != DialogResult.OK)
                return;

            // The pool is rebuilt from both boxes, so the earlier prepayment goes back into the
            // change before the new value is taken from it.
            jinyushou = StringToDecimal(txt_进预收款.Text);
            zhaoling = StringToDecimal(txt_找零.Text);
            zongzhaoling = jinyushou + zhaoling;

            yushou = StringToDecimal(f.Value_名称);

            if (yushou <= zongzhaoling)
            {
                // The dialog string is stored as typed, while the change is reformatted to two
                // decimals.
                txt_进预收款.Text = f.Value_名称;
                txt_找零.Text = (zongzhaoling - yushou).ToString("0.00");
            }
            else
            {
                MessageBox.Show(Const.const_进预收款不能大于找零);
            }
        }

        private void btn_增加付款方式_Click(object sender, EventArgs e)
        {
            Add_付款方式();
        }

        /// <summary>
        /// Cycles the number of open payment rows 1 → 2 → 3 → 1, and any value of 3 or more resets
        /// to 1. Show_付款方式 is called afterwards so the new count takes effect.
        /// </summary>
        private void Add_付款方式()
        {
            if (_Int_付款方式种类 >= 3)
            {//已经全部打开
                _Int_付款方式种类 = 1;
            }
            else
            {
                _Int_付款方式种类 = _Int_付款方式种类 + 1;
            }

            Show_付款方式();
        }

        /// <summary>
        /// Advances the payment-method combo of the row whose text box or combo has focus, wrapping
        /// from the last item back to the first. When no payment row has focus, row 1 gets focus
        /// and its method is advanced.
        /// </summary>
        private void Change_付款方式()
        {
            if (txt_收款1.Focused || cb_收款方式1.Focused)
            {
                if (cb_收款方式1.SelectedIndex == cb_收款方式1.Items.Count - 1)
                {
                    cb_收款方式1.SelectedIndex = 0;
                }
                else
                {
                    cb_收款方式1.SelectedIndex = cb_收款方式1.SelectedIndex + 1;
                }
            }
            else if (txt_收款2.Focused || cb_收款方式2.Focused)
            {
                if (cb_收款方式2.SelectedIndex == cb_收款方式2.Items.Count - 1)
                {
                    cb_收款方式2.SelectedIndex = 0;
                }
                else
                {
                    cb_收款方式2.SelectedIndex = cb_收款方式2.SelectedIndex + 1;
                }
            }
            else if (txt_收款3.Focused || cb_收款方式3.Focused)
            {
                if (cb_收款方式3.SelectedIndex == cb_收款方式3.Items.Count - 1)
                {
                    cb_收款方式3.SelectedIndex = 0;
                }
                else
                {
                    cb_收款方式3.SelectedIndex = cb_收款方式3.SelectedIndex + 1;
                }
            }
            else
            {//焦点不在付款方式上，切换第一种付款方式
                txt_收款1.Focus();

                if (cb_收款方式1.SelectedIndex == cb_收款方式1.Items.Count - 1)
                {
                    cb_收款方式1.SelectedIndex = 0;
                }
                else
                {
                    cb_收款方式1.SelectedIndex = cb_收款方式1.SelectedIndex + 1;
                }
            }
        }

        /// <summary>
        /// Enter or Down moves to the next visible payment row, or past the last row to 付款人 or 备注.
        /// </summary>
        private void txt_收款1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Down)
            {//回车或↓键
                if (pl_2种付款.Visible)
                {
                    txt_收款2.Focus();
                    txt_收款2.SelectAll();
                }
                else
                {
                    set_焦点_收款人或备注();
                }
            }
        }

        private void txt_收款2_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Down)
            {//回车或↓键
                if (pl_3种付款.Visible)
                {
                    txt_收款3.Focus();
                    txt_收款3.SelectAll();
                }
                else
                {
                    set_焦点_收款人或备注();
                }
            }
            else if (e.KeyCode == Keys.Up)
            {//↑键
                txt_收款1.Focus();
                txt_收款1.SelectAll();
            }
        }

        private void txt_收款3_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyData is compared here, so only Down pressed without modifier keys matches.
            if (e.KeyCode == Keys.Return || e.KeyData == Keys.Down)
            {//回车或↓键
                set_焦点_收款人或备注();
                return;
            }
            else if (e.KeyCode == Keys.Up)
            {//↑键
                txt_收款2.Focus();
                txt_收款2.SelectAll();
            }
        }

        /// <summary>
        /// Up from 付款人 returns to the lowest visible payment row.
        /// </summary>
        private void txt_付款人_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up)
            {
                set_焦点_到3种付款方式();
            }
        }

        private void txt_备注_KeyDown(object sender, KeyEventArgs e)
        {
            // Because KeyData is compared, only a plain Enter moves focus to the OK button.
            if (e.KeyData == Keys.Return)
            {
                btn_Ok.Focus();
            }
            else if (e.KeyCode == Keys.Up)
            {//↑键
                // In POS sales 收款人 is not shown, so Up goes straight back to the payment rows.
                if (_IS_POS销售)
                {
                    set_焦点_到3种付款方式();
                }
                else
                {
                    txt_收款人.Focus();
                    txt_收款人.SelectAll();
                }
            }
        }

        #endregion

        /// <summary>
        /// Picks the lowest visible row. pl_3种付款 is tested before pl_2种付款, and row 1 is the
        /// fallback.
        /// </summary>
        private void set_焦点_到3种付款方式()
        {
            if (pl_3种付款.Visible)
            {
                txt_收款3.Focus();
                txt_收款3.SelectAll();
            }
            else if (pl_2种付款.Visible)
            {
                txt_收款2.Focus();
                txt_收款2.SelectAll();
            }
            else
            {
                txt_收款1.Focus();
                txt_收款1.SelectAll();
            }
        }

        private void set_焦点_收款人或备注()
        {
            if (_IS_POS销售)
            {//POS销售时不显示“收款人”和“付款人”
                txt_备注.Focus();
                txt_备注.SelectAll();
            }
            else
            {
                txt_付款人.Focus();
                txt_付款人.SelectAll();
            }
        }

        private bool CheckInput()
        {
            decimal thisYhje;   //此次填入的优惠金额
            decimal yingshoujine;
            decimal thisYulingkuan; //此次使用的顾客预收款
            decimal qiankuanjine;
            decimal thisZhaoLingje; //此次填入的找零金额

            #region 收款情况的检查

            //检查付款方式
            if (Check_付款方式检查() == false)
            {
                return false;
            }

            if (Check_有欠款_其他付款方式不能再欠款() == false)
            {
                return false;
            }

            #endregion

            #region 优惠情况的检查

            //此次填入的优惠金额
            thisYhje = StringToDecimal(txt_优惠.Text);

            // Example: with an operator limit of 50, a discount of 60 is rejected.
            if (thisYhje > _YouHuiJinE_Operator)
            {
                MessageBox.Show(Const.const_您最多可优惠 + _YouHuiJinE_Operator + Const.const_元);
                return false;
            }

            yingshoujine = _YingShouFuJinE;

            // Absolute values let this work for negative amounts too. Due -100 with discount -30
            // passes; due 20 with discount 30 fails.
            if (Math.Abs(yingshoujine) < Math.Abs(thisYhje))
            {
                MessageBox.Show(Const.const_优惠金额不能大于应收金额);
                return false;
            }

            #endregion

            #region 预收款的检查

            // Any prepayment use needs a selected customer whose balance covers it. The null test
            // comes first, so GetCustomerPrepayment is only reached with a customer.
            thisYulingkuan = return_用顾客预收款();

            if (thisYulingkuan != 0)
            {
                if (_oCustomer == null)
                {
                    MessageBox.Show(Const.const_没有选择客户不能使用预收款);
                    return false;
                }

                if (GetCustomerPrepayment(_oCustomer) < thisYulingkuan)
                {
                    MessageBox.Show(Const.const_客户预收款余额不足);
                    return false;
                }
            }

            #endregion

            #region 欠款的检查

            qiankuanjine = return_欠款金额();

            // Any non-zero debt, positive or negative, needs a customer whose 是否允许欠款 is 1.
            // _oCustomer is dereferenced here without a null test.
            if (qiankuanjine != 0 && GetCustomerAllowsDebt(_oCustomer) != 1)
            {
                MessageBox.Show(_oCustomer.顾客名称 + Const.const_不能欠款);
                return false;
            }

            // For 现金销售 and 预收款 tickets a positive debt is refused.
            if (qiankuanjine > 0
                && (_PiaoType == "现金销售" || _PiaoType == "预收款"
))
            {
                MessageBox.Show(Const.const_此类单据不能欠款);
                return false;
            }

            // The same two ticket types also require return_收银金额() to be zero or below.
            if ((_PiaoType == "现金销售" || _PiaoType == "预收款"
)
                && return_收银金额() > 0)
            {
                MessageBox.Show(Const.const_此类单据收银金额不能大于0);
                return false;
            }

            #endregion

            #region 找零金额的检查

            // Change counts only while lb_找零 shows the change text. When the global setting turns
            // change into prepayment, the prepayment entry is added back, so Check_找零是否正确 sees the
            // full amount before it was split.
            thisZhaoLingje = 0;

            if (lb_找零.Text == _str_找零文本)
            {//存在找零
                thisZhaoLingje = StringToDecimal(txt_找零.Text);

                if (Frame.global_Set.is_找零自动变成预收款)
                {
                    thisZhaoLingje = thisZhaoLingje + StringToDecimal(txt_进预收款.Text);
                }
            }

            // Zero or negative change skips the check.
            if (thisZhaoLingje > 0)
            {
                if (Check_找零是否正确(thisZhaoLingje) == false)
                {
                    return false;
                }
            }

            #endregion

            #region 结束检查

            return true;

            #endregion
        }
        #endregion
    }
}
