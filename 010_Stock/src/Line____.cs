/*
 * Handles a simple stocktake form's goods list. Selecting a tree node saves the current list and
 * then reloads it with the search box cleared. Editing a row's counted quantity recalculates its
 * difference, stamps the row and flags the form as needing a save.
 */
using System;
using System.Drawing.Drawing2D;
using System.Text.RegularExpressions;
using System.Windows.Forms;


using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

using Frame;
using Parameters;
using Common;
using Finance;
using RightManage;


namespace Stock
{
    public partial class Frm_简易盘点 : FrmBaseFrame
    {
        #region 树事件

        private void tree_Goods_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Pending edits are saved before the list changes, so they are not lost when it
            // reloads.
            Save_盘点商品列表(null);
            txt_查找条件.Text = "";
            Refresh_盘点商品列表();
        }



        #endregion

        #region 方法

        /// <summary>
        /// Negative row indexes return at once.
        /// </summary>
        private void update_差异数量(int rowIndex)
        {
            if (rowIndex < 0)
            {
                return;
            }

            var row = this.dgv_Main.Rows[rowIndex];
            if (row == null)
            {
                return;
            }

            if (row.Cells["盘点数量"].Value == null || row.Cells["库存数量"].Value == null)
            {
                row.Cells["差异数量"].Value = null;
            }
            else if (!IsNumber(row.Cells["盘点数量"].Value.ToString()))
            {
                // A count containing any non-digit character is cleared.
                row.Cells["盘点数量"].Value = null;
            }
            else
            {
                decimal 盘点数量 = Convert.ToDecimal(row.Cells["盘点数量"].Value);
                if (盘点数量 < 0)
                {
                    row.Cells["盘点数量"].Value = null;
                    row.Cells["差异数量"].Value = null;
                }
                else
                {
                    decimal 库存数量 = Convert.ToDecimal(row.Cells["库存数量"].Value);
                    // For example, counted 8 against stock 10 gives -2.
                    row.Cells["差异数量"].Value = 盘点数量 - 库存数量;
                }
            }

            // A row with a count gets the count time; a cleared count gets an empty string.
            row.Cells["修改标志"].Value = row.Cells["盘点数量"].Value != null ? Get_盘点时间() : "";
            IsNeedSave = true;

            Refresh_进度条();
        }



        public static bool IsNumber(string strNumber)
        {
            // Any non-digit fails, so "12.5" and "-3" return false, while an empty string returns
            // true.
            Regex notNumberReg = new Regex(@"\D");
            if (notNumberReg.IsMatch(strNumber))
            {
                return false;
            }
            else
            {
                return true;
            }
        }


        #endregion


        private void dgv_Main_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
        }
    }
}
