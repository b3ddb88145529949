/*
 * Handles the customer payment dialog: showing the prepayment box for the prepayment method,
 * spreading an entered amount across the bills, saving the print-after-payment option, and
 * limiting keys typed into editable grid cells. The auto-fill button opens a small dialog, stores
 * its amount and payment type in _payMoney and _payType, then calls set_自动填充金额. That method
 * filters the grid's bound DataTable into a copy, fills 收款额 row by row in that copy, and copies
 * the results back into the grid by matching 票号.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Common;
using Frame;

namespace Finance
{
    public partial class FrmD_CustomerPay : FrmBaseDialog
    {
        /// <summary>
        /// 付款方式选择改变
        /// </summary>
        private void cb_付款方式_SelectedIndexChanged(object sender, EventArgs e)
        {
            // 是否用预付款
            if (Is_用预付款(cb_付款方式.Text))
            {
                lb_预付金额.Visible = txt_预付金额.Visible = true;
                // With no customer loaded yet, the prepayment box is shown but left unfilled.
                if (_oCustomer == null) return;
                // Shows the customer's prepayment with two decimals; "F2" turns 1234.5 into
                // "1234.50".
                txt_预付金额.Text = GetPrepayment(_oCustomer).ToString("F2");
            }
            else
            {
                lb_预付金额.Visible = txt_预付金额.Visible = false;
                // Clears the value so no prepayment figure stays behind when another method is
                // chosen.
                txt_预付金额.Text = "";
            }
        }

        /// <summary>
        /// 是否用预付款
        /// </summary>
        /// <param name="str_付款方式">付款方式</param>
        private bool Is_用预付款(string str_付款方式)
        {
            // Only this exact text counts as paying from prepayment; any other text returns false.
            if (str_付款方式 == "预付款")
                return true;

            return false;
        }

        /// <summary>
        /// 自动填充付款额-点击事件
        /// </summary>
        private void btn_自动填金额_Click(object sender, EventArgs e)
        {
            FrmD_自动填金额 frm = new FrmD_自动填金额();
            frm._payMoney = 0;
            frm._payType = _payType;
            if (frm.ShowDialog() == DialogResult.Cancel) return;
            // The chosen amount may not exceed the total in txt_金额; on rejection, _payType and
            // _payMoney keep their old values.
            if (frm._payMoney > Convert.ToDecimal(txt_金额.Text))
            {
                MessageBox.Show("付款额不能大于金额！");
                return;
            }
            _payType = frm._payType;
            _payMoney = frm._payMoney;
            set_自动填充金额();
        }

        /// <summary>
        /// 填充要付款的金额
        /// </summary>
        private void set_自动填充金额()
        {
            DataTable dt_票;                // 单据表
            DataTable dt_筛选;              // 筛选后的单据
            string str_筛选 = "";           // 筛选条件
            decimal num_已分配 = 0;         // 已分配的付款额

            if (dgv_票 == null && dgv_票.Rows.Count > 0) return;

            dt_票 = (DataTable)dgv_票.DataSource;

            // 筛选条件
            if (_payType == (int)EY_PayType.现金)
                str_筛选 = "欠款额 > 0";
            else
                str_筛选 = "欠款额 <> 0";
            // Cash payments take only bills still owed (balance above zero); other types also take
            // negative balances.
            dt_票.DefaultView.RowFilter = str_筛选;
            // ToTable makes a separate copy, so the amounts set below reach the grid only through
            // the write-back loop at the end.
            dt_筛选 = dt_票.DefaultView.ToTable();

            // 分配付款额
            if (dt_筛选 != null && dt_筛选.Rows.Count > 0)
            {
                num_已分配 = 0;
                for (int i = 0; i < dt_筛选.Rows.Count; i++)
                {
                    DataRow row = dt_筛选.Rows[i];
                    decimal num_差额 = 0;       // 本单应付额
                    decimal num_优惠 = 0;       // 优惠额

                    if (row["欠款额"] == null || row["欠款额"].ToString() == "") continue;

                    if (row["优惠额"] != null && row["优惠额"].ToString() != "")
                        num_优惠 = Convert.ToDecimal(row["优惠额"].ToString());

                    // Due on this bill is the balance less its discount, e.g. 60 owed with 5 off
                    // gives 55.
                    num_差额 = Convert.ToDecimal(row["欠款额"].ToString()) - num_优惠;

                    if (num_差额 >= 0)
                    {
                        // Worked case: _payMoney 100 and bills due 55 then 50; the first gets 55
                        // and leaves 45, and the second gets 0 because 45 is not more than 50.
                        if (_payMoney - num_已分配 > num_差额 && _payMoney - num_已分配 > 0)
                        {
                            row["收款额"] = num_差额;
                            _payMoney = _payMoney + (-num_差额);
                        }
                        else
                            row["收款额"] = 0;
                    }
                    else
                    {
                        if (_payMoney - num_已分配 <= num_差额)
                            row["收款额"] = num_差额;
                        else if (_payMoney > num_已分配)
                            row["收款额"] = _payMoney - num_已分配;
                        else
                            row["收款额"] = 0;

                        // Adding a negative amount lowers num_已分配, which raises what later rows
                        // see as remaining.
                        num_已分配 = num_已分配 + num_差额;
                    }
                }
            }

            // Clears the row filter so the grid shows every bill again.
            dt_票.DefaultView.RowFilter = "1 = 1";

            // 写回单据表
            for (int i = 0; i < dt_筛选.Rows.Count; i++)
            {
                for (int j = 0; j < dgv_票.Rows.Count; j++)
                {
                    // Rows are matched on 票号, so each bill number is expected to appear once in
                    // the grid.
                    if (dt_筛选.Rows[i]["票号"].ToString() == dgv_票.Rows[j].Cells["票号"].Value.ToString())
                        dgv_票.Rows[j].Cells["收款额"].Value = dt_筛选.Rows[i]["收款额"];
                }
            }
        }

        /// <summary>
        /// 收付款后打印-选择改变
        /// </summary>
        private void chk_收付款后打印_CheckedChanged(object sender, EventArgs e)
        {
            // Stores the checkbox state as 1 or 0 under these keys each time it changes.
            SaveRegistryValue("f_030042", "SaveValue", "Type_0014_001",
                                  Convert.ToInt32(chk_收付款后打印.Checked));
        }

        /// <summary>
        /// 可以编辑DataGridViewTextBox的Cell
        /// </summary>
        private void dgv_票_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            DataGridViewTextBoxEditingControl _textBox;

            // Only text-box editors get the key filter; other editor types are left alone.
            if (e.Control.GetType().ToString() == "System.Windows.Forms.DataGridViewTextBoxEditingControl")
            {
                _textBox = e.Control as DataGridViewTextBoxEditingControl;
                if (_textBox != null)
                    _textBox.KeyPress += new KeyPressEventHandler(tb_KeyPress);
            }
        }

        /// <summary>
        /// 按下按键-并作判断
        /// </summary>
        private void tb_KeyPress(object sender, KeyPressEventArgs e)
        {
            int y;

            // 单据表必须有数据-才可以操作
            if (dgv_票.CurrentCell == null) return;

            // 可编辑的列
            string str;
            str = dgv_票.Columns[dgv_票.CurrentCell.ColumnIndex].Name;
            // Only the 收款额 and 优惠额 columns are limited; keys typed in other columns pass through
            // unchanged.
            if (str == "收款额" || str == "优惠额")
                y = 2;
            else
                return;

            // 数字键盘0至9-删除-'.'
            AllowDigitsOnly(dgv_票, e, y);

        }

        protected override void Dispose(bool disposing)
        {
            // Frees designer components only on an explicit dispose, then lets the base dialog
            // clean up.
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }
    }
}
