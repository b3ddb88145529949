/*
 * Part of the stock inbound-entry edit form: it turns grid rows into inbound ledger records and
 * saves them, fills the current row from a selected goods item, and applies a supplier purchase
 * discount to the price. Add_一行商品 writes the goods columns into the current row. It then fills
 * price, supplier, remark, expiry and batch from a stock record, or for manual entry the default
 * price with an optional discount. saveRow reads the cells, computes the amount and calls Add or
 * Modify depending on editType. It returns an empty string on success or an error message.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Parameters;
using Finance;
using Common;
using Frame;
using DevComponents.DotNetBar.Controls;
namespace Stock
{
    /// <summary>    

    /// 系统功能：库存管理-商品入库   

    /// </summary>
    public partial class Frm_InLib_Edit : FrmBaseSizeFrame
    {

        public Frm_InLib_Edit()
        {
            InitializeComponent();
            deleted_帐 = new System.Collections.ArrayList();
            lst_回收项 = new System.Collections.Generic.List<DataGridViewRow>();

            dgv_Main.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgv_Main.GridColor = Color.FromArgb(198, 223, 254);
        }

        public Parameters.o_Piao_In _oPiaoInA
        {
            get { return _oPiaoIn; }
        }

        private void Frm_InLib_Edit_Load(object sender, EventArgs e)
        {
            ReLoad();
        }

        /// <summary>
        /// 处理一行:增、改
        /// </summary>
        /// <param name="row"></param>
        /// <param name="editType"></param>
        private string saveRow(DataGridViewRow row, string editType)
        {
            // Builds the ledger record from the row; ID and text cells go through getCellText so
            // blank cells read as empty strings, while the numeric cells are converted from their
            // raw values.
            Parameters.o_Zhang_In oZhang = new Parameters.o_Zhang_In();
            oZhang.入库帐ID = Frame.DataType.int_from_obj(getCellText(row.Cells["入库帐ID"]));
            oZhang.入库票ID = Frame.DataType.int_from_obj(getCellText(row.Cells["入库票ID"]));
            oZhang.商品ID = Frame.DataType.int_from_obj(getCellText(row.Cells["商品ID"]));
            oZhang.序号 = Frame.DataType.int_from_obj(getCellText(row.Cells["序号"]));
            oZhang.数量 = Frame.DataType.decimal_from_obj(row.Cells["数量"].Value);
            oZhang.进价 = Frame.DataType.decimal_from_obj(row.Cells["进价"].Value);
            // The amount is recomputed from price times quantity instead of being read from the 金额
            // cell, rounded to two decimals; for example 3.333 × 3 = 9.999 becomes 10.00.
            oZhang.金额 = Math.Round(oZhang.进价 * oZhang.数量, 2);
            oZhang.副数量 = Frame.DataType.decimal_from_obj(row.Cells["副数量"].Value);
            oZhang.帐供应商ID = Frame.DataType.int_from_obj(getCellText(row.Cells["帐供应商ID"]));
            oZhang.批号 = getCellText(row.Cells["批号"]);
            oZhang.序列号 = getCellText(row.Cells["序列号"]);
            oZhang.帐备注 = getCellText(row.Cells["备注"]);
            oZhang.时间 = DateTime.Now;
            // Expiry is optional: an empty cell leaves it unset, and a value that cannot be parsed
            // ends the save with an error message before any database call.
            string s = Convert.ToString(row.Cells["有效期"].Value);
            if (s != "")
            {
                try
                {
                    oZhang.有效期 = Convert.ToDateTime(s);
                }
                catch
                {
                    return "写入帐目表有效期=" + s + " 时出错。";
                }
            }
            Boolean b = false;

            // For INSERT the ID returned by Add is written back into the row's 入库帐ID cell; if Add
            // fails, the error is returned before the row is marked as saved.
            if (editType == "INSERT")
            {
                int newID = 0;
                b = Parameters.biz_Zhang_In.Add(oZhang, ref newID);
                row.Cells["入库帐ID"].Value = newID;
                if (b == false) return "失败!(执行Add_NowLib())";
            }
            if (editType == "UPDATE")
            {
                b = Parameters.biz_Zhang_In.Modify(oZhang);
            }
            // An editType other than INSERT or UPDATE makes no database call but still marks the
            // row SAVED.
            row.Cells["要保存吗"].Value = "SAVED";

            return "";
        }

        /// <summary>
        /// 得到Cell的文本
        /// </summary>
        /// <param name="cell"></param>
        /// <returns></returns>
        private string getCellText(DataGridViewCell cell)
        {
            // A null cell or a null value gives an empty string instead of throwing.
            if (cell == null) return "";
            if (cell.Value == null) return "";
            return cell.Value.ToString();
        }

        /// <summary>
        /// 在表格当前行写入一个商品
        /// </summary>
        public void Add_一行商品(Parameters.o_Goods oGoods, o_NowLib oNowLib)
        {
            if (oGoods == null) return;

            // On the grid's placeholder new row, a real row is added and the cursor is moved to
            // it; the new row is at RowCount − 2 because the placeholder stays last.
            if (dgv_Main.CurrentRow.IsNewRow)
            {
                dgv_Main.Rows.Add();
                dgv_Main.CurrentCell = dgv_Main.Rows[dgv_Main.RowCount - 2].Cells["商家编码"];
            }

            Set_商品列(dgv_Main.CurrentRow, oGoods);
            dgv_Main.CurrentRow.Cells["备注"].Value = "";

            // For order acceptance, purchase and return entries, the stock record supplies price,
            // supplier, remark, expiry and batch; without one, only the goods columns and the
            // cleared remark are set.
            if (_PiaoType == "订单验收" || _PiaoType == "采购入库" || _PiaoType == "退货入库")
            {
                if (oNowLib == null) return;

                dgv_Main.CurrentRow.Cells["进价"].Value = oNowLib.进价;
                dgv_Main.CurrentRow.Cells["帐供应商ID"].Value = oNowLib.供应商ID;
                dgv_Main.CurrentRow.Cells["备注"].Value = oNowLib.备注;
                // DateTime.MinValue means the expiry is unset, so the expiry cell is left as it
                // is.
                if (oNowLib.有效期 != DateTime.MinValue)
                {
                    dgv_Main.CurrentRow.Cells["有效期"].Value = oNowLib.有效期;
                }
                dgv_Main.CurrentRow.Cells["批号"].Value = oNowLib.批号;
            }
            else if (_PiaoType == "手工入库")
            {
                dgv_Main.CurrentRow.Cells["进价"].Value = oGoods.默认进价;
                // Manual entry starts from the goods' default price and applies the discount only
                // when a supplier is set and its discount is nonzero.
                if (_oSupplier != null && _oSupplier.采购折扣 != 0)
                {
                    set_采购折扣核算进价及金额(dgv_Main.CurrentRow.Index, oGoods.默认进价);
                }
            }
        }

        #region     折扣核算进价及金额
        private void set_采购折扣核算进价及金额(int rowIndex, decimal dec_入库价格)
        {
            decimal n供应商折扣;
            // A zero discount counts as 1, which leaves the price unchanged.
            if (_oSupplier.采购折扣 == 0)
            {
                n供应商折扣 = 1;
            }
            else
            {
                n供应商折扣 = _oSupplier.采购折扣;
            }
            dec_入库价格 = dec_入库价格 * n供应商折扣;

            // An empty quantity counts as 1; for example, price 20 with discount 0.9 and no
            // quantity writes price 18 and amount 18.
            string s商品个数;
            if (dgv_Main.Rows[rowIndex].Cells["数量"].Value == null)
            {
                s商品个数 = "1";
            }
            else
            {
                s商品个数 = dgv_Main.Rows[rowIndex].Cells["数量"].Value.ToString();
            }
            decimal n商品个数 = Convert.ToDecimal(s商品个数);
            decimal n金额 = dec_入库价格 * n商品个数;

            dgv_Main.Rows[rowIndex].Cells["进价"].Value = dec_入库价格;
            dgv_Main.Rows[rowIndex].Cells["金额"].Value = n金额;
        }
        #endregion 
    }
}
