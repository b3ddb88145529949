/*
 * Adds goods to the main grid through a selection dialog and maps keyboard shortcuts for the stock
 * edit form. On Return in the 商家编码 column, ProcessCmdKey sets the selection mode and passes the
 * trimmed cell text to SelectGoods. SelectGoods configures the dialog from _PiaoType, the supplier
 * and the warehouse. It checks the chosen goods, adds a row with Add_一行商品 and refreshes totals
 * with set_刷新合计.
 */
using Common;
using Frame;
using Parameters;
using System;
using System.Windows.Forms;

namespace Stock
{
    public partial class Frm_InLib_Edit : FrmBaseSizeFrame
    {
        /// <summary>
        /// 选择商品窗体打开
        /// </summary>
        private void SelectGoods(string strCode)
        {
            // Without a current row there is nothing to attach goods to, so the method returns
            // before opening the dialog.
            if (dgv_Main.CurrentRow == null)
                return;

            // Commits any pending cell edit before the dialog receives the grid through set_批量添加.
            dgv_Main.EndEdit();

            FrmD_SelectGoodsX f = new FrmD_SelectGoodsX();
            f.set_批量添加(ref this.dgv_Main, _PiaoType);
            f._IniCode = strCode;
            // The discount is 0 unless a supplier is set, in which case it becomes that supplier's
            // 采购折扣.
            f.dec_折扣 = 0;
            if (this._oSupplier != null)
                f.dec_折扣 = _oSupplier.采购折扣;

            if (_PiaoType == "销售退货入库" || _PiaoType == "采购入库")
            {
                f.set_窗口功能类型(enum_选择商品类型.采购入库);
            }
            if (_PiaoType == "销售出库" || _PiaoType == "采购退货出库")
            {
                // Convert.ToInt32 turns a null SelectedValue into 0 rather than throwing.
                int iWhite = Convert.ToInt32(cb_仓库.SelectedValue);
                f.set_窗口功能类型(enum_选择商品类型.销售出库);
                f.set_仓库ID(iWhite);
            }

            if (f.ShowDialog() == DialogResult.OK)
            {
                o_Goods _oGoods = f._oGoods;

                // For these two types, goods with 已停用 equal to 1 are rejected. The early return
                // skips adding the row, BeginEdit and the totals refresh.
                if (_PiaoType == "采购退货出库" || _PiaoType == "采购入库")
                {
                    if (_oGoods.已停用 == 1)
                    {
                        MessageBox.Show("该商品不能" + _PiaoType);
                        return;
                    }
                }

                o_NowLib _oNowLib = f._oNowLib;
                // When the dialog returns no _oNowLib for 采购入库 and the user lacks 进价利润查看权, no row
                // is added.
                if (_oNowLib == null && _PiaoType == "采购入库" && _IsHave_进价利润查看权 == false)
                {
                    MessageBox.Show("您没有往来单位进价的查看权");
                    return;
                }

                Add_一行商品(_oGoods, _oNowLib);

                // After a row is added, focus goes to 数量. On cancel it goes back to 商家编码, in each
                // case only if that column is visible.
                if (dgv_Main.CurrentRow.Cells["数量"].Visible)
                    dgv_Main.CurrentCell = dgv_Main.CurrentRow.Cells["数量"];
            }
            else if (dgv_Main.CurrentRow.Cells["商家编码"].Visible)
            {
                dgv_Main.CurrentCell = dgv_Main.CurrentRow.Cells["商家编码"];
            }

            // Runs on both the OK and cancel paths, but not after either rejection above.
            dgv_Main.BeginEdit(true);
            set_刷新合计();
        }

        /// <summary>
        /// Returning true consumes the key, so default handling does not run.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.F8)
            {
                btn_新单.PerformClick();
                return true;
            }
            else if (keyData == Keys.F9)
            {
                btn_调单.PerformClick();
                return true;
            }
            else if (keyData == Keys.F10)
            {
                ToolStripMenuItem_按金额计算单价.PerformClick();
                return true;
            }
            else if (keyData == Keys.Left && (dgv_Main.Focused || dgv_Main.IsCurrentCellInEditMode))
            {
                dgv_Main.A_MoveCell(-1, false);
                return true;
            }
            else if (keyData == Keys.Right && (dgv_Main.Focused || dgv_Main.IsCurrentCellInEditMode))
            {
                dgv_Main.A_MoveCell(1, false);
                return true;
            }
            else if (dgv_Main.Focused && keyData == Keys.Escape)
            {
                // Escape is swallowed while the grid has focus.
                return true;
            }
            else if (keyData == Keys.Return)
            {
                // Return with no current cell is left unhandled here.
                if (dgv_Main.CurrentCell == null)
                    return false;

                if (dgv_Main.Focused || dgv_Main.IsCurrentCellInEditMode)
                {
                    if (dgv_Main.CurrentCell.OwningColumn.Name == "商家编码")
                    {
                        Frame.global_Set.type_商品选择模式 = Type_商品选择方式.按编码.ToString();
                        SelectGoods(dgv_Main.CurrentCell.Value.ToString().Trim());
                        return true;
                    }

                    // In any other column, Return advances one cell like Right, but with the
                    // second argument true.
                    dgv_Main.A_MoveCell(1, true);
                    return true;
                }
            }
            return false;
        }

    }
}
