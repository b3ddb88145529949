/*
 * Handles three actions on the current row of the outbound-stock detail grid dgv_Main: typing,
 * picking or viewing serial numbers, showing a goods picture window, and filling the sale-price
 * menu items from the goods record. Each action reads the row's cells through the
 * o_t_OutLibraryDetail column names and loads the goods with biz_Goods.Query_oByID. The picture
 * window is created once, kept in _FrmD_商品图片 and reused. The cell-change handler refreshes that
 * window only while it is visible. The price menu items carry a detail column name in Name and the
 * matching price in Tag.
 */
using System;
using System.Data;
using System.Windows.Forms;

using Frame;

using Parameters;
using Common;
using Finance;
using RightManage;

namespace Stock
{
    public partial class Frm_OutLib_Edit : FrmBaseSizeFrame
    {
        /// <summary>
        /// Checks run in a fixed order and stop at the first failure: no current row, a row of type
        /// 1, a goods ID of zero or less, goods not found, or goods without serial management. Only
        /// the last two show a message. After that, an audited document opens a read-only view, and
        /// otherwise _strOutLibType picks between the typing dialog and the selection dialog.
        /// </summary>
        private void ToolStripMenuItem_序列号_Click(object sender, EventArgs e)
        {
            if (this.dgv_Main.CurrentRow == null)
                return;

            // Rows whose type cell reads 1 are skipped silently, before any goods lookup.
            if (Public_Function.GetInt32(this.dgv_Main.CurrentRow.Cells[o_t_OutLibraryDetail.Col_RowType]) == 1)
                return;

            // All row values are read before any dialog opens. str_序列号s, the row's current serial
            // text, is the starting value passed to each dialog.
            int int_GoodsID = Public_Function.GetInt32(this.dgv_Main.CurrentRow.Cells[o_t_OutLibraryDetail.Col_GoodsID].Value);
            int int_仓库ID = Public_Function.GetInt32(this.dgv_Main.CurrentRow.Cells[o_t_OutLibraryDetail.Col_CangKuID].Value);
            decimal deci_商品数量 = Public_Function.GetDecimal(this.dgv_Main.CurrentRow.Cells[o_t_OutLibraryDetail.Col_Amount].Value);
            string str_序列号s = Convert.ToString(this.dgv_Main.CurrentRow.Cells[o_t_OutLibraryDetail.Col_序列号s].Value);
            decimal deci_进价 = Public_Function.GetDecimal(this.dgv_Main.CurrentRow.Cells[o_t_OutLibraryDetail.Col_成本单价].Value);

            if (int_GoodsID <= 0)
                return;

            o_Goods goods = biz_Goods.Query_oByID(int_GoodsID.ToString());

            if (goods == null)
            {
                MessageBox.Show("商品ID为" + int_GoodsID + "的商品不存在！");

                return;
            }

            if (goods.启用序列号 == 0)
            {
                MessageBox.Show("此商品不需要序列号管理！");

                return;
            }

            // An audited document can only display its serials; nothing is written back to the
            // row.
            if (this._state_PiaoOut.State == Enum_State.已审核)
            {
                FrmD_QuerySerial frm_Query = new FrmD_QuerySerial();
                frm_Query._str_序列号 = this.dgv_Main.CurrentRow.Cells[o_t_OutLibraryDetail.Col_序列号s].Value.ToString();
                frm_Query.ShowDialog();

                return;
            }

            // Cancelling the typing dialog leaves the cell unchanged. After OK the cell is
            // updated, and the next check returns because the mode is not selection.
            if (this._strOutLibType == Const_OutLibType.Str_录入序列号)
            {
                FrmD_InputSerial frm_Input = new FrmD_InputSerial();
                frm_Input._str_序列号s = str_序列号s;

                if (frm_Input.ShowDialog() != DialogResult.OK)
                    return;

                this.dgv_Main.CurrentRow.Cells[o_t_OutLibraryDetail.Col_序列号s].Value = frm_Input._str_序列号s;
            }

            if (this._strOutLibType != Const_OutLibType.Str_选择序列号)
                return;

            // Along with the row's serials, the selection dialog receives the goods ID, the row
            // quantity, the warehouse, and the result of get_同商品序列号.
            FrmD_SelectSerial frm = new FrmD_SelectSerial();
            frm._str_序列号s = str_序列号s;
            frm._int_商品ID = int_GoodsID;
            frm._str_不显示序列号 = get_同商品序列号();
            frm._deci_商品数量 = deci_商品数量;
            frm._int_仓库ID = int_仓库ID;

            // The cost price is passed only when the costing-method string equals the name of the
            // 个别计价法 enum value.
            if (Public_Function.Get成本核算方式() == Frame.Type_成本核算.个别计价法.ToString())
            {
                frm._deci_进价 = deci_进价;
            }

            // Only an OK result overwrites the row's serial cell.
            if (frm.ShowDialog() == DialogResult.OK)
            {
                this.dgv_Main.CurrentRow.Cells[o_t_OutLibraryDetail.Col_序列号s].Value = frm._str_序列号s;
            }
        }

        /// <summary>
        /// Returns when there is no current row or the goods ID cell converts to 0. The window is
        /// built on first use only.
        /// </summary>
        private void Show_图片()
        {
            if (this.dgv_Main.CurrentRow == null)
                return;

            if (Public_Function.GetInt32(this.dgv_Main.CurrentRow.Cells[o_t_OutLibraryDetail.Col_GoodsID].Value) == 0)
                return;

            if (this._FrmD_商品图片 == null)
            {
                _FrmD_商品图片 = new FrmD_商品图片();

                _FrmD_商品图片._groupName = this.FindForm().GetType().FullName;

                // Making the picture window an owned form keeps it above this form and ties its
                // minimise and close to this form.
                this.AddOwnedForm(this._FrmD_商品图片);
            }

            _FrmD_商品图片.Show_图片(this.dgv_Main.CurrentRow == null ? "" : this.dgv_Main.CurrentRow.Cells[o_t_OutLibraryDetail.Col_GoodsID].Value.ToString());

            _FrmD_商品图片.Visible = true;

            // Showing the owned window can move focus to it, so this form is re-activated to keep
            // input on the grid.
            this.Activate();
        }

        #region 事件

        /// <summary>
        /// Refreshes only a window that already exists and is visible, so moving between cells
        /// never opens the picture window by itself.
        /// </summary>
        void dgv_Main_CurrentCellChanged(object sender, EventArgs e)
        {
            if (_FrmD_商品图片 != null && _FrmD_商品图片.Visible == true)
            {
                Show_图片(); 
            }
        }

        private void ToolStripMenuItem_显示图片_Click(object sender, EventArgs e)
        {
            Show_图片();
        }

        #endregion

        #region 刷新菜单价格 *******************************************************************************************/
        private enum Type_显示状态
        {
            无法显示,
            显示可用,
            显示不可用,
            不显示
        }

        /// <summary>
        /// 刷新菜单价格
        /// </summary>
        /// <param name="type_显示状态">可用,不可用，不显示;不显示时，菜单菜单直接隐藏</param>
        private void RefreshMenu_选择价格菜单(Type_显示状态 type_显示状态)
        {
            // Only 不显示, 显示可用 and 显示不可用 change visibility or enabled flags. Any other value, such
            // as 无法显示, leaves the flags as they were but still refreshes the texts and tags below.
            // 不显示 hides the items and returns before any lookup.
            if (type_显示状态 == Type_显示状态.不显示)
            {
                this.MenuItem_售价.Visible = false;
                this.MenuItem_参考售价.Visible = false;
                this.MenuItem_特价.Visible = false;
                this.MenuItem_参考价2.Visible = false;
                this.MenuItem_参考价3.Visible = false;
                this.MenuItem_普通限价.Visible = false;
                this.MenuItem_最低限价.Visible = false;

                this.MenuItem_选择销售价格.Enabled = false;

                return;
            }

            if (type_显示状态 == Type_显示状态.显示可用)
            {
                this.MenuItem_选择销售价格.Enabled = true;

                this.MenuItem_售价.Visible = true;
                this.MenuItem_参考售价.Visible = true;
                this.MenuItem_特价.Visible = true;
                this.MenuItem_参考价2.Visible = true;
                this.MenuItem_参考价3.Visible = true;
                this.MenuItem_普通限价.Visible = true;
                this.MenuItem_最低限价.Visible = true;

                this.MenuItem_售价.Enabled = true;
                this.MenuItem_参考售价.Enabled = true;
                this.MenuItem_特价.Enabled = true;
                this.MenuItem_参考价2.Enabled = true;
                this.MenuItem_参考价3.Enabled = true;
                this.MenuItem_普通限价.Enabled = true;
                this.MenuItem_最低限价.Enabled = true;
            }
            else if (type_显示状态 == Type_显示状态.显示不可用)
            {
                this.MenuItem_选择销售价格.Enabled = false;

                this.MenuItem_售价.Visible = true;
                this.MenuItem_参考售价.Visible = true;
                this.MenuItem_特价.Visible = true;
                this.MenuItem_参考价2.Visible = true;
                this.MenuItem_参考价3.Visible = true;
                this.MenuItem_普通限价.Visible = true;
                this.MenuItem_最低限价.Visible = true;

                this.MenuItem_售价.Enabled = false;
                this.MenuItem_参考售价.Enabled = false;
                this.MenuItem_特价.Enabled = false;
                this.MenuItem_参考价2.Enabled = false;
                this.MenuItem_参考价3.Enabled = false;
                this.MenuItem_普通限价.Enabled = false;
                this.MenuItem_最低限价.Enabled = false;
            }

            // After the flags are set, the item texts and tags are refilled from the goods on the
            // current row. A missing row, a negative ID or unknown goods leaves the previous texts
            // in place.
            if (this.dgv_Main.CurrentRow == null)
                return;

            int int_GoodsID = Public_Function.GetInt32(this.dgv_Main.CurrentRow.Cells[o_t_OutLibraryDetail.Col_GoodsID].Value);

            if (int_GoodsID < 0)
                return;

            o_Goods goods = biz_Goods.Query_oByID(int_GoodsID.ToString());

            if (goods == null)
                return;

            // Goods that are not special-price items get the special-price entry disabled even
            // under 显示可用.
            if (goods.是否特价商品 == 0)
            {
                this.MenuItem_特价.Enabled = false;
            }

            // Text shows the price in the "#.00" format, so 12.5 appears as "12.50" and 0 appears
            // as ".00". Tag keeps the unformatted decimal.
            this.MenuItem_参考售价.Name = o_t_OutLibraryDetail.Col_参考售价;
            this.MenuItem_参考售价.Text = "参考售价:" + goods.参考售价.ToString("#.00");
            this.MenuItem_参考价2.Name = o_t_OutLibraryDetail.Col_参考价2;
            this.MenuItem_参考价2.Text = "参考价2:" + goods.参考售价.ToString("#.00");
            this.MenuItem_参考价3.Name = o_t_OutLibraryDetail.Col_参考价3;
            this.MenuItem_参考价3.Text = "参考价3:" + goods.零售价.ToString("#.00");
            this.MenuItem_普通限价.Name = o_t_OutLibraryDetail.Col_普通限价;
            this.MenuItem_普通限价.Text = "普通限价:" + goods.普通限价.ToString("#.00");
            this.MenuItem_最低限价.Name = o_t_OutLibraryDetail.Col_最低限价;
            this.MenuItem_最低限价.Text = "最低限价:" + goods.最低限价.ToString("#.00");
            this.MenuItem_售价.Name = o_t_OutLibraryDetail.Col_售价;
            this.MenuItem_售价.Text = "售价:" + goods.参考售价.ToString("#.00");
            this.MenuItem_特价.Name = o_t_OutLibraryDetail.Col_特价;
            this.MenuItem_特价.Text = "特价:" + goods.特价.ToString("#.00");

            this.MenuItem_参考售价.Tag = goods.参考售价;
            this.MenuItem_参考价2.Tag = goods.参考售价;
            this.MenuItem_参考价3.Tag = goods.零售价;
            this.MenuItem_普通限价.Tag = goods.普通限价;
            this.MenuItem_最低限价.Tag = goods.最低限价;
            this.MenuItem_售价.Tag = goods.参考售价;
            this.MenuItem_特价.Tag = goods.特价;
        }
        #endregion
    }
}
