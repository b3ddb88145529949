/*
 * For the customer selected in the customer ranking grid, this loads either that customer's
 * tickets or their detail rows, limited to the date range that was used for the ranking query.
 * Running the ranking query first copies its dates to the ticket date picker, and changing the
 * selection then reloads whichever grid the checked radio button picks. The two radio handlers
 * keep one grid on show, and a ticket row opens a detail window.
 */
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Data.SqlClient;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

using Frame;
using Common;
using RightManage;

namespace Query
{
    public partial class FrmQ_销售排行榜 : FrmBaseFrame
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Refresh_DGV票()
        {
            string sSql = "";
            // Without a current row there is no customer to filter by, so the ticket grid keeps
            // its previous contents.
            if (dgv_顾客排行.CurrentRow == null) return;
            // Both ends of the range are inclusive and are written as yyyy-MM-dd, so the
            // comparison works on whole days.
            sSql = " where 日期 >= '" + dtp_顾客排行_票._BeginDate.ToString("yyyy-MM-dd") + "' and 日期 <= '" + dtp_顾客排行_票._EndDate.ToString("yyyy-MM-dd") + "'  ";
            // Single quotes in the customer ID are doubled, so a'b becomes a''b inside the
            // literal; the closing quote is added on the next line.
            sSql = sSql + " and 顾客ID = '" + dgv_顾客排行.CurrentRow.Cells["顾客ID"].Value.ToString().Replace("'", "''");
            sSql = sSql + "' ";
            System.Data.DataSet da票查询 = new Parameters.db_Piao_Out().query_PiaoOut(sSql);
            
            // A null result clears both the grid and the summary text.
            if (da票查询 != null)
            {
                dgv_票.DataSource = da票查询.Tables[0];
                // The totals are summed from the grid after it is bound, so they match the rows
                // being shown, each formatted to two decimals.
                txt_合计票.Text = "共" + dgv_票.Rows.Count.ToString() + "条记录,合计充值：" + Frame.CommFun.GetSumFrom_Dgv(dgv_票, "充值", "").ToString("f2") + "，合计预付款使用：" + Frame.CommFun.GetSumFrom_Dgv(dgv_票, "保证金使用", "").ToString("f2") + "，合计优惠：" + Frame.CommFun.GetSumFrom_Dgv(dgv_票, "优惠金额", "").ToString("f2") + " ";
                // The ticket price total is added only for operators who hold the amount-viewing
                // right.
                if (Parameters.biz_Right.os_NowOperatorRights.HaveRight("业务权限", "查看金额"))
                {
                    txt_合计票.Text = txt_合计票.Text + "合计金额：" + Frame.CommFun.GetSumFrom_Dgv(dgv_票, "票价", "").ToString("f2") + " ";
                }
            }
            else
            { dgv_票.DataSource = null; 
                txt_合计票.Text = "";
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btn_查询_顾客排行_Click(object sender, EventArgs e)
        {
            // The ranking dates are copied first so that later per-customer ticket queries use the
            // same range as the ranking.
            dtp_顾客排行_票._BeginDate = dtp_顾客排行._BeginDate;
            dtp_顾客排行_票._EndDate = dtp_顾客排行._EndDate;
            RefreshDgv_顾客排行();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void dgv_顾客排行_SelectionChanged(object sender, EventArgs e)
        {
            if (dgv_顾客排行.CurrentRow == null) return;
            // The checked radio button decides whether tickets or detail rows are reloaded.
            if (rb_列票.Checked == true)
            {  
                Refresh_DGV票();
                return;
            }
            Refresh_DGV明细();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void dgv_票_DoubleClick(object sender, EventArgs e)
        {
            if (dgv_票.Rows.Count < 1) return;
            if (dgv_票.SelectedRows.Count < 1) return;
            set_显示票明细();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void set_显示票明细()
        {
            string sKey;

            // Only the first selected row is used, even when several rows are selected.
            sKey = dgv_票.SelectedRows[0].Cells["票ID"].Value.ToString();
 
            Finance.FrmD_PiaoDetail _frmDetail = new Finance.FrmD_PiaoDetail();
            // The key is looked up in Piao_Out with its quotes doubled, and the ID is converted to
            // an int and then to text before the form is shown.
            _frmDetail._票ID = Convert.ToInt32(Frame.Database.base_db.dbFunction.GetIntValue("select ID from Piao_Out where ID = '" + sKey.Replace("'", "''") + "'")).ToString();
            _frmDetail._票类型 = Finance.FrmD_PiaoDetail.PiaoType.销售票;

            _frmDetail.Show();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void dgv_票_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (dgv_票.Rows.Count < 1) return;
            if (dgv_票.SelectedRows.Count < 1) return;
            // Clicks on headers have negative indices, so only data cells in the column headed 票ID
            // open the detail window.
            if (e.RowIndex < 0) return;
            if (e.ColumnIndex < 0) return;
            if (dgv_票.Columns[e.ColumnIndex].HeaderText != "票ID") return;

            set_显示票明细();
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        private void rb_列明细_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecking this button forces the ticket button on, which fires its own handler.
            if (rb_列明细.Checked == false)
            {
                rb_列票.Checked = true;
                dgv_票.Visible = true; dgvToolButton_票.Visible = true;
                dgv_明细.Visible = false; dgvToolButton_明细.Visible = true;
                return;
            }
            rb_列票.Checked = false;
            dgv_票.Visible = false; dgvToolButton_票.Visible= false;
            dgv_明细.Visible = true; dgvToolButton_明细.Visible = true;
            Refresh_DGV明细();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void rb_列票_CheckedChanged(object sender, EventArgs e)
        {
            // This mirrors the detail handler: unchecking forces the detail button on and shows
            // the detail grid.
            if (rb_列票.Checked == false)
            {
                rb_列明细.Checked = true;
                dgv_票.Visible = false; dgvToolButton_票.Visible = false;
                dgv_明细.Visible = true; dgvToolButton_明细.Visible = true;
                return;
            }
            rb_列明细.Checked = false;
            dgv_票.Visible = true; dgvToolButton_票.Visible = true;
            dgv_明细.Visible = false; dgvToolButton_明细.Visible = false;
            Refresh_DGV票();
        }

        /// <summary>
        /// Only clears grid_view.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ShowReport()
        { grid_view.Clear(); }
    }
}
