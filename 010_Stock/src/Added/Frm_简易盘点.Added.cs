// Members of Frm_简易盘点 (simple stocktaking) that its pieces call and none defines, written from the callers:
// saving the counted lines of the current batch (KuCun.盘点.SavePanDian_简易盘点), the progress bar, the
// count's time stamp, the batch look-up, the grid's edit handler, and the buttons the designer part wires:
// 修正库存 posts the differences as a loss and an overflow slip (KuCun.盘点.PanDian_SaveAndAuditing).
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Parameters;

namespace Stock
{
    public partial class Frm_简易盘点
    {
        /// <summary>The first batch the condition (with its where) finds, or null.</summary>
        private static o_PanDianPi Get_盘点批(string cond)
        {
            // A false from Mapping, a null array or an empty array all return null, so callers
            // need only a null check.
            os_PanDianPi os = new os_PanDianPi();
            if (!os.Mapping(new db_PanDianPi().SelectByCond(cond)) || os.objs == null || os.objs.Length == 0)
                return null;
            return os.objs[0];
        }

        private static decimal ToDecimal(object v)
        {
            decimal d;
            // The value's text is parsed, and null, blank or non-numeric text gives 0. Example:
            // "12.5" gives 12.5 and "" gives 0, so a blank 差异数量 counts as no difference.
            return v != null && decimal.TryParse(v.ToString(), out d) ? d : 0;
        }

        private static int ToInt(object v)
        {
            int i;
            // Text with a decimal part does not parse as int. Example: "3.0" gives 0, just like
            // null or blank.
            return v != null && int.TryParse(v.ToString(), out i) ? i : 0;
        }

        /// <summary>The ids, batch, supplier and goods columns of a line read from the batch.</summary>
        private void Fill_明细行(int rowIndex, DataRow dr)
        {
            // Only the id, batch, supplier and operator cells come from dr. The goods columns come
            // from the goods record looked up by 商品ID.
            DataGridViewRow row = dgv_Main.Rows[rowIndex];
            row.Cells["盘点明细ID"].Value = dr["盘点明细ID"];
            row.Cells["盘点批ID"].Value = dr["盘点批ID"];
            row.Cells["批号"].Value = dr["批号"];
            row.Cells["供应商ID"].Value = dr["供应商ID"];
            row.Cells["操作员"].Value = dr["操作员"];
            // A missing or non-numeric 供应商ID becomes 0 and is queried as "0". When no supplier is
            // found, the name is left blank.
            o_Supplier oSupplier = biz_Supplier.Query_oByID(ToInt(dr["供应商ID"]).ToString());
            row.Cells["供应商"].Value = oSupplier == null ? "" : oSupplier.名称;
            o_Goods oGoods = biz_Goods.Query_oByID(ToInt(dr["商品ID"]).ToString());
            // When no goods record is found, the goods columns keep whatever they already held.
            if (oGoods == null)
                return;
            row.Cells["分类"].Value = oGoods.分类编号;
            row.Cells["品名"].Value = oGoods.品名;
            row.Cells["规格"].Value = oGoods.规格;
            row.Cells["单位"].Value = oGoods.单位;
            row.Cells["品牌"].Value = oGoods.品牌;
            row.Cells["零售价"].Value = oGoods.零售价;
            row.Cells["参考售价1"].Value = oGoods.参考售价;
            row.Cells["参考售价2"].Value = oGoods.参考价2;
            row.Cells["参考售价3"].Value = oGoods.参考价3;
            row.Cells["特价"].Value = oGoods.特价;
            row.Cells["条码"].Value = oGoods.条码;
            row.Cells["商品备注"].Value = oGoods.商品备注;
            row.Cells["副单位比率"].Value = oGoods.副单位比率;
            row.Cells["商家编码"].Value = oGoods.商家编码;
        }

        /// <summary>The count's time stamp; a line carrying one (instead of 已保存) is saved by Save_盘点商品列表.</summary>
        private static string Get_盘点时间()
        {
            // The local time is formatted to the second as text.
            return DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
        }

        /// <summary>Saves the changed lines of the current batch.</summary>
        public void Save_盘点商品列表(Frame.Frm_进度条 frm)
        {
            // With no current batch or an empty grid, nothing is saved and IsNeedSave is left as
            // it was.
            if (_oCurrentPanDianPi == null || dgv_Main.Rows.Count == 0)
                return;
            // EndEdit commits the cell being edited, so its typed value is included in the lines
            // read below.
            dgv_Main.EndEdit();
            List<o_PanDianDetail> lst = new List<o_PanDianDetail>();
            List<DataGridViewRow> rows = new List<DataGridViewRow>();
            foreach (DataGridViewRow row in dgv_Main.Rows)
            {
                // Only rows marked 已保存 are skipped. Any other mark, blank included, is sent again.
                if (row.IsNewRow || Convert.ToString(row.Cells["修改标志"].Value) == "已保存")
                    continue;
                o_PanDianDetail o = new o_PanDianDetail();
                // ToInt gives 0 here for a line without an id.
                o.盘点明细ID = ToInt(row.Cells["盘点明细ID"].Value);
                // The batch id comes from the current batch, not from the cell, so every line sent
                // belongs to that batch.
                o.盘点批ID = _oCurrentPanDianPi.盘点批ID;
                o.商品ID = ToInt(row.Cells["商品ID"].Value);
                o.批号 = Convert.ToString(row.Cells["批号"].Value);
                o.库存数量 = ToDecimal(row.Cells["库存数量"].Value);
                o.盘点数量 = ToDecimal(row.Cells["盘点数量"].Value);
                o.差异数量 = ToDecimal(row.Cells["差异数量"].Value);
                // The operator stored is the one signed in now, not the one in the row's 操作员 cell.
                o.操作员 = Frame.global_Set.sNowOperatorName;
                o.供应商ID = ToInt(row.Cells["供应商ID"].Value);
                lst.Add(o);
                rows.Add(row);
            }
            if (lst.Count == 0)
                return;
            // An empty string means success. Any other text is the error message shown below.
            string msg = Parameters.KuCun.盘点.SavePanDian_简易盘点(_oCurrentPanDianPi, lst);
            if (msg != "")
            {
                MessageBox.Show(msg, "保存盘点失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // On failure no row is marked and IsNeedSave is not cleared, so the next save
                // sends the same lines again.
                return;
            }
            // rows was filled in step with lst, so exactly the lines that were sent are marked.
            foreach (DataGridViewRow row in rows)
                row.Cells["修改标志"].Value = "已保存";
            IsNeedSave = false;
        }

        /// <summary>Share of lines with a count, on the progress bar and its label.</summary>
        private void Refresh_进度条()
        {
            int total = 0, counted = 0;
            foreach (DataGridViewRow row in dgv_Main.Rows)
            {
                if (row.IsNewRow)
                    continue;
                total++;
                // A line counts as counted once its 盘点数量 cell has any text, so "0" counts as
                // counted.
                if (Convert.ToString(row.Cells["盘点数量"].Value) != "")
                    counted++;
            }
            // Integer division truncates. Example: 2 of 3 lines gives 66, and an empty grid gives
            // 0 without dividing.
            int percent = total == 0 ? 0 : counted * 100 / total;
            progressBar_盘点进度.Value = percent;
            lb_进度条百分比.Text = percent + "%";
            lb_当前仓库名称.Text = _oCurrentLib == null ? "" : _oCurrentLib.仓库名称;
        }

        private void dgv_Main_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // e.RowIndex is -1 for the header row. Only a change to 盘点数量 recomputes that row's
            // difference.
            if (e.RowIndex >= 0 && dgv_Main.Columns[e.ColumnIndex].Name == "盘点数量")
                update_差异数量(e.RowIndex);
        }

        private void chk_只显示库存不为0的_CheckedChanged(object sender, EventArgs e)
        {
            // Pending lines are saved before Refresh_盘点商品列表 runs with the new filter.
            Save_盘点商品列表(null);
            Refresh_盘点商品列表();
        }

        /// <summary>Shows only the lines whose name, code or barcode contain the search text.</summary>
        private void btn_查询_Click(object sender, EventArgs e)
        {
            // The text is trimmed, and blank text makes every row visible. string.Contains is
            // case-sensitive, so "abc" does not match "ABC".
            string text = txt_查找条件.Text.Trim();
            foreach (DataGridViewRow row in dgv_Main.Rows)
            {
                if (row.IsNewRow)
                    continue;
                row.Visible = text == ""
                    || Convert.ToString(row.Cells["品名"].Value).Contains(text)
                    || Convert.ToString(row.Cells["商家编码"].Value).Contains(text)
                    || Convert.ToString(row.Cells["条码"].Value).Contains(text);
            }
        }

        private void btn_打印_Click(object sender, EventArgs e)
        {
            // Pending lines are saved first. The printout is then filled from the grid as it
            // stands, through Get_DataTable.
            Save_盘点商品列表(null);
            Common.Frm_PrintBase frm = new Common.Frm_PrintBase("简易盘点", "简易盘点.grf", Common.printType.其他);
            frm.set_控件赋值("仓库", lb_当前仓库名称.Text);
            frm.fill_From_DataTable(Frame.CommFun.Get_DataTable(dgv_Main));
            frm.Print();
        }

        /// <summary>Posts the differences of the current batch: shortages as a loss slip, surpluses as an
        /// overflow slip, both audited at once; the batch is then finished (盘点进度 4).</summary>
        private void btn_修正库存_Click(object sender, EventArgs e)
        {
            // Pending lines are saved first, so the stored batch agrees with the differences
            // posted below.
            Save_盘点商品列表(null);
            List<o_Zhang_In> lst损 = new List<o_Zhang_In>();
            List<o_Zhang_In> lst溢 = new List<o_Zhang_In>();
            foreach (DataGridViewRow row in dgv_Main.Rows)
            {
                // The sign chooses the slip and the absolute value is the quantity. Example: -3
                // goes to the 报损 list with 数量 3, +2 goes to the 报溢 list with 数量 2, and 0 or blank
                // goes to neither.
                decimal diff = row.IsNewRow ? 0 : ToDecimal(row.Cells["差异数量"].Value);
                if (diff == 0)
                    continue;
                o_Zhang_In o = new o_Zhang_In();
                o.商品ID = ToInt(row.Cells["商品ID"].Value);
                o.数量 = Math.Abs(diff);
                o.批号 = Convert.ToString(row.Cells["批号"].Value);
                o.帐供应商ID = ToInt(row.Cells["供应商ID"].Value);
                o.时间 = DateTime.Now;
                o.帐备注 = "盘点";
                (diff < 0 ? lst损 : lst溢).Add(o);
            }
            // No slip is built or posted when no line has a difference.
            if (lst损.Count == 0 && lst溢.Count == 0)
            {
                MessageBox.Show("没有盘点差异，不需要修正库存。");
                return;
            }
            // Nothing is posted unless the user confirms with OK.
            if (MessageBox.Show("按盘点数量修正 " + _oCurrentLib.仓库名称 + " 的库存吗？", "修正库存", MessageBoxButtons.OKCancel) != DialogResult.OK)
                return;
            // Both slips are built even when one list is empty. Each slip's 品种数 is its own list's
            // line count.
            o_Piao_In o损 = New_盘点票("报损", lst损.Count);
            o_Piao_In o溢 = New_盘点票("报溢", lst溢.Count);
            string msg = Parameters.KuCun.盘点.PanDian_SaveAndAuditing(o损, lst损, o溢, lst溢, null);
            if (msg != "")
            {
                MessageBox.Show(msg, "修正库存失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Only after the posting succeeds is the batch set to stage 4 and written back with
            // biz_PanDianPi.Modify.
            _oCurrentPanDianPi.盘点进度 = 4;
            biz_PanDianPi.Modify(_oCurrentPanDianPi);
            set_简易盘点批状态();
            MessageBox.Show("库存已按盘点数量修正。");
        }

        private o_Piao_In New_盘点票(string 入库方式, int 品种数)
        {
            o_Piao_In o = new o_Piao_In();
            o.仓库ID = _oCurrentLib.仓库ID;
            o.入库方式 = 入库方式;
            // The slip date comes from Biz_Common.CurrentDate, and the slip number is taken from
            // SelectMaxNum on s_piao_in for that date.
            o.日期 = Biz_Common.CurrentDate();
            o.时间 = DateTime.Now;
            o.票号 = Biz_Common.SelectMaxNum("s_piao_in", o.日期);
            o.操作员 = Frame.global_Set.sNowOperatorName;
            o.品种数 = 品种数;
            o.备注 = "盘点";
            return o;
        }
    }
}
