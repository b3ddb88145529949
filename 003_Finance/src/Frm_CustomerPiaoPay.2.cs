using System;
using System.Windows.Forms;
using System.Data;
using Common;
using Frame;
using Parameters;
using System.Linq;
using Frame.MyControls;

namespace Finance
{
    public partial class Frm_CustomerPiaoPay : FrmBaseSizeFrame
    {
        public Frm_CustomerPiaoPay()
        {
            InitializeComponent();
        }

        private void Frm_CustomerPiaoPay_Load(object sender, EventArgs e)
        {
            if (_oCustomer == null)
            {
                MsgBox("参数不完整");
                return;
            }

            _IsHave_进价利润查看权 = JudgeFunctionCode(CurLoginInfo, FunctionCode.销售进价利润查看, FunctionCode.销售销售成本);
            if (!_IsHave_进价利润查看权)
            {
                // Without the purchase-price/profit right, the price and profit columns are
                // hidden, and the export/print button caption says those figures are left out.
                WindowsHelper.SetVisible(dgv_Main.Columns[i01_Main.销售单价.ToString()], false);
                WindowsHelper.SetVisible(dgv_Main.Columns[i01_Main.利润.ToString()], false);

                dgvToolButton btn = dgvToolButton2;
                btn.Text = btn.Text + "（不含进价利润）";
            }
            // The grid is made editable so the tick column can be changed. Other columns'
            // read-only state is not set here.
            dgv_Main.ReadOnly = false;

            dtp_日期.DateStart = DateTime.Now.AddMonths(-1);
            dtp_日期.DateEnd = DateTime.Now;

            cb_销售方式.SelectedIndex = 0;

            lb_Caption.Text = "汇票收款：" + _oCustomer.s_Cus_Name + "（客户）";

            // The opening balance is reloaded from storage before the bills are listed, so the
            // four balance boxes reflect saved values.
            Refresh_期初应收();

            RefreshDgv();
        }


        private void Refresh_期初应收()
        {
            // This replaces _oCustomer with a fresh copy. If the lookup returns null, the boxes
            // keep their old text and later uses of _oCustomer will fail.
            this._oCustomer = (o_Customer)Loginer.得到单据实体(_oCustomer.i_Cus_Id.ToString());
            if (_oCustomer == null)
            {
                return;
            }
            txt_期初欠款额.Text = _oCustomer.m_期初余额.ToString(StringOper.FormatDecimal);
            txt_期初已收额.Text = _oCustomer.db_期初已收.ToString(StringOper.FormatDecimal);
            txt_期初应收额.Text = _oCustomer.db_期初应收.ToString(StringOper.FormatDecimal);
            txt_期初优惠额.Text = _oCustomer.db_期初优惠.ToString(StringOper.FormatDecimal);
        }


        private void btn_对期初收款_Click(object sender, EventArgs e)
        {
            decimal JinE = _oCustomer.m_期初余额;
            // Only a positive opening balance can be collected. Zero or a credit balance is
            // refused before the dialog opens.
            if (JinE <= 0)
            {
                MsgBox("期末余额应大于零。");
                return;
            }

            FrmD_公共付款对话框 frm = new FrmD_公共付款对话框(enumFinanceRec.期初收款, null, _oCustomer, JinE);
            frm._日期 = DateTime.Now.Date;
            if (frm.ShowDialog() == System.Windows.Forms.DialogResult.Cancel)
            {
                return;
            }
            // The confirmation comes after the dialog closes, so cancelling here only skips the
            // messages, refresh and print. It does not undo anything the dialog did.
            if (MessageBox.Show("确定要对期初欠款进行收款吗？", "提示", MessageBoxButtons.OKCancel) == System.Windows.Forms.DialogResult.Cancel)
            {
                return;
            }
            stru_付款返回 relt = (stru_付款返回)frm._stru_返回参数;
            // An empty strMsg means success. Any other text is treated as failure, and the text
            // itself is not shown.
            if (relt.strMsg != "")
            {
                MsgBox("收款失败，请重试。");
                return;
            }
            MsgBoxBig("成功收款：", "金额" + relt.金额.ToString(StringOper.FormatDecimal));
            MsgBoxBig("收款完成：", "金额" + relt.金额.ToString(StringOper.FormatDecimal));
            Refresh_期初应收();
            // This flag records that at least one payment went through while the form was open.
            _Is_已经收款 = true;
            if (frm._IsPrint)
            {
                i_CommonPrintHelper.PrintByID(relt.Int_付款记录ID.ToString(), printType.预览);
            }
            else
            {
                MsgBox("已保存成功");
            }
        }


        /// <summary>
        /// This returns the ticked bill ids joined with commas, for example "12,15,40", or "" when
        /// none are ticked. A blank tick cell is set to 0 on the spot so the parse below does not
        /// fail.
        /// </summary>
        private string GetSelectPiaoID()
        {
            if (dgv_Main.Rows.Count < 1)
            {
                return ""; //判断没有记录就返回。
            }

            string PiaoIDs = "";
            for (int i = 0; i < dgv_Main.Rows.Count; i++)
            {
                if (dgv_Main.Rows[i].Cells[i01_Main.选择列.ToString()].Value == null)
                {
                    dgv_Main.Rows[i].Cells[i01_Main.选择列.ToString()].Value = 0;
                }
                // The tick value must parse as an integer. Only exactly 1 counts as selected.
                int rows = int.Parse(dgv_Main.Rows[i].Cells[i01_Main.选择列.ToString()].Value.ToString());

                if (rows == 1)
                {
                    PiaoIDs = PiaoIDs + dgv_Main.Rows[i].Cells[i01_Main.票id.ToString()].Value.ToString() + ",";
                }
            }
            if (PiaoIDs.Trim() == "")
            {
                return "";
            }
            // This drops the trailing comma.
            return PiaoIDs.Substring(0, PiaoIDs.Length - 1);
        }

        private void btn_查询票_Click(object sender, EventArgs e)
        {
            RefreshDgv();
        }

        private void RefreshDgv()
        {
            // Every condition is appended as SQL text. Only the bill-number text has its single
            // quotes doubled.
            string strWhere = "1=1 and Cus_Id=" + _oCustomer.i_Cus_Id.ToString();
            if (chk_日期.Checked)
            {
                // The date range compares dates only, written as yyyy-MM-dd.
                strWhere = strWhere + " and Date between '" + dtp_日期.DateStart.ToString("yyyy-MM-dd") + "' and '" + dtp_日期.DateEnd.ToString("yyyy-MM-dd") + "' ";
            }
            if (cb_销售方式.SelectedItem.ToString() != "全部")
            {
                strWhere = strWhere + " and 销售方式='" + cb_销售方式.SelectedItem.ToString() + "'";
            }
            if (txt_票号.Text != "")
            {
                strWhere = strWhere + " and 票号 like '%" + txt_票号.Text.Trim().Replace("'", "''") + "%'";
            }

            DataSet ds = new db_YingSF_rec().DS_汇票(_oCustomer.i_Cus_Id.ToString(), chk_显示完全付款的票.Checked, strWhere);
            // If there are no rows or no table, the grid and totals are cleared instead of showing
            // stale data.
            if (ds != null && ds.Tables != null && ds.Tables[0].Rows.Count > 0)
            {
                dgv_Main.DataSource = ds.Tables[0];

                txt_合计PayFor.Text = "票数：" + dgv_Main.Rows.Count + "\r\n合计票金额：\r\n剩余金额：" +
                    ClsNumberDispr.Sum(dgv_Main, i01_Main.剩余金额.ToString(), "") + ",\r\n票面金额：" +
                    ClsNumberDispr.Sum(dgv_Main, i01_Main.票面金额.ToString(), "") + ",\r\n已收金额：" +
                    ClsNumberDispr.Sum(dgv_Main, i01_Main.已收金额.ToString(), "") + ",\r\n商品金额：" +
                    ClsNumberDispr.Sum(dgv_Main, i01_Main.合计金额.ToString(), "");
            }
            else
            {
                dgv_Main.DataSource = null;
                txt_合计PayFor.Text = "";
            }

            // The print header always shows the date range, even when the date filter is unticked.
            dgvToolButton2.DateRangeText = "日期：" + dtp_日期.DateStart.ToString("yyyy-MM-dd") + " 至 " + dtp_日期.DateEnd.ToString("yyyy-MM-dd");
            dgvToolButton2.SummaryText = txt_合计PayFor.Text;
        }

        private void btn_对所有票付款_Click(object sender, EventArgs e)
        {
            if (dgv_Main.Rows.Count < 1)
            {
                return;
            }
            #region 验证 并 得到需要处理的汇票的金额数
            string strIDs = GetSelectPiaoID();
            if (strIDs.Trim() == "")
            {
                MsgBox("没有勾选汇票");
                return;
            }
            decimal JinE = 0;
            // The amount due is the sum of m_Money over the ticked bills. If the lookup returns
            // null, the dialog opens with 0.
            os_Piao_Out os = (os_Piao_Out)i_CommonHelper.GetObjsByWhere("Piao_Id in (" + strIDs + ")");
            if (os != null)
            {
                for (int i = 0; i < os.objs.Length; i++)
                {
                    o_Piao_Out out1 = os.objs[i];
                    JinE += out1.m_Money;
                }
            }
            #endregion
            FrmD_CustomerPay frm = new FrmD_CustomerPay();
            frm._JinE_总应收额 = JinE;
            frm._oCustomer = _oCustomer;
            // The ids are collected again rather than reusing strIDs. Ticks cannot change while
            // the modal dialog is open, so the two lists match.
            frm._strPiaoIDs = GetSelectPiaoID();
            if (frm.ShowDialog() == System.Windows.Forms.DialogResult.Cancel)
            {
                return;
            }
            stru_付款返回 relt = (stru_付款返回)frm.stru_收款信息;
            // Here, unlike the opening-balance path, the failure text is shown to the user.
            if (relt.strMsg != "")
            {
                MsgBox(relt.strMsg + "\r\n保存失败，返回。");
                return;
            }
            MsgBoxBig("成功收款：", "金额" + relt.金额.ToString(StringOper.FormatDecimal));
            MsgBoxBig("收款完成：", "金额" + relt.金额.ToString(StringOper.FormatDecimal));
            RefreshDgv();
            _Is_已经收款 = true;

            if (frm._IsPrint)
            {
                i_CommonPrintHelper.PrintByID(relt.Int_付款记录ID.ToString(), printType.预览);
            }
            else
            {
                MsgBox("已保存成功");
            }
        }

        private void CheckBox_CheckedChanged(object sender, EventArgs e)
        {
            dtp_日期.Enabled =  chk_日期.Checked;
        }

        private void Frm_CustomerPiaoPay_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (this.ParentForm != null)
            {
                // On close, the parent form is told through ClsReflect.SetForm with false.
                ClsReflect.SetForm(this.ParentForm, false); ;
            }
        }
    }
}
