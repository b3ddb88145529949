/*
 * Form handlers for a purchase-plan grid: when either value column is validated, the row's result
 * becomes their product; clicking the action column removes that row; a button marks every row
 * whose supplier matches the current row. Another button gathers the checked rows into
 * o_Zhang_In_Order objects and passes them to a modal FrmD_PiaoInOrder_生成 dialog. After each grid
 * change except order generation, refresh_合计 runs so the totals match the rows.
 */
using System;
using System.Windows.Forms;
using Frame;
using Parameters;
using System.Collections.Generic;
namespace Stock
{
    public partial class Frm_智能采购计划 : FrmBaseFrame
    {
        #region Script

        private void dgv_Main_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            string columnName = dgv_Main.Columns[e.ColumnIndex].Name;
            // Only these two columns feed the product, so editing any other cell leaves the result
            // and totals as they are.
            if (columnName != "ValueColumn1" && columnName != "ValueColumn2")
            {
                return;
            }

            DataGridViewRow row = dgv_Main.Rows[e.RowIndex];
            // Convert.ToDecimal turns a null cell into 0, so an empty value yields a result of 0;
            // for example 3 and 2.5 give 7.5.
            decimal tmp_数量 = Convert.ToDecimal(row.Cells["ValueColumn1"].Value);
            decimal tmp_单价 = Convert.ToDecimal(row.Cells["ValueColumn2"].Value);
            row.Cells["ResultColumn"].Value = tmp_数量 * tmp_单价;
            refresh_合计();
        }

        private void btn_生成采购订单_Click(object sender, EventArgs e)
        {
            if (dgv_Main.Rows.Count == 0)
            {
                return;
            }

            List<o_Zhang_In_Order> zhangOrderList = new List<o_Zhang_In_Order>();
            for (int i = 0; i < dgv_Main.Rows.Count; i++)
            {
                DataGridViewRow row = dgv_Main.Rows[i];
                object selected = row.Cells[选择.Index].Value;
                // A row counts only when its cell text is exactly "CheckedValue"; null or any
                // other value skips it.
                if (selected == null || selected.ToString() != "CheckedValue")
                {
                    continue;
                }

                o_Zhang_In_Order order = new o_Zhang_In_Order();
                order.商品ID = Convert.ToInt32(row.Cells[商品ID.Index].Value.ToString());
                order.进价 = Convert.ToDecimal(row.Cells[拟采购单价.Index].Value);
                order.数量 = Convert.ToDecimal(row.Cells[拟采购数量.Index].Value);
                zhangOrderList.Add(order);
            }

            // With no checked rows the user gets a message and no dialog opens.
            if (zhangOrderList.Count == 0)
            {
                MessageBox.Show("NoItemSelectedMessage");
                return;
            }

            FrmD_PiaoInOrder_生成 frm = new FrmD_PiaoInOrder_生成();
            // The list is set before ShowDialog so the dialog has it when it opens, and this
            // handler waits until the dialog closes.
            frm.zhangOrderList = zhangOrderList;
            frm.ShowDialog();
        }

        private void dgv_Main_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Clicks on headers report negative indices and are ignored.
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                return;
            }

            if (dgv_Main.Columns[e.ColumnIndex].Name == "ActionColumn")
            {
                dgv_Main.Rows.RemoveAt(e.RowIndex);
                refresh_合计();
            }
        }

        private void btn_勾选同供应商商品_Click(object sender, EventArgs e)
        {
            if (dgv_Main.CurrentRow == null)
            {
                return;
            }

            // Matching compares text forms, skips rows whose supplier is null, and only sets
            // checks, never clears them.
            string supplier = dgv_Main.CurrentRow.Cells["SupplierColumn"].Value.ToString();
            foreach (DataGridViewRow dgvr in dgv_Main.Rows)
            {
                object value = dgvr.Cells["SupplierColumn"].Value;
                if (value != null && value.ToString() == supplier)
                {
                    dgvr.Cells["SelectColumn"].Value = "CheckedValue";
                }
            }
            refresh_合计();
        }

        #endregion

        #region Analyzer generated code

        protected override void Dispose(bool disposing)
        {
            // Components are released only on an explicit Dispose, not during finalization.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}
