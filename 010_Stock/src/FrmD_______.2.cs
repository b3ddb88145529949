/*
 * Saves a process template's grid rows as detail records and manages the raw-material grid through
 * a right-click menu. Save_明细 walks one grid whose column names are built from a suffix, turns
 * each row that has a product ID into a detail record, and stops at the first failed save.
 * Right-clicking a cell makes it current and opens the menu, which will not open while there is no
 * current row. The menu's items delete the current row or give it a warehouse chosen in a separate
 * dialog.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using Parameters;
using Frame;

namespace Stock
{
    public partial class FrmD_工艺模板编辑 : FrmBaseDialog
    {

        #region 民用方法
        /// <summary>
        /// 保存明细数据
        /// </summary>
        /// <param name="dgv"></param>
        /// <param name="str_原料或产品"></param>
        /// <param name="int_工艺ID"></param>
        private string Save_明细(DataGridViewX dgv, string str_原料或产品, int int_工艺ID)
        {
            o_GongYi_Detail o_m_detail = null;//网格的
            string st = "";
            foreach (DataGridViewRow o in dgv.Rows)
            {
                // Rows whose product ID is null or empty are skipped, because Convert.ToString
                // turns null into an empty string.
                if (Convert.ToString(o.Cells["商品ID" + str_原料或产品].Value) == "")
                    continue;
                o_m_detail = new o_GongYi_Detail();

                o_m_detail.原料或产品 = str_原料或产品;
                o_m_detail.商品ID = Convert.ToInt32(o.Cells["商品ID" + str_原料或产品].Value);
                o_m_detail.仓库ID = Convert.ToInt32(o.Cells["仓库ID" + str_原料或产品].Value);
                o_m_detail.工艺ID = int_工艺ID;
                //半制品不保存数量
                if (str_原料或产品 != "2")
                    o_m_detail.数量 = Convert.ToDecimal(o.Cells[frm_ifxxb.p_s_Columns_quantity + str_原料或产品].Value);
                o_m_detail.工艺明细ID = Convert.ToInt32(o.Cells["ID" + str_原料或产品].Value);

                // The loop returns at the first row that fails, so later rows are not attempted;
                // the empty string at the end means every non-skipped row was saved.
                if (!Save_一行明细(o_m_detail))

                    return "工艺明细保存失败";
            }
            return st;
        }
       

        #endregion

        #region 右键菜单
        /// <summary>
        /// 7右键菜单
        /// </summary>
        private void contextMenuStrip_加工前右键菜单_Opening(object sender, CancelEventArgs e)
        {
            // Either check cancels the menu; the second one covers a grid that has rows but no
            // current row.
            if (dgv_原料.Rows.Count < 1)
                e.Cancel = true;
            if (dgv_原料.CurrentRow == null)
                e.Cancel = true;
        }
        private void dgv_原料_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                if (e.RowIndex >= 0)
                {
                    // Any exception while making the clicked cell current is swallowed, and the
                    // menu below can still open.
                    try
                    {
                        if (dgv_原料.Rows[e.RowIndex].Cells[e.ColumnIndex].Visible)
                        {
                            dgv_原料.CurrentCell = dgv_原料.Rows[e.RowIndex].Cells[e.ColumnIndex];
                        }
                    }
                    catch (Exception)
                    { }
                }
            }
            if (e.Button == MouseButtons.Right)
            {
                // Clicks on row or column headers have a negative index and show no menu.
                if (e.ColumnIndex < 0)
                    return;
                if (e.RowIndex < 0)
                    return;
                contextMenuStrip_加工前右键菜单.Show(Control.MousePosition.X, Control.MousePosition.Y);
            }
        }
        private void ToolStripMenuItem_删除_Click(object sender, EventArgs e)
        {
            #region 验证
            // A row with a value in this column and a non-empty tag is refused with a message; any
            // other row is removed directly.
            if (Convert.ToString(dgv_原料.CurrentRow.Cells[frm_ifxxb.p_s_Columns_diaohao].Value).ToString() != "")
            {
                if (!string.IsNullOrEmpty(Convert.ToString(dgv_原料.CurrentRow.Cells["商品ID原料Tag"].Value)))
                {
                    MessageBox.Show("该原料不存在，不能删除!");
                    return;
                }
            }
            #endregion
            dgv_原料.Rows.Remove(dgv_原料.CurrentRow);
        }
        private void btn_设置_Click(object sender, EventArgs e)
        {
            // The negative offsets put the menu above the button with their right edges aligned;
            // for example, a 120-wide menu and an 80-wide button give an x offset of -40.
            contextMenuStrip_加工前右键菜单.Show(btn_设置, -(contextMenuStrip_加工前右键菜单.Width - btn_设置.Width), -contextMenuStrip_加工前右键菜单.Height);
        }
        private void ToolStripMenuItem_设置仓库_Click(object sender, EventArgs e)
        {
            if (dgv_原料.Rows.Count < 1)
                return;
            if (dgv_原料.CurrentRow == null)
                return;

            o_Lib LibInfo = null;//记录已经选择的仓的信息
            FrmD_选择仓库 frm = new FrmD_选择仓库();
            frm.ShowDialog();
            LibInfo = frm._o_Lib;
            // A null selection leaves the row unchanged.
            if (LibInfo == null)
                return;
            // The ID and the name are written together, so the row's two warehouse columns stay
            // matched.
            dgv_原料.Rows[dgv_原料.CurrentRow.Index].Cells[frm_ifxxb.p_s_Columns_LibID].Value = LibInfo.仓库ID;
            dgv_原料.Rows[dgv_原料.CurrentRow.Index].Cells[frm_ifxxb.p_s_Columns_repertory].Value = LibInfo.仓库名称;

        }
        #endregion

        /// <summary>
        /// Designer components are released only on explicit disposal, and then the base dialog
        /// does its own cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
