using System;
using System.Diagnostics;
using System.Windows.Forms;
using Parameters;

namespace Stock
{
    public partial class Frm_InLib_INI_B : Frame.FrmBaseSizeFrame
    {
        /// <summary>
        /// Saves one grid row through the stock-in business layer according to editType; any other
        /// value only clears the row's edit marker. Returns an empty string on success, or a
        /// message when adding fails.
        /// </summary>
        private string saveRow(DataGridViewRow row, string editType)
        {
            bool ok = false;
            int p = 0;

            //1 值处理
            var o = new o_Zhang_In();
            // Empty cells become "", which Convert.ToInt32 rejects with a FormatException, so
            // these columns must hold numbers before saving.
            o.ID           = Convert.ToInt32(getCellText(row.Cells["col_ID"]));
            o.No_Lib       = Convert.ToInt32(getCellText(row.Cells["col_LibNo"]));
            o.No_XhGoods   = Convert.ToInt32(getCellText(row.Cells["col_XHGoods"]));
            o.Price        = Convert.ToDecimal(row.Cells["col_Price"].Value);
            o.Count        = Convert.ToDecimal(row.Cells["col_Count"].Value);
            // Money is recomputed from price and count rather than read from the grid, e.g. 3.333
            // × 3 = 9.999 stored as 10.00.
            o.Money        = Math.Round(o.Price * o.Count, 2);
            o.Tax          = Convert.ToDecimal(row.Cells["col_Tax"].Value);
            o.No_Store     = Convert.ToInt32(getCellText(row.Cells["col_Store"]));
            o.Date2        = Common.cls.dt_SerTime();
            o.Flat         = getCellText(row.Cells["col_Flat"]);
            Debug.WriteLine(o.No_XhGoods + "," + o.Money);

            //2 逻辑判断
            if (editType == "添加")
            {
                p = 0;
                ok = Parameters.biz_Zhang_In.Add(o, ref p);
                // The new ID is written back even when Add fails, so the row then carries whatever
                // p holds.
                row.Cells["col_ID"].Value = p;
                if (ok == false)
                    return "保存失败";
            }
            if (editType == "修改")
            {
                ok = biz_Zhang_In.Modefiy(o);
            }

            // Clearing the marker keeps the row from being saved again on the next pass.
            row.Cells["col_EditType"].Value = "";

            return "";
        }

        /// <summary>
        /// Treats a missing cell or a null value as an empty string.
        /// </summary>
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

            // On the placeholder new row, a real row is added and the cursor moved to it; the
            // placeholder always stays last, so the added row is at RowCount - 2.
            if (dgv_Main.CurrentRow.IsNewRow)
            {
                dgv_Main.Rows.Add();
                dgv_Main.CurrentCell = dgv_Main.Rows[dgv_Main.RowCount - 2].Cells["col_XHGoodsName"];
            }

            dgv_Main.CurrentRow.Cells["col_XHGoods"].Value     = oGoods.No_xhGoods;
            dgv_Main.CurrentRow.Cells["col_XHGoodsName"].Value = oGoods.XhGoods;
            dgv_Main.CurrentRow.Cells["col_GoodsNo"].Value     = oGoods.No_Goods;
            dgv_Main.CurrentRow.Cells["col_TXM"].Value         = oGoods.TXM;

            dgv_Main.CurrentRow.Cells["col_BzFs"].Value        = oGoods.BangPinType;

            dgv_Main.CurrentRow.Cells["col_Number"].Value      = oGoods.str_number;
            dgv_Main.CurrentRow.Cells["col_YYNo"].Value        = oGoods.YYNo;
            dgv_Main.CurrentRow.Cells["col_LibPlace"].Value    = oGoods.LibPlace;
            dgv_Main.CurrentRow.Cells["col_ChuHID"].Value      = oGoods.ChuHID;
            dgv_Main.CurrentRow.Cells["col_Beizhu"].Value      = oGoods.Memo;
            dgv_Main.CurrentRow.Cells["col_WZH"].Value         = "";

            var goodstype = (o_GoodsType)biz_GoodsType.GetObject("No_GoodsType='" + oGoods.GoodsType + "'");
            if (goodstype != null)
                dgv_Main.CurrentRow.Cells["col_GoodsType"].Value = goodstype.GoodsType;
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
