using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using module_biz_JC;
using Common;
using Frame;
using Frame.Class;
using Parameters;
using PM5;
using Owner;
using Frame.Login;
using Frame.Controls.Method;
using Frame.Controls;
using Frame.MyControls;
using Parameters.O_;
using Frame.Interface;

namespace Finance
{
    public partial class FrmD_SupplierPay : FrmBaseDialog
    {
        public FrmD_SupplierPay()
        {
            _ID_经营分类 = -1;

            InitializeComponent();
            _strPiaoIDs = "";
        }

        private void FrmD_SupplierPay_Load(object sender, EventArgs e)
        {
            if (_oSupplier == null)
            {
                MessageDialog.ShowErrorMessage("无供应量信息！");
                return;
            }

            // The maximum discount is read for the current operator.
            _JinE_最大优惠 = _JinE_最大优惠 = module_biz_JC_Globa.LogDengLu.SQL_getValCellFromTable(Frame.global_Set.sNowOperatorID, "时间", "f_YGWInfo", "优惠金额");

            //载入付款方式：
            Globalization.Language.Conversion(this.cb_付款方式, "中文简体");
            MyComboBoxFactory.Add_付款方式(cb_付款方式);
            cb_付款方式.EditValue = _oSupplier.付款方式;
            // An empty payment method after loading the supplier's setting falls back to
            // prepayment offset.
            if (cb_付款方式.EditText == "")
            {
                //未设置付款方式时，默认为：预付款抵用
                cb_付款方式.EditText = "预付款抵用";
            }

            _ID_经营分类 = new module_biz_JC.BLL.bll_J_Setting().GetJingYingFenLeiMoRen(Common.Type_JingYing.采购);

            // The date cannot be later than now, and it defaults to the closing date derived from
            // the current time.
            dtp_日期.MaxDate = Frame.Class.clsPub.NowTime;
            dtp_日期.Value = FrmMain._s日结服务.Get_结账日期(Frame.Class.clsPub.NowTime.ToString("yyyy-MM-dd HH:mm:ss"));

            // Both the amount and the owing balance start at the total payable, formatted to two
            // decimals.
            this.txt_金额.EditText = this.txt_欠款额.EditText = _JinE_总应付金额.ToString("f2");
            this.txt_名称.EditText = _oSupplier.简称;

            this.dgv_Main.ReadOnly = false;
            Refresh_Dgv_Main();
        }

        private void btn_Ok_Click(object sender, EventArgs e)
        {
            if (dgv_Main.Rows.Count < 1)
            {
                MessageDialog.ShowErrorMessage("请先添加付款 汇票！");
                return;
            }

            // The totals are recalculated first so the three equality checks below compare the
            // grid against fresh summary figures rather than stale ones.
            set_合计信息();

            decimal de_付款合计 = DgvMethod.Get_列合计(dgv_Main, "单票付款", "");
            if (de_付款合计 != Decimal.Parse(this.txt_实际付款.EditText))
            {
                MessageDialog.ShowErrorMessage("单票付款合计 必须 = 实际付款额！");
                return;
            }

            decimal de_优惠合计 = DgvMethod.Get_列合计(dgv_Main, "单票优惠", "");
            if (de_优惠合计 != Decimal.Parse(this.txt_优惠额.EditText))
            {
                MessageDialog.ShowErrorMessage("单票优惠合计 必须 = 优惠额！");
                return;
            }

            // The owing balance must equal total payable minus paid minus discount; for example
            // 500 payable, 300 paid and 50 discount leaves 150, which must match the owing box
            // exactly.
            decimal de_欠款 = DgvMethod.Get_列合计(dgv_Main, "应付金额", "") - de_付款合计 - de_优惠合计;
            if (de_欠款 != Decimal.Parse(this.txt_欠款额.EditText))
            {
                MessageDialog.ShowErrorMessage("应付金额 - 付款额 - 优惠额 必须 = 欠款额！");
                return;
            }

            // A payment needs at least one row with a nonzero payment or discount; rows whose
            // cells are null are treated as zero here.
            bool bHas付款 = false;
            foreach (DataGridViewRow dr in this.dgv_Main.Rows)
            {
                if (dr.Cells["单票付款"].Value != null && Decimal.Parse(dr.Cells["单票付款"].Value.ToString()) != 0)
                {
                    bHas付款 = true;
                    break;
                }
                if (dr.Cells["单票优惠"].Value != null && Decimal.Parse(dr.Cells["单票优惠"].Value.ToString()) != 0)
                {
                    bHas付款 = true;
                    break;
                }
            }
            if (bHas付款 == false)
            {
                MessageDialog.ShowErrorMessage("请输入单票付款或单票优惠金额！");
                dgv_Main.Focus();
                return;
            }

            stru_付款信息 = new stru_付款参数集();
            stru_付款信息.资产分类ID = Convert.ToInt32(cb_付款方式.ID_CurRow);
            if (Is_用预付款(cb_付款方式.EditText))
            {
                // When paying from prepayment, the displayed prepaid balance must cover the actual
                // payment; the discount is not counted against it.
                if (Decimal.Parse(this.txt_显示预付款.EditText) < Decimal.Parse(this.txt_实际付款.EditText))
                {
                    MessageDialog.ShowErrorMessage("预付款余额不足！");
                    return;
                }
                stru_付款信息.使用预付款 = true;
            }

            stru_付款信息.备注 = this.txt_备注.EditText;
            stru_付款信息.财务记录类型 = enumFinanceRec.采购付款;
            stru_付款信息.付款方式 = cb_付款方式.EditText;
            stru_付款信息.付款人 = this.txt_付款人.EditText;
            stru_付款信息.顾客或供应商 = _oSupplier.简称;
            stru_付款信息.顾客或供应商ID = _oSupplier.ID;
            stru_付款信息.金额 = Decimal.Parse(this.txt_实际付款.EditText);
            stru_付款信息.日期 = dtp_日期.Value.Date;
            stru_付款信息.优惠额 = Decimal.Parse(this.txt_优惠额.EditText);
            stru_付款信息.收款人 = this.txt_收款人.EditText;

            List<stru_单票付款信息> lsPiao = new List<stru_单票付款信息>();
            string strErr = "";
            decimal de_应付金额;
            decimal de_实际付款;
            decimal de_单票优惠;
            stru_单票付款信息 struPiao;

            foreach (DataGridViewRow dr in this.dgv_Main.Rows)
            {
                struPiao = new stru_单票付款信息();
                de_应付金额 = Decimal.Parse(dr.Cells["应付金额"].Value.ToString());
                de_实际付款 = Decimal.Parse(dr.Cells["单票付款"].Value.ToString());
                de_单票优惠 = Decimal.Parse(dr.Cells["单票优惠"].Value.ToString());
                strErr = "第" + (dr.Index + 1).ToString() + "行，票号：" + dr.Cells["票号"].Value.ToString() + "，付款额与优惠额之和超出应付金额！";

                // The payable amount may be negative (a credit); a positive row caps payment plus
                // discount at the amount owed, a negative row caps it from below, so 100 owed
                // allows 80 paid plus 20 discount but not 90 plus 20.
                if ((de_应付金额 > 0 && de_实际付款 + de_单票优惠 > de_应付金额)
                    || (de_应付金额 < 0 && de_实际付款 + de_单票优惠 < de_应付金额))
                {
                    MessageDialog.ShowErrorMessage(strErr);
                    dgv_Main.ClearSelection();
                    // The offending row's payment cell is selected so the user lands on the value
                    // to correct.
                    dgv_Main.CurrentCell = dgv_Main.Rows[dr.Index].Cells["单票付款"];
                    dgv_Main.CurrentCell.Selected = true;
                    return;
                }

                //本票既无付款也无优惠，跳过
                if (de_实际付款 == 0 && de_单票优惠 == 0)
                {
                    continue;
                }

                struPiao.付款额 = de_实际付款;
                struPiao.优惠额 = de_单票优惠;
                struPiao.票ID = dr.Cells["票据ID"].Value.ToString();
                lsPiao.Add(struPiao);
            }
            stru_付款信息.票付款明细 = lsPiao.ToArray();

            // The remaining input checks run only after the per-row details are built, and the
            // user confirms last, so cancelling leaves DialogResult unset.
            if (CheckInput() == false)
            {
                return;
            }

            _IsPrint = this.chk_收付款后打印.Checked;

            if (MessageBox.Show("确定要付款吗？", "提示", MessageBoxButtons.OKCancel) == DialogResult.Cancel)
            {
                return;
            }
            this.DialogResult = DialogResult.OK;
        }
    }
}
