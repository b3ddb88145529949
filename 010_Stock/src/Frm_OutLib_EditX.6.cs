/*
 * Runs the extra-functions menu of a sales outbound edit form. It moves a detail row up or down,
 * sets a unit price on every row, opens a dialog listing order items, and imports goods rows from
 * an Excel dialog. Move-up and move-down each pick a pair of adjacent row indexes and pass it to
 * one swap routine. That routine reorders the grid rows and then exchanges their 序号 values, so
 * each position keeps its number. Price setting and Excel import both change or add rows through
 * mod_销售明细. The import holds _is_正在读取数据 true while it adds rows, then refreshes the totals once.
 */
using System;
using System.Windows.Forms;
using Frame;
using Parameters;
using Common;
using RightManage;
using DevComponents.DotNetBar.Controls;
using Stock.OutLib;

namespace Stock
{
    public partial class Frm_OutLib_EditX : FrmBaseSizeFrame
    {
        #region 菜单功能相关



        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void MenuItem_上移_Click(object sender, EventArgs e)
        {
            if (dgv_Main.CurrentRow == null)
                return;

            if (dgv_Main.CurrentRow.IsNewRow)
                return;

            // With current row 3 the pair is (2, 3); on row 0 the upper index is -1, which the
            // swap routine rejects.
            int index_上 = dgv_Main.CurrentRow.Index - 1;
            int index_下 = dgv_Main.CurrentRow.Index;

            do_上下行整行交换_只有序号不换(index_上, index_下, UIGlobal.上移);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

        private void MenuItem_下移_Click(object sender, EventArgs e)
        {
            if (dgv_Main.CurrentRow == null)
                return;

            if (dgv_Main.CurrentRow.IsNewRow)
                return;

            // With current row 3 the pair is (3, 4); on the last data row the lower index reaches
            // the new-row placeholder or Rows.Count, which the swap routine rejects.
            int index_上 = dgv_Main.CurrentRow.Index;
            int index_下 = dgv_Main.CurrentRow.Index + 1;

            do_上下行整行交换_只有序号不换(index_上, index_下, UIGlobal.下移);
        }

        /// <summary>
        /// Swaps two adjacent bound rows by removing the lower grid row and inserting it above the
        /// upper one. It returns unchanged if either index is out of range or is the new-row
        /// placeholder, if either row has no bound Row_Data, or if no cell is current.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void do_上下行整行交换_只有序号不换(int index_上, int index_下, string str_上移or下移)
        {
            if (index_上 < 0)
                return;
            if (index_下 >= dgv_Main.Rows.Count)
                return;

            if (dgv_Main.Rows[index_上].IsNewRow)
                return;
            if (dgv_Main.Rows[index_下].IsNewRow)
                return;

            if (dgv_Main.CurrentCell == null)
                return;

            Row_Data lastrd_上行 = (Row_Data)dgv_Main.Rows[index_上].DataBoundItem;
            Row_Data rd_下行 = (Row_Data)dgv_Main.Rows[index_下].DataBoundItem;

            if (lastrd_上行 == null)
                return;
            if (rd_下行 == null)
                return;

            // The column is kept so focus can return to the same column after the move.
            int 列号 = dgv_Main.CurrentCell.ColumnIndex;

            int 上上行旧序号 = lastrd_上行.o系统标记.序号;
            int 下行旧序号 = rd_下行.o系统标记.序号;

            // The row object is held before RemoveAt so the same row can be put back at the upper
            // index.
            DataGridViewRow dgvr3 = dgv_Main.Rows[index_下];

            dgv_Main.Rows.RemoveAt(index_下);

            dgv_Main.Rows.Insert(index_上, dgvr3);

            // With upper 序号 5 and lower 6, the upper row data gets 6 and the lower gets 5, so
            // after the move the numbering still runs 5, 6 down the grid.
            lastrd_上行.o系统标记.序号 = 下行旧序号;
            rd_下行.o系统标记.序号 = 上上行旧序号;

            // Both rows now carry a new 序号, so a 不保存 flag is reset to 缺省.
            if (lastrd_上行.o系统标记.要保存吗 == UIGlobal.不保存)
            {
                lastrd_上行.o系统标记.要保存吗 = UIGlobal.缺省;
            }
            if (rd_下行.o系统标记.要保存吗 == UIGlobal.不保存)
            {
                rd_下行.o系统标记.要保存吗 = UIGlobal.缺省;
            }

            // Focus follows the moved row: it sits at index_上 after 上移 and at index_下 after 下移.
            if (str_上移or下移 == UIGlobal.上移)
            {
                dgv_Main.CurrentCell = dgv_Main.Rows[index_上].Cells[列号];
            }
            if (str_上移or下移 == UIGlobal.下移)
            {
                dgv_Main.CurrentCell = dgv_Main.Rows[index_下].Cells[列号];
            }
        }




        /// <summary>
        /// The offsets line up the menu's right edge with the button's right edge and put the
        /// menu's bottom at the button's top.
        /// </summary>
        private void btn_更多功能_Click(object sender, EventArgs e)
        {
            if (dgv_Main.RowCount < 1)
            {
                return;
            }

            if (dgv_Main.CurrentRow == null)
                return;

            contextMenuStrip_更多功能.Show(btn_更多功能,
          -(contextMenuStrip_更多功能.Width - btn_更多功能.Width), -contextMenuStrip_更多功能.Height);

            contextMenuStrip_更多功能.Show(btn_更多功能,
          -(contextMenuStrip_更多功能.Width - btn_更多功能.Width), -contextMenuStrip_更多功能.Height);
        }

        private void btnI_统一设定价格_Click(object sender, EventArgs e)
        {
            FrmD_SetType frmD_SetType;
            FrmD_SetType.Type_销售价格 类型;

            if (dgv_Main.CurrentRow == null)
                return;

            Row_Data rd_当前行 = dgv_Main.CurrentRow.DataBoundItem as Row_Data;
            int id_当前行 = 0;
            if (rd_当前行 != null)
            {
                int.TryParse(rd_当前行.oGoods.商品ID.ToString(), out id_当前行);
            }

            // Only the current row must have a goods ID of 1 or more, yet the loop below updates
            // every row.
            if (id_当前行 < 1)
                return;

            frmD_SetType = new FrmD_SetType();
            if (frmD_SetType.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            类型 = frmD_SetType._type_销售价格;

            // For each row the goods record is reloaded by ID, and Get单价 returns the price for the
            // chosen type. That price is written to the 价格 column of row i through
            // mod_销售明细.Changed.
            for (int i = 0; i < dgv_Main.Rows.Count; i++)
            {
                if (dgv_Main.Rows[i].IsNewRow)
                    continue;

                if (dgv_Main.Rows[i] == null)
                    continue;

                Row_Data rd001;
                rd001 = (Row_Data)dgv_Main.Rows[i].DataBoundItem;

                if (rd001 == null)
                    continue;

                // Gift rows, with 赠品标记 equal to 1, keep their price.
                if (rd001.o系统标记.赠品标记 == 1)
                    continue;

                int val;
                int.TryParse(rd001.oGoods.商品ID.ToString(), out val);

                if (val < 1)
                {
                    continue;
                }

                o_Goods og_选择的商品 = biz_Goods.Query_oByID(val.ToString());

                if (og_选择的商品 == null)
                    continue;

                decimal T = frmD_SetType.Get单价(类型, og_选择的商品);

                mod_销售明细.Changed(i, "价格", T.ToString());
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void btnI_订单未采购商品_Click(object sender, EventArgs e)
        {
            FrmD_销售订单无批次的单品 _frmD_OrderNoInLib
                = new Stock.FrmD_销售订单无批次的单品();
            // The dialog is given the order ticket ID of the document being edited.
            _frmD_OrderNoInLib._str_订单票ID = _o数据层.oPiao.订单票ID.ToString();
            _frmD_OrderNoInLib.ShowDialog();

        }


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void btnI_从Excel导入_Click(object sender, EventArgs e)
        {
            var frmD_LoadExcel_销售出库商品导入 = new Frm_LoadExcel_销售出库商品导入();
            frmD_LoadExcel_销售出库商品导入.ShowDialog();

            // Nothing happens if the dialog returns no rows, whether null or empty.
            if (frmD_LoadExcel_销售出库商品导入._oZhangOuts == null)
            {
                return;
            }

            if (frmD_LoadExcel_销售出库商品导入._oZhangOuts.Length == 0)
            {
                return;
            }

            Frame.Frm_进度条 frm_进度条 = null;

            frm_进度条 = new Frame.Frm_进度条();
            frm_进度条.Show();
            frm_进度条.Refresh();

            _is_正在读取数据 = true;

            int i = 1;

            foreach (var o1 in frmD_LoadExcel_销售出库商品导入._oZhangOuts)
            {
                var str_商品Id = o1.o常规.商品Id.ToString();

                o_Goods og = biz_Goods.Query_oByID(str_商品Id);

                // Only 帐备注, 单价 and 数量 are taken from the import row; the goods data comes from the
                // record loaded by ID.
                var o1Item_Outlib = new para_添加商品();

                o1Item_Outlib.o常规.帐备注 = o1.o常规.帐备注;
                o1Item_Outlib.o常规.单价 = o1.o常规.单价;
                o1Item_Outlib.o常规.数量 = o1.o常规.数量;

                int index_行 = 0;
                // Each imported item goes to a new row; the index returned by ref is not used
                // here.
                mod_销售明细.Add_一行商品或修改商品(
                    enum_销售行编辑方式.新增到新行
                    , og, null, o1Item_Outlib, ref index_行);

                if (frm_进度条 != null)
                {
                    // Progress takes the total and a 1-based position, so the third of ten rows
                    // reports 10 and 3.
                    frm_进度条.AddValue(frmD_LoadExcel_销售出库商品导入._oZhangOuts.Length, i);
                }

                i++;
            }

            _is_正在读取数据 = false;

            if (frm_进度条 != null)
            {
                frm_进度条.Dispose();
                frm_进度条 = null;
            }

            // Totals are recalculated once, after all rows have been added.
            do_刷新合计();
        }
        #endregion
    }
}
