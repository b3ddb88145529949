/*
 * Supports a payment dialog that settles a set of invoice rows by splitting an amount into paid,
 * discount and owed parts. RefreshData_Piao fills the grid from the records whose IDs are in
 * _strPiaoIDs. Each grid edit is checked and corrected by IsRight_CurrentCellValue, and set_合计信息
 * recomputes the three text-box totals whenever a cell value changes. CheckInput then validates
 * those totals against the amount, and key handlers move focus from the grid to the payment method
 * or the OK button.
 */
using System;
using System.Windows.Forms;
using Parameters;
using System.Data;

namespace Finance
{
    public partial class FrmD_CustomerPay : Frame.FrmBaseDialog
    {
        /// <summary>
        /// Every rule throws, so the catch is the single place that shows the first failing message
        /// and returns false. For example, amount 100, paid 60, discount 10 and owed 30 passes, but
        /// owed 20 fails the sum check.
        /// </summary>
        private bool CheckInput()
        {
            try
            {
                decimal JinE_供应商需付 = ParseDecimal(txt_金额.Text);
                if (JinE_供应商需付 < 0) throw new Exception("付款额不能小于> 0");
                // A maximum discount of -1 or less means no discount is allowed, so any non-blank
                // discount text is rejected.
                if (_JinE_最大优惠 > -1)
                {
                    if (ParseDecimal(txt_优惠额.Text) > _JinE_最大优惠) throw new Exception("优惠不能大于> 最大优惠");
                }
                else if (txt_优惠额.Text.Trim() != "") throw new Exception("优惠不能大于> 0");

                decimal JinE_欠款额 = ParseDecimal(txt_欠款额.Text);
                if (txt_实际付款.Text.Trim() == "") throw new Exception("请输入实付额");
                decimal JinE_实付款 = ParseDecimal(txt_实际付款.Text);
                decimal JinE_优惠 = ParseDecimal(txt_优惠额.Text);

                if (JinE_供应商需付 != JinE_实付款 + JinE_优惠 + JinE_欠款额)
                    throw new Exception("金额与实付款、优惠额、欠款额三者总和<br/>不相符");
                // Paid plus discount must be above zero and no more than the amount. For example,
                // amount 100, paid 80 and discount 30 gives 110, which fails.
                if (JinE_实付款 + JinE_优惠 > 0)
                {
                    if (JinE_实付款 + JinE_优惠 > JinE_供应商需付) throw new Exception("<b>(付款额+优惠额)</b> 不能大于 <b>需付款</b>");
                }
                else throw new Exception("<b>(付款额+优惠额)</b> 必须大于 0");
                return true;
            }
            catch (Exception Error)
            {
                ShowMessage(Error.Message);
                return false;
            }
        }

        #region Keys

        #region DataGridView内部
        /// <summary>
        /// Enter in the remarks box jumps to OK only when the grid has at least one row.
        /// </summary>
        private void txt_备注_KeyDown(object sender, KeyEventArgs e)
        {
            if (this.dgv_票.RowCount >= 1)
            {
                if (e.KeyCode == Keys.Return)
                {
                    btn_Ok.Select();
                }
            }
        }
        #endregion


        #endregion

        #region DataGridView


        private void RefreshData_Piao()
        {
            DataSet ds;
            dgv_票.Rows.Clear();
            db_Piao_Out db = new db_Piao_Out();
            // The grid is bound to the table, and then cells are overwritten by row index i, which
            // relies on grid rows following table row order.
            ds = db.SelectByCond("ID IN (" + _strPiaoIDs +
                ") Order by 日期 DESC");
            if (ds != null && ds.Tables != null && ds.Tables[0].Rows.Count > 0)
            {
                int i = 0;
                dgv_票.DataSource = ds.Tables[0];
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    dgv_票[CO_JinE, i].Value = Convert.ToDecimal(dr[CO_JinE].ToString()).ToString();
                    // The paid column starts at the CO_SheJiJinE value, so each row starts fully
                    // paid with a discount of 0.
                    dgv_票[CO_YiFuJinE, i].Value = dr[CO_SheJiJinE].ToString();
                    dgv_票[CO_XuanJi, i].Value = 0;
                    dgv_票[CO_ID, i].Value = dr[CO_ID].ToString();
                    dgv_票[CO_pH, i].Value = dr[CO_pH].ToString();
                    i++;
                }
            }
        }

        private void dgv_票_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            set_合计信息();

        }

        private void set_合计信息()
        {
            // Owed is derived from the text boxes set on the two lines above, so these calls must
            // stay in this order. For example, amount 100, paid 70 and discount 5 gives 25.
            SetText(txt_实际付款, SumGridColumn(dgv_票, CO_YiFuJinE, "").ToString());
            SetText(txt_优惠额, SumGridColumn(dgv_票, CO_XuanJi, "").ToString());
            SetText(txt_欠款额, 
            (ParseDecimal(txt_金额.Text) - ParseDecimal(txt_实际付款.Text) - ParseDecimal(txt_优惠额.Text)).ToString());
        }
        private void dgv_票_CellValidated(object sender, DataGridViewCellEventArgs e)
        {

            // The check corrects the offending cells itself; its result only ends the handler
            // early.
            if (!IsRight_CurrentCellValue(e.ColumnIndex)) return;
        }

        //手动检查并修改
        private bool IsRight_CurrentCellValue(int iColumnIndex)
        {
            decimal JinE_余额 = 0;
            decimal JinE_实付 = 0;
            decimal JinE_优惠 = 0;
            bool boAdd = true;

            // A null current cell becomes 0 so the Value.ToString reads below have a value to
            // parse.
            if (dgv_票.CurrentCell.Value == null)
            {
                dgv_票.CurrentCell.Value = 0;
            }
            JinE_余额 = ParseDecimal(dgv_票.CurrentRow.Cells[CO_SheJiJinE].Value.ToString());
            JinE_实付 = ParseDecimal(dgv_票.CurrentRow.Cells[CO_YiFuJinE].Value.ToString());
            JinE_优惠 = ParseDecimal(dgv_票.CurrentRow.Cells[CO_XuanJi].Value.ToString());
            // A negative balance marks a credit row (boAdd false), and a positive paid entry is
            // then refused. On a positive balance, a negative paid entry is refused. After this
            // step, only magnitudes are compared.
            if (JinE_余额 < 0)
            {
                boAdd = false;
                if (dgv_票.Columns[iColumnIndex].Name == CO_YiFuJinE && JinE_实付 > 0)
                {
                    ShowMessage("发票金额 > 余额 才能核销");
                    dgv_票.CurrentCell.Value = 0;
                    return false;
                }
            }
            else if (JinE_余额 > 0 && dgv_票.Columns[iColumnIndex].Name == CO_YiFuJinE && JinE_实付 < 0)
            {
                ShowMessage("发票金额 > 余额 才能核销");
                dgv_票.CurrentCell.Value = 0;
                return false;
            }
            JinE_实付 = AbsDecimal(JinE_实付);
            JinE_余额 = AbsDecimal(JinE_余额);

            //实付
            if (dgv_票.Columns[iColumnIndex].Name == CO_YiFuJinE)
            {
                // For example, a balance of 50 with paid 60 resets the cell to 0, and so does any
                // entry on a row with a zero balance.
                if (JinE_实付 > JinE_余额 || JinE_余额 == 0)
                {
                    dgv_票.CurrentCell.Value = 0;
                    return false;
                }
                // For example, a balance of 50 with paid 40 and discount 20 trims the discount to
                // 10, re-negated for credit rows.
                if (JinE_余额 < JinE_实付 + JinE_优惠)
                {
                    ShowMessage("发票金额 > 余额 才能核销");
                    JinE_优惠 = JinE_余额 - JinE_实付;
                    dgv_票.CurrentRow.Cells[CO_XuanJi].Value = boAdd ? JinE_优惠 : NegateDecimal(JinE_优惠);
                    return false;
                }
            }

            //优惠
            if (dgv_票.Columns[iColumnIndex].Name == CO_XuanJi)
            {
                if (JinE_优惠 > JinE_余额 || JinE_余额 == 0)
                {
                    dgv_票.CurrentCell.Value = 0;
                    return false;
                }
                // This mirrors the paid case: the paid cell is trimmed to the balance minus the
                // discount.
                if (JinE_余额 < JinE_实付 + JinE_优惠)
                {
                    ShowMessage("发票金额 > 余额 才能核销");
                    JinE_实付 = JinE_余额 - JinE_优惠;
                    dgv_票.CurrentRow.Cells[CO_YiFuJinE].Value = boAdd ? JinE_实付 : NegateDecimal(JinE_实付);
                    return false;
                }
            }
            return true;
        }
        #endregion



        /// <summary>
        /// Returning false leaves every key to normal processing; Enter on the last grid row only
        /// moves focus to the payment method first.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Return)
            {
                if (dgv_票.CurrentCell != null && dgv_票.CurrentCell.RowIndex == dgv_票.RowCount - 1)
                {
                    cb_付款方式.Focus();
                }
            }
            return false;
        }
        private void dgv_票_Enter(object sender, EventArgs e)
        {
            if (dgv_票.RowCount > 0)
            {
                // Entering the grid always starts at the first row's paid cell.
                dgv_票.CurrentCell = dgv_票[CO_YiFuJinE, 0];
            }
        }

        private void btn_银行设置_Click(object sender, EventArgs e)
        {
            try
            {
                //银行设置
                if (HasRight(GetOperatorRights(), "业务权限", "基础项目"))
                {
                    string strBank = cb_付款方式.Text;
                    ItemsSetting.Frm_ZiChan fm = new ItemsSetting.Frm_ZiChan();
                    fm.ShowDialog();
                    // The asset list is reloaded after the settings dialog closes, and the earlier
                    // selection text is restored.
                    cb_付款方式.DataSource = (_osFinance_ZiChan = (os_Finance_ZiChan)QueryAllAssets()).objs;
                    cb_付款方式.Text = strBank;

                }
                else
                {
                    ShowMessage("您没有此权限");
                }
            }
            catch (Exception error)
            {
                ShowMessage(error.Message);
            }
        }
    }
}
