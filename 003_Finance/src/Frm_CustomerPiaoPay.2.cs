/*
 * Collects a customer's payments, both against that customer's sales bills and against the
 * customer's opening arrears. On load it requires a customer, hides cost and profit columns when
 * the operator lacks that right, sets default filters, then fills the opening-balance boxes and
 * the bill grid. For bill payment, the IDs of the ticked rows become a comma list, their arrears
 * are summed, and a payment dialog is shown. The result is saved, then the grid is refreshed and a
 * receipt is optionally printed. Opening-arrears payment follows the same dialog, save, refresh
 * and print path, and both successful paths set _Is_已经收款.
 */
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
            // _oCustomer must be assigned before the form loads; if it is null, loading stops
            // before the date range, sale-method choice and grid are set up.
            if (_oCustomer == null)
            {
                MessageBox.Show("参数不完整");
                return;
            }

            // Without the 进价利润查看 right, the cost and profit columns are hidden and
            // dgvToolButton2's text is marked as excluding them.
            _IsHave_进价利润查看权 = biz_Right.os_NowOperatorRights.HaveRight("业务权限", "进价利润查看");
            if (!_IsHave_进价利润查看权)
            {
                dgv_Main.Columns["成本金额"].Visible = false;
                dgv_Main.Columns["利润"].Visible = false;

                dgvToolButton btn = dgvToolButton2;
                btn.Text = btn.Text + "（不含进价利润）";
            }
            // The grid is made editable; GetSelectPiaoID later reads each row's 选中 cell to find
            // ticked bills.
            dgv_Main.ReadOnly = false;

            // The default date range covers the month ending now.
            dtp_日期._BeginDate = DateTime.Now.AddMonths(-1);
            dtp_日期._EndDate = DateTime.Now;

            // RefreshDgv calls SelectedItem.ToString() on this combo box, so an item must be
            // selected before the first refresh.
            cb_销售方式.SelectedIndex = 0;

            lb_Caption.Text = "汇票收款：" + _oCustomer.顾客名称 + "（客户）";

            Refresh_期初应收();

            RefreshDgv();
        }


        private void Refresh_期初应收()
        {
            // Reloads the customer by ID so the boxes show current opening figures after a
            // payment; if the lookup finds nothing, _oCustomer becomes null and the boxes keep
            // their old values.
            this._oCustomer = biz_Customer.Query_oByID(_oCustomer.顾客ID.ToString());
            if (_oCustomer == null)
            {
                return;
            }
            txt_期初欠款额.Text = _oCustomer.期初欠款额.ToString("0.00");
            txt_期初已收额.Text = _oCustomer.期初已收额.ToString("0.00");
            txt_期初应收额.Text = _oCustomer.期初应收额.ToString("0.00");
            txt_期初优惠额.Text = _oCustomer.期初优惠额.ToString("0.00");
        }


        private void btn_对期初收款_Click(object sender, EventArgs e)
        {
            // The full opening arrears is the amount offered to the dialog; zero or a negative
            // balance stops here.
            decimal JinE = _oCustomer.期初欠款额;
            if (JinE <= 0)
            {
                MessageBox.Show("期末余额应大于零。");
                return;
            }

            FrmD_公共付款对话框 frm = new FrmD_公共付款对话框(enumFinanceRec.顾客_期初, null, _oCustomer, JinE);
            frm._日期 = DateTime.Now.Date;
            if (frm.ShowDialog() == System.Windows.Forms.DialogResult.Cancel)
            {
                return;
            }
            // A second confirmation comes after the dialog closes with OK and before anything is
            // saved.
            if (MessageBox.Show("确定要对期初欠款进行收款吗？", "提示", MessageBoxButtons.OKCancel) == System.Windows.Forms.DialogResult.Cancel)
            {
                return;
            }
            // A non-empty strMsg means the save failed; on success Int_付款记录ID locates the record
            // used for the receipt.
            stru_付款返回 relt = Parameters.CaiWu.期初收付款.Save_Transact_顾客_收期初欠款(frm._stru_返回参数);
            if (relt.strMsg != "")
            {
                MessageBox.Show("收款失败，请重试。");
                return;
            }
            MessageBox.Show("成功收款：" + "金额" + frm._stru_返回参数.金额.ToString("0.00"));
            MessageBox.Show("收款完成：" + "金额" + frm._stru_返回参数.金额.ToString("0.00"));
            Refresh_期初应收();
            _Is_已经收款 = true;
            if (frm._IsPrint)
            {
                PrintReceipt(biz_YingSF_rec.Query_oByID(relt.Int_付款记录ID.ToString()), printType.其他);
            }
            else
            {
                MessageBox.Show("已保存成功");
            }
        }


        /// <summary>
        /// Returns the 销售票ID of every row whose 选中 value is 1, joined by commas; for example,
        /// ticked rows with IDs 12 and 15 give "12,15" once the trailing comma is cut. Empty 选中
        /// cells are written as 0 along the way, and a non-integer value makes int.Parse throw.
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
                if (dgv_Main.Rows[i].Cells["选中"].Value == null)
                {
                    dgv_Main.Rows[i].Cells["选中"].Value = 0;
                }
                int rows = int.Parse(dgv_Main.Rows[i].Cells["选中"].Value.ToString());

                if (rows == 1)
                {
                    PiaoIDs = PiaoIDs + dgv_Main.Rows[i].Cells["销售票ID"].Value.ToString() + ",";
                }
            }
            if (PiaoIDs.Trim() == "")
            {
                return "";
            }
            return PiaoIDs.Substring(0, PiaoIDs.Length - 1);
        }

        private void btn_查询票_Click(object sender, EventArgs e)
        {
            RefreshDgv();
        }

        private void RefreshDgv()
        {
            // The filter always limits to this customer. It adds the date range when chk_日期 is
            // ticked, the sale method unless 全部 is chosen, and a substring match on 票号 with single
            // quotes doubled.
            string strWhere = "1=1 and Cus_Id=" + _oCustomer.顾客ID.ToString();
            if (chk_日期.Checked)
            {
                strWhere = strWhere + " and Date between '" + dtp_日期._BeginDate.ToString("yyyy-MM-dd") + "' and '" + dtp_日期._EndDate.ToString("yyyy-MM-dd") + "' ";
            }
            if (cb_销售方式.SelectedItem.ToString() != "全部")
            {
                strWhere = strWhere + " and 销售方式='" + cb_销售方式.SelectedItem.ToString() + "'";
            }
            if (txt_票号.Text != "")
            {
                strWhere = strWhere + " and 票号 like '%" + txt_票号.Text.Trim().Replace("'", "''") + "%'";
            }

            // Unless chk_显示完全付款的票 is ticked, bills whose 欠款额 is 0 are left out.
            DataSet ds = new db_Piao_Out().SelectByCond(strWhere + (chk_显示完全付款的票.Checked ? "" : " and 欠款额 <> 0"));

            // A null or empty result clears both the grid and the summary text.
            if (ds != null && ds.Tables != null && ds.Tables[0].Rows.Count > 0)
            {
                dgv_Main.DataSource = ds.Tables[0];

                txt_合计PayFor.Text = "票数：" + dgv_Main.Rows.Count + "\r\n合计票金额：\r\n剩余金额：" +
                    GetColumnSum(dgv_Main, "_欠款额", "") + ",\r\n票面金额：" +
                    GetColumnSum(dgv_Main, "_销售金额", "") + ",\r\n已收金额：" +
                    GetColumnSum(dgv_Main, "_收款额", "") + ",\r\n商品金额：" +
                    GetColumnSum(dgv_Main, "_销售金额", "");
            }
            else
            {
                dgv_Main.DataSource = null;
                txt_合计PayFor.Text = "";
            }

            // The header shows the picker's dates even when the date filter is off; the footer
            // reuses the summary text.
            dgvToolButton2.TheHeaderText = "日期：" + dtp_日期._BeginDate.ToString("yyyy-MM-dd") + " 至 " + dtp_日期._EndDate.ToString("yyyy-MM-dd");
            dgvToolButton2.TheEndText = txt_合计PayFor.Text;
        }

        private void btn_对所有票付款_Click(object sender, EventArgs e)
        {
            if (dgv_Main.Rows.Count < 1)
            {
                return;
            }
            #region 验证 并 得到需要处理的汇票的金额数
            // The ID list goes straight into an IN clause, so an empty list is rejected first.
            string strIDs = GetSelectPiaoID();
            if (strIDs.Trim() == "")
            {
                MessageBox.Show("没有勾选汇票");
                return;
            }
            decimal JinE = 0;
            // The amount due is the sum of 欠款额 over the ticked bills. If the lookup returns
            // null, the dialog opens with 0.
            os_Piao_Out os = (os_Piao_Out)QueryPiaoOutByCond("Piao_Id in (" + strIDs + ")");
            if (os != null)
            {
                for (int i = 0; i < os.objs.Length; i++)
                {
                    o_Piao_Out out1 = os.objs[i];
                    JinE += GetArrears(out1);
                }
            }
            #endregion
            FrmD_CustomerPay frm = new FrmD_CustomerPay();
            frm._JinE_总应收额 = JinE;
            frm._oCustomer = _oCustomer;
            // The ID list is read from the grid again rather than reusing strIDs.
            frm._strPiaoIDs = GetSelectPiaoID();
            if (frm.ShowDialog() == System.Windows.Forms.DialogResult.Cancel)
            {
                return;
            }
            // A non-empty strMsg is shown to the operator and aborts before the refresh.
            stru_付款返回 relt = (stru_付款返回)SavePiaoPayment(frm.stru_收款信息);
            if (relt.strMsg != "")
            {
                MessageBox.Show(relt.strMsg + "\r\n保存失败，返回。");
                return;
            }
            MessageBox.Show("成功收款：" + "金额" + frm.stru_收款信息.金额.ToString("0.00"));
            MessageBox.Show("收款完成：" + "金额" + frm.stru_收款信息.金额.ToString("0.00"));
            // Refreshing reloads the bills, so any bill whose arrears reached 0 drops out unless
            // fully paid bills are shown.
            RefreshDgv();
            _Is_已经收款 = true;

            if (frm._IsPrint)
            {
                PrintReceipt(biz_YingSF_rec.Query_oByID(relt.Int_付款记录ID.ToString()), printType.其他);
            }
            else
            {
                MessageBox.Show("已保存成功");
            }
        }

        private void CheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // The date picker is usable only while the date filter is ticked.
            dtp_日期.Enabled =  chk_日期.Checked;
        }

        private void Frm_CustomerPiaoPay_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (this.ParentForm != null)
            {

            }
        }
    }
}
