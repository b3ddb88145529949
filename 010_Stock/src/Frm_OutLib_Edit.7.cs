/*
 * Drives the goods context menu of the dgv_Main grid and switches a row between gift and non-gift
 * pricing. The menu's Opening handler cancels it for an empty grid or an unusable current row,
 * otherwise choosing how the price menu shows from the row's flags. The button and right-click
 * handlers open that same menu for the current row. Setting or clearing the gift flag rewrites the
 * row's user price and its 票结价 and 销售总价 cells; the click handlers then refresh totals and log the
 * action.
 */
using System;
using System.Windows.Forms;
using Parameters;
using Frame;
using DevComponents.DotNetBar;
using Finance;
using RightManage;
namespace Stock
{
    public partial class Frm_OutLib_Edit : FrmBaseSizeFrame
    {
        private void contextMenuStrip_设置赠品_Opening(object sender,System.ComponentModel.CancelEventArgs e)
        {
            // The menu is cancelled for an empty grid, no current row, the new row, or a goods id
            // below 1; a null id converts to 0 and also cancels.
            if (dgv_Main.RowCount < 1)
            {
                e.Cancel = true;
                return;
            }
            if (dgv_Main.CurrentRow == null)
            {
                e.Cancel = true;
                return;
            }
            if (dgv_Main.CurrentRow.IsNewRow)
            {
                e.Cancel = true;
                return;
            }
            if (Convert.ToInt32(dgv_Main.CurrentRow.Cells[系统参数.Type_Table_StockInfo_销售出库采购入库查询无辅助列[0]].Value) < 1)
            {
                e.Cancel = true;
                return;
            }
            // A non-empty first auxiliary column hides the price menu, as does integration being
            // switched off.
            if (dgv_Main.CurrentRow.Cells[系统参数.Type_销售出库采购入库辅助列[0]].Value.ToString() != "")
            {
                RefreshMenu_选择价格菜单(Type_显示状态.不显示);
                return;
            }
            if (!Frame.global_Set.UseIntegration)
            {
                RefreshMenu_选择价格菜单(Type_显示状态.不显示);
                return;
            }
            // Column 5 holds the gift flag: 1 shows the price menu disabled, any other value shows
            // it enabled.
            switch (Convert.ToInt32(dgv_Main.CurrentRow.Cells[系统参数.Type_Table_StockInfo_销售出库采购入库查询无辅助列[5]].Value))
            {
                case 1:
                    RefreshMenu_选择价格菜单(Type_显示状态.显示不可用);
                    return;
                default:
                    RefreshMenu_选择价格菜单(Type_显示状态.显示可用);
                    return;
            }
        }

        /// <summary>
        /// Joins, with no separator, the serial values of every other row whose goods id matches
        /// the current row's, skipping the new row and empty serials; for example "A1" and "B2"
        /// give "A1B2", and no match gives "".
        /// </summary>
        public string get_同商品序列号()
        {
            string sSerialID = "";
            for (int i = 0; i < dgv_Main.Rows.Count; i++)
            {
                if (dgv_Main.Rows[i].IsNewRow)
                    continue;
                if (dgv_Main.Rows[i].Index == dgv_Main.CurrentRow.Index)
                    continue;
                if (dgv_Main.CurrentRow.Cells[系统参数.Type_Table_StockInfo_销售出库采购入库查询无辅助列[0]].Value == null)
                    continue;
                if (dgv_Main.Rows[i].Cells[系统参数.Type_Table_StockInfo_销售出库采购入库查询无辅助列[0]].Value.ToString() != dgv_Main.CurrentRow.Cells[系统参数.Type_Table_StockInfo_销售出库采购入库查询无辅助列[0]].Value.ToString())
                    continue;
                if (dgv_Main.Rows[i].Cells[系统参数.Type_销售出库采购入库辅助列[1]].Value == null)
                    continue;
                if (dgv_Main.Rows[i].Cells[系统参数.Type_销售出库采购入库辅助列[1]].Value.ToString() == "")
                    continue;
                sSerialID += dgv_Main.Rows[i].Cells[系统参数.Type_销售出库采购入库辅助列[1]].Value.ToString();
            }
            return sSerialID;
        }

        private void btn_商品菜单_Click(object sender, System.EventArgs e)
        {
            if (dgv_Main.RowCount < 1)
                return;
            if (dgv_Main.CurrentRow == null)
                return;
            if (dgv_Main.CurrentRow.IsNewRow)
                return;
            if (Convert.ToInt32(dgv_Main.CurrentRow.Cells[系统参数.Type_Table_StockInfo_销售出库采购入库查询无辅助列[0]].Value) > 0)
            {
                // The offsets align the menu's right edge with the button's right edge and put its
                // bottom at the button's top; a 200-wide menu over an 80-wide button gives x =
                // -120.
                this.contextMenuStrip_商品菜单.Show(btn_商品菜单, new System.Drawing.Point(-(contextMenuStrip_商品菜单.Width - btn_商品菜单.Width), -contextMenuStrip_商品菜单.Height));
                return;
            }
        }

        private void dgv_Main_CellMouseDown(object sender, System.Windows.Forms.DataGridViewCellMouseEventArgs e)
        {
            // A right-click first moves the current cell to the clicked visible cell, so the menu
            // acts on the clicked row; any failure here is ignored.
            if ((e.Button == MouseButtons.Right) && (e.RowIndex >= 0))
            {
                try
                {
                    if (dgv_Main.Rows[e.RowIndex].Cells[e.ColumnIndex].Visible)
                        dgv_Main.CurrentCell = dgv_Main.Rows[e.RowIndex].Cells[e.ColumnIndex];
                }
                catch (Exception)
                {
                }
            }
            // Header clicks carry index -1 and so open no menu.
            if ((e.Button == MouseButtons.Right) && (e.ColumnIndex >= 0) && (e.RowIndex >= 0))
            {
                this.contextMenuStrip_商品菜单.Show(MousePosition.X, MousePosition.Y);
                return;
            }
        }

        private void ToolStripMenuItem_赠品_Click(object sender, System.EventArgs e)
        {
            // The gift flag and prices change before totals are refreshed, so the totals use the
            // new values.
            goodsPriceFor_赠品设置(true);
            set_刷新合计();
            Write_用户操作("设置赠品");
            
        }

        private void ToolStripMenuItem_非赠品_Click(object sender, System.EventArgs e)
        {
            Write_用户操作("取消赠品");
            goodsPriceFor_赠品设置(false);
            set_刷新合计();
        }

        private void goodsPriceFor_赠品设置(bool Is_赠品)
        {
            if (dgv_Main.CurrentRow == null)
                return;
            if (dgv_Main.CurrentRow.IsNewRow)
                return;
            if (Convert.ToInt32(dgv_Main.CurrentRow.Cells[系统参数.Type_Table_StockInfo_销售出库采购入库查询无辅助列[0]].Value) == 0)
                return;
            // Returns when the row's flag already matches the request (1 means gift), so repeated
            // clicks change nothing.
            if (Is_赠品 == (Convert.ToInt32(dgv_Main.CurrentRow.Cells[系统参数.Type_Table_StockInfo_销售出库采购入库查询无辅助列[5]].Value) == 1))
                return;
            // Commits any pending cell edit before the cells are overwritten.
            dgv_Main.EndEdit();
            if (Is_赠品)
            {
                dgv_Main.CurrentRow.Cells[普通列ID.价用户价.ToString()].Value = 0;
            }
            else
            {
                int iGoodsId = Convert.ToInt32(dgv_Main.CurrentRow.Cells[系统参数.Type_Table_StockInfo_销售出库采购入库查询无辅助列[0]].Value);
                // With no customer set, the user price keeps its current value while the flag is
                // still cleared.
                if (_oCustomer != null)
                {
                    int iCustomerId = _oCustomer.顾客ID;
                    // The price comes from the customer and goods ids and is rounded to 4
                    // decimals.
                    decimal dUserPrice = Parameters.ShangPin.售价.Compute_销售价格(iCustomerId.ToString(), iGoodsId.ToString());
                    dUserPrice = Math.Round(dUserPrice, 4);
                    dgv_Main.CurrentRow.Cells[普通列ID.价用户价.ToString()].Value = dUserPrice;
                }
            }
            dgv_Main.CurrentRow.Cells[系统参数.Type_Table_StockInfo_销售出库采购入库查询无辅助列[5]].Value = Is_赠品 ? 1 : 0;
            dgv_Main.Refresh();
            int iColumnIndex = dgv_Main.CurrentCell.ColumnIndex;
            if (dgv_Main.CurrentRow.Cells[普通列ID.价单价.ToString()].Visible)
                dgv_Main.CurrentCell = dgv_Main.CurrentRow.Cells[普通列ID.价单价.ToString()];
            if (dgv_Main.CurrentRow.Cells[iColumnIndex].Visible)
                dgv_Main.CurrentCell = dgv_Main.CurrentRow.Cells[iColumnIndex];
            decimal isalePrice = Math.Round(Convert.ToDecimal(dgv_Main.CurrentRow.Cells[普通列ID.价用户价.ToString()].Value), 4);
            decimal iStockInfoValue = Convert.ToDecimal(dgv_Main.CurrentRow.Cells[系统参数.Type_Table_StockInfo_销售出库采购入库查询无辅助列[4]].Value);
            // 票结价 is the user price times the column 4 value, rounded to 2 places; 12.3456 × 3 =
            // 37.0368 gives 37.04.
            dgv_Main.CurrentRow.Cells[普通列ID.票结价.ToString()].Value = Math.Round(isalePrice * iStockInfoValue, 2);
            decimal iSaleCount = Convert.ToDecimal(dgv_Main.CurrentRow.Cells[普通列ID.销售数量.ToString()].Value.ToString());
            // A negative quantity gives a total of 0; price 2.5 and quantity 4 give 10, and a gift
            // row's zero price gives 0.
            dgv_Main.CurrentRow.Cells[普通列ID.销售总价.ToString()].Value = iSaleCount < new Decimal(0) ? new Decimal(0) : isalePrice * iSaleCount;
            setRedColorRow_赠品();
        }
    }
}
