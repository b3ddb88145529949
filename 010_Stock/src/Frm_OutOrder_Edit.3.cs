/*
 * Drives the sales-order edit form's header, customer choice and goods lines. Initialization fills
 * the header controls from the order object, reloading it from the database when editing or
 * viewing, then loads its lines into dgv_Main and refreshes totals. Choosing a customer replaces
 * _oCustomer and its type, reprices the grid rows for that customer, and refreshes the salesperson
 * list. Choosing goods requires a customer with an ID of at least 1 and opens a selection dialog
 * seeded from the current row's barcode. It rejects a product already in the grid and otherwise
 * adds a row.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Windows;
using System.Data.SqlClient;
using Parameters;
using Common;
using DevComponents.DotNetBar;

namespace Stock
{
    public partial class Frm_OutOrder_Edit : Frame.FrmBaseSizeFrame
    {
        #region 初始化通用外观

        string Init初始化通用外观()
        {
            #region 基础资料

            this.dgv_Main.ReadOnly = false;
            this.btn_回收站.Text = "回收站";
            this.dtp_日期.Enabled = true;

            // The 修改 and 只读 modes reload the order before the mirrored text boxes below are
            // filled, so those boxes show stored values; 新增 resets the date, ticket and note
            // fields instead.
            if (_WindowState == "修改" || _WindowState == "只读")
            {
                refresh_票显示();
            }

            if (_WindowState == "新增")
            {
                this.dtp_日期.Value = DateTime.Today;
                this.txt_票号.Text = "新开票";//新开票
                this.cb_备注.Text = "";
                this.txt_备注.Text = "";
            }

            this.txt_业务员.Text = this.cb_业务员.Text;
            this.txt_日期.Text = this.dtp_日期.Value.ToString("yyyy-MM-dd");    //时间
            this.txt_顾客.Text = _oCustomer.顾客名称;
            this.txt_单据号.Text = this._oPiaoOutOrder.票号;

            // DateTime.MinValue marks an order with no delivery date, and then txt_交货日期 keeps
            // whatever text it had.
            if (this._oPiaoOutOrder.交货日期 != DateTime.MinValue)
            {
                this.txt_交货日期.Text = this.dtp_交货日期.Value.ToString("yyyy-MM-dd");    //时间
            }

            // If the lines fail to load, totals are not refreshed; the method returns an empty
            // string either way.
            if (!Read_Zhang_To_Dgv(_oPiaoOutOrder.订单票ID))
            {
                return "";
            }

            set_刷新合计();
            #endregion

            return "";
        }

        void refresh_票显示()
        {
            if (this._oPiaoOutOrder == null)
            {
                return;
            }

            // Single quotes are doubled so the ticket number can sit inside the SQL string
            // literal. If nothing matches, the current object and controls stay as they were.
            o_Piao_Out_Order oPiaoOutOrder = biz_Piao_Out_Order.Query_oByCond("票号='" + this._oPiaoOutOrder.票号.Replace("'", "''") + "'");
            if (oPiaoOutOrder == null)
            {
                return;
            }

            this._oPiaoOutOrder = oPiaoOutOrder;

            this.dtp_日期.Value = this._oPiaoOutOrder.录入日期;
            this.txt_票号.Text = this._oPiaoOutOrder.票号 + "票";
            this.cb_业务员.Text = this._oPiaoOutOrder.经办人;
            this.cb_备注.Text = this._oPiaoOutOrder.备注;
            this.txt_备注.Text = this._oPiaoOutOrder.备注;

            if (this._oPiaoOutOrder.交货日期 != DateTime.MinValue)
            {
                this.dtp_交货日期.Value = this._oPiaoOutOrder.交货日期;
            }
        }

        #endregion

        #region 顾客

        void btn_顾客_Click(object sender, EventArgs e)
        {
            Common.FrmD_ChooseCustomer oFrm = new Common.FrmD_ChooseCustomer();
            oFrm.sPIM = this.txt_顾客IME.Text;

            // On cancel, the pinyin box gets focus with its text selected so the user can type a
            // new search.
            if (oFrm.ShowDialog() != DialogResult.OK)
            {
                this.txt_顾客IME.SelectAll();
                this.txt_顾客IME.Focus();
                return;
            }

            if (oFrm.oCustomer == null)//未找到顾客
            {
                return;
            }

            this._oCustomer = oFrm.oCustomer;//顾客

            //刷新
            if (this._oCustomer.顾客类型ID > 0)
            {
                // A type ID of 0 or less means the customer has no type, so _oCustomerType is
                // cleared.
                this._oCustomerType = biz_CustomerType.Query_oByID(this._oCustomer.顾客类型ID.ToString());
            }
            else
            {
                this._oCustomerType = null;
            }

            this.txt_顾客.Text = this._oCustomer.顾客名称;
            this.txt_顾客IME.Text = this._oCustomer.拼音码;

            // Prices are recomputed here because the sale price computed for each product depends
            // on the selected customer.
            ReCompute_Dgv_Main();

            // Items are refreshed before the default salesperson is applied, and a default ID of 0
            // leaves the current selection unchanged.
            this.cb_业务员.Refresh_Items();//同步数据

            if (this._oCustomer.默认业务员ID != 0)
            {
                this.cb_业务员.SelectedValue = this._oCustomer.默认业务员ID;
            }

            this.cb_业务员.Focus();
        }

        bool ReCompute_Dgv_Main()
        {
            o_Goods oGoods;
            for (int i = 0; i < this.dgv_Main.RowCount; i++)
            {
                // Rows are skipped when they are the new row, have no product ID or one below 1,
                // have a zero price, or the product is no longer found.
                DataGridViewRow r = this.dgv_Main.Rows[i];
                if (r.IsNewRow)
                {
                    continue;
                }

                if (r.Cells["商品ID"].Value == null)
                {
                    continue;
                }

                if (Convert.ToInt32(r.Cells["商品ID"].Value) < 1)
                {
                    continue;
                }

                #region 加权为0时，不计算
                if (Convert.ToDecimal(r.Cells["售价"].Value) == 0)
                {
                    continue;
                }
                #endregion

                oGoods = biz_Goods.Query_oByID(Convert.ToString(r.Cells["商品ID"].Value));
                if (oGoods == null)
                {
                    continue;
                }

                string sCustomer = "";
                if (_oCustomer != null)
                {
                    sCustomer = this._oCustomer.顾客ID.ToString();
                }

                // For example, an old price of 10 and a new price of 12 give a discount of 1.2,
                // and with a quantity of 3 the amount becomes 36.00.
                decimal d_新加权 = Math.Round(Parameters.ShangPin.售价.Compute_销售价格(sCustomer, oGoods.商品ID.ToString()), 2);
                decimal d_实际加权 = Convert.ToDecimal(r.Cells["数量"].Value);
                decimal d_加权 = Convert.ToDecimal(r.Cells["售价"].Value);

                decimal d_折扣;
                if (d_加权 == 0)
                {
                    d_折扣 = 0;
                }
                else
                {
                    d_折扣 = d_新加权 / d_加权;
                }

                // Any ratio above 9999 is stored as 1.
                if (d_折扣 > 9999)
                {
                    d_折扣 = 1;
                }

                r.Cells["折扣"].Value = d_折扣;
                r.Cells["售价"].Value = d_新加权;

                #region 计算合计

                r.Cells["金额"].Value = Math.Round(d_实际加权 * d_新加权, 2);

                #endregion
            }

            return true;
        }

        #endregion

        #region 选择商品

        void btn_选择商品_Click(object sender, EventArgs e)
        {
            string s_商品条码 = "";

            // The current row's barcode becomes the dialog's initial search code; with no current
            // row or no barcode, an empty code is passed.
            if (this.dgv_Main.CurrentRow != null && this.dgv_Main.CurrentRow.Cells["条码"].Value != null)
            {
                s_商品条码 = Convert.ToString(this.dgv_Main.CurrentRow.Cells["条码"].Value);
            }

            SelectGoods(s_商品条码);

            this.set_刷新合计();
        }

        void SelectGoods(string strCode)
        {
            o_Goods oGoods;

            // Goods cannot be picked before a customer is chosen, because the dialog and pricing
            // are tied to the customer ID.
            if (_oCustomer.顾客ID < 1)
            {
                MessageBox.Show("请先选择顾客！");
                return;
            }

            if (this.dgv_Main.CurrentRow == null)
            {
                return;
            }

            // Committing any pending cell edit first lets the dialog and the duplicate check see
            // the grid's latest values.
            this.dgv_Main.EndEdit();

            Common.FrmD_SelectGoodsX oFrm = new Common.FrmD_SelectGoodsX();
            oFrm.set_批量添加(ref dgv_Main, "规格");
            oFrm._IniCode = strCode;
            oFrm.set_窗口功能类型(Common.enum_选择商品类型.销售订单);

            if (_oCustomer != null)
            {
                oFrm.set_顾客ID(_oCustomer.顾客ID);
            }

            if (oFrm.ShowDialog() != DialogResult.OK)
            {
                // Focus moves to a cell only if that cell is visible, because DataGridView refuses
                // a hidden cell as CurrentCell.
                if (this.dgv_Main.CurrentRow.Cells["条码"].Visible)
                {
                    this.dgv_Main.CurrentCell = this.dgv_Main.CurrentRow.Cells["条码"];
                }
            }
            else
            {
                // A product already in the grid is refused with a message, and totals are then not
                // refreshed.
                if (Is_存在商品(oFrm._oGoods.商品ID))
                {
                    MessageBox.Show("该商品已存在！");
                    return;
                }

                oGoods = oFrm._oGoods;

                Add_一行商品(oGoods);

                if (this.dgv_Main.CurrentRow.Cells["数量"].Visible)
                {
                    this.dgv_Main.CurrentCell = this.dgv_Main.CurrentRow.Cells["数量"];
                }
            }

            set_刷新合计();
            this.dgv_Main.Visible = true;
        }

        /// <summary>
        /// A linear scan skips the new row; an empty product cell converts to 0, so it never
        /// matches a real product ID.
        /// </summary>
        bool Is_存在商品(int int_商品ID)
        {
            if (this.dgv_Main.Rows.Count < 1)
            {
                return false;
            }

            foreach (DataGridViewRow r in this.dgv_Main.Rows)
            {
                if (r.IsNewRow)
                {
                    continue;
                }

                if (Convert.ToInt32(r.Cells["商品ID"].Value) == int_商品ID)
                {
                    return true;
                }
            }

            return false;
        }

        void DeleteNullRows()
        {
            // The loop runs backwards so removing a row does not shift rows that have not been
            // visited yet. A null or empty product ID counts as a blank row.
            for (int i = this.dgv_Main.Rows.Count - 1; i >= 0; i--)
            {
                DataGridViewRow r = (DataGridViewRow)this.dgv_Main.Rows[i];
                if (r.IsNewRow)
                {
                    continue;
                }

                if (Convert.ToString(r.Cells["商品ID"].Value) == "")
                {
                    this.dgv_Main.Rows.Remove(r);
                }
            }
        }

        #endregion
    }
}
