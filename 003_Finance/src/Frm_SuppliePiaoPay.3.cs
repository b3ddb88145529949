/*
 * Event handlers on the supplier invoice-payment form that act on the purchase invoice selected in
 * dgv_PayFor: they open its detail dialog, print it, export its detail rows to an Excel file, and
 * show a details drop-down menu. Each action reads the invoice ID from the current selection and
 * returns early when the grid has no rows. Double-clicking a grid cell reuses the detail button's
 * click handler.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Common;
using Frame;
using RightManage;
using Parameters;
using ItemsSetting;

namespace Finance
{
    public partial class Frm_SuppliePiaoPay : Frame.FrmBaseSizeFrame
    {
        #region 窗体方法


        #region 采购票
        /// <summary>
        /// 采购票详细
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_采购明细_Click(object sender, EventArgs e)
        {
            string pID = "";
            if (this.dgv_PayFor.RowCount <= 0)
            {
                return;
            }
            else
            {
                // Only the first selected row is used; with rows present but none selected,
                // nothing opens.
                if (this.dgv_PayFor.SelectedRows.Count >= 1)
                {
                    pID = this.dgv_PayFor.SelectedRows[0].Cells["票ID"].Value.ToString();
                }
                else
                {
                    return;
                }
            }

            // The ID and invoice type must be set before the modal ShowDialog call so the dialog
            // loads the chosen purchase invoice.
            FrmD_PiaoDetail frm = new FrmD_PiaoDetail();
            frm._票ID = pID;
            frm._票类型 = FrmD_PiaoDetail.PiaoType.采购票;

            frm.ShowDialog();
        }

        private void dgv_PayFor_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Raises the detail button's click, so the same row and selection checks apply.
            this.btn_采购明细.PerformClick();
        }

        private void dgv_PayFor_CellDoubleClick_1(object sender, DataGridViewCellEventArgs e)
        {
            // Same as the other double-click handler: both route through the detail button.
            this.btn_采购明细.PerformClick();
        }

        /// <summary>
        /// 采购票-打印
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 打印ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.dgv_PayFor.RowCount <= 0)
            {
                return;
            }
            string pID = this.GetSelectPiaoID();
            // An empty ID from GetSelectPiaoID means no row is selected.
            if (pID == "")
            {
                MessageBox.Show("请先选中一行再执行该操作");
                return;
            }
            PrintPurchaseList(pID);
        }
        #endregion 采购票


        #region 明细导出

        /// <summary>
        /// 导出明细Excel
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 导出明细ExcelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.dgv_PayFor.RowCount <= 0)
            {
                return;
            }
            string pID = this.GetSelectPiaoID();
            if (pID == "")
            {
                MessageBox.Show("请先选中一行再执行该操作");
                return;
            }
            db_YingSF_rec yingFK_rec = new db_YingSF_rec();
            DataSet ds = (DataSet)SelectPiaoDetails(yingFK_rec, pID);
            // With no details, the export grid is cleared and the file dialog never appears.
            if (ds == null || ds.Tables[0].Rows.Count <= 0)
            {
                this.dgv_明细Excel.DataSource = null;
                return;
            }
            // Cancelling leaves the export grid as it was.
            if (saveFileDialog.ShowDialog() == DialogResult.Cancel)
            {
                return;
            }
            // WriteExcel writes from dgv_明细Excel, so the details must be bound to it before the
            // call.
            this.dgv_明细Excel.DataSource = ds.Tables[0];
            string urls = saveFileDialog.FileName;
            string sheetName = "销售票明细";
            if (WriteExcel(this.dgv_明细Excel, urls, sheetName, ""))
            {
                MessageBox.Show("保存成功！" + Environment.NewLine + "保存地址:" + urls);
                return;
            }
            MessageBox.Show("保存失败！");
        }
        #endregion 明细Excel

        #region 弹出菜单
        /// <summary>
        /// 点击明细菜单按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_销售明细菜单_Click(object sender, EventArgs e)
        {
            // The menu opens below and to the left of the button's top-left corner.
            this.menu_明细菜单.Show(this.btn_销售明细菜单, new Point(0, 0), ToolStripDropDownDirection.BelowLeft);
        }

        #endregion

        #endregion 窗体方法
    }
}
