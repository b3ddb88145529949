/*
 * Moves goods lines of the stock-in form between the dgv_Main grid and o_Zhang_InNew objects.
 * saveRow reads one grid row into an object and saves it through biz, either as a new record or as
 * a modification. Add_新增一行商品 does the reverse: it appends a row and fills its cells from an
 * object. Both use the same column objects to find cells, so a field written by one is read back
 * by the other.
 */
using System;
using System.Windows.Forms;
using Parameters;
using biz = Parameters.biz_Zhang_InNew;
using System.Collections.Generic;
using Finance;
namespace Stock
{
    public partial class Frm_InLib_EditNew : Frame.FrmBaseSizeFrame
    {
        private bool saveRow(DataGridViewRow row, string editType)
        {
            // Cells are read through getCellText, so missing cells or values become empty text; an
            // empty expiry cell becomes DateTime.MinValue. The price and limit fields go through
            // Convert.ToDecimal, so those cells must hold numeric text. 帐备注 is read from the 备注
            // column, which is where Add_新增一行商品 writes it.
            o_Zhang_InNew oZhang = new o_Zhang_InNew { 商品ID = (int)Num(getCellText(row.Cells[商品ID.Name])), 品名 = getCellText(row.Cells[品名.Name]), 单位 = getCellText(row.Cells[单位.Name]), 副单位 = getCellText(row.Cells[副单位.Name]), 规格 = getCellText(row.Cells[规格.Name]), 数量 = Num(getCellText(row.Cells[数量.Name])), 副数量 = Num(getCellText(row.Cells[副数量.Name])), 进价 = Num(getCellText(row.Cells[进价.Name])), 金额 = Num(getCellText(row.Cells[金额.Name])), 零售价 = Num(getCellText(row.Cells[零售价.Name])), 条码 = getCellText(row.Cells[条码.Name]), 商家编码 = Str(getCellText(row.Cells[商家编码.Name])), 备注 = Str(getCellText(row.Cells[备注.Name])), 分类编号 = getCellText(row.Cells[分类编号.Name]), 有效期 = (getCellText(row.Cells[有效期.Name]) == "") ? DateTime.MinValue : Convert.ToDateTime(row.Cells[有效期.Name].Value), 批号 = getCellText(row.Cells[批号.Name]), 品牌 = getCellText(row.Cells[品牌.Name]), 预警下限 = Convert.ToDecimal(getCellText(row.Cells[预警下限.Name])), 默认进价 = Convert.ToDecimal(getCellText(row.Cells[默认进价.Name])), 参考售价1 = Convert.ToDecimal(getCellText(row.Cells[参考售价1.Name])), 参考售价2 = Convert.ToDecimal(getCellText(row.Cells[参考售价2.Name])), 参考售价3 = Convert.ToDecimal(getCellText(row.Cells[参考售价3.Name])), 最低限价 = Convert.ToDecimal(getCellText(row.Cells[最低限价.Name])), 帐备注 = getCellText(row.Cells[备注.Name]) };

            // The row is rejected with a message before any save call when the name is empty.
            if (oZhang.品名 == "")
            {
                MessageBox.Show("品名不能为空");
                return false;
            }
            // Only the exact text "新增" adds a record; any other editType modifies one.
            if (editType == "新增")
            {
                // Add returns the new record's ID through this ref variable; it is written into
                // the row's 入库帐ID cell only when Add succeeds.
                int ID = 0;                                               //返回当前新增单子的ID
                if (biz.Add(oZhang, ref ID))
                {
                    row.Cells[入库帐ID.Name].Value = ID;
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                if (biz.Modify(oZhang))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }
        /// <summary>
        /// Turns a cell into text, returning "" for a null cell or a null value so callers can
        /// compare against "".
        /// </summary>
        private string getCellText(DataGridViewCell cell)
        {
            if (cell == null)
                return "";
            if (cell.Value == null)
                return "";
            return cell.Value.ToString();
        }

        public void Add_新增一行商品(o_Zhang_InNew oZhang, Dictionary<string, string> dict_分类)
        {
            // This code expects the grid to keep its trailing blank new-row, so the row just added
            // sits second from the end. For example, 3 data rows plus the blank row give RowCount
            // 5 after the add, and index 3 is the new row.
            dgv_Main.Rows.Add();
            // Setting CurrentCell makes CurrentRow the new row, so every following write goes to
            // it.
            dgv_Main.CurrentCell = dgv_Main.Rows[dgv_Main.RowCount - 2].Cells[品名.Name];
            dgv_Main.CurrentRow.Cells[商品ID.Name].Value = oZhang.商品ID;
            dgv_Main.CurrentRow.Cells[品名.Name].Value = oZhang.品名;
            dgv_Main.CurrentRow.Cells[条码.Name].Value = oZhang.条码;
            dgv_Main.CurrentRow.Cells[单位.Name].Value = oZhang.单位;
            dgv_Main.CurrentRow.Cells[副单位.Name].Value = oZhang.副单位;
            dgv_Main.CurrentRow.Cells[规格.Name].Value = oZhang.规格;
            dgv_Main.CurrentRow.Cells[零售价.Name].Value = oZhang.零售价;
            dgv_Main.CurrentRow.Cells[数量.Name].Value = oZhang.数量;
            dgv_Main.CurrentRow.Cells[副数量.Name].Value = oZhang.副数量;
            dgv_Main.CurrentRow.Cells[进价.Name].Value = oZhang.进价;
            dgv_Main.CurrentRow.Cells[金额.Name].Value = oZhang.金额;
            dgv_Main.CurrentRow.Cells[批号.Name].Value = oZhang.批号;
            dgv_Main.CurrentRow.Cells[品牌.Name].Value = oZhang.品牌;
            dgv_Main.CurrentRow.Cells[预警下限.Name].Value = oZhang.预警下限;
            dgv_Main.CurrentRow.Cells[默认进价.Name].Value = oZhang.默认进价;
            dgv_Main.CurrentRow.Cells[参考售价1.Name].Value = oZhang.参考售价1;
            dgv_Main.CurrentRow.Cells[参考售价2.Name].Value = oZhang.参考售价2;
            dgv_Main.CurrentRow.Cells[参考售价3.Name].Value = oZhang.参考售价3;
            dgv_Main.CurrentRow.Cells[最低限价.Name].Value = oZhang.最低限价;
            dgv_Main.CurrentRow.Cells[商家编码.Name].Value = oZhang.商家编码;
            dgv_Main.CurrentRow.Cells[分类编号.Name].Value = oZhang.分类编号;
            // MinValue is left out so the expiry cell stays empty, which saveRow reads back as
            // MinValue.
            if (oZhang.有效期 != DateTime.MinValue)
            {
                dgv_Main.CurrentRow.Cells[有效期.Name].Value = oZhang.有效期;
            }
            dgv_Main.CurrentRow.Cells[备注.Name].Value = oZhang.帐备注;
            dgv_Main.CurrentRow.Cells[商品备注.Name].Value = oZhang.备注;
            // The category name is shown only for a non-empty code found in dict_分类; otherwise the
            // cell stays empty.
            if (oZhang.分类编号 != "" && dict_分类.ContainsKey(oZhang.分类编号))
            {
                dgv_Main.CurrentRow.Cells[分类.Name].Value = dict_分类[oZhang.分类编号];
            }
            Draw_单元格(dgv_Main.CurrentRow, oZhang.商品ID > 0);
        }

        //清理所有正在使用的资源。
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit dispose, not during
            // finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
