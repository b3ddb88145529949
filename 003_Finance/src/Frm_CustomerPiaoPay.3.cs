/*
 * Handles the customer grid's detail actions: it opens a sales-ticket detail window for the
 * selected row, and its drop-down menu prints or exports to Excel the details for the ID from
 * GetSelectPiaoID. The export fills the helper grid dgv_明细Excel because WriteExcelFile reads from
 * a grid.
 */
using System;
using System.Data;
using System.Linq.Expressions;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using Finance;

namespace Finance
{
    public partial class Frm_CustomerPiaoPay : Frame.FrmBaseSizeFrame
    {
        #region 操作
        private void btn_销售明细_Click(object sender, EventArgs e)
        {
            // These guards return silently, so the cell lookup below never runs on an empty grid
            // or with no selection. Only the first selected row is used.
            if (dgv_Main.RowCount < 1) return;
            if (dgv_Main.SelectedRows.Count < 1) return;
            string yID = dgv_Main.SelectedRows[0].Cells["客户ID_cl"].Value.ToString();
            var frm = new FrmD_PiaoDetail();
            frm._票类型 = FrmD_PiaoDetail.PiaoType.销售票;
            frm._票ID = yID;
            frm.Show();
        }
        private void dgv_Main_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A double-click goes through the detail button's handler, so it gets the same guards.
            btn_销售明细.PerformClick();
        }
        #region 明细菜单
        private void btn_销售明细菜单_Click(object sender, EventArgs e)
        {
            menu_明细菜单.Show(btn_销售明细菜单, System.Drawing.Point.Empty, System.Windows.Forms.ToolStripDropDownDirection.BelowLeft);
        }
        private void 打印ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (dgv_Main.RowCount < 1) return;
            string yID = GetSelectPiaoID();
            // An empty ID stops the print with a message before PrintSalesList is called.
            if (yID == "")
            {
                MessageBoxEx.Show("不能有空账号出现，请更正再打印！");
                return;
            }
            PrintSalesList(yID);
        }
        private void 导出明细ExcelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (dgv_Main.RowCount < 1) return;
            string yID = GetSelectPiaoID();
            if (yID == "") 
            {
                MessageBoxEx.Show("不能有空账号出现，请更正再导出！");
                return;
            }
            System.Data.DataSet ds = (System.Data.DataSet)SelectPiaoDetails(new Parameters.db_YingSF_rec(), yID);
            // With no detail rows, the helper grid is cleared and the method returns before the
            // save dialog, so no file name is asked for.
            if (ds == null || ds.Tables[0].Rows.Count <= 0)
            {
                dgv_明细Excel.DataSource = null;
                return;
            }
            if (saveFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.Cancel) return;
            // The table is bound only after a file is chosen, and it is written to a sheet named
            // Sheet1.
            dgv_明细Excel.DataSource = ds.Tables[0];
            string fFileName = saveFileDialog.FileName;
            string fSheetName = "Sheet1";
            if (WriteExcelFile(dgv_明细Excel, fFileName, fSheetName, "")
)
            {
                MessageBoxEx.Show("导出成功！");
            }
            else
            {
                MessageBoxEx.Show("导出失败！");
            }
        }
        #endregion
        #endregion
    }
}
