/*
 * Switches a purchase-ranking form between an invoice grid and a detail grid for the selected
 * supplier, and loads the category and supplier ranking grids the first time their tabs are
 * opened.
 */
using System;
using System.Windows.Forms;
using Frame;
using Common;
using DevComponents.DotNetBar;
using System.Drawing.Drawing2D;
using DevComponents.DotNetBar.Controls;
using Parameters;

namespace Query
{
    public partial class FrmQ_采购排行榜 : FrmBaseFrame
    {
        void rb_列明细_CheckedChanged(object sender, EventArgs e)
        {
            if (rb_列明细.Checked)
            {
                rb_列票.Checked = false;
                dgv_票.Visible = false;
                this.dgvToolButton_票.Visible = false;
                dgv_明细.Visible = true;
                this.dgvToolButton_明细.Visible = true;
                // Detail rows are reloaded only when the current supplier differs from the cached
                // ID; this needs a current supplier row.
                if (_str_供应商ID_明细 != dgv_供应商排行.CurrentRow.Cells["供应商ID"].Value.ToString())
                {
                    Refresh_DGV明细();
                    // Caching the ID after the refresh lets a later switch back to the same
                    // supplier skip the reload.
                    _str_供应商ID_明细 = dgv_供应商排行.CurrentRow.Cells["供应商ID"].Value.ToString();
                }
                else
                {
                    // Summary reads [row count][amount sum][return sum], each sum shown with two
                    // decimals, e.g. [3][1,250.00][0.00].
                    this.txt_合计票.Text = "[" + dgv_明细.RowCount.ToString() + "][" + Frame.CommFun.GetSumFrom_Dgv(dgv_明细, "金额", "").ToString("N2") + "][" + Frame.CommFun.GetSumFrom_Dgv(dgv_明细, "退货金额", "").ToString("N2") + "]";
                }
            }
            else
            {
                // Unchecking detail checks the invoice option, so one of the two views stays
                // shown.
                rb_列票.Checked = true;
                dgv_票.Visible = true;
                this.dgvToolButton_票.Visible = true;
                dgv_明细.Visible = false;
                this.dgvToolButton_明细.Visible = false;
            }
        }

        private void tabControl1_SelectedTabChanged(object sender, TabStripTabChangedEventArgs e)
        {
            if (tabControl1.SelectedTab == tabItem2)
            {
                // Loads only while the grid is empty, so an empty ranking is queried again on each
                // visit.
                if (dgv_分类排行.Rows.Count < 1)
                {
                    Refresh_分类排行();
                }
            }
            else if (tabControl1.SelectedTab == tabItem3)
            {
                if (dgv_供应商排行.Rows.Count < 1)
                {
                    Refresh_供应商排行();
                }
            }
        }
    }
}
