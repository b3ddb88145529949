/*
 * Purchase-order query form logic: it fills the all-details grid from the purchase-order detail
 * view and totals it, lets the user pick a supplier for each of two query tabs through a dialog,
 * strips special characters from the pinyin filter boxes, sends query events to the refresh
 * methods, and prints the current order's details.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Common;
using Frame;

namespace Query
{
    public partial class FrmQ_采购订单查询 : Frame.FrmBaseFrame
    {
        void RefreshData_AllMingXi()
        {
            // The clause fragment from getMingXiCond() is appended after "where 1=1", so each
            // condition it adds can begin with " and".
            DataSet dataSet = Frame.Database.base_db.dbFunction.GetDataSet("select * from v_采购订单明细 where 1=1" + getMingXiCond());
            // A null data set empties both the grid and the totals text.
            if (dataSet == null)
            {
                dgv_全部明细.DataSource = null;
                txt_明细合计.Text = "";
            }
            else
            {
                dgv_全部明细.DataSource = dataSet.Tables[0];

                int k; k = 0;
                decimal iTot; iTot = 0;
                // The amount is the sum of quantity times purchase price over the grid rows; for
                // example, rows (2 × 3.5) and (1 × 10) give 17.
                for (; k < dgv_全部明细.Rows.Count; k++)
                {
                    decimal d数量 = Convert.ToDecimal(dgv_全部明细.Rows[k].Cells["数量"].Value.ToString());
                    decimal d单价 = Convert.ToDecimal(dgv_全部明细.Rows[k].Cells["进价"].Value.ToString());
                    iTot += d单价 * d数量;
                }
                // Row count and quantity sum come from the grid, and the amount comes from the
                // loop; the "n" format adds group separators and two decimals.
                txt_明细合计.Text = string.Format("条数:{0}   数量:{1}   总金额:{2}", dgv_全部明细.RowCount, CommFun.GetSumFrom_Dgv(dgv_全部明细, "数量", "").ToString("n"), iTot.ToString("n"));
            }

            // The toolbar header shows the selected date range as yyMMdd, for example "日期:240101 ~
            // 240131".
            string tag = string.Format("日期:{0} ~ {1}"
                , dtp_日期_采购明细._BeginDate.ToString("yyMMdd")
                , dtp_日期_采购明细._EndDate.ToString("yyMMdd"));
            dgvToolButton_采购明细.TheHeaderText = tag;
            dgvToolButton_采购明细.TheEndText = txt_票合计.Text;
        }

        void btn_供应商_Click(object sender, EventArgs e)
        {
            Common.FrmD_ChooseSupplier frm; frm = new FrmD_ChooseSupplier();

            frm._Allow_添加供应商 = false;
            {
                frm.ShowDialog();
                // If the dialog closes without a choice, the earlier supplier and its text stay as
                // they were.
                if (frm.oSupplier == null) return;

                this._oSupplier_采购单 = frm.oSupplier;
                txt_供应商.Text = _oSupplier_采购单.名称;
            }
        }

        private void dgv_票_SelectionChanged(object sender, EventArgs e)
        {
            this.RefreshData_MingXi();
        }



        private void btn_供应商_采购明细_Click(object sender, EventArgs e)
        {
            Common.FrmD_ChooseSupplier frm; frm = new FrmD_ChooseSupplier();
            {
                frm._Allow_添加供应商 = false;
                frm.ShowDialog();
                if (frm.oSupplier == null) return;

                // The detail tab keeps its own supplier field, separate from the order-list tab's.
                this._oSupplier_采购明细 = frm.oSupplier;
                txt_供应商_采购明细.Text = _oSupplier_采购明细.名称;
            }
        }

        private void txt_拼音码_TextChanged(object sender, EventArgs e)
        {
            // Assigning Text here raises TextChanged again when the filtered text differs, and the
            // handler runs again on the filtered value.
            txt_拼音码.Text = CommonBiz.To_过滤特殊字符(txt_拼音码.Text);
        }

        private void txt_拼音码_明细_TextChanged(object sender, EventArgs e)
        {
            txt_拼音码明细.Text = CommonBiz.To_过滤特殊字符(txt_拼音码明细.Text);
        }

        private void Query_采购明细_MagicQuery查询事件()
        {
            this.RefreshData_AllMingXi();
        }

        private void Query_采购单_MagicQuery查询事件()
        {
            this.RefreshData_Piao();
        }

        private void btn_打印_Click(object sender, EventArgs e)
        {
            int id; id = 0;
            if (dgv_票.RowCount < 0)
                return;
            if (dgv_票.CurrentRow == null)
                return;
            // The order ticket ID comes from the current row; IDs below 1 stop the print.
            id = Convert.ToInt32(dgv_票.CurrentRow.Cells["订单票ID_采购订单"].Value.ToString());
            if (id < 1)
                return;

            Parameters.o_Piao_In_Order o; o = null;
            // The order header is loaded only for its ticket number; if nothing is found, an error
            // box is shown.
            o = Parameters.biz_Piao_In_Order.Query_oByID(id.ToString());
            if (o == null)
            {
                MessageBox.Show("请选择标签!!!", "error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            Frm_PrintBase frm = new Frm_PrintBase("采购订单", "", printType.其他);
            // The print form gets every detail row of this order, and the ticket number is then
            // written into its "票号" control.
            frm.fill_From_DataTable(Frame.Database.base_db.dbFunction.GetDataSet("select * from v_采购订单明细 where 订单票ID = " + id).Tables[0]);
            frm.set_控件赋值("票号", o.票号);
            frm.ShowDialog();
        }

        #region IDisposable 成员

        /// <summary>
        /// Designer components are released only on an explicit dispose, then base cleanup runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null) components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
    }

}
