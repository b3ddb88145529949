/*
 * Turns rows of the dgv_Main grid into o_Zhang_In records and saves them through biz_Zhang_In.
 * saveRow calls Add or Modify depending on editType, writes a new 入库帐ID back into the row, and
 * clears the row's 要保存吗 cell. Add_一行商品 fills the current row from an o_Goods, appending a row
 * first when the cursor is on the grid's new-row placeholder.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using Parameters;

namespace Stock
{
    public partial class Frm_InLib_INI_B : Frame.FrmBaseSizeFrame
    {
        private string saveRow(DataGridViewRow row, string editType)
        {
            bool ok = false;
            int p = 0;

            //1 值处理
            var o = new o_Zhang_In();
            // These three cells must hold integer text: an empty or null cell becomes "" through
            // getCellText, and Convert.ToInt32("") throws FormatException.
            o.入库帐ID     = Convert.ToInt32(getCellText(row.Cells["入库帐ID"]));
            o.入库票ID     = Convert.ToInt32(getCellText(row.Cells["入库票ID"]));
            o.商品ID       = Convert.ToInt32(getCellText(row.Cells["商品ID"]));
            o.进价         = Convert.ToDecimal(row.Cells["进价"].Value);
            o.数量         = Convert.ToDecimal(row.Cells["数量"].Value);
            // Math.Round uses banker's rounding here, so 进价 0.125 × 数量 1 gives 0.12, not 0.13.
            o.金额         = Math.Round(o.进价 * o.数量, 2);
            o.副数量       = Frame.DataType.decimal_from_obj(row.Cells["副数量"].Value);
            o.序号         = Frame.DataType.int_from_obj(row.Cells["序号"].Value);
            o.时间         = DateTime.Now;
            o.帐备注       = getCellText(row.Cells["备注"]);
            Debug.WriteLine(o.商品ID + "," + o.金额);

            //2 逻辑判断
            if (editType == "添加")
            {
                p = 0;
                ok = Parameters.biz_Zhang_In.Add(o, ref p);
                // Whatever Add leaves in p is written to the row even when Add fails, because this
                // write comes before the ok check.
                row.Cells["入库帐ID"].Value = p;
                if (ok == false)
                    return "保存失败";
            }
            if (editType == "修改")
            {
                ok = biz_Zhang_In.Modify(o);
            }

            // Any path that reaches this line clears the flag, including editType values other
            // than 添加 and 修改.
            row.Cells["要保存吗"].Value = "";

            return "";
        }

        private string getCellText(DataGridViewCell cell)
        {
            if (cell == null) return "";
            if (cell.Value == null) return "";
            return cell.Value.ToString();
        }

        public void Add_一行商品(o_Goods oGoods, o_NowLib oNowLib)
        {
            if (oGoods == null)
                return;

            if (dgv_Main.CurrentRow.IsNewRow)
            {
                // Rows.Add inserts above the placeholder, so RowCount - 2 is the new row; with 3
                // rows plus the placeholder, RowCount becomes 5 and index 3 is chosen. Moving
                // CurrentCell makes the writes below land on it.
                dgv_Main.Rows.Add();
                dgv_Main.CurrentCell = dgv_Main.Rows[dgv_Main.RowCount - 2].Cells["品名"];
            }

            dgv_Main.CurrentRow.Cells["商品ID"].Value     = oGoods.商品ID;
            dgv_Main.CurrentRow.Cells["品名"].Value       = oGoods.品名;
            dgv_Main.CurrentRow.Cells["商家编码"].Value   = oGoods.商家编码;
            dgv_Main.CurrentRow.Cells["条码"].Value       = oGoods.条码;
            dgv_Main.CurrentRow.Cells["规格"].Value       = oGoods.规格;
            dgv_Main.CurrentRow.Cells["单位"].Value       = oGoods.单位;
            dgv_Main.CurrentRow.Cells["副单位"].Value     = oGoods.副单位;
            dgv_Main.CurrentRow.Cells["品牌"].Value       = oGoods.品牌;
            dgv_Main.CurrentRow.Cells["商品备注"].Value   = oGoods.商品备注;
            dgv_Main.CurrentRow.Cells["备注"].Value       = "";
            // 进价 comes from oNowLib when one is given, otherwise from 默认进价.
            dgv_Main.CurrentRow.Cells["进价"].Value       = oNowLib != null ? oNowLib.进价 : oGoods.默认进价;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null) components.Dispose();
            }

            base.Dispose(disposing);
        }
    }
}
