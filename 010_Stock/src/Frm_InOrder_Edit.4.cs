/*
 * Handles the inbound order form's view-only mode, first focus, printing, deletion, supplier
 * choice and discount-based repricing of the grid rows. The methods share the current order in
 * _oPiaoInOrder, the mode string in _WindowState and the chosen supplier in _oSupplier. Printing
 * saves an order that has no ID yet, reloads it, and switches a new order into edit mode. Choosing
 * a supplier may reprice each grid row from the goods' default price and then refresh the totals.
 */
using Common;
using DevComponents.DotNetBar;
using Frame;
using Parameters;
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace Stock
{
    /// <summary>
    /// 入库单编辑.
    /// </summary>
    public partial class Frm_InOrder_Edit : FrmBaseSizeFrame
    {

        /// <summary>
        ///  编辑控件的状态.
        /// </summary>
        void setControlsReadOnly()
        {
            // Hides the editing inputs and shows read-only text copies in their place, so the
            // order can be viewed but not changed.
            txt_供应商IME.Visible = dtp_交货日期.Visible = dtp_日期.Visible = cb_经办人.Visible = cb_仓库.Visible = false;
            btn_供应商.Visible = btn_审核入库.Visible = btn_删除单据.Visible = false;
            btn_打印入库单.Visible = true;
            dtp_交货日期.Enabled = dtp_日期.Enabled = btn_小资料.Enabled = btn_选择商品.Enabled = cb_备注.Enabled = false;
            txt_日期.Text = dtp_日期.Value.ToString("yyyy-MM-dd HH:mm");
            // A DateTime whose year is 1 is the default, unset value, so the delivery-date text is
            // only filled when a real date was chosen.
            if (dtp_交货日期.Value.Year != 1) { txt_交货日期.Text = dtp_交货日期.Value.ToString("yyyy-MM-dd"); }
            txt_供应商IME.Visible = false;
            dgv_Main.ReadOnly = true;
            dgv_Main.Columns["btn_删除行"].Visible = false;
            dgvToolButton_表格设置.Enabled = false;//仅查看禁用表格设置
            dgv_Main.AllowUserToAddRows = false;
            // Clears the pending recycled items and hides the recycle-bin button, because nothing
            // can be removed in view mode.
            lst_回收项.Clear();
            btn_回收站.Visible = false;
            btn_回收站.Text = "回收站";
        }

        /// <summary>
        /// 设置光标位置.
        /// </summary>
        void SetFirstFocus()
        {
            // The grid is selected before the supplier box, so focus ends on the supplier box
            // unless the order is being edited.
            dgv_Main.Select();
            txt_供应商IME.Select();
            txt_供应商IME.Focus();
            if (_WindowState == "修改")
            {
                dgv_Main.Focus();
                // In edit mode the cursor goes to the 商家编码 cell of the grid's last row, ready for
                // the next item.
                dgv_Main.CurrentCell = dgv_Main.Rows[dgv_Main.RowCount - 1].Cells["商家编码"];
            }
        }

        /// <summary>
        /// 打印.
        /// </summary> 
        private void btn_打印入库单_Click(object sender, EventArgs e)
        {
            // An order with ID 0 is not yet in the database, so it is saved first; a non-empty
            // error string stops printing.
            if (_oPiaoInOrder.订单票ID == 0)
            {
                string err = SavePiaoZhangData(); if (err != "") { MessageBox.Show(err, "提示", MessageBoxButtons.OK, MessageBoxIcon.Stop); return; }
            }
            // Reloads the order by ID so the form and the print both use the stored values.
            o_Piao_In_Order oPiaoOrder = (o_Piao_In_Order)biz_Piao_In_Order.Query_oByID(_oPiaoInOrder.订单票ID.ToString());
            if (null == oPiaoOrder)
            {
                MessageBox.Show("未找到该入库单！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            if (_WindowState == "新增") { _WindowState = "修改"; }
            _oPiaoInOrder = oPiaoOrder;
            Common.Frm_PrintBase frm_Print = new Common.Frm_PrintBase("采购订单", "", Common.printType.其他);
            // The detail rows for the print come from the v_采购订单明细 view, filtered by the order's
            // ID.
            frm_Print.fill_From_DataTable(Frame.Database.base_db.dbFunction.GetDataSet("select * from v_采购订单明细 where 订单票ID = " + _oPiaoInOrder.订单票ID).Tables[0]);
            frm_Print.set_控件赋值("票号", _oPiaoInOrder.票号);
            frm_Print.ShowDialog();
        }

        /// <summary>
        /// 删除单据.
        /// </summary> 
        private void btn_删除单据_Click(object sender, EventArgs e)
        {
            // Only an order whose status is empty or 制单 can be deleted; any other status is shown
            // to the user and deletion stops.
            if (_oPiaoInOrder.状态 != "" && _oPiaoInOrder.状态 != "制单")
            {
                MessageBox.Show(_oPiaoInOrder.状态 + "，不能删除！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            if (MessageBox.Show("确定要删除该单据吗？", "提示", MessageBoxButtons.OKCancel) != DialogResult.OK) { return; }
            // An unsaved order (ID 0) has nothing in the database, so the form only closes; a
            // saved one is deleted first, and any error keeps the form open.
            if (_oPiaoInOrder.订单票ID != 0)
            {
                int imeiDel = _oPiaoInOrder.订单票ID;
                string err = Parameters.CaiGou.采购订单.Delete_采购订单(imeiDel.ToString());
                if (err != "")
                {
                    MessageBox.Show(err, "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                _oPiaoInOrder = null;
            }
            // _isDel is set before Close so that close handling can tell the order was deleted.
            _isDel = true;
            this.Close();
        }

        /// <summary>
        /// 选择供应商.
        /// </summary> 
        private void btn_供应商_Click(object sender, EventArgs e)
        {
            FrmD_ChooseSupplier f = new FrmD_ChooseSupplier();
            // The supplier box text is passed to the dialog; if the dialog is cancelled, that text
            // is selected again for retyping.
            f.sPIM = txt_供应商IME.Text;
            if (f.ShowDialog() != DialogResult.OK)
            {
                txt_供应商IME.SelectAll();
                this.txt_供应商IME.Focus(); return;
            }
            _oSupplier = f.oSupplier;
            this.txt_供应商.Text = _oSupplier.名称;
            this.txt_供应商IME.Text = _oSupplier.拼音码;
            SetSupplierInfo();
            //设置价格，根据折扣核算
            set_重新计算进价();
            cb_经办人.Enabled = true;
            this.cb_经办人.Focus();
        }

        /// <summary>
        /// 当供应商的值变化后重新设置商品价格.
        /// </summary>
        void set_重新计算进价()
        {
            // Without a supplier, or with a discount of 0, prices are left unchanged.
            if (_oSupplier != null && _oSupplier.采购折扣 == 0)
            {
                return;
            }
            if (null == _oSupplier)
            {
                return;
            }
            // A count of 1 or less is treated as nothing to reprice.
            if (dgv_Main.Rows.Count <= 1) { return; }
            if (MessageBox.Show("是否要根据供应商的折扣重新量算价格？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.Cancel) { return; }
            for (int rowIndex = 0; rowIndex < dgv_Main.Rows.Count; rowIndex++)
            {
                if (dgv_Main.Rows[rowIndex].IsNewRow) continue;
                o_Goods oGoods = (o_Goods)biz_Goods.Query_oByID(dgv_Main.Rows[rowIndex].Cells["商品ID"].Value.ToString());
                // Each price starts again from the goods' default price, so applying the discount
                // twice never compounds it.
                set_采购折扣核算进价及金额(rowIndex, oGoods.默认进价);
            }
            set_刷新合计();
        }

        /// <summary>
        /// 根据供应商売售折扣核算出商品的价格
        /// </summary>
        /// <param name="dec_入库价格">原价 将变化后的价格赋值给原价</param>
        void set_采购折扣核算进价及金额(int rowIndex, decimal dec_入库价格)
        {
            decimal jejj, hshj;
            // A discount of 0 counts as 1 (no change). For example, a price of 10 with discount
            // 0.9 and quantity 5 gives 进价 9 and 金额 45.
            decimal discount = _oSupplier.采购折扣 == 0 ? 1 : _oSupplier.采购折扣;
            dec_入库价格 *= discount;
            // An empty quantity cell counts as 0, which gives an amount of 0.
            string strDiaoJiaCount = dgv_Main.Rows[rowIndex].Cells["数量"].Value == null ? "0" : dgv_Main.Rows[rowIndex].Cells["数量"].Value.ToString();
            jejj = Frame.DataType.decimal_from_obj(strDiaoJiaCount);
            hshj = dec_入库价格 * jejj;
            dgv_Main.Rows[rowIndex].Cells["进价"].Value = dec_入库价格;
            dgv_Main.Rows[rowIndex].Cells["金额"].Value = hshj;
        }
    }
}
