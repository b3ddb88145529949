/*
 * Handles parts of the sales payment dialog: it moves the fractional leftover of the change into a
 * prepayment field, shows one, two or three payment-method panels, and refreshes the
 * points-to-cash labels whenever any payment-method combo changes. change_积分显示 reads the
 * visibility of pl_2种付款 and pl_3种付款, so what it shows depends on Show_付款方式 having set those panels
 * first.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Frame;
using Common;

namespace Finance
{
    public partial class FrmD_销售_Pay : FrmBaseDialog
    {
        /// <summary>
        /// 把金额进行四舍五入，零头部分转入预收款
        /// </summary>
        private void  Fun_找零的零头进入预收款()
        {
            // Nothing happens while the label still holds _str_找零文本, or when the global
            // auto-prepayment setting is off.
            if (lb_找零.Text == _str_找零文本)
                return;
            if (!Frame.global_Set.is_找零自动变成预收款)
                return;
            decimal seriesMids = Convert.ToDecimal(this.txt_找零.Text);
            // Math.Round defaults to banker's rounding. For example, 12.30 rounds to 12, so 0.30
            // goes to prepayment and the change becomes 12.00. 12.50 also rounds to 12, leaving
            // 0.50. 12.70 rounds up to 13, so the else branch clears the prepayment and leaves the
            // change untouched.
            decimal maxRow = Math.Round(seriesMids);
            if (seriesMids > maxRow)
            {
                txt_进预收款.Text = (seriesMids - maxRow).ToString("0.00");
                txt_找零.Text = maxRow.ToString("0.00");
            }
            else
            {
                txt_进预收款.Text = "";
            }
        }
        #region 显示3种付款方式或是2种付款方式或是1种付款方式
        private void Show_付款方式()
        {
            // Any value other than 1, 2 or 3 leaves the panels as they are.
            int intKind = _Int_付款方式种类;
            switch (intKind)
            {
                case 3://显示3种付款方式
                    this.pl_2种付款.Visible = true;
                    this.pl_3种付款.Visible = true;
                    break;
                case 2://显示2种付款方式
                    this.pl_2种付款.Visible = true;
                    this.pl_3种付款.Visible = false;
                    break;
                case 1://显示1种付款方式
                    this.txt_收款1.Select();
                    this.pl_2种付款.Visible = false;
                    this.pl_3种付款.Visible = false;

                    // Values in the hidden second and third amounts are emptied so no old amount
                    // stays behind.
                    this.txt_收款2.Text = "";
                    this.txt_收款3.Text = "";
                    break;
                default:
                    break;
            }

        }
        #endregion

        //计算积分余额
        private void cb_收款方式1_SelectedValueChanged(object sender, EventArgs e)
        {
            change_积分显示();
        }

        private void cb_收款方式2_SelectedValueChanged(object sender, EventArgs e)
        {
            change_积分显示();
        }

        private void cb_收款方式3_SelectedValueChanged(object sender, EventArgs e)
        {
            change_积分显示();
        }

        private void change_积分显示()
        {
            decimal _int1, _int2, _int3;
            this.lb_积分折现1.Visible = false;
            this.lb_积分余额.Visible = false;
            // The amount is parsed as a whole number of points and divided by the conversion rate.
            // For example, 250 points at a rate of 100 shows 折2.50元. Text that is not an integer
            // makes Convert.ToInt32 throw.
            if (cb_收款方式1.Text == "积分")
            {
                this.lb_积分折现1.Visible = true;
                this.lb_积分余额.Visible = true;
                _int1 = Convert.ToDecimal(Convert.ToInt32(this.txt_收款1.Text)) / GetPointsConversionRate();
                this.lb_积分折现1.Text = "折" + _int1.ToString("0.00") + "元";
            }

            // The second and third rows are checked only while their panel is visible.
            if (this.pl_2种付款.Visible)
            {
                this.lb_积分折现2.Visible = false;
                if (cb_收款方式2.Text == "积分")
                {
                    this.lb_积分折现2.Visible = true;
                    this.lb_积分余额.Visible = true;
                    _int2 = Convert.ToDecimal(Convert.ToInt32(this.txt_收款2.Text)) / GetPointsConversionRate();
                    this.lb_积分折现2.Text = "折" + _int2.ToString("0.00") + "元";
                }
            }

            if (this.pl_3种付款.Visible)
            {
                this.lb_积分折现3.Visible = false;
                if (cb_收款方式3.Text == "积分")
                {
                    this.lb_积分折现3.Visible = true;
                    this.lb_积分余额.Visible = true;
                    _int3 = Convert.ToDecimal(Convert.ToInt32(this.txt_收款3.Text)) / GetPointsConversionRate();
                    this.lb_积分折现3.Text = "折" + _int3.ToString("0.00") + "元";
                }
            }
        }

        private void chk_收款后打印_CheckedChanged(object sender, EventArgs e)
        {
            // The choice is saved as 1 or 0 where the load reads it (section 销售收款, key 收款后打印).
            SaveRegistryValue("销售收款", "收款后打印", "1", this.chk_收款后打印.Checked ? 1 : 0);

        }

        protected override void Dispose(bool disposing)
        {
            // components is null when the designer created none, so it is disposed only if
            // present.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
