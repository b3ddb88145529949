/*
 * Part of the stock-transfer editing form: it recomputes the totals from the goods grid, checks
 * the grid before saving, saves the transfer ticket and reloads the form, and switches the form to
 * a read-only view. It also handles the goods context menu and the serial-number dialog for the
 * current row. A product-image window is created once and then follows the current cell for as
 * long as it stays visible.
 */
using System;
using System.Windows.Forms;
using Frame;
using Parameters;
using RightManage;
using Common;

namespace Stock
{
    public partial class Frm_ToLib_Edit : FrmBaseSizeFrame
    {
        #region 刷新控件

        /// <summary>
        /// The last grid row is treated as the placeholder for new entries, so a RowCount of 4
        /// shows 3 varieties, while quantity and amount are summed from the grid columns.
        /// </summary>
        void set_刷新合计()
        {
            if (dgv_Main.RowCount > 1)
            {
                txt_品种.Text = (dgv_Main.RowCount - 1).ToString();
                txt_数量.Text = Frame.CommFun.GetSumFrom_Dgv(dgv_Main, "数量").ToString("0.00");
                txt_调库金额.Text = Frame.CommFun.GetSumFrom_Dgv(dgv_Main, "金额").ToString("0.00");
            }
            else
            {
                // With only the placeholder row (or none) all three boxes read "0", without the
                // two-decimal format used above.
                txt_品种.Text = txt_数量.Text = txt_调库金额.Text = "0";
            }
        }
        #endregion

        #region 帐面检查
        /// <summary>
        /// Returns an empty string when the grid is complete, otherwise a message. For example, 2
        /// complete rows and 1 incomplete row give "商品数量没有填写", and no complete rows gives
        /// "商品列表没有填写" even when incomplete rows exist.
        /// </summary>
        string check_ZhangInfo()
        {
            int 帐_未填完 = 0;
            int 帐_有商品 = 0;

            foreach (DataGridViewRow dgvr in dgv_Main.Rows)
            {
                if (dgvr.IsNewRow)
                {
                    continue;
                }

                // A row counts as unfilled when its product ID, quantity or purchase-price cell
                // reads empty.
                if (getCellText(dgvr.Cells["商品ID"]) == ""
                    || getCellText(dgvr.Cells["数量"]) == ""
                    || getCellText(dgvr.Cells["进价"]) == ""
                    || getCellText(dgvr.Cells["进价"]) == "")
                {
                    帐_未填完++;
                    continue;
                }

                帐_有商品++;
            }

            //合计信息
            if (帐_未填完 == 0 && 帐_有商品 > 0)
            {
                return "";
            }
            if (帐_有商品 != 0)
            {
                return "商品数量没有填写";
            }
            return "商品列表没有填写";
        }

        #endregion

        #region 保存
        /// <summary>
        /// Counts every row except the placeholder new row, so it is correct whether or not the
        /// grid allows adding rows.
        /// </summary>
        int get_帐品种数()
        {
            int v = 0;
            for (int p = 0; p < dgv_Main.RowCount; p++)
            {
                if (!dgv_Main.Rows[p].IsNewRow)
                {
                    v++;
                }
            }
            return v;
        }
        /// <summary>
        /// Copies the header fields from the controls, operator, clock and grid totals into
        /// _oPiaoTo, then saves with the current window state; an empty message means success.
        /// </summary>
        string SaveNowPiao()
        {
            string msg = "";
            //单据
            _oPiaoTo.日期 = dtp_日期.Value.Date;
            _oPiaoTo.票号 = txt_票号.QueryValue();
            _oPiaoTo.备注 = cb_备注.QueryValue();
            // Source and target warehouses come from _oLibFrom and _oLibTo, so both must be set
            // before saving.
            _oPiaoTo.从仓库ID = _oLibFrom.仓库ID;
            _oPiaoTo.到仓库ID = _oLibTo.仓库ID;
            _oPiaoTo.操作员 = Frame.global_Set.sNowOperatorName;
            _oPiaoTo.时间 = DateTime.Now;
            _oPiaoTo.品种数 = get_帐品种数();
            _oPiaoTo.调库金额 = Frame.CommFun.GetSumFrom_Dgv(dgv_Main, "金额");

            msg = Save_PiaoZhang_调库(_oPiaoTo, _WindowState);

            if (msg == "")
            {
                // After a successful save, the new ticket ID is kept and the form is reinitialised
                // for that ticket.
                _PiaoToID = _oPiaoTo.调库票ID.ToString();
                // The "PianLiChuKu" state is turned into "Maximized" before reloading, so the
                // reload does not re-enter that state.
                if (_WindowState == "PianLiChuKu")
                {
                    _WindowState = "Maximized";
                }
                InitPiaoState(_WindowState, _PiaoToID);
                return "";
            }
            else
            {
                return msg;
            }
        }

        #endregion

        #region 单据状态
        /// <summary>
        /// Replaces the editable controls with display-only ones: the date moves to a label and the
        /// remark to a text box, editing buttons are hidden or disabled, and the recycle list is
        /// emptied.
        /// </summary>
        private void setPiaoReadOnly()
        {
            lb_日期.Text = dtp_日期.QueryValue();

            dtp_日期.Visible = false;
            dgv_Main.ReadOnly = true;
            dgv_Main.AllowUserToAddRows = false;
            dgv_Main.Columns["btn_删除行"].Visible = false;

            splitC_Main.Panel1Collapsed = true;

            btn_删除单据.Enabled = btn_审核.Enabled = false;
            bool v = false;
            btn_小资料.Visible = v;
            btn_选择商品.Visible = v;

            cb_备注.Visible = false;
            txt_备注.Text = cb_备注.QueryValue();

            lst_回收项.Clear();
            btn_回收站.Enabled = false;
            btn_回收站.Image = Common.CommonBiz.GetImageResource("回收站");
        }

        #endregion

        /// <summary>
        /// Does nothing without a real current row or in the "Normal" state.
        /// </summary>
        private void btn_商品菜单_Click(object sender, EventArgs e)
        {
            if (dgv_Main.CurrentRow == null || dgv_Main.RowCount < 1)
            {
                return;
            }

            if (dgv_Main.CurrentRow.IsNewRow)
            {
                return;
            }

            if (_WindowState == "Normal")
            {
                return;
            }

            // Opens the menu above the button, right-aligned to it: a 150-wide menu over a 30-wide
            // button gets an x offset of -120 and a y offset equal to minus its height.
            contextMenuStrip_商品菜单.Show(btn_商品菜单, -(contextMenuStrip_商品菜单.Width - btn_商品菜单.Width), -contextMenuStrip_商品菜单.Height);
        }

        /// <summary>
        /// Keeps the menu closed unless the current row is a saved-style row with a product ID of 1
        /// or more.
        /// </summary>
        private void contextMenuStrip_设置序列号_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (dgv_Main.RowCount < 1)
            {
                e.Cancel = true;
                return;
            }
            if (dgv_Main.CurrentRow == null)
            {
                e.Cancel = true;
                return;
            }
            if (dgv_Main.CurrentRow.IsNewRow)
            {
                e.Cancel = true;
                return;
            }
            if (Convert.ToInt32(dgv_Main["商品ID", dgv_Main.CurrentRow.Index].Value) < 1)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Reads the current row's product, quantity, price and serials, then requires a product
        /// with 启用序列号 set before opening the dialog.
        /// </summary>
        private void ToolStripMenuItem_序列号_Click(object sender, EventArgs e)
        {
            int id = 0;
            decimal jin = 0, shu = 0;
            if (dgv_Main.CurrentRow == null)
            {
                return;
            }
            id = Convert.ToInt32(dgv_Main["商品ID", dgv_Main.CurrentRow.Index].Value);
            shu = Convert.ToDecimal(dgv_Main["数量", dgv_Main.CurrentRow.Index].Value);
            jin = Convert.ToDecimal(dgv_Main["进价", dgv_Main.CurrentRow.Index].Value);
            string xulie = Convert.ToString(dgv_Main["序列号", dgv_Main.CurrentRow.Index].Value);

            if (id < 1)
            {
                return;
            }

            o_Goods oG = biz_Goods.Query_oByID(id.ToString());

            if (oG == null)
            {
                MessageBox.Show("商品" + id + "不存在!");
                return;
            }
            if (oG.启用序列号 == 0)
            {
                MessageBox.Show("非序列商品!");
                return;
            }

            FrmD_SelectSerial frm = new FrmD_SelectSerial();
            frm._int_商品ID = id;
            frm._deci_商品数量 = shu;
            frm._str_序列号s = xulie;
            // Serials are picked from the source warehouse of the transfer.
            frm._int_仓库ID = _oLibFrom.仓库ID;

            frm._deci_进价 = jin;
            if (frm.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            // The row's serials are overwritten only when the dialog returns OK.
            dgv_Main["序列号", dgv_Main.CurrentRow.Index].Value = frm._str_序列号s;
        }

        /// <summary>
        /// A right click first makes the clicked cell current, so the context menu acts on that
        /// row. A click on the row header gives a column index of -1, and the resulting exception
        /// is absorbed by the empty catch.
        /// </summary>
        private void dgv_Main_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
            }
            else
            {
                return;
            }

            if (e.RowIndex < 0)
            {
                return;
            }

            try
            {
                if (dgv_Main.Rows[e.RowIndex].Cells[e.ColumnIndex].Visible)
                {
                    dgv_Main.CurrentCell = dgv_Main.Rows[e.RowIndex].Cells[e.ColumnIndex];
                }
            }
            catch (Exception) { }
        }

        private void ToolStripMenuItem_显示图片_Click(object sender, EventArgs e)
        {
            Show_图片();
        }
        /// <summary>
        /// Returns when the current row has product ID 0. The image window is created once and
        /// owned by this form. If there is no current row, "0" is passed, and this form is
        /// re-activated so the keyboard focus stays in the grid.
        /// </summary>
        void Show_图片()
        {
            if (dgv_Main.CurrentRow != null && Convert.ToInt32(dgv_Main.CurrentRow.Cells["商品ID"].Value) == 0)
            {
                return;
            }
            if (_FrmD_商品图片 == null)
            {
                _FrmD_商品图片 = new Common.FrmD_商品图片();
                _FrmD_商品图片._groupName = GetType().FullName;
                this.AddOwnedForm(_FrmD_商品图片);
            }
            _FrmD_商品图片.Show_图片(dgv_Main.CurrentRow == null ? "0" : dgv_Main.CurrentRow.Cells["商品ID"].Value.ToString());
            _FrmD_商品图片.Visible = true;
            this.Activate();
        }
        /// <summary>
        /// Refreshes the image only while the image window exists and is visible, so that moving
        /// the selection does not open it.
        /// </summary>
        private void dgv_Main_CurrentCellChanged(object sender, EventArgs e)
        {
            if (_FrmD_商品图片 == null)
            {
                return;
            }
            if (!_FrmD_商品图片.Visible)
            {
                return;
            }
            Show_图片();
        }


    }
}
