/*
 * Computes running stock balances (quantity, cost and amount) for each row of the temporary report
 * table and writes them back as two-decimal strings. Each goods item starts from an opening
 * balance found in historical statistics for the report start date. The balance carries over only
 * between consecutive rows with the same 商品ID and restarts whenever that ID changes. Progress is
 * reported through the background worker as rows are processed.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Common;
using Parameters;
using Frame;


namespace Query
{
    public partial class FrmQ_商品进销情况报表 : Frame.FrmBaseFrame
    {
        /// <summary>
        /// When Is_计算全部行 is false, the method returns after index 50, so at most 51 rows get
        /// balances.
        /// </summary>
        private void do_计算结余数据(bool Is_计算全部行)
        {
            _dsGoods_历史进销数据统计 = null;
            // An empty grid leaves the history cleared and the table untouched.
            if (dgv_Main.RowCount == 0) return;

            _oGoods = null;
            if (rb_商品统计.Checked && dgv_商品列表.CurrentRow != null)
                _oGoods = Parameters.biz_Goods.Query_oByID(dgv_商品列表.CurrentRow.Cells["ID"].Value.ToString());

            string stWhere = "报表类型='" + dtp_日期._BeginDate.ToString("yyyy-MM-dd") + "'";
            if (_oGoodsType != null) stWhere += "And 商品类型ID=" + _oGoodsType.分类ID + " ";
            if (_oGoods != null) stWhere += "And 商品ID=" + _oGoods.商品ID.ToString();

            _dsGoods_历史进销数据统计 = new Parameters.db_Goods().Select_商品进销情况报表_历史进销数据统计(stWhere);

            // Columns are added only when missing, so repeated runs reuse them.
            if (!_dt_临时数据.Columns.Contains("结余数量")) _dt_临时数据.Columns.Add("结余数量");
            if (!_dt_临时数据.Columns.Contains("结余金额")) _dt_临时数据.Columns.Add("结余金额");

            _dtStart_开始循环 = DateTime.Now;

            string stGoodsNumber_上次 = "";
            decimal o结余数量 = 0, o结余金额 = 0, o结余成本 = 0;
            DataTable dt历史数据 = null;
            for (int i = 0; i < _dt_临时数据.Rows.Count; i++)
            {
                if (!Is_计算全部行 && i > 50) return;

                string stGoodsNumber_本次 = _dt_临时数据.Rows[i]["商品ID"].ToString();
                // Example: opening quantity 10, then rows (in 5, out 3) and (in 0, out 4) give 12
                // and then 8.
                if (stGoodsNumber_本次 != stGoodsNumber_上次)
                {
                    stGoodsNumber_上次 = stGoodsNumber_本次;
                    o结余数量 = 0;
                    o结余金额 = 0;
                    o结余成本 = 0;

                    if (_dsGoods_历史进销数据统计 != null)
                    {
                        DataView dv数据 = new DataView(_dsGoods_历史进销数据统计.Tables[0]);
                        dv数据.RowFilter = "商品ID=" + stGoodsNumber_本次;
                        dt历史数据 = dv数据.ToTable();
                        if (dt历史数据.Rows.Count > 0)
                        {
                            // Only the first matching history row is used, with columns 1–3 read
                            // by position; when no row matches, all balances start at zero.
                            o结余数量 = Convert.ToDecimal(dt历史数据.Rows[0][1]);
                            o结余金额 = Convert.ToDecimal(dt历史数据.Rows[0][2]);
                            o结余成本 = Convert.ToDecimal(dt历史数据.Rows[0][3]);
                        }
                    }
                }

                decimal o进货数量 = StrToDecimal(_dt_临时数据.Rows[i]["进货数量"].ToString());
                decimal o销售数量 = StrToDecimal(_dt_临时数据.Rows[i]["销售数量"].ToString());
                o结余数量 = o结余数量 + o进货数量 - o销售数量;
                _dt_临时数据.Rows[i]["结余数量"] = o结余数量.ToString("F2");
                _dt_临时数据.Rows[i]["库存数量"] = o结余数量.ToString("F2");

                // Cost balances are kept only with the purchase-price permission.
                if (_IsHave_进价利润查看权)
                {
                    decimal o进货成本 = Convert.ToDecimal(_dt_临时数据.Rows[i]["成本"]);
                    decimal o销售成本 = Convert.ToDecimal(_dt_临时数据.Rows[i]["销售成本"]);
                    o结余成本 = o结余成本 + o进货成本 - o销售成本;
                    _dt_临时数据.Rows[i]["结余成本"] = o结余成本.ToString("F2");
                }

                // Amount balances are kept only when is_启用序列号 is set.
                if (is_启用序列号)
                {
                    decimal o进货金额 = StrToDecimal(_dt_临时数据.Rows[i]["进货金额"].ToString());
                    decimal o销售金额 = StrToDecimal(_dt_临时数据.Rows[i]["销售金额"].ToString());
                    o结余金额 = o结余金额 + o进货金额 - o销售金额;
                    _dt_临时数据.Rows[i]["结余金额"] = o结余金额.ToString("F2");
                    _dt_临时数据.Rows[i]["库存金额"] = o结余金额.ToString("F2");
                }

                backWork_计算结余数据.ReportProgress(i + 1, "处理中..." + (i + 1).ToString() + "/");
            }
        }

        /// <summary>
        /// Disposes the form's components only on an explicit dispose, not during finalization.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
