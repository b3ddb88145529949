/*
 * Saves, checks, totals and prints an order in the order-editing window, working on dgv_Main, the
 * header controls and _oPiaoOutOrder. SavePiaoZhangData copies the header and grid totals into the
 * order, saves it, and on success marks every line "修改". set_刷新合计 recomputes each line's 金额 and
 * the footer after every cell edit. check_ZhangInfo and Check出库单库存 validate lines and stock, and
 * Select_订单明细 reads the lines with a parameterised query for Print_销售订单. Most grid and header
 * handlers are empty; a few copy header values into their text fields.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Parameters;

namespace Stock
{
    // Members of the sales-order window that its pieces call and no piece defined (written from their callers).
    public partial class Frm_OutOrder_Edit : Frame.FrmBaseSizeFrame
    {
        /// <summary>Writes the header from the window into the order and saves order and lines; "" = saved.</summary>
        private string SavePiaoZhangData()
        {
            // Commits a cell still being edited so its value is counted below.
            this.dgv_Main.EndEdit();
            // Empty rows are dropped before the lines are counted and summed.
            DeleteNullRows();
            // No chosen customer is stored as 0.
            _oPiaoOutOrder.顾客ID = _oCustomer == null ? 0 : _oCustomer.顾客ID;
            _oPiaoOutOrder.录入日期 = this.dtp_日期.Value;
            _oPiaoOutOrder.交货日期 = this.dtp_交货日期.Value;
            _oPiaoOutOrder.经办人 = this.cb_业务员.Text;
            _oPiaoOutOrder.备注 = this.cb_备注.Text;
            _oPiaoOutOrder.操作员 = Frame.global_Set.sNowOperatorName;
            // Rows.Count includes the new-row placeholder when users may add rows; 3 lines plus
            // the placeholder gives 4 - 1 = 3.
            _oPiaoOutOrder.品种数 = this.dgv_Main.Rows.Count - (this.dgv_Main.AllowUserToAddRows ? 1 : 0);
            _oPiaoOutOrder.订单金额 = Frame.CommFun.GetSumFrom_Dgv(this.dgv_Main, "金额");
            // An existing status is kept; only a blank one becomes 草稿.
            if (string.IsNullOrEmpty(_oPiaoOutOrder.状态)) _oPiaoOutOrder.状态 = "草稿";
            // An ID of 0 saves as 新增, any other as 修改; "" means the save succeeded.
            string s = Save_PiaoZhang_销售订单(_oPiaoOutOrder, _oPiaoOutOrder.订单票ID == 0 ? "新增" : "修改");
            if (s == "")
            {
                // _PiaoOutID is read from the order after the save call.
                _PiaoOutID = _oPiaoOutOrder.订单票ID.ToString();
                foreach (DataGridViewRow r in this.dgv_Main.Rows)
                    if (!r.IsNewRow) r.Cells["要保存吗"].Value = "修改";
            }
            return s;
        }

        /// <summary>"正常" when every line has goods and a quantity above 0, else what is wrong.</summary>
        private string check_ZhangInfo()
        {
            // Counts real lines so an empty grid can be told apart from a valid one.
            int n = 0;
            foreach (DataGridViewRow r in this.dgv_Main.Rows)
            {
                if (r.IsNewRow) continue;
                n++;
                // Stops at the first bad row and reports it 1-based: row index 0 gives "第1行没有商品".
                if (Convert.ToString(r.Cells["商品ID"].Value) == "") return "第" + (r.Index + 1) + "行没有商品";
                // An empty quantity counts as 0 and fails.
                if (Convert.ToDecimal(r.Cells["数量"].Value ?? 0) <= 0) return "第" + (r.Index + 1) + "行数量必须大于0";
            }
            // Success is "正常" here, not "" as in SavePiaoZhangData.
            return n == 0 ? "没有商品" : "正常";
        }

        /// <summary>The document number of a new order: DD, the date and the order ID.</summary>
        private bool Save_单据号(o_Piao_Out_Order o)
        {
            // An order that already has a number keeps it, and nothing is written.
            if (!string.IsNullOrEmpty(o.票号)) return true;
            // For order ID 57 this gives "DD", the eight-digit date, "-", then 57.
            o.票号 = "DD" + DateTime.Now.ToString("yyyyMMdd") + "-" + o.订单票ID;
            // Passes the column name 票号 to Update and returns its result.
            return new db_Piao_Out_Order().Update(o, "票号");
        }

        /// <summary>Lines of the order asking for more than the stock holds (商品ID, 品名, 数量, 库存数量).</summary>
        private DataSet Check出库单库存(int 订单票ID)
        {
            // Shortfall rows: goods ID, name, ordered quantity and quantity in stock.
            DataTable t = new DataTable();
            t.Columns.Add("商品ID", typeof(int));
            t.Columns.Add("品名", typeof(string));
            t.Columns.Add("数量", typeof(decimal));
            t.Columns.Add("库存数量", typeof(decimal));
            os_Zhang_Out_Order os = biz_Zhang_Out_Order.Query_osByCond(" where 订单票ID=" + 订单票ID);
            if (os != null)
                foreach (o_Zhang_Out_Order z in os.objs)
                {
                    // Stock quantity for this goods ID from NowLib.
                    decimal 库存 = biz_NowLib.QueryShuLiang_ByCond(" and NowLib.商品ID = " + z.商品ID);
                    // Only quantities above stock are listed: 5 ordered against 5 in stock passes,
                    // while 6 against 5 is added.
                    if (z.数量 <= 库存) continue;
                    // A goods ID that no longer resolves gets a blank name.
                    o_Goods g = biz_Goods.Query_oByID(z.商品ID.ToString());
                    t.Rows.Add(z.商品ID, g == null ? "" : g.品名, z.数量, 库存);
                }
            // Always returns one table, which is empty when nothing is short.
            DataSet ds = new DataSet();
            ds.Tables.Add(t);
            return ds;
        }

        /// <summary>Sums quantity and amount of the lines into the footer.</summary>
        private void set_刷新合计()
        {
            decimal 数量 = 0, 金额 = 0;
            int 品种 = 0;
            foreach (DataGridViewRow r in this.dgv_Main.Rows)
            {
                // The placeholder row and rows without goods count toward no total.
                if (r.IsNewRow || Convert.ToString(r.Cells["商品ID"].Value) == "") continue;
                decimal q = Convert.ToDecimal(r.Cells["数量"].Value ?? 0), p = Convert.ToDecimal(r.Cells["售价"].Value ?? 0);
                // Each line amount is rounded to 2 places, and the footer sums the rounded
                // amounts: 3 × 1.333 = 3.999 becomes 4.00.
                r.Cells["金额"].Value = Math.Round(q * p, 2);
                数量 += q;
                金额 += Math.Round(q * p, 2);
                品种++;
            }
            // "0.##" drops trailing zeros, so 2.50 shows as "2.5".
            this.txt_数量.Text = 数量.ToString("0.##");
            this.txt_销售金额.Text = 金额.ToString("0.00");
            this.txt_品种.Text = 品种.ToString();
        }

        private void setControlsReadOnly()
        {
            // Locks the grid and every header and action control used for editing.
            this.dgv_Main.ReadOnly = true;
            this.btn_选择商品.Enabled = false;
            this.btn_顾客.Enabled = false;
            this.btn_删除单据.Enabled = false;
            this.btn_销售收款.Enabled = false;
            this.dtp_日期.Enabled = false;
            this.dtp_交货日期.Enabled = false;
            this.cb_业务员.Enabled = false;
            this.cb_备注.Enabled = false;
        }

        /// <summary>The order's lines as the window and its print read them (view_Zhang_Out_Order), the ID passed as a
        /// parameter; null when there are none, as DBConnect.GetDataSet gives it.</summary>
        private static DataSet Select_订单明细(int 订单票ID)
        {
            Frame.Database.DBConnect db = Frame.Database.base_db.dbFunction;
            // Returns null if the connection cannot be set up.
            if (!db.IniConnect(db.conMsg)) return null;
            IDbCommand cmd = db.iMakeCommand();
            cmd.Connection = db.DbConnect1;
            // The order ID is passed as the @id parameter, not written into the text.
            cmd.CommandText = "select * from view_Zhang_Out_Order where 订单票ID = @id";
            IDbDataParameter p = cmd.CreateParameter();
            p.ParameterName = "@id";
            p.Value = 订单票ID;
            cmd.Parameters.Add(p);
            IDbDataAdapter da = db.iMakeAdapter();
            da.SelectCommand = cmd;
            DataSet ds = new DataSet();
            da.Fill(ds);
            // A result with no rows gives null rather than an empty DataSet.
            return ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0 ? ds : null;
        }

        /// <summary>Prints the order through the report window (template Report\销售订单.grf).</summary>
        private void Print_销售订单(string 订单票ID)
        {
            Common.Frm_PrintBase frm = new Common.Frm_PrintBase("销售订单", "", Common.printType.其他);
            frm.fill_From_DataTable(Select_订单明细(Convert.ToInt32(订单票ID)).Tables[0]);
            frm.set_控件赋值("票号", _oPiaoOutOrder.票号);
            frm.set_控件赋值("顾客", _oCustomer == null ? "" : _oCustomer.顾客名称);
            frm.ShowDialog();
        }

        // Grid and header events the designer part wires.
        private void dgv_Main_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            DataGridViewRow r = this.dgv_Main.Rows[e.RowIndex];
            // Only a line marked "无" becomes "修改"; other marks are left alone.
            if (!r.IsNewRow && Convert.ToString(r.Cells["要保存吗"].Value) == "无") r.Cells["要保存吗"].Value = "修改";
            // Totals are recomputed after every finished cell edit.
            set_刷新合计();
        }

        private void dgv_Main_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Ignored until the window reports _IsInitOk, and for the header row (index -1).
            if (_IsInitOk && e.RowIndex >= 0) _iCurrentEditRowIndex = e.RowIndex;
        }

        /// <summary>
        /// These three handlers reposition the goods-picker button when the current cell, the
        /// scroll position or a column width changes.
        /// </summary>
        private void dgv_Main_CellEnter(object sender, DataGridViewCellEventArgs e) { ReSet_btn_选择商品_position(); }
        private void dgv_Main_Scroll(object sender, ScrollEventArgs e) { ReSet_btn_选择商品_position(); }
        private void dgv_Main_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e) { ReSet_btn_选择商品_position(); }
        /// <summary>
        /// Handling the event suppresses the grid's default data-error dialog.
        /// </summary>
        private void dgv_Main_DataError(object sender, DataGridViewDataErrorEventArgs e) { e.Cancel = true; }
        private void dgv_Main_CellLeave(object sender, DataGridViewCellEventArgs e) { }
        private void dgv_Main_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e) { }
        private void dgv_Main_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e) { }
        private void dgv_Main_CellValidated(object sender, DataGridViewCellEventArgs e) { }
        private void dgv_Main_CellValidating(object sender, DataGridViewCellValidatingEventArgs e) { }
        private void btn_选择商品_Enter(object sender, EventArgs e) { }

        private void txt_供应商IME_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the customer search field acts as a click on the customer button.
            if (e.KeyCode == Keys.Enter) btn_顾客.PerformClick();
        }

        private void cb_业务员_SelectedIndexChanged(object sender, EventArgs e) { this.txt_业务员.Text = this.cb_业务员.Text; }
        private void cb_备注_TextChanged(object sender, EventArgs e) { this.txt_备注.Text = this.cb_备注.Text; }
        /// <summary>
        /// Both date mirrors write yyyy-MM-dd.
        /// </summary>
        private void dtp_日期_TextChanged(object sender, EventArgs e) { this.txt_日期.Text = this.dtp_日期.Value.ToString("yyyy-MM-dd"); }
        private void dtp_交货日期_TextChanged(object sender, EventArgs e) { this.txt_交货日期.Text = this.dtp_交货日期.Value.ToString("yyyy-MM-dd"); }
        private void txt_单据号_TextChanged(object sender, EventArgs e) { }
        private void cb_业务员_KeyDown(object sender, KeyEventArgs e) { }
        private void dtp_交货日期_KeyDown(object sender, KeyEventArgs e) { }
        private void txt_单据号_Leave(object sender, EventArgs e) { }
        private void cb_备注_Leave(object sender, EventArgs e) { }
        private void cb_业务员_MouseLeave(object sender, EventArgs e) { }
        private void txt_单据号_MouseLeave(object sender, EventArgs e) { }
        private void cb_备注_MouseLeave(object sender, EventArgs e) { }
        private void dtp_交货日期_MouseLeave(object sender, EventArgs e) { }
        private void dtp_日期_MouseLeave(object sender, EventArgs e) { }
        private void panel_PicTop_MouseLeave(object sender, EventArgs e) { }
        private void lb_单据号_MouseEnter(object sender, EventArgs e) { }
        private void txt_顾客IME_MouseEnter(object sender, EventArgs e) { }
        private void txt_备注_MouseEnter(object sender, EventArgs e) { }
        private void txt_日期_MouseEnter(object sender, EventArgs e) { }
        private void lb_业务员_MouseEnter(object sender, EventArgs e) { }
        private void dtp_交货日期_MouseEnter(object sender, EventArgs e) { }
        private void dtp_日期_MouseEnter(object sender, EventArgs e) { }
        private void btn_从Excel导入_Click(object sender, EventArgs e) { }
        private void btn_回收站_Click(object sender, EventArgs e) { }
    }
}
