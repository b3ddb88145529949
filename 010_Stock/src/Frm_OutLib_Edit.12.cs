/*
 * Fills rows of the outbound-stock grid dgv_Main from goods and stock records, and keeps a rolling
 * log of user actions for diagnostics. Both public add methods end in Add_一行商品, which appends a
 * row or overwrites the current one, copies the goods fields, prices the row for _oCustomer, and
 * fills stock fields only when 不计算库存 is 0. Write_用户操作 and return_最近用户操作 share list_用户操作: the first
 * appends timestamped entries, and the second prints them newest first after operator and customer
 * headers.
 */
using System;
using System.Windows.Forms;
using Parameters;
using DevComponents.DotNetBar;

namespace Stock
{
    public partial class Frm_OutLib_Edit : Frame.FrmBaseSizeFrame
    {
        /// <summary>
        /// 添加一行商品
        /// </summary>
        /// <param name="oGoods"></param>
        /// <param name="oNowLib"></param>
        public void Add_一行商品_用商品选择窗口(o_Goods oGoods, o_NowLib oNowLib)
        {
            // Passing no serial record and false means a row is appended only when the current row
            // is the grid's new-row placeholder; otherwise the current row is overwritten.
            Add_一行商品(oGoods, oNowLib, null, false);
        }
        /// <summary>
        /// 通过出厂序列号添加出商品
        /// </summary>
        /// <param name="oNowLib_serial"></param>
        /// <param name="oNowLib"></param>
        /// <returns>若返回的信息不为空表示添加失败，信息为失败原因</returns>
        public string Add_一行商品_用序列号选择商品(o_NowLib_serial oNowLib_serial, o_NowLib oNowLib)
        {
            // Returns an empty string on success; a null serial record or a goods ID that no
            // longer resolves returns a message instead and adds nothing.
            if (oNowLib_serial != null)
            {
                o_Goods oGoods = biz_Goods.Query_oByID(oNowLib_serial.商品ID.ToString());
                if (oGoods != null)
                {
                    // Passing true forces a new row, so each serial lookup adds its own line
                    // instead of overwriting the current one.
                    Add_一行商品(oGoods, oNowLib, oNowLib_serial, true);
                }
                else {
                    return "商品已经被删除！商品ID=" + oNowLib_serial.商品ID.ToString ();
                }
            }
            else
            {
                return "出库库存不存在！";
            }
            return "";
        }

        private void Add_一行商品(o_Goods oGoods, o_NowLib oNowLib, o_NowLib_serial oNowLib_serial, bool is_通过序列号批量新增)
        {
            if (oGoods == null)
            {
                return;
            }
            if (dgv_Main.CurrentRow.IsNewRow || is_通过序列号批量新增)
            {
                dgv_Main.Rows.Add();
                // After Add, the placeholder row is still last, so the added row is at RowCount -
                // 2. For example, 2 data rows plus the placeholder give 3 rows, Add makes 4, and
                // index 2 is selected, so CurrentRow below points at it.
                dgv_Main.CurrentCell = dgv_Main.Rows[dgv_Main.RowCount - 2].Cells["ckh_goodsName"];
            }
            DataGridViewRow dgvr_New = dgv_Main.CurrentRow;
            dgvr_New.Cells["ckh_goodsId"].Value = oGoods.商品ID;
            dgvr_New.Cells["ckh_goodsName"].Value = oGoods.品名;
            dgvr_New.Cells["ckh_goodsModel"].Value = oGoods.规格;
            dgvr_New.Cells["ColZhuChandi"].Value = oGoods.商品备注;
            dgvr_New.Cells["ckh_danwei"].Value = oGoods.单位;
            dgvr_New.Cells["ckh_barCode"].Value = oGoods.条码;
            dgvr_New.Cells["ckh_brand"].Value = oGoods.品牌;
            dgvr_New.Cells["ckh_factory"].Value = oGoods.品牌;
            dgvr_New.Cells["ckh_spec"].Value = oGoods.规格;
            dgvr_New.Cells["ckh_remark"].Value = oGoods.商品备注;
            dgvr_New.Cells["ckh_outSignalPrice"].Value = oGoods.参考售价.ToString("#0.00");//批发价格
            dgvr_New.Cells["ckh_retailPrice"].Value = oGoods.零售价.ToString("#0.00");
            dgvr_New.Cells["ckh_inPrice"].Value = oGoods.默认进价.ToString("#0.00");
            decimal customerPrice = Parameters.ShangPin.售价.Compute_销售价格(_oCustomer.顾客ID.ToString(), oGoods.商品ID.ToString());
            decimal rate;
            // A zero reference price gives rate 1, which avoids dividing by zero; otherwise, for
            // example, a customer price of 90 over a reference of 100 gives 0.9.
            if (oGoods.参考售价 == 0)
                rate = 1;
            else
                rate = customerPrice / oGoods.参考售价;
            // Only the shown customer price is rounded to a whole number; the rate keeps the
            // unrounded value.
            dgvr_New.Cells["ckh_customerPrice"].Value = Math.Round(customerPrice);
            dgvr_New.Cells["ckh_rate"].Value = rate;
            dgvr_New.Cells["ckh_num"].Value = 1;
            dgvr_New.Cells["ckh_number"].Value = oGoods.不计算库存;
            o_GoodsType oGoodsType = biz_GoodsType.Query_oByID(oGoods.分类1ID.ToString());
            if (oGoodsType != null)
            {
                dgvr_New.Cells["ckh_type"].Value = oGoodsType.名称;
            }
            // Any nonzero 不计算库存 skips oNowLib and writes zero or empty placeholders, leaving the
            // serial and expiry cells as they were.
            if (oGoods.不计算库存 == 0)
            {
                dgvr_New.Cells["ckh_outPrice"].Value = oNowLib.进价.ToString("#0.00");//单价
                dgvr_New.Cells["cAdress"].Value = oNowLib.备注;
                // The serial is stored wrapped in commas, for example ",S1,", or as an empty
                // string when there is no serial record.
                dgvr_New.Cells["serial"].Value = oNowLib_serial != null ? "," + oNowLib_serial.序列号 + "," : "";
                dgvr_New.Cells["ckh_dtSC"].Value = oNowLib.入库日期;
                // DateTime.MinValue marks a missing expiry date, and the expiry cell then keeps
                // its previous value.
                if (oNowLib.有效期 != DateTime.MinValue)
                {
                    dgvr_New.Cells["ckh_dtSX"].Value = oNowLib.有效期;
                }
                dgvr_New.Cells["ckh_produceDate"].Value = Convert.ToDateTime(oNowLib.入库日期.ToString()).ToShortDateString();//生产日期
                dgvr_New.Cells["ckh_kuCunID"].Value = oNowLib.库存ID;
            }
            else
            {
                dgvr_New.Cells["ckh_outPrice"].Value = 0;
                dgvr_New.Cells["cAdress"].Value = "";
                dgvr_New.Cells["ckh_dtSC"].Value = 0;
                dgvr_New.Cells["ckh_produceDate"].Value = "";
                dgvr_New.Cells["ckh_kuCunID"].Value = 0;
            }
        }

        /// <summary>
        /// 用户每次操作保存，可以跟随调试日志一起打印
        /// </summary>
        /// <param name="steps"></param>
        private void Write_用户操作(string steps)
        {
            list_用户操作.Add(DateTime.Now.ToString("HH:mm:ss.fff") + steps);
            // Keeps only the latest 100 entries by dropping the oldest from the front.
            if (list_用户操作.Count > 100)
            {
                list_用户操作.RemoveAt(0);
            }
        }
        /// <summary>
        /// 从当前开始，返回最近用户操作
        /// </summary>
        /// <returns></returns>
        private string return_最近用户操作()
        {
            string result = "当前操作人：" + Frame.global_Set.sNowOperatorName + "\r\n";
            if (_oPiaoOut != null)
            {
                result += "当前客户：" + _oPiaoOut.顾客ID + "\r\n";
            }
            result += "商品ID：" + (dgv_Main.Rows.Count - 1) + "\r\n";
            // Walks the list backwards so the newest action is printed first.
            int i = list_用户操作.Count - 1;
            while (i >= 0)
            {
                result += list_用户操作[i] + "\r\n";
                i--;
            }
            return result;
        }
    }
}
