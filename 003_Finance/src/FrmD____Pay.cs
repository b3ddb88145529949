/*
 * Runs the sales payment dialog, in which up to three payment rows settle the amount due. The
 * caller sets the public fields before showing the form, because the Load handler reads them to
 * fill in the customer's balances and points, the payment method combos and the first payment
 * amount. Edits to any payment box recompute change and the points display. The function keys, the
 * discount dialog and the percentage calculator all write to txt_优惠 and txt_收款1, then run the same
 * two recomputations.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Common;
using DevComponents.DotNetBar;
using Frame;
using Parameters;
using Parameters.XiaoShou;

namespace Finance
{
    public partial class FrmD_销售_Pay : FrmBaseDialog
    {
        /// <summary>
        /// Amount the customer owes for this slip; it seeds txt_应收金额 and txt_收款1 on load and is the
        /// base for both discount paths.
        /// </summary>
        public decimal _YingShouFuJinE;
        public o_Customer _oCustomer;
        public string _PiaoType = "";
        public DateTime _日期 = DateTime.Now.Date;
        public int _票ID;
        public bool _IS_POS销售 = false;
        public stru_销售收款参数集 stru_销售收款;
        public bool _IsPrint;
        /// <summary>
        /// Stays -1 until Load replaces it with the current operator's value from
        /// GetMaxDiscountAmount.
        /// </summary>
        private decimal _YouHuiJinE_Operator = -1;
        private int _ID_经营分类 = -1;
        /// <summary>
        /// Starts at 1, matching the single payment row shown by default.
        /// </summary>
        private int _Int_付款方式种类 = 1;
        private readonly string _str_欠款文本 = "欠款:";
        private readonly string _str_找零文本 = "找零:";

        private IContainer components;
        private System.Windows.Forms.Panel panel3;
        private Frame.MyControls.LableLine txt_找零;
        private System.Windows.Forms.Label lb_找零;
        private System.Windows.Forms.Panel pl_3种付款;
        private System.Windows.Forms.Label label5;
        private TextNumBox txt_收款3;
        private MyComboBox cb_收款方式3;
        private System.Windows.Forms.Panel pl_2种付款;
        private System.Windows.Forms.Label label3;
        private TextNumBox txt_收款2;
        private MyComboBox cb_收款方式2;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label2;
        private TextNumBox txt_收款1;
        private MyComboBox cb_收款方式1;
        private Frame.MyControls.LableLine txt_应收金额;
        private System.Windows.Forms.Label lb_应收付金额;
        private System.Windows.Forms.Label lb_优惠;
        private ButtonX btn_说明;
        private LabelX lb_预收款;
        private System.Windows.Forms.Label label1;
        private TextNumBox txt_备注;
        private ButtonX btn_增加付款方式;
        private System.Windows.Forms.CheckBox chk_收款后打印;
        private System.Windows.Forms.Label lb_积分折现3;
        private System.Windows.Forms.Label lb_积分折现2;
        private System.Windows.Forms.Label lb_积分折现1;
        private LabelX lb_积分余额;
        private ButtonX btn_计算打折;
        private TextNumBox txt_收款人;
        private System.Windows.Forms.Label lb_收款人;
        private TextNumBox txt_付款人;
        private System.Windows.Forms.Label lb_付款人;
        private System.Windows.Forms.Label lb_进预收款;
        private Frame.MyControls.LableLine txt_优惠;
        private ButtonX btn_优惠;
        private Frame.MyControls.LableLine txt_进预收款;
        private ButtonX btn_进预收款;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public FrmD_销售_Pay()
        {
            InitializeComponent();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FrmD_POS_Pay_Load(object sender, EventArgs e)
        {
            // Load depends on the public fields (_PiaoType, _oCustomer, _IS_POS销售,
            // _YingShouFuJinE) already being set by the caller.
            _YouHuiJinE_Operator = GetMaxDiscountAmount(Frame.global_Set.sNowOperatorID);
            _ID_经营分类 = GetBusinessCategoryId(Type_JingYing.收入_销售收入);
            // Return slips turn off the print-after-payment toggle, although its checked state is
            // still restored below.
            if (_PiaoType == "销售退货" || _PiaoType == "退货单")
            {
                chk_收款后打印.Enabled = false;
            }
            int i = LoadRegistryValue("销售收款", "收款后打印", "1", 0);
            // The checkbox is ticked only when the stored value reads back as exactly 1.
            chk_收款后打印.Checked = i == 1;
            // Only the first combo gets true for both flags; the second and third rows are
            // refreshed with false.
            Refresh_cb付款方式_and_欠款额(cb_收款方式1, true, true);
            Refresh_cb付款方式_and_欠款额(cb_收款方式2, false, false);
            Refresh_cb付款方式_and_欠款额(cb_收款方式3, false, false);
            lb_预收款.Text = "";
            if (_oCustomer != null)
            {
                if (_oCustomer.预收款 != 0)
                {
                    lb_预收款.Text = "预收款:" + _oCustomer.预收款.ToString("0.00");
                }
                if (_oCustomer.应收额 != 0)
                {
                    if (lb_预收款.Text != "")
                    {
                        lb_预收款.Text = lb_预收款.Text + "  ";
                    }
                    lb_预收款.Text = lb_预收款.Text + "欠款:" + _oCustomer.应收额.ToString("0.00");
                }
                decimal d积分折现 = 0;
                // A zero conversion rate skips the division and leaves the cash value at 0.
                // Otherwise points are rounded to two decimals through a string before dividing:
                // 250 points at a rate of 100 show "可折现:2.50元".
                if (Frame.global_Set.JiFen_ZheXian != 0)
                {
                    decimal d积分 = _oCustomer.积分;
                    d积分折现 = decimal.Parse(d积分.ToString("0.00")) / Frame.global_Set.JiFen_ZheXian;
                }
                lb_积分余额.Text = "积分:" + _oCustomer.积分.ToString("0.00") + "  可折现:" + d积分折现.ToString("0.00") + "元";
            }
            // Payer and payee inputs are enabled only for sales that are not POS sales.
            lb_付款人.Enabled = lb_收款人.Enabled = txt_收款人.Enabled = txt_付款人.Enabled = !_IS_POS销售;
            if (_oCustomer != null)
            {
                // Selects the customer's default asset category. If no item matches, the combo
                // text stays empty and falls back to "现金".
                cb_收款方式1.SelectedValue = _oCustomer.默认资产分类ID;
                if (cb_收款方式1.Text == "")
                {
                    cb_收款方式1.Text = "现金";
                }
            }
            if (_PiaoType == "换货单" || _PiaoType == "退货单")
            {
                // On exchange and return slips the amounts cannot be edited, so payment 1 keeps
                // the full amount written below.
                txt_收款1.ReadOnly = txt_收款2.ReadOnly = txt_收款3.ReadOnly = true;
            }
            Show_付款方式();
            txt_应收金额.Text = _YingShouFuJinE.ToString();
            // Both the amount due and the first payment show the due amount with two decimals, so
            // a single-row payment starts with zero change.
            txt_应收金额.Text = txt_收款1.Text = _YingShouFuJinE.ToString("0.00");
            txt_找零.Text = "";
            lb_积分折现1.Text = lb_积分折现2.Text = lb_积分折现3.Text = "";
            // The prepayment controls are available only when the global setting turns change into
            // prepayment.
            lb_进预收款.Enabled = txt_进预收款.Enabled = btn_进预收款.Enabled = Frame.global_Set.is_找零自动变成预收款;
            txt_收款1.Focus();
            txt_收款1.SelectAll();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void txt_收款1_TextChanged(object sender, EventArgs e)
        {
            // The three payment boxes share this recompute pair, so change and points always
            // follow any edit.
            ComputeZhaoLing();
            change_积分显示();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void txt_收款2_TextChanged(object sender, EventArgs e)
        {
            ComputeZhaoLing();
            change_积分显示();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void txt_收款3_TextChanged(object sender, EventArgs e)
        {
            ComputeZhaoLing();
            change_积分显示();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FrmD_销售_Pay_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F3)
            {
                this.Add_付款方式();
                return;
            }
            if (e.KeyCode == Keys.F4)
            {
                this.Change_付款方式();
                return;
            }
            if (e.KeyCode == Keys.F5)
            {
                this.btn_优惠.PerformClick();
                return;
            }
            if (e.KeyCode == Keys.F7)
            {
                this.btn_进预收款.PerformClick();
                return;
            }
            if (e.KeyCode == Keys.F6)
            {
                this.btn_计算打折.PerformClick();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btn_优惠_Click(object sender, EventArgs e)
        {
            FrmD_两个值输入 frmD_两个值输入 = new FrmD_两个值输入();
            frmD_两个值输入._isShow_名称 = true;
            frmD_两个值输入._Lb_Title = "优惠";
            frmD_两个值输入._Lb_名称 = "优惠";
            frmD_两个值输入._int_名称_小数位数 = 2;
            // The dialog's upper limit is the full amount due.
            frmD_两个值输入._deci_最大金额 = this._YingShouFuJinE;
            // An existing nonzero discount is offered again for editing. Otherwise a due text
            // ending in "%" is cut at its first '.' and negated: "12.50%" becomes "12" and then
            // "-12", with a second "-" added when the amount due is negative.
            if (Convert.ToDecimal(this.txt_优惠.Text) != 0)
            {
                frmD_两个值输入.Value_名称 = this.txt_优惠.Text;
            }
            else
            {
                string text = this.txt_应收金额.Text;
                if (text.EndsWith("%"))
                {
                    int num = text.IndexOf('.');
                    text = text.Remove(num, text.Length - num);
                    text = "-" + text;
                    if (this._YingShouFuJinE < 0)
                    {
                        text = "-" + text;
                    }
                    frmD_两个值输入.Value_名称 = text;
                }
            }
            if (frmD_两个值输入.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            this.txt_优惠.Enabled = this.lb_优惠.Enabled = true;
            this.txt_优惠.Text = frmD_两个值输入.Value_名称;
            // Payment 1 is rewritten only when just one payment row is visible: due 100.00 with a
            // discount of 15 gives 85.00. With several rows the amounts are left as typed.
            if (!this.pl_2种付款.Visible && !this.pl_3种付款.Visible)
            {
                decimal d = Convert.ToDecimal(this.txt_应收金额.Text);
                decimal d2 = Convert.ToDecimal(this.txt_优惠.Text);
                this.txt_收款1.Text = (d - d2).ToString("0.00");
            }
            this.ComputeZhaoLing();
            this.change_积分显示();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btn_说明_Click(object sender, EventArgs e)
        {
            MessageBox.Show("计算打折");

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btn_计算打折_Click(object sender, EventArgs e)
        {
            FrmD_计算打折 frmD_计算打折 = new FrmD_计算打折();
            if (frmD_计算打折.ShowDialog() == DialogResult.Cancel)
            {
                return;
            }
            this.txt_优惠.Enabled = this.lb_优惠.Enabled = true;
            decimal d = frmD_计算打折.dec_折扣;
            // Math.Round without digits rounds to a whole amount using banker's rounding. For
            // example, due 99.50 with a factor of 0.85 gives 84.575, which rounds to 85, so
            // payment 1 becomes "85.00" and the discount becomes 14.50.
            decimal d2 = Math.Round(this._YingShouFuJinE * d);
            this.txt_收款1.Text = d2.ToString("0.00");
            // Rows 2 and 3 are cleared so that the whole discounted amount sits in payment 1.
            this.txt_收款3.Text = this.txt_收款2.Text = "";
            this.txt_优惠.Text = (this._YingShouFuJinE - d2).ToString("0.00");
            this.ComputeZhaoLing();
            this.change_积分显示();
        }
    }
}
