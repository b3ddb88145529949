/*
 * Handles part of the stock-in edit form's events. One handler moves a grid row down while keeping
 * each row's 序号 value tied to its position. Another shows the extra-functions menu above its
 * button. A third reverses the audit of the current receipt and then reopens it for editing under
 * this computer's busy lock.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Parameters;
using Parameters.My_System;
using System.Data.SqlClient;
using Common;
using Frame.MyControls;
using Frame;
namespace Stock
{
    public partial class Frm_InLib_Edit : Frame.FrmBaseSizeFrame
    {
        #region Event
        private void 下移ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (dgv_Main.CurrentRow == null) return;
            // The new-row placeholder can't be moved, so the handler stops there.
            if (dgv_Main.CurrentRow.IsNewRow) return;
            int index_上 = dgv_Main.CurrentRow.Index;
            // When the current row is the last real row, index_下 points at the new-row placeholder
            // or past the end, and the helper returns without doing anything.
            int index_下 = dgv_Main.CurrentRow.Index + 1;
            do_上下行整行交换_只有序号不换(index_上, index_下, "下移");
        }
        /// <summary>
        /// The helper swaps two rows by removing the lower row and inserting it above the upper
        /// one, then writes the saved 序号 values back by position. Example: if rows 3 and 4 hold 序号
        /// 4 and 5, the rows swap places but still read 4 and 5.
        /// </summary>
        private void do_上下行整行交换_只有序号不换(int index_上, int index_下, string str_上移or下移)
        {
            if (index_上 < 0) return;
            if (index_下 >= dgv_Main.Rows.Count) return;
            if (dgv_Main.Rows[index_上].IsNewRow) return;
            if (dgv_Main.Rows[index_下].IsNewRow) return;
            if (dgv_Main.CurrentCell == null) return;
            // The column is saved so the selection can be restored in the same column after the
            // rows move.
            int index = dgv_Main.CurrentCell.ColumnIndex;

            var rGO_上 = Convert.ToInt32(dgv_Main.Rows[index_上].Cells["序号"].Value);
            var rGO_下 = Convert.ToInt32(dgv_Main.Rows[index_下].Cells["序号"].Value);

            DataGridViewRow dgvr = (DataGridViewRow)dgv_Main.Rows[index_下];
            dgv_Main.Rows.Remove(dgv_Main.Rows[index_下]);
            dgv_Main.Rows.Insert(index_上, dgvr);

            dgv_Main.Rows[index_上].Cells["序号"].Value = rGO_上;
            dgv_Main.Rows[index_下].Cells["序号"].Value = rGO_下;

            if (str_上移or下移 == "上移")
            {
                dgv_Main.CurrentCell = dgv_Main.Rows[index_上].Cells[index];
            }
            if (str_上移or下移 == "下移")
            {
                dgv_Main.CurrentCell = dgv_Main.Rows[index_下].Cells[index];
            }
        }
        private void btn_更多功能_Click(object sender, EventArgs e)
        {
            if (dgv_Main.RowCount < 1) return;
            if (dgv_Main.CurrentRow == null) return;
            // The negative offsets put the menu right-aligned with the button and directly above
            // it.
            contextMenuStrip_更多功能.Show(btn_更多功能, -(contextMenuStrip_更多功能.Width - btn_更多功能.Width), -contextMenuStrip_更多功能.Height);
        }
        private void btnI_反审核当前单据_Click(object sender, EventArgs e)
        {
            int rID = _oPiaoIn.入库票ID;
            Parameters.o_Piao_In oNew_Piao_In = biz_Piao_In.Query_oByID(rID.ToString());
            if (oNew_Piao_In == null)
            {
                MessageBoxEx.Show("该单据不存在！");
                return;
            }

            if (MessageBoxEx.Show("确定要反审核当前单据吗？", "确认", MessageBoxButtons.OKCancel) != DialogResult.OK) return;

            string err = Parameters.CaiGou.采购入库.UnAuditing_采购入库_采购退货(_oPiaoIn.入库票ID.ToString());
            // An empty string means the unaudit succeeded. Any other text is the reason, shown to
            // the user.
            if (err != "")
            {
                MessageBoxEx.Show(err + "，不能反审核！");
                return;
            }
            // The receipt is re-read so the form uses its state after the unaudit.
            oNew_Piao_In = biz_Piao_In.Query_oByID(rID.ToString());

            int busyUserID = 0;
            if (Parameters.My_System.忙状态控制.TestBusy_票(_myBusyState, oNew_Piao_In.入库票ID, ref busyUserID))
            {
                // If the receipt is busy under another computer's number, the handler returns
                // silently.
                if (busyUserID != Frame.global_Set.ComputerNum) return;
            }
            if (!Parameters.My_System.忙状态控制.SetBusy_票(_myBusyState, oNew_Piao_In.入库票ID))
            {
                MessageBoxEx.Show("该单据正在被其他用户编辑！");
                return;
            }

            setControlsEdit();
            _is_进行了直接开新单操作 = true;
            _WindowState = "修改";
            _PiaoInID = oNew_Piao_In.入库票ID.ToString();
            _oPiaoIn = oNew_Piao_In;

            _oSupplier = biz_Supplier.Query_oByID(_oPiaoIn.供应商ID.ToString());
            ReLoad();
            ReSet_btn_选择商品_position();
            SetFirstFocus();

            cb_仓库.SelectedIndexChanged += new EventHandler(cb_仓库_SelectedIndexChanged);
        }
        #endregion
    }
}
