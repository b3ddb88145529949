/*
 * Handles the split and merge actions on the stock grid and the query that lists past conversions.
 * The split and merge handlers read the current row's goods ID, store it in the shared field
 * _商品ID, check the stock quantity and the goods record, then open the matching dialog and call
 * RefreshData unless it was cancelled. Refresh_Piao builds one condition string from the date
 * range and an optional name filter. It loads conversion tickets with that string and reuses it
 * against two views. get_帐信息 then fills each ticket row's "before" and "after" columns from those
 * views.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Frame;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

namespace Stock
{
    public partial class Frm_拆分合并 : Frame.FrmBaseFrame
    {
        #region 按钮【拆分】
        /// <summary>
        /// An empty grid, no current row or an ID below 1 returns silently. Only zero stock and a
        /// goods record that fails to load show a message.
        /// </summary>
        private void btn_拆分_Click(object sender, EventArgs e)
        {
            if (dgv_Main.Rows.Count < 1)
            {
                return;
            }

            if (dgv_Main.CurrentRow == null)
            {
                return;
            }

            int int_CardID = Convert.ToInt32(dgv_Main.CurrentRow.Cells["商品ID"].Value);
            if (int_CardID < 1)
            {
                return;
            }
            // The ID is stored before the quantity and goods checks, so the field keeps it even
            // when a later check aborts.
            _商品ID = int_CardID;

            decimal Dec_数量 = Convert.ToDecimal(dgv_Main.CurrentRow.Cells["库存数量"].Value);
            if (Dec_数量 == 0)
            {
                MessageBox.Show("没有要拆分的票据.");
                return;
            }

            Parameters.o_Goods _oGoods = Parameters.biz_Goods.Query_oByID(int_CardID.ToString());
            if (_oGoods == null)
            {
                MessageBox.Show("没有选择要操作的商品.");
                return;
            }

            Common.FrmD_拆分 dlg = new Common.FrmD_拆分();
            dlg._oGoods_当前商品 = _oGoods;

            // Only Cancel skips the reload; any other dialog result refreshes the grid.
            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.Cancel)
            {
                return;
            }

            RefreshData();
        }
        #endregion

        #region 按钮【合并】
        /// <summary>
        /// Mirrors the split handler step for step, differing only in its message text and the
        /// dialog it opens.
        /// </summary>
        private void btn_合并_Click(object sender, EventArgs e)
        {
            if (dgv_Main.Rows.Count < 1)
            {
                return;
            }

            if (dgv_Main.CurrentRow == null)
            {
                return;
            }

            int int_CardID = Convert.ToInt32(dgv_Main.CurrentRow.Cells["商品ID"].Value);
            if (int_CardID < 1)
            {
                return;
            }
            _商品ID = int_CardID;

            decimal Dec_数量 = Convert.ToDecimal(dgv_Main.CurrentRow.Cells["库存数量"].Value);
            if (Dec_数量 == 0)
            {
                MessageBox.Show("没有要拆合并的票据.");
                return;
            }

            Parameters.o_Goods _oGoods = Parameters.biz_Goods.Query_oByID(int_CardID.ToString());

            if (_oGoods == null)
            {
                MessageBox.Show("没有选择要操作的商品.");
                return;
            }

            Common.FrmD_合并 dlg = new Common.FrmD_合并();
            dlg._oGoods_当前商品 = _oGoods;

            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.Cancel)
            {
                return;
            }

            RefreshData();
        }
        #endregion

        #region 按钮【查找】
        private void btn_查找_Click(object sender, EventArgs e)
        {
            Refresh_Piao();
        }
        #endregion

        #region ListView选择发生变化时
        private void Tree_Goods_AfterSelect(object sender, TreeViewEventArgs e)
        {
            Refresh_Piao();
        }

        private void Refresh_Piao()
        {
            string Str_Where = "";
            DataSet ds = null;

            string str_规格 = "";
            string str_单位 = "";
            string str_进价 = "";
            string str_批号 = "";
            string str_数量 = "";
            string str_供应商 = "";

            string str_规格2 = "";
            string str_单位2 = "";
            string str_进价2 = "";
            string str_批号2 = "";
            string str_数量2 = "";
            string str_供应商2 = "";

            string[] Ary_Where = new string[5];

            Parameters.db_Piao_Change objPiao = new Parameters.db_Piao_Change();

            // The five pieces form a date range wrapped in # delimiters. The end value adds one
            // day and subtracts one second, so the chosen end day is included up to 23:59:59.
            Ary_Where[0] = " 日期>=#";
            Ary_Where[1] = dtp_日期._BeginDate.Date.ToString("yyyy-MM-dd HH:mm:ss");
            Ary_Where[2] = "# and 日期<=#";
            Ary_Where[3] = this.dtp_日期._EndDate.Date.AddDays(1).AddSeconds(-1).ToString("yyyy-MM-dd HH:mm:ss");
            Ary_Where[4] = "#";

            Str_Where = string.Concat(Ary_Where);

            if (this.txt_品名或拼音码.Text.Trim() != "")
            {
                // Single quotes are doubled so the typed text stays inside the SQL literal. It
                // matches as a substring of either the name or the pinyin code.
                string str_品名 = this.txt_品名或拼音码.Text.Trim().Replace("'", "''");
                Str_Where = Str_Where + "  and 商品ID IN (SELECT ID FROM tb_Goods WHERE 品名 LIKE '%" + str_品名 + "%'";
                Str_Where = Str_Where + " or 拼音码 like '%" + str_品名 + "%')";
            }

            // The ORDER BY becomes part of Str_Where, so the two view queries below receive it
            // too. Both views must therefore accept 日期, 商品ID and 当前生成批次.
            Str_Where = Str_Where + "  order by 当前生成批次 desc,商品ID";
            ds = objPiao.SelectByCond(Str_Where);
            // A null result clears the grid and the count rather than keeping stale rows.
            if (ds == null)
            {
                this.dgv_票明细.DataSource = null;
                this.txt_拆分票合计.Text = "";
                this.dgvToolButton2.Refresh();
                return;
            }

            this.dgv_票明细.DataSource = ds.Tables[0];

            // Each view is loaded once for all tickets, and each row is matched in memory instead
            // of issuing one query per ticket.
            DataSet ds_关联帐 = Frame.Database.base_db.dbFunction.GetDataSet("select * from view_关联帐信息 where " + Str_Where);
            DataSet ds_转换帐 = Frame.Database.base_db.dbFunction.GetDataSet("select * from view_转换帐信息 where " + Str_Where);

            for (int i = 0; i < this.dgv_票明细.Rows.Count; i++)
            {
                // This ID links a grid row to rows whose ID column matches in both views.
                int int_转换票ID = Convert.ToInt32(this.dgv_票明细.Rows[i].Cells["转换票ID"].Value);

                // The ref strings are reset inside get_帐信息, so values never carry over from the
                // previous grid row.
                get_帐信息(int_转换票ID, ds_关联帐, ref str_规格, ref str_单位, ref str_进价, ref str_批号, ref str_数量, ref str_供应商);
                this.dgv_票明细.Rows[i].Cells["前规格"].Value = str_规格;
                this.dgv_票明细.Rows[i].Cells["前单位"].Value = str_单位;
                this.dgv_票明细.Rows[i].Cells["前批号"].Value = str_批号;
                this.dgv_票明细.Rows[i].Cells["前进价"].Value = str_进价;
                this.dgv_票明细.Rows[i].Cells["前数量"].Value = str_数量;
                this.dgv_票明细.Rows[i].Cells["前供应商"].Value = str_供应商;

                get_帐信息(int_转换票ID, ds_转换帐, ref str_规格2, ref str_单位2, ref str_进价2, ref str_批号2, ref str_数量2, ref str_供应商2);
                this.dgv_票明细.Rows[i].Cells["后规格"].Value = str_规格2;
                this.dgv_票明细.Rows[i].Cells["后单位"].Value = str_单位2;
                this.dgv_票明细.Rows[i].Cells["后批号"].Value = str_批号2;
                this.dgv_票明细.Rows[i].Cells["后进价"].Value = str_进价2;
                this.dgv_票明细.Rows[i].Cells["后数量"].Value = str_数量2;
                this.dgv_票明细.Rows[i].Cells["后供应商"].Value = str_供应商2;
            }

            // The total shown is simply the number of ticket rows.
            this.txt_拆分票合计.Text = string.Format("{0}", this.dgv_票明细.Rows.Count);
            this.dgvToolButton2.Refresh();
        }

        /// <param name="ds_帐信息">账信息</param>
        private void get_帐信息(int int_转换票ID, DataSet ds_帐信息, ref string str_规格, ref string str_单位, ref string str_进价, ref string str_批号, ref string str_数量, ref string str_供应商)
        {
            // With a null dataset or no matching rows, every output stays empty.
            str_规格 = str_单位 = str_进价 = str_批号 = str_数量 = str_供应商 = "";

            if (ds_帐信息 != null)
            {
                DataView dv = new DataView(ds_帐信息.Tables[0]);
                dv.RowFilter = "ID=" + int_转换票ID.ToString();
                dv.Sort = "ID";
                if (dv.Count <= 0)
                {
                    return;
                }

                for (int i = 0; i < dv.Count; i++)
                {
                    // An empty str_数量 marks the first matching row. The format always yields at
                    // least "0", so later rows append after a CRLF and several lots show as
                    // multi-line cells. "#####0.####" keeps up to four decimals and drops trailing
                    // zeros, e.g. 12.5000 becomes "12.5" and 3 becomes "3".
                    if (str_数量 == "")
                    {
                        str_进价 = str_进价 + Convert.ToDecimal(dv[i]["单价"]).ToString("#####0.####");
                        str_批号 = str_批号 + dv[i]["效期"].ToString();
                        str_数量 = str_数量 + Convert.ToDecimal(dv[i]["数量"]).ToString("#####0.####");
                        str_供应商 = str_供应商 + dv[i]["供应商"].ToString();
                    }
                    else
                    {
                        str_进价 = string.Concat(str_进价, "\r\n", Convert.ToDecimal(dv[i]["单价"]).ToString("#####0.####"));
                        str_批号 = string.Concat(str_批号, "\r\n", dv[i]["效期"].ToString());
                        str_数量 = string.Concat(str_数量, "\r\n", Convert.ToDecimal(dv[i]["数量"]).ToString("#####0.####"));
                        str_供应商 = string.Concat(str_供应商, "\r\n", dv[i]["供应商"].ToString());
                    }
                }

                // Unit and spec come from the first matching row only, unlike the per-row price,
                // expiry, quantity and supplier lists.
                str_单位 = str_单位 + dv[0]["单位"].ToString();
                str_规格 = str_规格 + dv[0]["规格"].ToString();
            }
        }
        #endregion

        #region 复选框【只显示有上下级单位的】
        private void chk_只显示有上下级单位的_CheckedChanged(object sender, EventArgs e)
        {
            // Clicking btn_查询 reruns that button's query with the new checkbox state; it is not
            // the 查找 ticket query.
            btn_查询.PerformClick();
        }
        #endregion

        #region 标签Tab改变时
        private void tabControl_Main_SelectedTabChanged(object sender, TabStripTabChangedEventArgs e)
        {
            // Switching to the query tab loads tickets only when the grid is empty, so existing
            // results are not reloaded.
            if (this.tabControl_Main.SelectedTab == this.tabItem_拆分合并查询)
            {
                if (this.dgv_票明细.Rows.Count < 1)
                {
                    btn_查找.PerformClick();
                }
            }
        }
        #endregion
    }
}
