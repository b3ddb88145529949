/*
 * Sets unit prices on the goods grid and switches the form between a locked and an editable state.
 * A single row is priced from the clicked menu item's Tag. All rows can be priced at once from a
 * price type chosen in FrmD_SetType. Each price update writes d_单价, d_金额 and d_折后金额 together, so
 * amount and discounted amount stay consistent with quantity and d_折扣率.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Frame;
using Parameters;
using RightManage;
using Common;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using Frame.MyControls;
using DevComponents.Editors;
using DevComponents.DotNetBar;
using Finance;

namespace Stock
{
    public partial class Frm_OutLib_Edit : FrmBaseSizeFrame
    {
        /// <summary>
        /// Prices the current row from the menu item's Tag. Example: quantity 3, price 10.5 and
        /// discount rate 0.9 give amount 31.50 and discounted amount 28.35.
        /// </summary>
        private void set_卖价(object sender, EventArgs e)
        {
            if (dgv_Main.CurrentRow == null)
                return;
            // A goods code below 1 means the row holds no goods, so it is left unchanged.
            if (Convert.ToInt32(dgv_Main.CurrentRow.Cells["c_商品编码"].Value) < 1)
                return;
            decimal danjia = Convert.ToDecimal(((ToolStripMenuItem)sender).Tag),
                shuliang = Convert.ToDecimal(dgv_Main.CurrentRow.Cells["d_数量"].Value),
                zhekouL = Convert.ToDecimal(dgv_Main.CurrentRow.Cells["d_折扣率"].Value);

            // Unlike the batch pricing below, the price from Tag is stored without rounding.
            dgv_Main.CurrentRow.Cells["d_单价"].Value = danjia;
            dgv_Main.CurrentRow.Cells["d_金额"].Value = Math.Round(shuliang * danjia, 2);
            dgv_Main.CurrentRow.Cells["d_折后金额"].Value = Math.Round(shuliang * danjia * zhekouL, 2);
        }

        private void btn_按统一单价类型销售_Click(object sender, EventArgs e)
        {
            if (dgv_Main.Rows.Count == 0)
                return;
            // The current row must hold goods before the dialog is shown, even though the loop
            // then reprices every row.
            if (Convert.ToInt32(dgv_Main.CurrentRow.Cells["c_商品编码"].Value) < 1)
                return;

            FrmD_SetType frm = new FrmD_SetType();
            if (frm.ShowDialog() != DialogResult.OK)
                return;
            FrmD_SetType.Type_销售价格 _type_销售 = frm._type_销售价格;

            for (int i = 0; i < dgv_Main.Rows.Count; i++)
            {
                if (dgv_Main.Rows[i].IsNewRow)
                    continue;
                // Gift rows, where c_赠品 is 1, keep their existing price.
                if (Convert.ToInt32(dgv_Main.Rows[i].Cells["c_赠品"].Value) == 1)
                    continue;

                int goodsId = Convert.ToInt32(dgv_Main.Rows[i].Cells["c_商品编码"].Value);
                if (goodsId < 1)
                    continue;

                // Each row's goods record is looked up by its code, and rows whose record is not
                // found are skipped.
                o_Goods o = biz_Goods.Query_oByID(goodsId.ToString());
                if (o == null)
                    continue;
                // With the special-price type, only goods flagged as special-price items are
                // repriced; other rows keep their current price.
                if (_type_销售 == FrmD_SetType.Type_销售价格.特价 && o.是否特价商品 != 1)
                    continue;

                decimal newDanjia = frm.Get单价(_type_销售, o),
                    shuliang = Convert.ToDecimal(dgv_Main.Rows[i].Cells["d_数量"].Value),
                    zhekou = Convert.ToDecimal(dgv_Main.Rows[i].Cells["d_折扣率"].Value);

                // The stored price is rounded to 4 places, but the amounts use the unrounded
                // price. Example: price 1.23456 and quantity 10 give price 1.2346 and amount
                // 12.35.
                dgv_Main.Rows[i].Cells["d_单价"].Value = Math.Round(newDanjia, 4);
                dgv_Main.Rows[i].Cells["d_金额"].Value = Math.Round(shuliang * newDanjia, 2);
                dgv_Main.Rows[i].Cells["d_折后金额"].Value = Math.Round(shuliang * newDanjia * zhekou, 2);
            }
        }

        /// <summary>
        /// Makes the grid read-only with no new-row line, hides the delete column and disables the
        /// selection, import and header controls.
        /// </summary>
        void set_销售单不可编辑()
        {
            dgv_Main.ReadOnly = true;
            dgv_Main.AllowUserToAddRows = false;
            btn_选择商品.Enabled = btn_小资料.Enabled = btn_顾客.Enabled = btn_商品菜单.Enabled = false;

            dtp_日期.Enabled = cb_业务员.Enabled = dgv_Main.Columns["c_删除"].Visible = btn_从Excel导入.Enabled = false;
            btn_用序列号选商品.Enabled = false;

            ToolStripMenuItem_非赠品.Enabled = false;
            ToolStripMenuItem_赠品.Enabled = false;

            _lst_回收项.Clear();

            //回收站功能
            btn_回收站.Tooltip = "更高版本";
            btn_回收站.Enabled = false;
            btn_删除单据.Enabled = false;

            btn_业务员.Enabled = btn_顾客.Enabled = txt_顾客IME.Enabled = cb_备注.Enabled = cb_业务员.Enabled = btn_销售收款.Enabled = false;

            dgvToolButton_表格设置.Enabled = false;
        }
        /// <summary>
        /// Reverses set_销售单不可编辑. The gift menu items follow _IsHave_赠品销售权 rather than being enabled
        /// outright, and btn_业务员 is not enabled here.
        /// </summary>
        void set_销售单可编辑()
        {
            btn_选择商品.Enabled = btn_小资料.Enabled = btn_顾客.Enabled = btn_商品菜单.Enabled = true;

            dtp_日期.Enabled = cb_业务员.Enabled = dgv_Main.Columns["c_删除"].Visible = btn_从Excel导入.Enabled = true;

            ToolStripMenuItem_非赠品.Enabled = _IsHave_赠品销售权;
            ToolStripMenuItem_赠品.Enabled = _IsHave_赠品销售权;

            btn_删除单据.Enabled = true;
            btn_顾客.Enabled = txt_顾客IME.Enabled = cb_备注.Enabled = cb_业务员.Enabled = btn_销售收款.Enabled = true;
            btn_用序列号选商品.Enabled = true;

            dgv_Main.ReadOnly = false;
            // Columns whose back colour is grey (224, 224, 224) are marked read-only again after
            // the grid is unlocked, so they stay non-editable.
            for (int i = 0; i < dgv_Main.Columns.Count; i++)
            {
                if (dgv_Main.Columns[i].DefaultCellStyle.BackColor == Color.FromArgb(224, 224, 224))
                    dgv_Main.Columns[i].ReadOnly = true;
            }
            // Restores the new-row line so goods can be added again.
            dgv_Main.AllowUserToAddRows = true;

            dgvToolButton_表格设置.Enabled = true;
            btn_回收站.Enabled = true;
        }
    }
}
