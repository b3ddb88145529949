/*
 * Handles the supplier-payment dialog's ticket grid and totals. Refresh_Dgv_Main loads the tickets
 * listed in _strPiaoIDs into dgv_Main, with each payment set to the ticket's 欠款额 and each discount
 * set to zero. When a cell is validated, IsRight_CurrentCellValue checks that row's 付款额 or 优惠额
 * against its outstanding amount. When a cell value changes, set_合计信息 sums the columns into the
 * total text boxes. CheckInput then checks those totals before saving, and the key handlers move
 * focus from the grid to the payment method and from the remark to the OK button.
 */
using System;
using System.Data;
using System.Windows.Forms;

using Frame;
using Parameters;

using RightManage;
using Common;
using ItemsSetting;


namespace Finance
{
    public partial class FrmD_SupplierPay : FrmBaseDialog
    {
        //实际付款
        private bool CheckInput()
        {
            // Checks the totals before saving. Errors are thrown as exceptions and shown by the
            // catch.

            try
            {
                // All four boxes must parse as decimals. A parse failure goes to the catch below,
                // which shows its message and returns false.
                decimal aa = decimal.Parse(this.txt_金额.Text);
                decimal bb = decimal.Parse(this.txt_实际付款.Text);
                decimal cc = decimal.Parse(this.txt_优惠额.Text);
                decimal dd = decimal.Parse(this.txt_欠款额.Text);

                // Only a negative discount is capped here: with _JinE_最大优惠 at 10, a discount of
                // -12 fails but -8 passes.
                if (cc < 0)
                {
                    if (Math.Abs(cc) > this._JinE_最大优惠)
                    {
                        throw new Exception("优惠额不能大于最大还能优惠的金额： ");
                    }
                }

                if (this.txt_优惠额.Text.Trim() == "" && this.txt_实际付款.Text.Trim() == "")
                {
                    throw (new Exception("实付款额不能空。"));
                }

                // For a positive payable amount, paid plus discount must lie within 0 to aa. For
                // example, with aa at 100, 80 paid plus a 30 discount gives 110 and fails.
                if (aa > 0)
                {
                    if (bb + cc < 0 || bb + cc > aa)
                    {
                        throw (new Exception("(实付款额+优惠额) 不能大于 应付款额 。"));
                    }
                }

                // For a negative payable amount the range is reversed to aa through 0. When aa is
                // zero, neither range check runs.
                if (aa < 0)
                {
                    if (bb + cc > 0 || bb + cc < aa)
                    {
                        throw (new Exception("(实付款额+优惠额) 不能大于 应付款额 。"));
                    }
                }

                // Exact decimal equality is required. For example, 100 passes as 60 paid + 10
                // discount + 30 owed.
                if (aa != bb + cc + dd)
                {
                    throw (new Exception("应付款额不等于 实付款额+优惠额+欠款额 。"));
                }
            }
            catch (Exception es)
            {
                // An exception with an empty message fails the check without showing a message
                // box.
                if (es.Message != "")
                {
                    MessageBox.Show(es.Message);
                }
                return false;
            }
            return true;
        }
        private void txt_备注_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the remark box moves focus to OK only when the grid has at least one row.
            if (this.dgv_Main.Rows.Count >= 1)
            {
                if (e.KeyCode == Keys.Return)
                {
                    this.btn_Ok.Focus();
                }
            }
        }
        private void Refresh_Dgv_Main()
        {
            Parameters.db_Piao_In pRecord = new db_Piao_In();
            DataSet tDataSet = null;
            dgv_Main.Rows.Clear();

            // _strPiaoIDs is placed as-is inside the IN list, so it must already be a
            // comma-separated list of ticket IDs.
            tDataSet = pRecord.SelectByCond("入库票ID in (" + this._strPiaoIDs + ") ");

            if (tDataSet == null)
            {
                return;
            }

            if (tDataSet.Tables == null)
            {
                return;
            }

            if (tDataSet.Tables[0].Rows.Count <= 0)
            {
                return;
            }

            int i = 0;
            // After binding, grid row i matches DataRow i of the same table, so the loop writes
            // each ticket's values into its own row.
            dgv_Main.DataSource = tDataSet.Tables[0];
            foreach (DataRow pRow in tDataSet.Tables[0].Rows)
            {
                this.dgv_Main.Rows[i].Cells["入库票ID"].Value = pRow["入库票ID"].ToString();
                this.dgv_Main.Rows[i].Cells["欠款额"].Value = pRow["欠款额"].ToString();
                // Payment defaults to the full outstanding amount, so the 欠款额 total starts at
                // zero.
                this.dgv_Main.Rows[i].Cells["付款额"].Value = pRow["欠款额"].ToString();
                this.dgv_Main.Rows[i].Cells["优惠额"].Value = 0;
                this.dgv_Main.Rows[i].Cells["入库金额"].Value = pRow["入库金额"].ToString();

                i++;
            }
        }

        private void dgv_票_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            this.set_合计信息();
        }
        private void set_合计信息()
        {
            this.txt_实际付款.Text = Frame.CommFun.GetSumFrom_Dgv(this.dgv_Main, "付款额", "").ToString("0.00");
            this.txt_优惠额.Text = Frame.CommFun.GetSumFrom_Dgv(this.dgv_Main, "优惠额", "").ToString("0.00");
            // Owed is the payable amount less the two column sums. For example, 500 - 300 - 20
            // gives 180.
            this.txt_欠款额.Text = (decimal.Parse(this.txt_金额.Text)
                - decimal.Parse(this.txt_实际付款.Text)
                - decimal.Parse(this.txt_优惠额.Text)).ToString("0.00");
        }
        private void dgv_票_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            this.IsRight_CurrentCellValue(e.ColumnIndex);
        }
        private bool IsRight_CurrentCellValue(int iColumnIndex)
        {
            decimal jinE = 0;
            decimal jinE_ShiFu = 0;
            decimal jinE_YouHui = 0;
            bool isFuShu = false;

            string strColumnName = this.dgv_Main.Columns[iColumnIndex].Name;

            if (strColumnName != "付款额" && strColumnName != "优惠额")
            {
                return true;
            }

            // A null cell becomes 0 so that the decimal.Parse of the row's cells below has a
            // value.
            if (this.dgv_Main.CurrentCell.Value == null)
            {
                this.dgv_Main.CurrentCell.Value = 0;
            }

            jinE = decimal.Parse(this.dgv_Main.CurrentRow.Cells["欠款额"].Value.ToString());
            jinE_ShiFu = decimal.Parse(this.dgv_Main.CurrentRow.Cells["付款额"].Value.ToString());
            jinE_YouHui = decimal.Parse(this.dgv_Main.CurrentRow.Cells["优惠额"].Value.ToString());

            //负数票，实付款不能大于零
            if (jinE < 0)
            {
                isFuShu = true;

                // Sign rule: a ticket with a negative outstanding amount cannot take a positive
                // payment, and a positive one cannot take a negative payment. Breaking it resets
                // the cell to 0.
                if (strColumnName == "付款额" && jinE_ShiFu > 0)
                {
                    MessageBox.Show("输入的金额不正确！");

                    this.dgv_Main.CurrentCell.Value = 0;

                    return false;
                }
            }

            //否则，实付款不能小于零
            if (jinE > 0)
            {
                if (strColumnName == "付款额" && jinE_ShiFu < 0)
                {
                    MessageBox.Show("输入的金额不正确！");

                    this.dgv_Main.CurrentCell.Value = 0;

                    return false;
                }
            }

            // From here, payment and outstanding are compared by magnitude. The discount is used
            // as entered.
            jinE_ShiFu = Math.Abs(jinE_ShiFu);
            jinE = Math.Abs(jinE);

            if (strColumnName == "付款额")
            {
                // For example, with 100 outstanding and a 10 discount, a payment of 95 totals 105,
                // so the payment is reset to 0.
                if (jinE_ShiFu + jinE_YouHui > jinE)
                {
                    MessageBox.Show("输入的金额不正确！");

                    this.dgv_Main.CurrentCell.Value = 0;

                    return false;
                }

                // A ticket with nothing outstanding accepts no payment or discount.
                if (jinE == 0)
                {
                    MessageBox.Show("输入的金额不正确！");

                    this.dgv_Main.CurrentCell.Value = 0;

                    return false;
                }

                if (jinE < jinE_ShiFu + jinE_YouHui)
                {
                    MessageBox.Show("输入的金额不正确！");

                    jinE_YouHui = jinE - jinE_ShiFu;
                    this.dgv_Main.CurrentRow.Cells["优惠额"].Value = isFuShu ? -jinE_YouHui : jinE_YouHui;

                    return false;
                }
            }

            if (strColumnName == "优惠额")
            {
                if (jinE_YouHui > jinE)
                {
                    MessageBox.Show("输入的金额不正确！");

                    this.dgv_Main.CurrentCell.Value = 0;

                    return false;
                }

                if (jinE == 0)
                {
                    MessageBox.Show("输入的金额不正确！");

                    this.dgv_Main.CurrentCell.Value = 0;

                    return false;
                }

                // If discount plus payment exceeds the outstanding amount, the payment is cut to
                // the remainder. For example, with 100 outstanding, 80 paid and a 30 discount, the
                // payment becomes 70, given the ticket's sign.
                if (jinE < jinE_ShiFu + jinE_YouHui)
                {
                    MessageBox.Show("输入的金额不正确！");

                    jinE_ShiFu = jinE - jinE_YouHui;
                    this.dgv_Main.CurrentRow.Cells["付款额"].Value = isFuShu ? -jinE_ShiFu : jinE_ShiFu;

                    return false;
                }
            }

            return true;
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Return)
            {
                // Return on the grid's last row moves focus to the payment method. The method
                // returns false in every case, so the key is not consumed here.
                if (this.dgv_Main.CurrentCell == null) return false;

                if (this.dgv_Main.CurrentCell.RowIndex != this.dgv_Main.Rows.Count - 1)
                    return false;
                else
                {
                    cb_付款方式.Focus();
                }
            }
            return false;
        }

        private void dgv_票_Enter(object sender, EventArgs e)
        {
            if (this.dgv_Main.Rows.Count > 0)
            {
                // Entering the grid puts the cursor on the first row's payment cell.
                this.dgv_Main.CurrentCell = this.dgv_Main.Rows[0].Cells["付款额"];
            }
        }

        private void btn_银行设置_Click(object sender, EventArgs e)
        {
            if (biz_Right.os_NowOperatorRights.HaveRight("业务权限", "基础项目") == true)
            {
                // The current selection text is kept so it can be selected again after the data
                // source is rebuilt below.
                string strName = cb_付款方式.Text;
                Frm_ZiChan frm = new Frm_ZiChan();
                frm.ShowDialog();
                // The payment-method list is reloaded after the dialog closes.
                this.cb_付款方式.DataSource = biz_Finance_ZiChan.QueryAll().objs;

                cb_付款方式.Text = strName;
                return;
            }
            MessageBox.Show("没有该权限，请联系管理员。");
        }
    }
}
