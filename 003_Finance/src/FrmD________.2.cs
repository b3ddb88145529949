/*
 * Shows a shared payment dialog that collects an amount, payment method, people, note, date and
 * discount for one finance record and hands them back in a result structure. The constructor
 * stores the record type, the counterparty and the amount due, and builds a rule object from the
 * record type. On load, the rule decides labels, visibility and input limits. As the amount is
 * typed, the balance is recalculated. On OK, CheckInput validates the input, the result structure
 * is filled and, after the user confirms, DialogResult becomes OK.
 */
using System;
using System.Windows.Forms;
using Parameters;
using Common;
using System.Data;
using Frame;
namespace Finance
{
    /// <summary>
    /// 功能：系统内各种付款功能的公共界面
    /// 可根据下列功能调出，调出后请按照返回值实现相应财务记录
    /// ==================调用本类的功能清单:付款记录、进货记录、客户预付款、付工资，收收款记录，退货记录，退预付款==================
    /// 
    /// </summary>
    public partial class FrmD_公共付款对话框 : FrmBaseDialog
    {
        public FrmD_公共付款对话框(enumFinanceRec _recTypeIni, o_Supplier _oSupplierIni,o_Customer _oCustomerIni,decimal _JinE_应收付Ini)
        {
            _JinE_应收付 = _JinE_应收付Ini; 

            _oSupplier = _oSupplierIni;
            _stru_返回参数 = new stru_付款参数集();

            _recType = _recTypeIni;

            InitializeComponent();
           
            // The date defaults to today; the load handler copies it into both the text box and
            // the picker.
            _日期 = DateTime.Now.Date;//默认为当日时间

            _oCustomer = _oCustomerIni;

            _str_备注 = "";

            // Every rule-driven behaviour (titles, sign limits, debt and discount options) comes
            // from this object, so it must exist before the form loads.
            _rule = new Parameters.Rule_公共付款(_recTypeIni);

        }

        private void FrmD_CommonPay_Load(object sender, EventArgs e)
        {
            //20100826默认日期在窗口载入事件里赋值
            txt_收付款日期.Text = (_日期.ToString("yyyy年M月d日"));
            dtp_日期.Value = _日期;

            txt_备注.Text = (_str_备注);

            // Only these four record types show the date picker; the returned date is still read
            // from the picker on OK for every type.
            switch (_recType)
            {
                case enumFinanceRec.付款记录:
                case enumFinanceRec.收款记录:
                case enumFinanceRec.进货记录:
                case enumFinanceRec.退货记录:
                    dtp_日期.Visible = true;
                    break;
                default:
                    break;

            }

            // Runs before the rule setup, so the "现金" default below applies only if the combo is
            // still empty after this refresh.
            Refresh_cb付款方式_and_欠款额();

            set_根据规则初始化控件();

            // Selecting the prefilled amount lets the user type over it straight away.
            txt_实际收付金额.SelectAll();
            txt_实际收付金额.Focus();

        }
        private void set_根据规则初始化控件()
        {
            txt_应收付金额.Text = (_JinE_应收付.ToString("￥##.##"));
            // With the "##.##" format, an amount of zero becomes an empty string, so CheckInput
            // then reports an empty amount.
            txt_实际收付金额.Text = (_JinE_应收付.ToString("##.##"));
            this.lb_Caption.Text = (_rule.付款窗口标题);
            lb_应收付金额.Text = (_rule.应收付额显示文字);
            lb_收付款对象.Text = (_rule.顾客或供应商);
            lb_实际收付金额.Text = (_rule.顾客或供应商 == "输入顾客或供应商" ? "款额:" : "收款额:");

            // The balance box shows when either debt or discount is allowed, but the toggle button
            // only shows when both are.
            lb_欠款金额.Visible = txt_欠款金额.Visible = _rule.is允许欠款 || _rule.is允许优惠;

            btn_优惠.Visible = _rule.is允许欠款 && _rule.is允许优惠;
            this.txt_实际收付金额.Enabled = (_rule.输入正负限制 != "非负数") ? true : false;

            if (lb_欠款金额.Visible)
            {
                if (_rule.is允许优惠)
                    lb_欠款金额.Text = ("欠款金额");

                if (_rule.is允许欠款)
                    lb_欠款金额.Text = ("欠款/优惠　");
            }

            if (_rule.thisPayType == enumFinanceRec.收款记录)
                txt_应收付金额.Text = (_oCustomer.应收额.ToString("￥##.##"));

            if (_rule.thisPayType == enumFinanceRec.付款记录)
                txt_应收付金额.Text = (_oSupplier.应付额.ToString("￥##.##"));

            this.txt_输入优惠额.Visible = this.lb_输入优惠额.Visible = _rule.Is优惠手输入;

            if (_oCustomer != null)
            {
                // Tag holds the counterparty's prepaid balance; if both a customer and a supplier
                // are given, the supplier's value is kept.
                cb_付款方式.Tag = _oCustomer.预收款;
                if (cb_付款方式.Text == "")
                    cb_付款方式.Text = ("现金");
            }

            if (_oSupplier != null)
            {
                cb_付款方式.Tag = _oSupplier.预付款;
                if (cb_付款方式.Text == "")
                    cb_付款方式.Text = ("现金");
            }
        }

        //保存记录
        private void btn_Ok_Click(object sender, EventArgs e)
        {
            // CheckInput returns an empty string when the input passes, or else the message to
            // show.
            string str_验证结果 = CheckInput();

            if (str_验证结果 != "")
            {
                MessageBox.Show(str_验证结果);
                return;
            }

            _stru_返回参数.金额 = DataType.strToDecimal(txt_实际收付金额.Text)
;
            _stru_返回参数.付款人 = txt_付款人.Text;
            _stru_返回参数.收款人 = txt_收款人.Text;
            _stru_返回参数.备注 = txt_备注.Text;
            _stru_返回参数.付款方式 = cb_付款方式.Text;

            // Picks the customer name when a customer is given, otherwise the supplier name.
            _stru_返回参数.顾客或供应商 = _oCustomer != null ? _oCustomer.顾客名称 : _oSupplier.名称;

            // If both parties are given, the customer ID overwrites the supplier ID, matching the
            // name choice above.
            if (_oSupplier != null)
                _stru_返回参数.顾客或供应商ID = _oSupplier.供应商ID;
            if (_oCustomer != null)
                _stru_返回参数.顾客或供应商ID = _oCustomer.顾客ID;
            _stru_返回参数.财务记录类型 = this._recType;
            _stru_返回参数.资产分类ID = DataType.int_from_obj(cb_付款方式.SelectedValue) ;

            _stru_返回参数.使用预付款 = cb_付款方式.Text == "预付款" || cb_付款方式.Text == "使用预付款";

            // The discount comes from the manual box when it is shown; otherwise the balance
            // counts as a discount only while the label reads "欠款金额", and is 0 in any other case.
            if (txt_输入优惠额.Visible)
                _stru_返回参数.优惠额 = DataType.strToDecimal(txt_输入优惠额.Text)
;
            else
                _stru_返回参数.优惠额 = lb_欠款金额.Text == "欠款金额" ? DataType.strToDecimal(txt_欠款金额.Text.Trim('￥')) : 0;

            _stru_返回参数.日期 = dtp_日期.Value.Date;
            _IsPrint = chk_收付款后打印.Checked;

            string str_检查 = "";

            if (lb_欠款金额.Visible && txt_欠款金额.Text.Trim() != "")
            {
                str_检查 = lb_欠款金额.Text + ":" + txt_欠款金额.Text + ",关系到应收账款/应付账款数据正确性,请确认是否填写正确!";
            }

            // A manual discount message replaces any balance message, so only one of them is
            // shown.
            if (txt_输入优惠额.Visible && txt_输入优惠额.Text.Trim() != "")
            {
                str_检查 = "欠款/优惠额手工输入段输入了以下额度:" + txt_输入优惠额.Text + ",请确认是否输入正确!若不需手工输入点清空!";
            }

            str_检查 = str_检查 + "\r\n";

            // The dialog closes with OK only when the user confirms; Cancel leaves it open for
            // editing.
            if (MessageBox.Show(str_检查, "", System.Windows.Forms.MessageBoxButtons.OKCancel) == DialogResult.OK)
            {
                this.DialogResult = DialogResult.OK;
            }
        }

        private string CheckInput()
        {
            if (txt_实际收付金额.Text.Trim() == "")
            {
                txt_实际收付金额.Focus();
                return "请输入预付款!";
            }

            decimal j实付 = DataType.strToDecimal(txt_实际收付金额.Text)
;
            decimal j优惠 = DataType.strToDecimal(txt_输入优惠额.Text)
;
            // The leading ￥ is trimmed, because the balance box holds currency-formatted text.
            decimal j欠款 = DataType.strToDecimal(txt_欠款金额.Text.Trim('￥'));

            string str_欠款优惠 = lb_欠款金额.Visible == true ? lb_欠款金额.Text : "";

            if (_rule.输入正负限制 == "正数")
            {
                if (j实付 > 0 || j优惠 > 0)
                {
                    return "欠款额不能为零!";
                }
            }

            if (_rule.is允许0付款 == false)
            {
                // Example: paid 0 with the label "欠款金额" and a balance of 50 gives a total of 50,
                // so this check passes.
                decimal j合计 = j实付;
                if (txt_输入优惠额.Visible)
                    j合计 = j合计 + j优惠;
                else if (str_欠款优惠 == "欠款金额")
                    j合计 = j合计 + j欠款;

                if (j合计 == 0)
                {
                    return "收付款额不能为零!";
                }
            }
            else if (Math.Abs(j实付 + j优惠) > Math.Abs(_JinE_应收付))
            {
                return "收款额与优惠额之和须等于应收额!";
            }

            // Both prepayment method names limit the amount used to the prepaid balance shown.
            if (cb_付款方式.Text == "预付款" || cb_付款方式.Text == "使用预付款")
            {
                if (DataType.strToDecimal(txt_显示预付款.Text)
 < DataType.strToDecimal(txt_实际收付金额.Text)
)
                {
                    return "预付款使用额不能大于预付款!";
                }
            }

            // For purchases and returns, the absolute amount paid plus discount is checked against
            // the due amount shown, after trimming its ￥ sign.
            if (_recType == enumFinanceRec.进货记录)
            {
                if (Math.Abs(j实付 + j优惠) > DataType.strToDecimal(txt_应收付金额.Text.Trim('￥')))
                {
                    return "应收付款超出应收付额!";
                }
            }

            if (_recType == enumFinanceRec.退货记录)
            {
                if (Math.Abs(j实付 + j优惠) > DataType.strToDecimal(txt_应收付金额.Text.Trim('￥')))
                {
                    return "请输入客户退款额(可在客户预付款里加上此部分金额)";
                }
            }

            return "";

        }
        /// <summary>
        /// 修改该文本框值时要关联修改欠款值
        /// </summary>
        private void txt_实际收付金额_TextChanged(object sender, EventArgs e)
        {
            // Under the "正数" rule, any positive amount is turned negative, e.g. typing 30 becomes
            // -30. Setting Text fires this handler again, but the value is then negative, so it
            // stops.
            if (this._rule.输入正负限制 == "正数")
            {
                decimal j实付 = DataType.strToDecimal(txt_实际收付金额.Text)
;
                if (j实付 > 0)
                {
                    this.txt_实际收付金额.Text = (j实付 * -1).ToString();
                    // An index beyond the text length moves the caret to the end.
                    this.txt_实际收付金额.SelectionStart = 99;
                }
            }

            if (!lb_欠款金额.Visible)
            {
                return;
            }

            // Example: due 100 and paid 80 gives a balance shown as "￥20"; a zero balance shows as
            // just "￥".
            decimal jinE_欠款 = (this._JinE_应收付 - DataType.strToDecimal(txt_实际收付金额.Text)
);
            this.txt_欠款金额.Text = (jinE_欠款.ToString("￥##.##"));

        }

        private void btn_优惠_Click(object sender, EventArgs e)
        {
            if (!_rule.is允许优惠)
            {
                return;
            }

            if (cb_付款方式.Text == "使用预付款")
            {
                return;
            }

            // The toggle switches how the balance box is read at save and in validation. It is
            // blocked when discounts are not allowed or when the method is "使用预付款".
            this.lb_欠款金额.Text = lb_欠款金额.Text == "欠款金额" ? "欠款/优惠　" : "欠款金额";
        }
    }
}
