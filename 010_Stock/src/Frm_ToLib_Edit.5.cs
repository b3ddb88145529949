/*
 * Turns rows of the dgv_Main grid into o_Zhang_To records and saves them through biz_Zhang_To, and
 * fills the current grid row from a goods record and a stock record. saveRow reads each cell
 * through getCellText or Convert, then either modifies or adds depending on editType. Add_一行商品
 * writes the cells that saveRow later reads back, such as 商品ID, 进价, 数量 and 帐供应商ID.
 */
using System;
using System.Windows.Forms;
using Frame;
using Parameters;
using DevComponents.DotNetBar;
namespace Stock
{
    public partial class Frm_ToLib_Edit : Frame.FrmBaseSizeFrame
    {
        /// <summary>
        /// 保存一行记录.返回true则可继续保存,为false则停止保存
        /// </summary>
        /// <param name="row"></param>
        /// <param name="editType"></param>
        /// <returns></returns>
        private bool saveRow(DataGridViewRow row, string editType)
        {
            int zhang_ToId = 0;

            o_Zhang_To outWin = new o_Zhang_To();
            // int.Parse needs integer text: an empty or null cell becomes "" through getCellText,
            // and int.Parse then throws FormatException.
            outWin.调库帐ID = int.Parse(this.getCellText(row.Cells["调库帐ID"]));
            outWin.调库票ID = int.Parse(this.getCellText(row.Cells["调库票ID"]));
            outWin.商品ID = int.Parse(this.getCellText(row.Cells["商品ID"]));
            // Convert.ToDecimal turns a null cell value into 0 and a string such as "12.50" into
            // 12.50.
            outWin.进价 = Convert.ToDecimal(row.Cells["进价"].Value);
            outWin.数量 = Convert.ToDecimal(row.Cells["数量"].Value);
            outWin.金额 = Convert.ToDecimal(row.Cells["金额"].Value);
            outWin.批号 = this.getCellText(row.Cells["批号"]);
            outWin.副数量 = Convert.ToDecimal(row.Cells["副数量"].Value);
            outWin.帐供应商ID = Convert.ToInt32(row.Cells["帐供应商ID"].Value);
            outWin.序列号 = this.getCellText(row.Cells["序列号"]);
            outWin.时间 = DateTime.Now;
            // The sequence number is one-based, so grid row 0 is saved as 1.
            outWin.序号 = row.Index + 1;
            bool isSucceed = false;
            // An editType other than "修改" or "增加" calls neither biz method.
            if (editType == "修改")
            {
                isSucceed = biz_Zhang_To.Modify(outWin);
            }
            else if (editType == "增加")
            {
                // Add returns the new ledger id through the ref argument. The next line writes
                // that id into the row's 调库帐ID cell.
                isSucceed = biz_Zhang_To.Add(outWin, ref zhang_ToId);
                row.Cells["调库帐ID"].Value = zhang_ToId;

                if (isSucceed == false)
                {
                    return false;
                }
            }

            // Marks the row as saved once its save has been attempted.
            row.Cells["要保存吗"].Value = "已保存";

            return true;
        }
        /// <summary>
        /// Returns "" for a missing cell or a null value, so the callers never get null.
        /// </summary>
        private string getCellText(DataGridViewCell cell)
        {
            if (cell == null)
                return "";
            if (cell.Value == null)
                return "";
            return cell.Value.ToString();
        }
        #region IOfDgv 成员
        /// <summary>
        /// 增加一行商品
        /// </summary>
        /// <param name="oGoods">商品对象</param>
        /// <param name="oNowLib">库存记录</param>
        public void Add_一行商品(o_Goods oGoods, o_NowLib oNowLib)
        {
            if (oGoods == null)
            {
                return;
            }
            // On the placeholder new row, a real row is added first. The grid keeps the
            // placeholder last, so RowCount - 2 is the added row: with 3 rows, Add makes 4 and
            // index 2 is the new one.
            if (this.dgv_Main.CurrentRow.IsNewRow)
            {
                this.dgv_Main.Rows.Add();
                this.dgv_Main.CurrentCell = this.dgv_Main.Rows[this.dgv_Main.RowCount - 2].Cells["品名"];
            }
            this.dgv_Main.CurrentRow.Cells["商品ID"].Value = oGoods.商品ID;
            this.dgv_Main.CurrentRow.Cells["品名"].Value = oGoods.品名;
            this.dgv_Main.CurrentRow.Cells["批号"].Value = oNowLib.批号;
            this.dgv_Main.CurrentRow.Cells["商家编码"].Value = oGoods.商家编码;
            this.dgv_Main.CurrentRow.Cells["单位"].Value = oGoods.单位;
            this.dgv_Main.CurrentRow.Cells["规格"].Value = oGoods.规格;
            this.dgv_Main.CurrentRow.Cells["副单位"].Value = oGoods.副单位;
            this.dgv_Main.CurrentRow.Cells["品牌"].Value = oGoods.品牌;
            this.dgv_Main.CurrentRow.Cells["拼音码"].Value = oGoods.拼音码;
            this.dgv_Main.CurrentRow.Cells["条码"].Value = oGoods.条码;

            // The cost is stored as a two-decimal string, e.g. 12.5 becomes "12.50"; saveRow turns it
            // back to decimal.
            this.dgv_Main.CurrentRow.Cells["进价"].Value = oNowLib.进价.ToString("F2");
            // The warehouse name comes from the form's _oLibFrom, not from oNowLib.
            this.dgv_Main.CurrentRow.Cells["仓库"].Value = _oLibFrom.仓库名称;
            this.dgv_Main.CurrentRow.Cells["商品备注"].Value = oNowLib.备注;
            this.dgv_Main.CurrentRow.Cells["帐供应商ID"].Value = oNowLib.供应商ID;
            // The quantity starts as the batch's stock rounded to a whole number.
            this.dgv_Main.CurrentRow.Cells["数量"].Value = Math.Round(oNowLib.数量);
            this.dgv_Main.CurrentRow.Cells["仓库ID"].Value = oNowLib.仓库ID;

        }


        #endregion

    }
}
