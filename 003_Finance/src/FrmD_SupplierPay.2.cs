/*
 * Supplier payment dialog. On load it needs _oSupplier and fills the payment methods, the date,
 * the totals and the per-ticket grid. On OK it checks the grid sums against the header amounts and
 * checks each row's limits. It then builds stru_付款信息 with one detail entry per ticket that has a
 * payment or discount, records the print choice and sets DialogResult to OK after the user
 * confirms.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Common;
using Frame;
using Parameters;
using Frame.MyControls;

namespace Finance
{
    public partial class FrmD_SupplierPay : FrmBaseDialog
    {
        public FrmD_SupplierPay()
        {
            // Stays -1 until the Load handler looks up the purchase-expense category.
            _ID_经营分类 = -1;

            InitializeComponent();
            _strPiaoIDs = "";
        }

        private void FrmD_SupplierPay_Load(object sender, EventArgs e)
        {
            if (_oSupplier == null)
            {
                MessageBox.Show("无供应量信息！");
                return;
            }

            // The current operator's maximum discount amount, fetched once when the form loads.
            _JinE_最大优惠 = _JinE_最大优惠 = biz_Operator.GetMaxYouHuiJinE(Frame.global_Set.sNowOperatorID);

            //载入付款方式：
            cb_付款方式.DisplayMember = "名称"; cb_付款方式.ValueMember = "资产分类ID";
            cb_付款方式.DataSource = biz_Finance_ZiChan.QueryAll().objs;
            // If the supplier's default asset category is not in the list, no item is selected and
            // Text stays empty, which triggers the fallback below.
            cb_付款方式.SelectedValue = _oSupplier.默认资产分类ID;
            if (cb_付款方式.Text == "")
            {
                //未设置付款方式时，默认为：预付款抵用
                cb_付款方式.Text = "预付款抵用";
            }

            _ID_经营分类 = Common.CommonBiz.get_经营分类ID(Common.Type_JingYing.支出_采购支出);

            // Capping MaxDate at now stops a payment from being dated in the future.
            dtp_日期.MaxDate = DateTime.Now;
            dtp_日期.Value = DateTime.Now;

            // The amount and outstanding fields both start at the full total payable.
            this.txt_金额.Text = this.txt_欠款额.Text = _JinE_总应付金额.ToString("f2");
            this.txt_名称.Text = _oSupplier.名称;

            // The grid is made editable so per-ticket payment and discount cells can be typed in.
            this.dgv_Main.ReadOnly = false;
            Refresh_Dgv_Main();
        }

        private void btn_Ok_Click(object sender, EventArgs e)
        {
            if (dgv_Main.Rows.Count < 1)
            {
                MessageBox.Show("请先添加付款 汇票！");
                return;
            }

            // Totals are recomputed first so the header fields match the current grid before the
            // comparisons below.
            set_合计信息();

            // The comparison is exact: row payments of 30 and 70 only pass when the actual payment
            // field is 100.
            decimal de_付款合计 = Frame.CommFun.GetSumFrom_Dgv(dgv_Main, "付款额", "");
            if (de_付款合计 != Decimal.Parse(this.txt_实际付款.Text))
            {
                MessageBox.Show("单票付款合计 必须 = 实际付款额！");
                return;
            }

            decimal de_优惠合计 = Frame.CommFun.GetSumFrom_Dgv(dgv_Main, "优惠额", "");
            if (de_优惠合计 != Decimal.Parse(this.txt_优惠额.Text))
            {
                MessageBox.Show("单票优惠合计 必须 = 优惠额！");
                return;
            }

            // With row debts summing to 500, payments of 100 and discounts of 20, the outstanding
            // field must read 380.
            decimal de_欠款 = Frame.CommFun.GetSumFrom_Dgv(dgv_Main, "欠款额", "") - de_付款合计 - de_优惠合计;
            if (de_欠款 != Decimal.Parse(this.txt_欠款额.Text))
            {
                MessageBox.Show("应付金额 - 付款额 - 优惠额 必须 = 欠款额！");
                return;
            }

            // At least one row must carry a nonzero payment or discount, or the save is refused.
            bool bHas付款 = false;
            foreach (DataGridViewRow dr in this.dgv_Main.Rows)
            {
                if (dr.Cells["付款额"].Value != null && Decimal.Parse(dr.Cells["付款额"].Value.ToString()) != 0)
                {
                    bHas付款 = true;
                    break;
                }
                if (dr.Cells["优惠额"].Value != null && Decimal.Parse(dr.Cells["优惠额"].Value.ToString()) != 0)
                {
                    bHas付款 = true;
                    break;
                }
            }
            if (bHas付款 == false)
            {
                MessageBox.Show("请输入单票付款或单票优惠金额！");
                dgv_Main.Focus();
                return;
            }

            stru_付款信息 = new stru_付款参数集();
            stru_付款信息.资产分类ID = DataType.int_from_obj(cb_付款方式.SelectedValue);

            // When paying from prepayment, the shown prepayment balance must cover the whole
            // actual payment.
            if (Is_用预付款(cb_付款方式.Text))
            {
                if (Decimal.Parse(this.txt_显示预付款.Text) < Decimal.Parse(this.txt_实际付款.Text))
                {
                    MessageBox.Show("预付款余额不足！");
                    return;
                }
                stru_付款信息.使用预付款 = true;
            }

            stru_付款信息.备注 = this.txt_备注.Text;
            stru_付款信息.财务记录类型 = enumFinanceRec.供应商_应付;
            stru_付款信息.付款方式 = cb_付款方式.Text;
            stru_付款信息.付款人 = this.txt_付款人.Text;
            stru_付款信息.顾客或供应商 = _oSupplier.名称;
            stru_付款信息.顾客或供应商ID = _oSupplier.供应商ID;
            stru_付款信息.金额 = Decimal.Parse(this.txt_实际付款.Text);
            stru_付款信息.日期 = dtp_日期.Value.Date;
            stru_付款信息.优惠额 = Decimal.Parse(this.txt_优惠额.Text);
            stru_付款信息.收款人 = this.txt_收款人.Text;

            List<stru_单票付款信息> lsPiao = new List<stru_单票付款信息>();
            string strErr = "";
            decimal de_应付金额;
            decimal de_实际付款;
            decimal de_单票优惠;
            stru_单票付款信息 struPiao;

            foreach (DataGridViewRow dr in this.dgv_Main.Rows)
            {
                struPiao = new stru_单票付款信息();
                de_应付金额 = Decimal.Parse(dr.Cells["欠款额"].Value.ToString());
                de_实际付款 = Decimal.Parse(dr.Cells["付款额"].Value.ToString());
                de_单票优惠 = Decimal.Parse(dr.Cells["优惠额"].Value.ToString());
                strErr = "第" + (dr.Index + 1).ToString() + "行，票号：" + dr.Cells["票号"].Value.ToString() + "，付款额与优惠额之和超出应付金额！";

                // The check depends on the sign. A row owing 200 with payment 150 and discount 60
                // (210) is rejected. A negative row of -50 is rejected when the sum goes below it,
                // such as -60.
                if ((de_应付金额 > 0 && de_实际付款 + de_单票优惠 > de_应付金额)
                    || (de_应付金额 < 0 && de_实际付款 + de_单票优惠 < de_应付金额))
                {
                    MessageBox.Show(strErr);
                    dgv_Main.ClearSelection();
                    // Moves focus to the offending row's payment cell so the user can correct it.
                    dgv_Main.CurrentCell = dgv_Main.Rows[dr.Index].Cells["付款额"];
                    dgv_Main.CurrentCell.Selected = true;
                    return;
                }

                //本票既无付款也无优惠，跳过
                if (de_实际付款 == 0 && de_单票优惠 == 0)
                {
                    // Rows without a payment or discount add no detail entry.
                    continue;
                }

                struPiao.付款额 = de_实际付款;
                struPiao.优惠额 = de_单票优惠;
                struPiao.票ID = DataType.strToInt(dr.Cells["入库票ID"].Value.ToString());
                lsPiao.Add(struPiao);
            }
            stru_付款信息.票付款明细 = lsPiao.ToArray();

            // CheckInput runs after the struct is built, so a failure here leaves stru_付款信息 partly
            // filled but the dialog open.
            if (CheckInput() == false)
            {
                return;
            }

            _IsPrint = this.chk_收付款后打印.Checked;

            if (MessageBox.Show("确定要付款吗？", "提示", MessageBoxButtons.OKCancel) == DialogResult.Cancel)
            {
                return;
            }
            // Setting DialogResult closes a modal dialog with OK.
            this.DialogResult = DialogResult.OK;
        }
    }
}
