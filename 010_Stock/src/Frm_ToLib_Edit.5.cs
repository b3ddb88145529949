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
            // int.Parse throws on an empty cell, and getCellText returns "" for a null cell or
            // value, so each id column must already hold a number before the row is saved.
            outWin.Zhang_ToId = int.Parse(this.getCellText(row.Cells[TheBll.DsWh.Zhang_To.Zhang_ToId]));
            outWin.Zhang_Id = int.Parse(this.getCellText(row.Cells[TheBll.DsWh.Zhang_To.Zhang_Id]));
            outWin.Goods_Id = int.Parse(this.getCellText(row.Cells[TheBll.DsWh.Zhang_To.Goods_Id]));
            outWin.Danjia = Convert.ToDecimal(row.Cells[TheBll.DsWh.Zhang_To.Danjia].Value);
            outWin.Shuliang = Convert.ToDecimal(row.Cells[TheBll.DsWh.Zhang_To.Shuliang].Value);
            outWin.Jine = Convert.ToDecimal(row.Cells[TheBll.DsWh.Zhang_To.Jine].Value);
            outWin.Kuwei = this.getCellText(row.Cells[TheBll.DsWh.Zhang_To.Kuwei]);
            outWin.Chengbenjia = Convert.ToDecimal(row.Cells[TheBll.DsWh.Zhang_To.Chengbenjia].Value);
            outWin.Cangku_Id = Convert.ToInt32(row.Cells[TheBll.DsWh.Zhang_To.Cangku_Id].Value);
            outWin.Beizhu = this.getCellText(row.Cells[TheBll.DsWh.Zhang_To.Beizhu]);
            // The time is stamped at save, not taken from the grid, so every save overwrites it.
            outWin.Datetime = DateTime.Now;
            outWin.NowLib_Id = Convert.ToInt32(row.Cells[TheBll.DsWh.Zhang_To.NowLib_Id].Value);
            bool isSucceed = false;
            // An editType other than these two saves nothing, yet the row is still marked saved
            // and true is returned.
            if (editType == "修改")
            {
                isSucceed = biz_Zhang_To.Update(outWin);
            }
            else if (editType == "增加")
            {
                // Add reports the new entry's id through zhang_ToId, which is written back to the
                // row so a later save of the same row has the id to update with.
                isSucceed = biz_Zhang_To.Add(outWin, ref zhang_ToId);
                row.Cells["Zhang_ToId"].Value = zhang_ToId;

                // A failed add stops the row before it is marked saved, which tells the caller to
                // stop saving; a failed update still falls through and the row is marked saved.
                if (isSucceed == false)
                {
                    return false;
                }
            }

            row.Cells[TheBll.DsWh.Zhang_To.Zhuangtai].Value = "已保存";

            return true;
        }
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
            // On the placeholder new row a real row is added first; the placeholder stays last, so
            // the added row is at RowCount - 2, e.g. with 3 rows before Add it is index 2.
            if (this.dgv_Main.CurrentRow.IsNewRow)
            {
                this.dgv_Main.Rows.Add();
                this.dgv_Main.CurrentCell = this.dgv_Main.Rows[this.dgv_Main.RowCount - 2].Cells[TheBll.DsWh.Zhang_To.Mingcheng];
            }
            this.dgv_Main.CurrentRow.Cells[TheBll.DsWh.Zhang_To.Goods_Id].Value = oGoods.Goods_Id;
            this.dgv_Main.CurrentRow.Cells[TheBll.DsWh.Zhang_To.Mingcheng].Value = oGoods.Mingcheng;
            this.dgv_Main.CurrentRow.Cells[TheBll.DsWh.Zhang_To.PiHao].Value = oGoods.PiHao;
            this.dgv_Main.CurrentRow.Cells[TheBll.DsWh.Zhang_To.Xinghao].Value = oGoods.Xinghao;
            this.dgv_Main.CurrentRow.Cells[TheBll.DsWh.Zhang_To.Danwei].Value = oGoods.m_Unit;
            this.dgv_Main.CurrentRow.Cells[TheBll.DsWh.Zhang_To.Guige].Value = oGoods.Guige;
            this.dgv_Main.CurrentRow.Cells[TheBll.DsWh.Zhang_To.Chandi].Value = oGoods.Chandi;
            this.dgv_Main.CurrentRow.Cells[TheBll.DsWh.Zhang_To.Pinpai].Value = oGoods.Pinpai;
            this.dgv_Main.CurrentRow.Cells[TheBll.DsWh.Zhang_To.Leibie].Value = oGoods.Leibie;
            this.dgv_Main.CurrentRow.Cells[TheBll.DsWh.Zhang_To.Tiaoma].Value = oGoods.Tiaoma;

            // Jine is stored as a two-decimal string, e.g. 12.5 becomes "12.50"; saveRow turns it
            // back to decimal.
            this.dgv_Main.CurrentRow.Cells[TheBll.DsWh.Zhang_To.Jine].Value = oNowLib.guest_totalPrice.ToString("F2");
            this.dgv_Main.CurrentRow.Cells[TheBll.DsWh.Zhang_To.Kuwei].Value = oNowLib.Kuwei;
            this.dgv_Main.CurrentRow.Cells[TheBll.DsWh.Zhang_To.Beizhu].Value = oNowLib.Beizhu;
            this.dgv_Main.CurrentRow.Cells[TheBll.DsWh.Zhang_To.Shengyu].Value = oNowLib.remindQuantity;
            // Kucun holds the remaining quantity rounded to a whole number, while Shengyu keeps
            // the exact value.
            this.dgv_Main.CurrentRow.Cells[TheBll.DsWh.Zhang_To.Kucun].Value = Math.Round(decimal.Parse(oNowLib.remindQuantity.ToString()));
            this.dgv_Main.CurrentRow.Cells[TheBll.DsWh.Zhang_To.NowLib_Id].Value = oNowLib.NowLib_Id;
        }


        #endregion

    }
}
