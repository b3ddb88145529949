/*
 * Handles the goods grid's right-click menu, the special-goods filter menu and the quantity
 * display selector. Each batch action (category, warning floor, barcode, points amount) applies
 * one value to every row currently loaded in dgv_Main, not just selected rows. It builds o_Goods
 * objects keyed by 商品ID, passes them to biz_Goods or a dialog, and reloads the grid through
 * RefreshData when the action succeeds. The filter handlers store the chosen enum_特定商品 in
 * _enum_特定商品类型 for RefreshData to read, and label the button to match.
 */
using DevComponents.DotNetBar;
using Frame;
using Parameters;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;

namespace ItemsSetting
{
    public partial class Frm_Goods : FrmBaseFrame
    {
        #region * 右键菜单

        /// <summary>
        /// * 右键菜单显示
        /// </summary>
        void dgv_Main_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Only the right button is handled, so left clicks keep the grid's normal behaviour.
            if (e.Button != MouseButtons.Right)
            {
                return;
            }
            // RowIndex is -1 on the column header, so header clicks never move the current cell.
            if (e.RowIndex < 0)
            {
                return;
            }
            try
            {
                // Assigning a hidden cell to CurrentCell throws, so the Visible check avoids that.
                // A click on the row header gives ColumnIndex -1, which makes the indexer throw,
                // and the catch leaves the current cell unchanged.
                if (dgv_Main.Rows[e.RowIndex].Cells[e.ColumnIndex].Visible)
                {
                    // The row under the pointer becomes current, so the row shown as selected
                    // matches the row that was right-clicked.
                    dgv_Main.CurrentCell = dgv_Main.Rows[e.RowIndex].Cells[e.ColumnIndex];
                }
            }
            catch (Exception)
            { }

            return;
        }

        /// <summary>
        /// * 批量设置商品分类
        /// </summary>
        void 设定商品分类ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // With an empty grid there is nothing to update, so the selection dialog is not shown.
            if (dgv_Main.Rows.Count == 0)
            {
                return;
            }
            Common.FrmD_SelectGoodsType o_FrmD_SelectGoodsType = new Common.FrmD_SelectGoodsType();
            o_FrmD_SelectGoodsType._CheckBoxes = false;
            if (o_FrmD_SelectGoodsType.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            // Each o_Goods carries only 商品ID and the new 分类编号. For example, 3 loaded rows give 3
            // entries, all with the same category.
            List<o_Goods> list_Goods = new List<o_Goods>();
            o_GoodsType o_GT = o_FrmD_SelectGoodsType._oGoodsType;
            o_Goods o_G;

            int i_row = 0;
            while (i_row < dgv_Main.Rows.Count)
            {
                o_G = new o_Goods();
                o_G.商品ID = Convert.ToInt32(this.dgv_Main.Rows[i_row].Cells["商品ID"].Value);
                o_G.分类编号 = o_GT.分类编号;

                list_Goods.Add(o_G);

                i_row++;
            }

            // The grid reloads only on success. On failure the message is shown and the grid keeps
            // its old values.
            if (biz_Goods.modify分类编码By商品ID(list_Goods))
            {
                RefreshData();
            }
            else
            {
                MessageBox.Show("设定商品分类失败!");
            }

        }

        /// <summary>
        /// * 设置预警下限
        /// </summary>
        void 设置预警下限ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FrmD_Input预警下限 o_FrmD_Input预警下限;
            List<o_Goods> list_Goods = new List<o_Goods>();
            o_Goods o_G;

            if (dgv_Main.Rows.Count == 0)
            {
                return;
            }

            o_FrmD_Input预警下限 = new FrmD_Input预警下限();
            if (o_FrmD_Input预警下限.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            int i_row = 0;
            // Every loaded row gets the same _deci_预警下限 from the dialog.
            while (i_row < dgv_Main.Rows.Count)
            {
                o_G = new o_Goods();
                o_G.商品ID = Convert.ToInt32(this.dgv_Main.Rows[i_row].Cells["商品ID"].Value);
                o_G.预警下限 = o_FrmD_Input预警下限._deci_预警下限;

                list_Goods.Add(o_G);

                i_row++;
            }


            if (biz_Goods.modify预警下限By商品ID(list_Goods))
            {
                RefreshData();
            }
            else
            {
                MessageBox.Show("设置预警下限失败!");
            }
        }

        /// <summary>
        /// 批量条码生成
        /// </summary>
        void 批量条码生成ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            List<o_Goods> list_Goods = new List<o_Goods>();
            o_Goods o_G;

            // The current 条码 of every row goes to the dialog. Only an OK result leads to a reload.
            for (int i = 0; i < this.dgv_Main.Rows.Count; i++)
            {
                o_G = new o_Goods();
                o_G.商品ID = Convert.ToInt32(this.dgv_Main.Rows[i].Cells["商品ID"].Value);
                o_G.条码 = this.dgv_Main.Rows[i].Cells["条码"].Value.ToString();

                list_Goods.Add(o_G);
            }

            Common.FrmD_Goods条码批量生成 o_FrmD = new Common.FrmD_Goods条码批量生成();
            o_FrmD.list_goods = list_Goods;

            if (o_FrmD.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            RefreshData();
        }

        /// <summary>
        /// * 设置积分金额
        /// </summary>
        void 设置积分金额ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Frame.Frm_InputDialog o_Frm_InD;
            decimal deci_积分金额;
            int i_商品ID;
            o_Goods o_G;

            if (dgv_Main.Rows.Count == 0)
            {
                return;
            }

            o_Frm_InD = new Frame.Frm_InputDialog();
            o_Frm_InD.CaptionText = "积分金额";

            if (o_Frm_InD.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            // The dialog's text is converted to a decimal before any record is touched.
            deci_积分金额 = Convert.ToDecimal(o_Frm_InD.returnText);

            // Negative values are rejected before any record is changed. Zero is accepted.
            if (deci_积分金额 < 0)
            {
                MessageBox.Show("积分金额不能为负数!");
                return;
            }

            // Each full record is loaded with Query_oByID and only the 积分金额 column is saved. Rows
            // with an ID below 1, or whose record is not found, are skipped silently.
            for (int i = 0; i < this.dgv_Main.Rows.Count; i++)
            {
                i_商品ID = Convert.ToInt32(this.dgv_Main.Rows[i].Cells["商品ID"].Value);
                if (i_商品ID < 1)
                {
                    continue;
                }

                o_G = (o_Goods)biz_Goods.Query_oByID(i_商品ID.ToString());
                if (o_G == null)
                {
                    continue;
                }

                o_G.积分金额 = deci_积分金额;
                // Processing stops at the first failed save. Rows saved before it stay changed,
                // and RefreshData is not called.
                if (biz_Goods.Modify(o_G, "积分金额"))
                {
                    continue;
                }

                // The error message joins the object's ToString, 品名, 条码 and the attempted amount,
                // separated by spaces.
                string[] arr_record = new string[7];
                arr_record[0] = o_G.ToString();
                arr_record[1] = " ";
                arr_record[2] = o_G.品名;
                arr_record[3] = " ";
                arr_record[4] = o_G.条码;
                arr_record[5] = "积分金额修改失败:";
                arr_record[6] = o_G.积分金额.ToString();

                MessageBox.Show(string.Concat(arr_record));
                return;
            }

            RefreshData();
        }

        #endregion

        #region * 特价商品

        /// <summary>
        /// * 特定商品
        /// </summary>
        void btn_特定商品_Click(object sender, EventArgs e)
        {
            // The filter menu drops down from the button and opens toward the left.
            Menu_特定商品.Show(btn_特定商品, new Point(), System.Windows.Forms.ToolStripDropDownDirection.Left);
        }

        /// <summary>
        /// * 全部商品
        /// </summary>
        void toolStripMenuItem_全部商品_Click(object sender, EventArgs e)
        {
            // The filter value is kept in _enum_特定商品类型 for RefreshData to read. The button text
            // mirrors the choice so the active filter stays visible.
            _enum_特定商品类型 = enum_特定商品.全部;
            this.btn_特定商品.Text = "全部";
            this.RefreshData();
        }
        /// <summary>
        /// * 特价商品
        /// </summary>
        void toolStripMenuItem_特价商品_Click(object sender, EventArgs e)
        {
            _enum_特定商品类型 = enum_特定商品.特价;
            this.btn_特定商品.Text = "特价";
            this.RefreshData();
        }
        /// <summary>
        /// 非特价商品
        /// </summary>
        void toolStripMenuItem_非特价商品_Click(object sender, EventArgs e)
        {
            _enum_特定商品类型 = enum_特定商品.非特价;
            this.btn_特定商品.Text = "非特价";
            this.RefreshData();
        }
        /// <summary>
        /// * 停用商品
        /// </summary>
        void toolStripMenuItem_停用商品_Click(object sender, EventArgs e)
        {
            _enum_特定商品类型 = enum_特定商品.停用;
            this.btn_特定商品.Text = "停用";
            this.RefreshData();
        }
        /// <summary>
        /// 非停用商品
        /// </summary>
        void toolStripMenuItem_非停用商品_Click(object sender, EventArgs e)
        {
            _enum_特定商品类型 = enum_特定商品.非停用;
            this.btn_特定商品.Text = "非停用";
            this.RefreshData();
        }
        #endregion

        /// <summary>
        /// Any change of the quantity display type reloads the grid.
        /// </summary>
        void cb_数量显示类型_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.RefreshData();
        }
    }
}
