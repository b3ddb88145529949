/*
 * Shows or hides the supplier's prepayment balance as the payment method changes, and spreads an
 * entered payment amount over the grid's unpaid documents. The auto-fill button opens FrmD_自动填金额,
 * stores its order (_payType) and amount (_payMoney) in fields, then calls set_自动填充金额. That method
 * sorts a copy of the grid's DataTable by date, assigns each row's 付款额 from the remaining amount,
 * and writes the results back to the grid rows with the same 票号.
 */
using System;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using Frame;
using Parameters;
using Common;
using RightManage;
using Frame.MyControls;
using DevComponents.DotNetBar.Controls;

namespace Finance
{
    /// <summary>
    /// 窗体: 供应商付款
    /// </summary>
    /// <remarks>供应商付款</remarks>
    public partial class FrmD_SupplierPay : global::Frame.FrmBaseDialog
    {
        #region 付款方式
        private void cb_付款方式_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The balance box is shown only when the selected method is exactly "预付款"; otherwise
            // it is hidden and cleared.
            if (Is_用预付款((string)cb_付款方式.Text))
            {
                lb_显示预付款.Visible = txt_显示预付款.Visible = true;
                if (_oSupplier != null)
                {
                    // Formats with thousands separators and two decimals, e.g. 1234.5 becomes
                    // "1,234.50".
                    txt_显示预付款.Text = _oSupplier.预付款.ToString("###,###,##0.00");
                }
            }
            else
            {
                lb_显示预付款.Visible = txt_显示预付款.Visible = false;
                txt_显示预付款.Text = "";
            }
        }
        private bool Is_用预付款(string str_付款方式)
        {
            return str_付款方式 == "预付款";
        }
        #endregion
        #region 自动填充金额
        private void btn_自动填金额_Click(object sender, EventArgs e)
        {
            FrmD_自动填金额 dialog = new FrmD_自动填金额();
            dialog._payMoney = 0;
            dialog._payType = _payType;
            if (dialog.ShowDialog() == DialogResult.Cancel)
            {
                return;
            }
            // If the dialog's amount exceeds the value in txt_金额, a message is shown and nothing
            // is filled.
            if (dialog._payMoney > Convert.ToDecimal(txt_金额.Text))
            {
                MessageBox.Show("确定继续吗?");
                return;
            }
            //选择自动填金额
            _payType = dialog._payType;
            _payMoney = dialog._payMoney;
            set_自动填充金额();
        }
        /// <summary>
        /// 自动填充金额
        /// </summary>
        private void set_自动填充金额()
        {
            DataTable t;
            string v_排序 = "";
            DataTable T1;
            decimal d_未付合计 = 0;
            if (dgv_Main == null || dgv_Main.Rows.Count <= 0)
            {
                return;
            }
            t = (DataTable)dgv_Main.DataSource;
            // _payType 0 pays the oldest documents first; any other value pays the newest first.
            if (_payType == 0)
            {
                v_排序 = "日期 ASC";
            }
            else
            {
                v_排序 = "日期 DESC";
            }
            t.DefaultView.Sort = v_排序;
            // ToTable copies the sorted view, so rows are filled in T1 and later copied back to
            // the grid by 票号.
            T1 = (DataTable)t.DefaultView.ToTable();
            if (T1 != null && T1.Rows.Count > 0)
            {
                for (int i = 0; i < T1.Rows.Count; i++)
                {
                    decimal d_未付 = 0;
                    decimal d_已付 = 0;
                    if (T1.Rows[i]["欠款额"] == null && T1.Rows[i]["欠款额"].ToString() == "")
                    {
                        continue;
                    }
                    if (T1.Rows[i]["优惠额"] != null && T1.Rows[i]["优惠额"].ToString() != "")
                    {
                        d_已付 = DataType.strToDecimal(T1.Rows[i]["优惠额"].ToString());
                    }
                    // The unpaid amount is 欠款额 minus 优惠额.
                    d_未付 = DataType.strToDecimal(T1.Rows[i]["欠款额"].ToString()) - d_已付;
                    if (d_未付 < 0)
                    {
                        // A negative unpaid amount (a credit) is applied only while money remains,
                        // and its size is added to _payMoney. It is not added to d_未付合计.
                        if (_payMoney - d_未付合计 > d_未付 && _payMoney - d_未付合计 > 0)
                        {
                            T1.Rows[i]["付款额"] = d_未付;
                            _payMoney += Math.Abs(d_未付);
                        }
                        else
                        {
                            T1.Rows[i]["付款额"] = 0;
                        }
                        continue;
                    }
                    //赋值未付
                    if (_payMoney - d_未付合计 >= d_未付)
                    {
                        T1.Rows[i]["付款额"] = d_未付;
                    }
                    else if (_payMoney > d_未付合计)
                    {
                        T1.Rows[i]["付款额"] = _payMoney - d_未付合计;
                    }
                    else
                    {
                        T1.Rows[i]["付款额"] = 0;
                    }
                    d_未付合计 += d_未付;
                }
            }
            t.DefaultView.Sort = "票号 ASC";
            t.DefaultView.ToTable();
            for (int i_索 = 0; i_索 < T1.Rows.Count; i_索++)
            {
                // Each result goes to every grid row whose 票号 matches.
                for (int j = 0; j < dgv_Main.Rows.Count; j++)
                {
                    if (T1.Rows[i_索]["票号"]
.ToString() == dgv_Main.Rows[j].Cells["票号"]
.Value.ToString())
                    {
                        dgv_Main.Rows[j].Cells["付款额"].Value = T1.Rows[i_索]["付款额"];
                    }
                }
            }
        }
        #endregion
    }
}
