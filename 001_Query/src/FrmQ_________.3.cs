/*
 * Builds the goods purchase-and-sales report: the goods list is filtered by the shared condition
 * plus the code box, and the main grid gets running balances per goods. The balance pass reads
 * opening figures from records dated before the begin date, narrowed by the category in
 * _oGoodsType and, in per-goods mode, by the goods chosen in the list. It then adds each grid row
 * onto those figures. The tree, radio button and query button set these filters or call
 * RefreshData, and printing sends _dt, which the balance pass keeps in step with the grid.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Parameters;
using Common;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using Frame;

namespace Query
{
    public partial class FrmQ_商品进销情况报表 : FrmBaseFrame
    {
        private void refresh_商品列表()
        {
            DataSet dataSet;

            string cond = this.getCond();
            if (txt_编码.Text != "")
            {
                // Doubling single quotes keeps the typed text inside the SQL string literal.
                string code = txt_编码.Text.Replace("'", "''");
                cond += string.Format("  and   ( ( ( b.spdm like '{0}' ) or ( b.spmc like '{0}' ) or ( b.hzjc like '{0}' ) or ( ( b.pym like '{0}' ) or ( b.pym like '{1}' )))) and spsx = '商品' ", code, code);
            }

            dataSet = new db_Goods().Select_商品进销情况报表_商品列表(cond);

            // A null result from the query clears the grid instead of throwing.
            dgv_商品列表.DataSource = dataSet == null ? null : (DataTable)dataSet.Tables[0];
        }

        /// <summary>
        /// When Is_计算全部行 is false, only rows with index 0 through 50 are computed, which is 51 rows
        /// at most.
        /// </summary>
        private void refresh_dgv结余库存(bool Is_计算全部行)
        {
            string sql = "";
            DataSet dataSet;
            string GoodsID_上一行 = "";
            string GoodsID_表单 = "";
            decimal decimal结余数量 = 0;
            decimal decimal结余金额 = 0;
            decimal decimal结余成本 = 0;

            DataView dataView_商品资料 = null;

            if (dgv_Main.RowCount == 0)
            {
                return;
            }

            // Reset on every call, so outside per-goods mode the opening query covers the whole
            // category and not a goods picked earlier.
            _oGoods = null;
            if (rb_商品统计.Checked && dgv_商品列表.CurrentRow != null)
            {
                _oGoods = biz_Goods.Query_oByID(dgv_商品列表.CurrentRow.Cells["GoodsID"].Value.ToString());
            }

            // Only records strictly before the begin date count, so the sums below give the
            // balance at the start of the period.
            sql = " and ( a.rq < '" + dtp_日期._BeginDate.ToString("yyyy-MM-dd") + "' )";
            if (_oGoodsType != null)
            {
                sql = sql + " and ( b.lbdm like '" + _oGoodsType.分类编号 + "%' )";
            }
            if ( _oGoods != null  )
            {
                sql = sql + " and a.Goodsid = " + _oGoods.商品ID.ToString();
            }

            dataSet = new db_Goods().SelectInfByCond(sql);

            progressBar.Visible = true;
            progressBar.Maximum = dgv_Main.RowCount;
            progressBar.Value = progressBar.Step = 1;

            for (int index = 0; index < dgv_Main.Rows.Count; ++index)
            {
                DataGridViewRow row = dgv_Main.Rows[index];
                if (row.IsNewRow)
                {
                    continue;
                }
                if (!Is_计算全部行 && index > 50)
                {
                    break;
                }

                GoodsID_表单 = row.Cells["GoodsID"].Value.ToString();
                // Totals restart only when GoodsID differs from the previous row. The grid must
                // therefore be grouped by goods, or a goods appearing again later starts over from
                // its opening balance.
                if (GoodsID_上一行 != GoodsID_表单)
                {
                    GoodsID_上一行 = GoodsID_表单;
                    // With no opening data, every goods starts from zero.
                    if (dataSet == null)
                    {
                        decimal结余数量 = 0;
                        decimal结余金额 = 0;
                        decimal结余成本 = 0;
                    }
                    else
                    {
                        dataView_商品资料 = new DataView(dataSet.Tables[0]);
                        dataView_商品资料.RowFilter = "GoodsID = " + GoodsID_表单;
                        dataView_商品资料.Sort = "GoodsID";
                        // Example: opening records with inbound 10 and outbound 4 give 6; a first
                        // row with inbound 5 and outbound 2 then shows 9.
                        decimal结余数量 = CommFun.GetSumFromDataTable(dataView_商品资料.ToTable(), "入库数量") - CommFun.GetSumFromDataTable(dataView_商品资料.ToTable(), "出库数量");
                        decimal结余金额 = CommFun.GetSumFromDataTable(dataView_商品资料.ToTable(), "入库金额") - CommFun.GetSumFromDataTable(dataView_商品资料.ToTable(), "出库金额");
                        decimal结余成本 = CommFun.GetSumFromDataTable(dataView_商品资料.ToTable(), "入库成本") - CommFun.GetSumFromDataTable(dataView_商品资料.ToTable(), "出库成本");
                        dataView_商品资料 = null;
                    }
                }

                decimal decimal入库数量 = decimal.Parse(row.Cells["入库数量"].Value.ToString());
                decimal decimal出库数量 = decimal.Parse(row.Cells["出库数量"].Value.ToString());
                decimal结余数量 = decimal结余数量 + decimal入库数量 - decimal出库数量;
                row.Cells["col_结余数量"].Value = decimal结余数量.ToString("0.00");
                // _dt is written at the same index as the grid row, which assumes both hold the
                // same rows in the same order.
                _dt.Rows[index]["结余数量"] = decimal结余数量.ToString("0.00");

                // Cost is only accumulated and stored in _dt when the operator may see purchase
                // price and profit; the grid has no cost column written here.
                if (_IsHave_进价利润查看权)
                {
                    decimal decimal入库成本 = Convert.ToDecimal(row.Cells["入库成本"].Value);
                    decimal decimal出库成本 = Convert.ToDecimal(row.Cells["出库成本"].Value);
                    decimal结余成本 = decimal结余成本 + decimal入库成本 - decimal出库成本;
                    _dt.Rows[index]["结余成本"] = decimal结余成本.ToString("0.00");
                }

                // The amount right is checked again for every row.
                if (biz_Right.os_NowOperatorRights.HaveRight("业务权限", "查看金额"))
                {
                    decimal decimal入库金额 = decimal.Parse(row.Cells["入库金额"].Value.ToString());
                    decimal decimal出库金额 = decimal.Parse(row.Cells["出库金额"].Value.ToString());
                    decimal结余金额 = decimal结余金额 + decimal入库金额 - decimal出库金额;
                    row.Cells["col_结余金额"].Value = decimal结余金额.ToString("0.00");
                    _dt.Rows[index]["结余金额"] = decimal结余金额.ToString("0.00");
                }

                progressBar.PerformStep();
            }

            progressBar.Visible = false;
        }
        
        private void ClearData()
        {
            {
                _oGoodsType = null;
                _oGoods = null;
                txt_合计.Text = "";
                dgv_Main.DataSource = null;
            }
        }


        private void btn_打印_Click(object sender, EventArgs e)
        {
            // Nothing has been queried yet, so there is nothing to print.
            if (_dt == null)
            {
                return;
            }
            this.Cursor = Cursors.WaitCursor;
            Common.Frm_PrintBase frm = new Common.Frm_PrintBase("销售外箱统计报表", "", Common.printType.其他);
            frm.DataSource = _dt;
            // The total is taken from the text box as displayed, not recomputed from _dt.
            frm.SetParameter("总合计", "总合计：" + this.txt_合计.Text);
            frm._IsShowButton = true;
            frm.ShowDialog();
            this.Cursor = Cursors.Default;
        }

        private void btn_查询_Click(object sender, EventArgs e)
        {
            this.RefreshData();
        }

        private void rb_商品统计_CheckedChanged(object sender, EventArgs e)
        {
            // Per-goods mode shows the goods list and splitter, and it empties the code filter.
            if (rb_商品统计.Checked)
            {
                splitter_Left.Visible = true;
                panel5.Visible = true;
                txt_编码.Text = "";
            }
            else
            {
                splitter_Left.Visible = false;
                panel5.Visible = false;
            }
        }

        private void Tree_Goods_明细_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // The root node, or no selection, means no category filter.
            if (Tree_Goods_明细.SelectedNode == null || Tree_Goods_明细.SelectedNode.Level == 0)
            {
                _oGoodsType = null;
            }
            else if (Tree_Goods_明细.SelectedNode.Tag != null)
            {
                // Other nodes carry their category object in Tag, and any node without one also
                // falls back to no filter.
                _oGoodsType = (o_GoodsType)Tree_Goods_明细.SelectedNode.Tag;
            }
            else
            {
                _oGoodsType = null;
            }
            // Each change of category reruns the query at once.
            this.RefreshData();
        }
    }
}
