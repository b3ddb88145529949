/*
 * Turns the sales payment dialog's controls into amounts, payment-entry lists, summary text and
 * combo-box data for a sale. Up to three payment slots are read: slot one always, slots two and
 * three only while their panels are visible. ComputeZhaoLing writes the balance label and text
 * box, and return_欠款金额 and return_多种付款明细 later read that label, so ComputeZhaoLing must run after
 * any amount or discount edit for them to see current values. return_多种付款明细 also writes its result
 * into the shared stru_销售收款 field when a discount exists.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Frame;
using Parameters;
using XiaoShou = Parameters.XiaoShou;

namespace Finance
{
    public partial class FrmD_销售_Pay : FrmBaseDialog
    {
        #region  private 公共函数

        /// <summary>
        /// 得到欠款金额
        /// </summary>
        /// <returns></returns>
        private decimal return_欠款金额()
        {
            // When the label shows the debt text and the balance box is non-zero, that balance is
            // the debt and is returned as is.
            if (lb_找零.Text == _str_欠款文本)
                if (Frame.DataType.strToDecimal(this.txt_找零.Text) != new decimal(0))
                    return Frame.DataType.strToDecimal(this.txt_找零.Text);

            // Otherwise the debt is the amount typed in a slot whose selected value is -1. Visible
            // slots are checked in order and a later match overwrites an earlier one. For example,
            // slot 1 at -1 with 20 and slot 3 at -1 with 35 gives 35, not 55.
            decimal deci_实际收款 = new decimal(0);
            if (Frame.DataType.int_from_obj(this.cb_收款方式1.SelectedValue) == -1)
                deci_实际收款 = Frame.DataType.strToDecimal(this.txt_收款1.Text);
            if (this.pl_2种付款.Visible)
                if (Frame.DataType.int_from_obj(this.cb_收款方式2.SelectedValue) == -1)
                    deci_实际收款 = Frame.DataType.strToDecimal(this.txt_收款2.Text);
            if (this.pl_3种付款.Visible)
                if (Frame.DataType.int_from_obj(this.cb_收款方式3.SelectedValue) == -1)
                    deci_实际收款 = Frame.DataType.strToDecimal(this.txt_收款3.Text);
            return deci_实际收款;
        }

        /// <summary>
        /// 得到收银金额
        /// </summary>
        /// <returns></returns>
        private decimal return_收银金额()
        {
            // Only slots whose selected value is above zero are added, so slots at -1 (debt) or
            // with nothing selected are left out. Example: slot 1 at 50 and visible slot 2 at 30,
            // both with positive ids, gives 80.
            decimal deci_应收款 = 0;
            //判断付款方式   多种付款  
            if (Frame.DataType.int_from_obj(this.cb_收款方式1.SelectedValue) > 0)
                deci_应收款 = deci_应收款 + Frame.DataType.decimal_from_obj(this.txt_收款1.Text);
            if (this.pl_2种付款.Visible)
                if (Frame.DataType.int_from_obj(this.cb_收款方式2.SelectedValue) > 0)
                    deci_应收款 = deci_应收款 + Frame.DataType.decimal_from_obj(this.txt_收款2.Text);
            if (this.pl_3种付款.Visible)
                if (Frame.DataType.int_from_obj(this.cb_收款方式3.SelectedValue) > 0)
                    deci_应收款 = deci_应收款 + Frame.DataType.decimal_from_obj(this.txt_收款3.Text);
            return deci_应收款;
        }

        /// <summary>
        /// 使用顾客预收款
        /// </summary>
        /// <returns></returns>
        private decimal return_用顾客预收款()
        {
            // Slots are matched by their displayed method text, not by id. Each visible slot whose
            // text equals ol99ukmDA(9616) adds its amount to the total.
            decimal deci_顾客预收款 = 0;
            if (this.cb_收款方式1.Text == btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(9616))
                deci_顾客预收款 = deci_顾客预收款 + Frame.DataType.strToDecimal(this.txt_收款1.Text);

            if (this.pl_2种付款.Visible)
                if (this.cb_收款方式2.Text == btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(9616))
                    deci_顾客预收款 = deci_顾客预收款 + Frame.DataType.strToDecimal(this.txt_收款2.Text);

            if (this.pl_3种付款.Visible)
                if (this.cb_收款方式3.Text == btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(9616))
                    deci_顾客预收款 = deci_顾客预收款 + Frame.DataType.strToDecimal(this.txt_收款3.Text);
            return deci_顾客预收款;
        }

        /// <summary>
        /// Builds one entry per paying slot, then attaches the discount to the first entry. On
        /// failure it sets err and returns null, so callers must check for null before using the
        /// list.
        /// </summary>
        private List<XiaoShou.stru_销售一种收款信息> return_多种付款明细(ref string err)
        {
            err = "";
            decimal deci3_优惠金额 = Frame.DataType.strToDecimal(this.txt_优惠.Text);
            //优惠默认添加在第一张付款账户上（如果 多种付款 添加在第一张付款里）

            //推算是否使用 最后一笔 付款
            decimal deci_最后一笔付款 = new decimal(0);
            // Change is only taken away when the label shows the change text, that is, when
            // customers paid more than was due.
            if (lb_找零.Text == _str_找零文本)
            {
                deci_最后一笔付款 = Frame.DataType.strToDecimal(this.txt_找零.Text);
                
                #region Fun_找零的零头进入预收款
                if (Frame.global_Set.is_找零自动变成预收款)
                {
                    // With the global setting on, the amount moved to pre-collected funds is
                    // added, so it is also taken off the matching slot below.
                    deci_最后一笔付款 = deci_最后一笔付款 + Frame.DataType.strToDecimal(this.txt_进预收款.Text);
                }
                #endregion
            }
            
            List<XiaoShou.stru_销售一种收款信息> ls_收款方法 = new List<XiaoShou.stru_销售一种收款信息>();

            //判断付款方式   多种付款  
            if (Frame.DataType.int_from_obj(this.cb_收款方式1.SelectedValue) > 0)
            {
                decimal deci_金额 = Frame.DataType.strToDecimal(this.txt_收款1.Text);
                // Only a slot whose method text equals ol99ukmDA(2076) has the change taken off.
                // Example: 100 entered, change 5 gives an entry of 95.
                if (this.cb_收款方式1.Text == btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2076))
                    deci_金额 = deci_金额 - deci_最后一笔付款;
                // Slots whose net amount is zero add no entry.
                if (deci_金额 != 0)
                {
                    XiaoShou.stru_销售一种收款信息 stru = new XiaoShou.stru_销售一种收款信息();
                    stru.使用预付款 = this.cb_收款方式1.Text.Contains(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(9616));
                    stru.资产分类ID = Frame.DataType.int_from_obj(this.cb_收款方式1.SelectedValue);
                    stru.付款方式 = this.cb_收款方式1.Text;
                    stru.优惠额 = 0;
                    stru.金额 = deci_金额;
                    ls_收款方法.Add(stru);
                }
            }
            if (this.pl_2种付款.Visible)
                if (Frame.DataType.int_from_obj(this.cb_收款方式2.SelectedValue) > 0)
                {
                    decimal deci_金额 = Frame.DataType.strToDecimal(this.txt_收款2.Text);
                    if (this.cb_收款方式2.Text == btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2076))
                        deci_金额 = deci_金额 - deci_最后一笔付款;
                    if (deci_金额 != 0)
                    {
                        XiaoShou.stru_销售一种收款信息 stru = new XiaoShou.stru_销售一种收款信息();
                        stru.付款方式 = this.cb_收款方式2.Text;
                        stru.资产分类ID = Frame.DataType.int_from_obj(this.cb_收款方式2.SelectedValue);
                        stru.使用预付款 = this.cb_收款方式2.Text.Contains(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(9616));
                        stru.优惠额 = 0;
                        stru.金额 = deci_金额;
                        ls_收款方法.Add(stru);

                    }
                }
            //判断付款方式   多种付款  
            if (this.pl_3种付款.Visible)
                if (Frame.DataType.int_from_obj(this.cb_收款方式3.SelectedValue) > 0)
                {
                    decimal deci_金额 = Frame.DataType.strToDecimal(this.txt_收款3.Text);
                    stru_销售收款.deci_收银 = stru_销售收款.deci_收银 + Frame.DataType.decimal_from_obj(this.txt_收款3.Text);
                    if (this.cb_收款方式3.Text == btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2076))
                        deci_金额 = deci_金额 - deci_最后一笔付款;
                    if (deci_金额 != 0)
                    {
                        XiaoShou.stru_销售一种收款信息 stru = new XiaoShou.stru_销售一种收款信息();
                        stru.付款方式 = this.cb_收款方式3.Text;
                        stru.资产分类ID = Frame.DataType.int_from_obj(this.cb_收款方式3.SelectedValue);
                        stru.使用预付款 = this.cb_收款方式3.Text.Contains(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(9616));
                        stru.优惠额 = 0;
                        stru.金额 = deci_金额;
                        // Applies only when slots 1 and 2 produced no entries. The discount set
                        // here is written again below.
                        if (ls_收款方法.Count < 1)
                            stru.优惠额 = deci3_优惠金额;
                        ls_收款方法.Add(stru);
                    }
                }

            if (deci3_优惠金额 != new decimal(0))
            {
                //只运用第一种付款实现整体优惠
                if (deci3_优惠金额 == _YingShouFuJinE & ls_收款方法.Count < 1)
                {
                    Parameters.XiaoShou.stru_销售一种收款信息 stru = new XiaoShou.stru_销售一种收款信息();
                    stru.付款方式 = this.cb_收款方式1.Text;
                    stru.金额 = 0;
                    stru.使用预付款 = false;
                    //--
                    stru.资产分类ID = Frame.DataType.int_from_obj(this.cb_收款方式1.SelectedValue);
                    if (stru.资产分类ID < 0)
                    {
                        err = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(10984);
                        return null;
                    }
                    ls_收款方法.Add(stru);
                }
                else if (ls_收款方法.Count < 1)
                {
                    // With a partial discount and no paying slot, an asset row is looked up to
                    // carry the discount. If none is found, the method returns null with a
                    // message.
                    o_Finance_ZiChan oC = biz_Finance_ZiChan.Query_oByCond(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(11018));
                    if (oC == null)
                    {
                        err = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(11040);
                        return null;
                    }
                    Parameters.XiaoShou.stru_销售一种收款信息 stru = new XiaoShou.stru_销售一种收款信息();
                    stru.付款方式 = this.cb_收款方式1.Text;
                    stru.金额 = 0;
                    stru.使用预付款 = false;
                    stru.资产分类ID = oC.资产分类ID;
                    ls_收款方法.Add(stru);
                }
                // The first entry is read into a local, changed and stored back, so the discount
                // reaches the list element even if the element is a value type.
                Parameters.XiaoShou.stru_销售一种收款信息 s = ls_收款方法[0];
                s.优惠额 = deci3_优惠金额;
                ls_收款方法[0] = s;

                // The shared stru_销售收款 only gets the payment array on this discount path.
                stru_销售收款.stru_收款方式 = ls_收款方法.ToArray();
            }

            return ls_收款方法;
        }

        /// <summary>
        /// 返回详细的付款方式的字符串形式表示
        /// </summary>
        /// <param name="ls_收款方法"></param>
        /// <returns></returns>
        private string return_付款说明(List<XiaoShou.stru_销售一种收款信息> ls_收款方法, decimal deci_优惠额, decimal deci_欠款额)
        {
            // Each non-zero entry adds its method, a separator, its amount and a closing
            // separator, then non-zero discount and debt suffixes follow. An empty list with both
            // values at zero gives an empty string.
            string str_说明 = "";  //销售单信息
            if (ls_收款方法.Count > 0)
            {
                foreach (Parameters.XiaoShou.stru_销售一种收款信息 stru in ls_收款方法)
                {
                    if (stru.金额 != 0)
                        str_说明 = str_说明 + stru.付款方式 + btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(602) + stru.金额 + btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(4296);
                }
            }
            if (deci_优惠额 != 0)
                str_说明 = str_说明 + btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(11080) + deci_优惠额; ;

            if (deci_欠款额 != 0)
                str_说明 = str_说明 + btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(11090) + deci_欠款额;

            return str_说明;
        }

        //欠款额不能超过限额
        private bool checkOk_欠款限额(decimal deci_本次欠款)
        {
            // A limit of zero or less is treated as no limit.
            if (this._oCustomer.欠款限额 <= 0)
                return true;
            // Existing receivable plus this sale's debt is checked against the limit. Example:
            // receivable 800, debt 300, limit 1000 gives 1100, so it fails.
            decimal deci_欠款额 = this._oCustomer.应收额 + deci_本次欠款;
            if (deci_欠款额 > this._oCustomer.欠款限额)
            {
                string[] str_s = new string[5];
                str_s[0] = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(11100);
                str_s[1] = deci_欠款额.ToString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(662));
                str_s[2] = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(11120);
                decimal deci_可欠款 = this._oCustomer.欠款限额;
                str_s[3] = deci_可欠款.ToString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(662));
                str_s[4] = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(7146);
                // The message is built from fixed texts and the two amounts, formatted with the
                // ol99ukmDA(662) format.
                MessageBox.Show(string.Concat(str_s));
                return false;
            }
            return true;
        }

        #endregion

        //-----

        /// <summary>
        /// 如果扫到了二维码,提示输入密码进行支付
        /// </summary>
        /// <param name="list"></param>
        private bool isOk_输入移动支付授权码(ref List<XiaoShou.stru_销售一种收款信息> list)
        {
            // Entries whose method text matches neither of the two texts are skipped. A matching
            // entry opens the authorization-code dialog.
            for (int i = 0; i < list.Count; i++)
            {
                XiaoShou.stru_销售一种收款信息 temp_收款详细 = list[i];

                if (temp_收款详细.付款方式 != btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(12924)
                    && temp_收款详细.付款方式 != btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(12980)) 
                    continue;

                FrmD_移动支付授权码 frm = new FrmD_移动支付授权码();
                // A cancelled dialog stops at once and returns false. Entries updated before it
                // keep their codes, because the list is passed by ref and written in place.
                if (frm.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                    return false;

                temp_收款详细.str_手机支付码 = frm._str_支付授权码;
                // The code is stored on a copy, so the copy must be written back into the list.
                list[i] = temp_收款详细;
            }
            return true;
        }

        private void CustomerDisplay(string str_显示内容)
        {
            // A port setting equal to ol99ukmDA(11156) turns the pole display off.
            if (Frame.global_Set.sCustomerDisplayPort == btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(11156))
                return;
            // Errors from the display are shown in a message box and not thrown, so payment
            // continues.
            try { DisplayOnPole(str_显示内容, Frame.PoleDisplayType.总计, Frame.global_Set.sCustomerDisplayPort, Frame.global_Set.sCustomerDisplayPortBit); }
            catch (Exception ex) { MessageBox.Show(ex.Message, btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(11170)); }
        }

        //支持多类型资产
        private void Refresh_cb付款方式_and_欠款额(Common.MyComboBox cb_付款方式, bool allow_微信支付, bool allow_支付宝支付)
        {
            string _sql = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(11184);

            // A mobile-payment clause is added only when it is enabled globally, the caller allows
            // it and _PiaoType matches one of two texts.
            if (IsWeChatPayEnabled(global_Set.payment) && allow_微信支付)
                if (_PiaoType == btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2874) || _PiaoType == btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(10100))
                    _sql = _sql + btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(11268) + Parameters.PayMentString.to_微信支付 + btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(4442);

            if (IsAlipayEnabled(global_Set.payment) && allow_支付宝支付)
                if (_PiaoType == btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2874) || _PiaoType == btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(10100))
                    _sql = _sql + btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(11268) + Parameters.PayMentString.to_支付宝支付 + btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(4442);

            if (global_Set.LimitLibID != 0)
                _sql = _sql + btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(11288);

            // The condition built so far is wrapped with a fixed prefix and suffix before the
            // query is run.
            _sql = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(11322) + _sql + btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(11328);

            DataSet ds = (DataSet)SelectAssetsForSalePayment(new db_Finance_ZiChan(), _sql, true);

            // The first table is bound and its columns are set as display and value members, so
            // SelectedValue holds the id that other methods test for > 0 or -1.
            cb_付款方式.DataSource = ds.Tables[0];

            SetDisplayMember(cb_付款方式, btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(10028));
            SetValueMember(cb_付款方式, btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(402));

        }

        //除去要还领的零头
        private void ComputeZhaoLing()
        {
            // All three slot boxes are read whether or not their panels are visible.
            decimal deci_实际收款 = Frame.DataType.strToDecimal(this.txt_收款1.Text);
            decimal deci_实际收款2 = Frame.DataType.strToDecimal(this.txt_收款2.Text);
            decimal deci_实际收款3 = Frame.DataType.strToDecimal(this.txt_收款3.Text);
            decimal deci_优惠 = Frame.DataType.strToDecimal(this.txt_优惠.Text);

            // Positive means still owed, negative means overpaid. Example: receivable 95, paid
            // 100, no discount gives -5.
            decimal deci_找零 = _YingShouFuJinE - deci_实际收款 - deci_实际收款2 - deci_实际收款3 - deci_优惠;

            // For the two _PiaoType texts, the debt display is always used, even when the value is
            // zero or negative.
            if (deci_找零 > new decimal(0)
                || _PiaoType == btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(2886)
                || _PiaoType == btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(10114))
            {
                lb_找零.Text = _str_欠款文本;
                lb_找零.ForeColor = Color.Red;
                this.txt_找零.Text = deci_找零.ToString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(662));
                // A debt leaves nothing over for pre-collected funds, so that box is cleared.
                txt_进预收款.Text = "";
                return;
            }

            //正常的找零
            lb_找零.Text = _str_找零文本;
            lb_找零.ForeColor = Color.Blue;
            // The overpayment is negated so the change shows as a positive amount, then
            // Fun_找零的零头进入预收款 may move part of it to pre-collected funds.
            this.txt_找零.Text = (new decimal(-1) * deci_找零).ToString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(662));
            Fun_找零的零头进入预收款();
        }
    }
}
