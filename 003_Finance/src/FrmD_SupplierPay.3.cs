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
            // catch; a cancelled overdue prompt returns false with no message.
            try
            {
                // decimal.Parse throws on an empty or non-numeric box, so any blank total ends in
                // the catch as a parse error.
                decimal aa = decimal.Parse(this.txt_金额.ItemValue);
                decimal bb = decimal.Parse(this.txt_实际付款.ItemValue);
                decimal cc = decimal.Parse(this.txt_优惠额.ItemValue);
                decimal dd = decimal.Parse(this.txt_欠款额.ItemValue);

                if (cc < 0)
                {
                    // Only a negative discount is compared against _JinE_最大优惠, and by its absolute
                    // value.
                    if (Math.Abs(cc) > this._JinE_最大优惠)
                    {
                        throw new Exception("优惠额不能大于最大还能优惠的金额： ");
                    }
                }

                if (this.txt_优惠额.ItemValue.Trim() == "" && this.txt_实际付款.ItemValue.Trim() == "")
                {
                    throw (new Exception("实付款额不能空。"));
                }

                // For a positive amount payment plus discount must lie in [0, aa], e.g. aa=100
                // allows bb+cc from 0 to 100.
                if (aa > 0)
                {
                    if (bb + cc < 0 || bb + cc > aa)
                    {
                        throw (new Exception("(实付款额+优惠额) 不能大于 应付款额 。"));
                    }
                }

                // A negative (credit) amount mirrors the rule: bb+cc must lie in [aa, 0], e.g.
                // aa=-50 allows -50 to 0.
                if (aa < 0)
                {
                    if (bb + cc > 0 || bb + cc < aa)
                    {
                        throw (new Exception("(实付款额+优惠额) 不能大于 应付款额 。"));
                    }
                }

                // The four boxes must balance exactly: 100 = 60 paid + 10 discount + 30 owed.
                if (aa != bb + cc + dd)
                {
                    throw (new Exception("应付款额不等于 实付款额+优惠额+欠款额 。"));
                }

                Parameters.db_YingSF_rec TiaoJian = new Parameters.db_YingSF_rec();
                DateTime DaoQi = TiaoJian.Get_DaoQiRi_ByPiaoIDs(this._strPiaoIDs, Finance_Common_Class.Finance_Way.供应商往来);

                DateTime ShiJian = this.dtp_日期.Value;
                // Only the date part is compared, so paying on the due day itself raises no
                // prompt.
                if (ShiJian.Date > DaoQi.Date)
                {
                    if (MessageBox.Show("付款日期超过了应付款日期，确定这么做吗 ？", "询问", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
                    {
                        return false;
                    }
                }
            }
            catch (Exception es)
            {
                // An exception with an empty message still returns false, just with no dialog.
                if (es.Message != "")
                {
                    MyMessageBox.ShowError(es.Message);
                }
                return false;
            }
            return true;
        }
        private void txt_备注_KeyDown(object sender, KeyEventArgs e)
        {
            if (this.dgv_Main.Rows.Count >= 1)
            {
                if (e.KeyCode == Keys.Return)
                {
                    this.btn_Ok.Focus();
                }
            }
        }
        /// <summary>
        /// Reloads the grid from the invoices in _strPiaoIDs and starts each one as paid in full
        /// with no discount.
        /// </summary>
        private void Refresh_Dgv_Main()
        {
            Parameters.db_Piao_In pRecord = new db_Piao_In();
            DataSet tDataSet = null;
            dgv_Main.Rows.Clear();

            // _strPiaoIDs is placed straight into an IN list, so it must be a comma-separated list
            // of IDs and not empty.
            tDataSet = pRecord.Get_Table_By_Exp("ID in (" + this._strPiaoIDs + ") ");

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
            // Binding the table makes grid row i match data row i, which the index-based copy
            // below relies on.
            dgv_Main.DataSource = tDataSet.Tables[0];
            foreach (DataRow pRow in tDataSet.Tables[0].Rows)
            {
                this.dgv_Main.Rows[i].Cells["票_ID"].Value = pRow["票_ID"].ToString();
                this.dgv_Main.Rows[i].Cells["票_未付款"].Value = pRow["票_未付款"].ToString();
                // Paid defaults to the unpaid balance, so untouched rows settle the whole invoice.
                this.dgv_Main.Rows[i].Cells["票_实付款"].Value = pRow["票_未付款"].ToString();
                this.dgv_Main.Rows[i].Cells["票_优惠额"].Value = 0;
                this.dgv_Main.Rows[i].Cells["票_应付款"].Value = pRow["票_应付款"].ToString();

                i++;
            }
        }

        private void dgv_票_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            this.set_合计信息();
        }
        private void set_合计信息()
        {
            // Totals are summed from the grid; owed is the remainder, e.g. 100 - 60 - 10 = 30.
            this.txt_实际付款.ItemValue = this.GetDicStringValue(this.dgv_Main, "票_实付款", "").ToString(db_GongFei_rec.JinE格式化);
            this.txt_优惠额.ItemValue = this.GetDicStringValue(this.dgv_Main, "票_优惠额", "").ToString(db_GongFei_rec.JinE格式化);
            this.txt_欠款额.ItemValue = (decimal.Parse(this.txt_金额.ItemValue)
                - decimal.Parse(this.txt_实际付款.ItemValue)
                - decimal.Parse(this.txt_优惠额.ItemValue)).ToString(db_GongFei_rec.JinE格式化);
        }
        private void dgv_票_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            this.IsRight_CurrentCellValue(e.ColumnIndex);
        }
        /// <summary>
        /// Checks an edited paid or discount cell against the row's unpaid balance. A bad entry is
        /// reset to 0, or the other cell is trimmed, and false is returned.
        /// </summary>
        private bool IsRight_CurrentCellValue(int iColumnIndex)
        {
            decimal jinE = 0;
            decimal jinE_ShiFu = 0;
            decimal jinE_YouHui = 0;
            bool isFuShu = false;

            string strColumnName = this.dgv_Main.Columns[iColumnIndex].Name;

            if (strColumnName != "票_实付款" && strColumnName != "票_优惠额")
            {
                return true;
            }

            // An emptied cell counts as 0 so the parses below don't fail.
            if (this.dgv_Main.CurrentCell.Value == null)
            {
                this.dgv_Main.CurrentCell.Value = 0;
            }

            jinE = decimal.Parse(this.dgv_Main.CurrentRow.Cells["票_未付款"].Value.ToString());
            jinE_ShiFu = decimal.Parse(this.dgv_Main.CurrentRow.Cells["票_实付款"].Value.ToString());
            jinE_YouHui = decimal.Parse(this.dgv_Main.CurrentRow.Cells["票_优惠额"].Value.ToString());

            //负数票，实付款不能大于零
            if (jinE < 0)
            {
                isFuShu = true;

                if (strColumnName == "票_实付款" && jinE_ShiFu > 0)
                {
                    MyMessageBox.ShowError("输入的金额不正确！");

                    this.dgv_Main.CurrentCell.Value = 0;

                    return false;
                }
            }

            //否则，实付款不能小于零
            if (jinE > 0)
            {
                if (strColumnName == "票_实付款" && jinE_ShiFu < 0)
                {
                    MyMessageBox.ShowError("输入的金额不正确！");

                    this.dgv_Main.CurrentCell.Value = 0;

                    return false;
                }
            }

            // From here on sizes are compared by magnitude so credit invoices share the
            // positive-invoice rules.
            jinE_ShiFu = Math.Abs(jinE_ShiFu);
            jinE = Math.Abs(jinE);

            if (strColumnName == "票_实付款")
            {
                if (jinE_ShiFu + jinE_YouHui > jinE)
                {
                    MyMessageBox.ShowError("输入的金额不正确！");

                    this.dgv_Main.CurrentCell.Value = 0;

                    return false;
                }

                if (jinE == 0)
                {
                    MyMessageBox.ShowError("输入的金额不正确！");

                    this.dgv_Main.CurrentCell.Value = 0;

                    return false;
                }

                if (jinE < jinE_ShiFu + jinE_YouHui)
                {
                    MyMessageBox.ShowError("输入的金额不正确！");

                    // Discount is cut to what the payment leaves, keeping the invoice's sign:
                    // unpaid -100, paid -80 gives discount -20.
                    jinE_YouHui = jinE - jinE_ShiFu;
                    this.dgv_Main.CurrentRow.Cells["票_优惠额"].Value = isFuShu ? -jinE_YouHui : jinE_YouHui;

                    return false;
                }
            }

            if (strColumnName == "票_优惠额")
            {
                if (jinE_YouHui > jinE)
                {
                    MyMessageBox.ShowError("输入的金额不正确！");

                    this.dgv_Main.CurrentCell.Value = 0;

                    return false;
                }

                if (jinE == 0)
                {
                    MyMessageBox.ShowError("输入的金额不正确！");

                    this.dgv_Main.CurrentCell.Value = 0;

                    return false;
                }

                if (jinE < jinE_ShiFu + jinE_YouHui)
                {
                    MyMessageBox.ShowError("输入的金额不正确！");

                    // Payment is cut to what the discount leaves, with the sign restored for
                    // credit invoices.
                    jinE_ShiFu = jinE - jinE_YouHui;
                    this.dgv_Main.CurrentRow.Cells["票_实付款"].Value = isFuShu ? -jinE_ShiFu : jinE_ShiFu;

                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Enter on the last grid row moves focus to the payment-method box. Returning false lets
        /// every key keep its normal handling.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Return)
            {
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
                this.dgv_Main.CurrentCell = this.dgv_Main.Rows[0].Cells["票_实付款"];
            }
        }

        private void btn_银行设置_Click(object sender, EventArgs e)
        {
            if (MMClass.IsHaveThisRight_Tip(RightManage_Class.Right_Item.某物项_设置, "银行账户设置") == true)
            {
                // The current selection is saved and restored because Initialize reloads the list
                // after the accounts may have changed.
                string strName = (string)cb_付款方式.ItemValue;
                Frm_ZiChan frm = new Frm_ZiChan();
                frm.ShowDialog();
                this.cb_付款方式.Initialize();
                cb_付款方式.ItemValue = strName;
                return;
            }
            MyMessageBox.ShowError("没有该权限，请联系管理员。");
        }
    }
}
