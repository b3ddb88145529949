/*
 * Reloads the stock-count grid for the current count batch from the detail table, optionally
 * keeping only rows with a difference or with nonzero stock. It then writes a totals line and
 * refreshes the progress display. The totals come from retrun_差异数量, which sums the grid's
 * difference column by sign. The cell-changed handler is detached while rows are filled, so
 * loading is not treated as user edits.
 */
using DevComponents.DotNetBar;
using Parameters;
using System;
using System.Data;
using System.Windows.Forms;

namespace Stock
{
    /// <summary>
    /// 说明：盘点单（简易版）
    /// </summary>
    public partial class Frm_简易盘点 :Frame.FrmBaseFrame
    {
        /// <summary>
        /// 刷新产品列表
        /// </summary>
        public void Refresh_盘点商品列表()
        {
            dgv_Main.Rows.Clear();
            DataSet ds = null;
            // Refresh repaints the hint label at once, so it shows during the blocking query
            // below.
            lb_保存提示.Visible = true;
            lb_保存提示.Refresh();

            // Each checked filter appends an extra "and" clause to this condition, so both filters
            // can apply together.
            string selectCmd = "select * from db_PanDianDetail where DanJuID=" + _oCurrentPanDianPi.盘点批ID + " ";
            if (chk_只显示差异行.Checked)
            {
                selectCmd += "and chaYiShuLiang <>0 ";
            }
            if (chk_只显示库存不为0的.Checked)
            {
                selectCmd += " and kuCunShuLiang <>0 ";
            }

            ds = Frame.Database.base_db.dbFunction.GetDataSet(selectCmd);
            // The handler is reattached after filling, so cells set here do not trigger edit
            // handling.
            dgv_Main.CellValueChanged -= dgv_Main_CellValueChanged;
            #region -列表显示-
            if (ds != null && ds.Tables[0] != null)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    int addindex = dgv_Main.Rows.Add();
                    dgv_Main["商品ID", addindex].Value = dr["商品ID"];
                    dgv_Main["库存数量", addindex].Value = dr["库存数量"];
                    dgv_Main["盘点数量", addindex].Value = dr["盘点数量"];
                    dgv_Main["差异数量", addindex].Value = dr["差异数量"];
                    // Rows just read from the database are marked as already saved.
                    dgv_Main["修改标志", addindex].Value = "已保存";
                    Fill_明细行(addindex, dr);

                }
            }


            Frame.TextBoxLine _tbl_Total = txt_合计;
            _tbl_Total.Text = "||仓库数量||:" + dgv_Main.Rows.Count
                + "||实盘数量||:" + dgv_Main.Rows.Count
                + "||差异数量||:" + retrun_差异数量(true)
                + "||溢出数量||:" + retrun_差异数量(false);


            #endregion
            lb_保存提示.Visible = false;
            dgv_Main.CellValueChanged += dgv_Main_CellValueChanged;
            Refresh_进度条();
        }

        /// <summary>
        /// 返回列表差异数量
        /// </summary>
        /// <param name="is_返回正差异数量">是正差异数量true ； 负差异数量 false</param>
        /// <returns></returns>
        decimal retrun_差异数量(bool is_返回正差异数量)
        {
            decimal JZ_Num = 0;
            try
            {
                // For example, differences 3, -2 and 5 give 8 for true and -2 for false, and rows
                // with zero add nothing.
                for (int x = 0; x < dgv_Main.RowCount; x++)
                {
                    decimal num = Convert.ToDecimal(dgv_Main["差异数量", x].Value); //差异数量

                    if (num > 0 && is_返回正差异数量 == true) { JZ_Num += num; }
                    else if (num < 0 && is_返回正差异数量 == false) { JZ_Num += num; }
                }
            }
            catch
            {                
                // A cell that Convert.ToDecimal cannot convert makes the whole result
                // decimal.MinValue instead of a partial sum.
                return decimal.MinValue;
            }
            return JZ_Num;            
        }
    }
}
