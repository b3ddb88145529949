/*
 * Handles context actions on the outbound-stock edit grid: choosing or entering serial numbers for
 * the current row, showing a product picture window that follows the current cell, and setting up
 * and applying the sales-price menu. Each action reads the current row's "_int_商品ID" cell, and
 * most read the Row_Data object kept in the row's Tag. Each then looks the product up again
 * through biz_Goods.Query_oByID before it acts. Chosen serials go both into the "商品编号" cell and
 * into the row object, and a chosen price is written through mod_销售明细.SetValue.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Frame;
using Parameters;
using RightManage;
using Common;
using Stock.OutLib;

namespace Stock {
    public partial class Frm_OutLib_EditX : FrmBaseSizeFrame {
        #region 选择序列号
        private void ToolStripMenuItem_序列号_Click(object sender, EventArgs e) {
            Row_Data o;

            if (dgv_Main.CurrentRow == null) {
                return;
            }
            o = (Row_Data)dgv_Main.CurrentRow.Tag;
            if (o == null) {
                return;
            }
            if (o.oGoods.启用序列号 == 1) {
                return;
            }
            int _int_商品ID = Convert.ToInt32(dgv_Main.CurrentRow.Cells["_int_商品ID"].Value);
            int _int_仓库ID = o.oNowLib.仓库ID;
            decimal _deci_商品数量 = Convert.ToDecimal(dgv_Main.CurrentRow.Cells["数量"].Value);
            // The serial list held in the "商品编号" cell is passed to either dialog as its starting
            // value, so reopening the dialog keeps what was picked before.
            string _str_序列号s = (string)dgv_Main.CurrentRow.Cells["商品编号"].Value;
            decimal 进价 = o.oNowLib.进价;
            if (_int_商品ID < 1) {
                return;
            }
            // The product is fetched again from the server, so the serial-enabled check at the
            // next step uses current data rather than the row's cached goods object.
            Parameters.o_Goods o_Goods = Parameters.biz_Goods.Query_oByID(_int_商品ID.ToString());
            if (o_Goods == null) {
                MessageBox.Show("_int_商品ID=" + _int_商品ID + " 服务器未找到!");
                return;
            }
            if (o_Goods.启用序列号 == 0) {
                MessageBox.Show("该商品未启用序列号管理！");
                return;
            }
            // Returns use a free-form input dialog. Outbound sales pick from serials held in the
            // row's warehouse. For any other sale type nothing happens, and cancelling either
            // dialog leaves the row unchanged.
            if (_type_销售方式 == "销售退货") {
                FrmD_InputSerial _FrmD_InputSerial = new FrmD_InputSerial();
                _FrmD_InputSerial._str_序列号s = _str_序列号s;
                if (_FrmD_InputSerial.ShowDialog() != DialogResult.OK) {
                    return;
                }
                (dgv_Main.CurrentRow).Cells["商品编号"].Value = _FrmD_InputSerial._str_序列号s;
                o.str_序列号 = _FrmD_InputSerial._str_序列号s;
            }
            if (this._type_销售方式 == "销售出库") {
                FrmD_SelectSerial frmD_SelectSerial = new FrmD_SelectSerial();
                // Serials that get_同商品序列号 returns are passed as the list the dialog should not
                // show.
                frmD_SelectSerial._str_不显示序列号 = this.get_同商品序列号();
                frmD_SelectSerial._int_商品ID = _int_商品ID;
                frmD_SelectSerial._int_仓库ID = _int_仓库ID;
                frmD_SelectSerial._str_序列号s = _str_序列号s;
                frmD_SelectSerial._deci_商品数量 = _deci_商品数量;
                // The row's cost price goes to the dialog only when cost accounting is set to
                // 个别计价法.
                if (Frame.global_Set.str_成本核算 == Frame.Type_成本核算.个别计价法.ToString()) {
                    frmD_SelectSerial._deci_进价 = 进价;
                }
                if (frmD_SelectSerial.ShowDialog() != DialogResult.OK) {
                    return;
                }
                (dgv_Main.CurrentRow).Cells["商品编号"].Value = frmD_SelectSerial._str_序列号s;
                o.str_序列号 = frmD_SelectSerial._str_序列号s;
            }
        }
        #endregion

        #region 显示图片
        /// <summary>
        /// Creates one picture window the first time it is needed and reuses it afterwards. The
        /// window is owned by this form.
        /// </summary>
        void Show_图片() {
            if (dgv_Main.CurrentRow == null) {
                return;
            }
            if (Convert.ToInt32(dgv_Main.CurrentRow.Cells["_int_商品ID"].Value) == 0) {
                return;
            }
            if (_FrmD_商品图片 == null) {
                _FrmD_商品图片 = new FrmD_商品图片();
                // The group name is the full type name of the form that contains this control.
                _FrmD_商品图片._groupName = this.FindForm().GetType().FullName;
                this.AddOwnedForm(_FrmD_商品图片);
            }
            _FrmD_商品图片.Show_图片(dgv_Main.CurrentRow == null ? "" : dgv_Main.CurrentRow.Cells["_int_商品ID"].Value.ToString());
            _FrmD_商品图片.ShowInTaskbar = true;
            // Focus goes back to this form after the picture window is updated.
            this.Activate();
        }
        /// <summary>
        /// The picture only follows the grid while the window already exists and is visible. Moving
        /// between cells never creates it.
        /// </summary>
        private void dgv_Main_CurrentCellChanged(object sender, EventArgs e) {
            if (_FrmD_商品图片 == null) {
                return;
            }
            if (_FrmD_商品图片.Visible) {
                Show_图片();
            }
        }
        private void ToolStripMenuItem_显示图片_Click(object sender, EventArgs e) {
            Show_图片();
        }
        #endregion

        #region 菜单

        #region 刷新菜单

        /// <summary>
        /// 不显示 hides all seven price items, disables the parent menu and returns before any prices
        /// are loaded. 显示可用 shows and enables the items, and 显示不可用 shows them disabled. In both
        /// shown states the current row's product prices are then loaded into the item texts and
        /// Tags.
        /// </summary>
        void RefreshMenu_选择价格菜单(Type_显示状态 type_显示状态) {
            if (type_显示状态 == Type_显示状态.不显示) {
                MenuItem_售价.Visible =
                MenuItem_参考售价.Visible =
                MenuItem_普通限价.Visible =
                MenuItem_最低限价.Visible =
                MenuItem_参考价2.Visible =
                MenuItem_参考价3.Visible =
                MenuItem_特价.Visible = false;
                MenuItem_选择销售价格.Enabled = false;
                return;
            }

            if (type_显示状态 == Type_显示状态.显示可用) {
                this.MenuItem_选择销售价格.Enabled = true;
                this.MenuItem_参考售价.Visible =
                this.MenuItem_售价.Visible =
                this.MenuItem_普通限价.Visible =
                this.MenuItem_参考价2.Visible =
                this.MenuItem_参考价3.Visible =
                this.MenuItem_特价.Visible =
                this.MenuItem_最低限价.Visible = true;
                this.MenuItem_参考售价.Enabled =
                this.MenuItem_售价.Enabled =
                this.MenuItem_普通限价.Enabled =
                this.MenuItem_参考价2.Enabled =
                this.MenuItem_参考价3.Enabled =
                this.MenuItem_特价.Enabled =
                this.MenuItem_最低限价.Enabled = true;
            } else if (type_显示状态 == Type_显示状态.显示不可用) {
                this.MenuItem_选择销售价格.Enabled = false;
                this.MenuItem_参考售价.Visible =
                this.MenuItem_售价.Visible =
                this.MenuItem_普通限价.Visible =
                this.MenuItem_参考价2.Visible =
                this.MenuItem_参考价3.Visible =
                this.MenuItem_特价.Visible =
                this.MenuItem_最低限价.Visible = true;
                this.MenuItem_参考售价.Enabled =
                this.MenuItem_售价.Enabled =
                this.MenuItem_普通限价.Enabled =
                this.MenuItem_参考价2.Enabled =
                this.MenuItem_参考价3.Enabled =
                this.MenuItem_特价.Enabled =
                this.MenuItem_最低限价.Enabled = false;
            }

            if (dgv_Main.CurrentRow == null) {
                return;
            }

            // Only negative IDs stop here. An ID of 0 is still looked up.
            int i = Convert.ToInt32(dgv_Main.CurrentRow.Cells["_int_商品ID"].Value);
            if (i < 0) {
                return;
            }
            Parameters.o_Goods modg = Parameters.biz_Goods.Query_oByID(i.ToString());
            if (modg == null) {
                return;
            }
            // Even in the 显示可用 state, the special-price item is disabled for products that are not
            // flagged as special-price.
            if (modg.是否特价商品 == 0) {
                MenuItem_特价.Enabled = false;
            }
            MenuItem_参考售价.ToolTipText = "参考售价";
            MenuItem_参考售价.Text = "参考售价(" + modg.参考售价.ToString("0.00");
            MenuItem_参考价2.ToolTipText = "参考价2";
            MenuItem_参考价2.Text = "参考普通价(" + modg.参考价2.ToString("0.00");
            MenuItem_参考价3.ToolTipText = "参考价3";
            MenuItem_参考价3.Text = "参考价3(" + modg.参考价3.ToString("0.00");
            MenuItem_普通限价.ToolTipText = "普通限价";
            MenuItem_普通限价.Text = "普通价(" + modg.普通限价.ToString("0.00");
            MenuItem_最低限价.ToolTipText = "最低限价";
            MenuItem_最低限价.Text = "最低限价(" + modg.最低限价.ToString("0.00");
            MenuItem_售价.ToolTipText = "售价";
            MenuItem_售价.Text = "售价(" + modg.参考售价.ToString("0.00");
            MenuItem_特价.ToolTipText = "特价";
            MenuItem_特价.Text = "特价(" + modg.特价.ToString("0.00");
            // Each Tag holds the decimal price that set_卖价 reads back on click. Both 参考售价 and 售价
            // carry the product's 参考售价.
            MenuItem_参考售价.Tag = modg.参考售价;
            MenuItem_参考价2.Tag = modg.参考价2;
            MenuItem_参考价3.Tag = modg.参考价3;
            MenuItem_普通限价.Tag = modg.普通限价;
            MenuItem_最低限价.Tag = modg.最低限价;
            MenuItem_售价.Tag = modg.参考售价;
            MenuItem_特价.Tag = modg.特价;
        }

        #endregion

        #region 修改价格
        /// <summary>
        /// Shared click handler for the price items: the clicked item's Tag is the price. For
        /// example, clicking 特价 with Tag 12.5 writes "12.5" into the current row's 单价.
        /// </summary>
        private void set_卖价(object sender, EventArgs e) {
            int i;
            Parameters.o_Goods mo;
            if (dgv_Main.CurrentRow == null) {
                return;
            }
            if (Convert.ToInt32(dgv_Main.CurrentRow.Cells["_int_商品ID"].Value) < 1) {
                return;
            }
            i = Convert.ToInt32(dgv_Main.CurrentRow.Cells["_int_商品ID"].Value);
            // The lookup only confirms that the product exists on the server before any price is
            // written.
            mo = Parameters.biz_Goods.Query_oByID(i.ToString());
            if (mo == null) {
                MessageBox.Show("服务器中没有该商品的记录！");
                return;
            }
            // Convert.ToDecimal turns a null Tag into 0, so an item whose Tag was never set by the
            // menu refresh writes a price of 0.
            decimal _deci_单价 = Convert.ToDecimal(((ToolStripMenuItem)sender).Tag);
            // The price is written by row index through mod_销售明细 as a string, not straight into
            // the grid cell.
            mod_销售明细.SetValue(dgv_Main.CurrentRow.Index, "单价", _deci_单价.ToString());
        }
        #endregion

        #endregion
    }
}
