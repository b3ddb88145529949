/*
 * Handles a click that turns the first checked audited sales order into a saved sales outbound
 * document. It checks the selection, fixes one warehouse, reads the order lines and the matching
 * stock rows, and builds one outbound line per stock record drawn from. Stock is drawn
 * oldest-first by 入库日期 until each line's quantity is covered. Totals are summed onto the header as
 * lines are added. The header and lines are passed to Create销售出库单, the stored document is read
 * back by its number, and it is opened for editing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using Parameters;
using Frame;
namespace Stock
{
    /// <summary>
    /// 窗口出库单类
    /// </summary>
    public partial class Frm_OutOrder : FrmBaseFrame
    {
        /// <summary>
        /// 新增出库单
        /// </summary>
        /// <param name="sender">调用的控件</param>
        /// <param name="e">传入的事件</param>
        private void btn_新入库票_Click(object sender, EventArgs e)
        {
            int ID;  //对应入库的ID
            o_Piao_Out_Order o_piao_Out_Order;  //出库要参考的入库单
            List<int> 入库仓库id;

            // Stops when the list is empty or nothing is checked.
            if (lstv_已审核.Items.Count < 1 || lstv_已审核.CheckedItems.Count < 1)
            {
                MessageBox.Show("请至少选择一个入库单", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            // Only the first checked item is used, and its Tag holds the ID. Any other checked
            // items are ignored.
            ID = Convert.ToInt32(lstv_已审核.CheckedItems[0].Tag.ToString());
            o_piao_Out_Order = biz_Piao_Out_Order.Query_oByID(ID.ToString());
            if (o_piao_Out_Order == null)
            {
                MessageBox.Show("出库票异常", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            入库仓库id = new List<int>();
            // A nonzero LimitLibID fixes the warehouse. Zero means no fixed warehouse, so the user
            // picks one below.
            if (global_Set.LimitLibID != 0)
                入库仓库id.Add(global_Set.LimitLibID);

            //没有默认仓库时选择仓库
            if (入库仓库id.Count == 0)
            {
                FrmD_选择仓库 frm = new FrmD_选择仓库();
                // Cancelling the dialog, or closing it with no warehouse chosen, stops before
                // anything is built.
                if (frm.ShowDialog() != DialogResult.OK || frm._o_Lib == null)
                    return;
                入库仓库id.Add(frm._o_Lib.仓库ID);
            }

            o_Piao_Out 出库票 = new o_Piao_Out();
            出库票.顾客ID = o_piao_Out_Order.顾客ID;
            出库票.操作员 = global_Set.sNowOperatorName;
            // CK plus the current time to the second as 14 digits. This number is the key used to
            // read the saved document back after creation.
            出库票.票号 = "CK" + DateTime.Now.ToString("yyyyMMddHHmmss");
            出库票.业务员 = o_piao_Out_Order.经办人;
            出库票.票状态 = "销售收款";
            // Counts and money totals start at zero and are accumulated line by line below.
            出库票.品种数 = 0;
            出库票.日期 = DateTime.Now.Date;
            出库票.销售方式 = "销售出库";
            出库票.成本金额 = 0;
            出库票.销售金额 = 0;
            出库票.利润 = 0;
            出库票.时间 = DateTime.Now;
            出库票.订单票ID = o_piao_Out_Order.订单票ID;
            出库票.单据号 = o_piao_Out_Order.票号;
            // At this point the list holds exactly one ID, either the fixed warehouse or the one
            // picked in the dialog.
            if (入库仓库id.Count == 1)
            {
                出库票.仓库ID = 入库仓库id[0];
                出库票.仓库ID = 入库仓库id[0];
            }

            List<o_Zhang_Out> lst出库订单 = new List<o_Zhang_Out>();
            db_Zhang_Out_Order db_订单 = new db_Zhang_Out_Order();
            int 订单ID = o_piao_Out_Order.订单票ID;
            // Reads the order's lines by 订单票ID. If there are none, the handler stops.
            DataSet dts_list_订单 = db_订单.SelectByCond(" where 订单票ID=" + 订单ID);
            if (dts_list_订单 == null || dts_list_订单.Tables[0] == null || dts_list_订单.Tables[0].Rows.Count < 1)
            {
                MessageBox.Show("此订单没有产品入库", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // Number of order lines whose goods keep stock (不计算库存 != 1). Parameters'
            // db_Zhang_Out_Order.Select_非不计库存商品种数 reads tables 订单2/商品2 that the database
            // does not have, so the count is taken here from the order lines just read.
            int 库存产品数 = 0;
            foreach (DataRow dr in dts_list_订单.Tables[0].Rows)
            {
                Parameters.o_Goods g = biz_Goods.Query_oByID(dr["商品ID"].ToString());
                if (g != null && g.不计算库存 != 1)
                    库存产品数++;
            }

            string 产品名称 = "";
            string cpid = "";
            // Joins the warehouse IDs into a comma list for the SQL IN clause. For example, IDs 3
            // and 5 become "3,5" once the trailing comma is trimmed.
            foreach (int item in 入库仓库id)
            {
                cpid = cpid + item + ",";
            }
            cpid = cpid.Trim(',');
            // Loads stock rows for every product on the order within the chosen warehouses. These
            // rows are filtered per product and warehouse in the loop below.
            DataSet dts_订单_表 = new db_NowLib().SelectByCond(" where 商品ID in (select 商品ID from Zhang_Out_Order where 订单票ID=" + o_piao_Out_Order.订单票ID + ") and 仓库ID in (" + cpid + ")");

            // Stock rows are required only when at least one line keeps stock. Orders made up only
            // of 不计算库存 goods go ahead without any.
            if (库存产品数 != 0 && (dts_订单_表 == null || dts_订单_表.Tables.Count == 0 || dts_订单_表.Tables[0].Rows.Count == 0))
            {
                MessageBox.Show("没有可出库的库存", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            foreach (DataRow dr in dts_list_订单.Tables[0].Rows)
            {
                // 数量 is the quantity still to allocate for this line. It shrinks as stock records
                // are drawn.
                decimal 数量 = Convert.ToDecimal(dr["数量"]);
                int 产品ID = Convert.ToInt32(dr["商品ID"].ToString());
                decimal 入库单价 = Convert.ToDecimal(dr["售价"]);
                string 批号 = "";
                Parameters.o_Goods 产品 = biz_Goods.Query_oByID(产品ID.ToString());
                string 产品名字 = 产品 == null ? "" : 产品.品名;
                // A missing product only shows a message, and its line adds nothing.
                if (产品 == null)
                    MessageBox.Show("产品数据异常", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                else if (产品.不计算库存 == 1)
                {
                    // Goods not kept in stock get a single line for the full quantity. Its cost,
                    // warehouse and supplier are read from a newly constructed o_NowLib rather
                    // than from a stock record.
                    o_NowLib o_NowLib_订单 = new o_NowLib();
                    o_Zhang_Out zhang_Out = new o_Zhang_Out();
                    decimal 出库数量 = 数量;
                    zhang_Out.数量 = 出库数量;
                    zhang_Out.进价 = o_NowLib_订单.进价;
                    zhang_Out.卖价 = 入库单价;
                    // For example, 数量 4, 卖价 10 and 进价 6 give 销售金额 40, 成本金额 24 and 利润 16.
                    zhang_Out.销售金额 = zhang_Out.数量 * zhang_Out.卖价;
                    zhang_Out.成本金额 = zhang_Out.数量 * zhang_Out.进价;
                    zhang_Out.利润 = zhang_Out.销售金额 - zhang_Out.成本金额;
                    zhang_Out.仓库ID = o_NowLib_订单.仓库ID;
                    zhang_Out.商品ID = 产品ID;
                    zhang_Out.帐供应商ID = o_NowLib_订单.供应商ID;
                    zhang_Out.批号 = 批号;
                    zhang_Out.时间 = DateTime.Now;
                    出库票.销售金额 = 出库票.销售金额 + zhang_Out.销售金额;
                    出库票.成本金额 = 出库票.成本金额 + zhang_Out.成本金额;
                    出库票.利润 = 出库票.利润 + zhang_Out.利润;
                    // 品种数 counts the lines added to the document, one per stock record drawn
                    // from.
                    出库票.品种数 = 出库票.品种数 + 1;
                    lst出库订单.Add(zhang_Out);
                }
                else
                {
                    foreach (int item in 入库仓库id)
                    {
                        //按仓库取得该产品的库存
                        DataView dv_库存 = dts_订单_表.Tables[0].DefaultView;
                        // Keeps only this product in this warehouse. Sorting by 入库日期 ascending
                        // means the oldest stock is drawn first.
                        dv_库存.RowFilter = "商品ID=" + 产品ID + " and 仓库ID=" + item;
                        dv_库存.Sort = "入库日期";
                        DataTable dt_库存 = dv_库存.ToTable();
                        DataSet dts_仓库 = new DataSet();
                        dts_仓库.Tables.Add(dt_库存);
                        // This warehouse has no stock of the product, so the next warehouse is
                        // tried.
                        if (dts_仓库.Tables[0].Rows.Count == 0)
                            continue;

                        os_NowLib os_库存 = new os_NowLib();
                        os_库存.Mapping(dts_仓库);
                        o_NowLib[] 库存 = os_库存.objs;
                        for (int i = 0; i < 库存.Length; i++)
                        {
                            o_NowLib o_NowLib_订单 = 库存[i];
                            // Records with zero or negative quantity are skipped.
                            if (o_NowLib_订单.数量 <= 0)
                                continue;

                            o_Zhang_Out zhang_Out = new o_Zhang_Out();
                            decimal 出库数量 = 0;
                            // Takes the whole remainder when the record covers it, otherwise takes
                            // the entire record. For example, needing 10 with records of 4 then 8:
                            // the first gives 4 and leaves 6, the second gives 6 and leaves 0.
                            // That yields two lines and adds 2 to 品种数.
                            if (o_NowLib_订单.数量 >= 数量)
                            {
                                出库数量 = 数量;
                                数量 = 0;
                            }
                            else
                            {
                                //部分出库
                                出库数量 = o_NowLib_订单.数量;
                                数量 = 数量 - 出库数量;
                            }
                            zhang_Out.数量 = 出库数量;
                            zhang_Out.进价 = o_NowLib_订单.进价;
                            zhang_Out.卖价 = 入库单价;
                            zhang_Out.销售金额 = zhang_Out.数量 * zhang_Out.卖价;
                            zhang_Out.成本金额 = zhang_Out.数量 * zhang_Out.进价;
                            zhang_Out.利润 = zhang_Out.销售金额 - zhang_Out.成本金额;
                            zhang_Out.仓库ID = o_NowLib_订单.仓库ID;
                            zhang_Out.商品ID = 产品ID;
                            zhang_Out.帐供应商ID = o_NowLib_订单.供应商ID;
                            zhang_Out.批号 = o_NowLib_订单.批号;
                            zhang_Out.时间 = DateTime.Now;
                            出库票.销售金额 = 出库票.销售金额 + zhang_Out.销售金额;
                            出库票.成本金额 = 出库票.成本金额 + zhang_Out.成本金额;
                            出库票.利润 = 出库票.利润 + zhang_Out.利润;
                            出库票.品种数 = 出库票.品种数 + 1;
                            lst出库订单.Add(zhang_Out);
                            if (数量 <= 0)
                                break;
                        }
                        // Stops scanning warehouses once the line is covered.
                        if (数量 <= 0)
                            break;
                    }
                    // A remainder above zero means a shortage. The product name is collected for
                    // the warning, while the partial lines already added are kept.
                    if (数量 > 0)
                    {
                        产品名称 = 产品名称 + 产品名字 + ",";
                    }
                }
            }

            // Nothing is created when no line was produced at all.
            if (lst出库订单.Count == 0)    //没有合适的产品
            {
                MessageBox.Show("没有产品订单", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            产品名称 = 产品名称.Trim(',');
            if (产品名称 != "")
            {
                // The user can cancel here to abandon the document when some products were short.
                // Nothing has been saved yet.
                if (MessageBox.Show("以下产品库存不足，是否继续出库：" + 产品名称, "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) != DialogResult.OK)
                    return;
            }

            // An empty string means the document was created. Any other text is shown, and the
            // handler stops.
            string 错误信息 = Parameters.XiaoShou.销售订单.Create销售出库单(出库票, lst出库订单.ToArray());
            if (错误信息 != "")
            {
                MessageBox.Show(错误信息, "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            // Reads the stored document back by its number, so the editor receives the saved
            // record rather than the in-memory header.
            出库票 = biz_Piao_Out.Query_oByCond("单号='" + 出库票.票号 + "'");
            if (出库票 == null)
            {
                MessageBox.Show("出库票异常", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            // Takes a point offset 14 and 34 from half the list view's size and converts it to
            // screen coordinates.
            _ClosePoint = new Point(14 + lstv_出库单_审核订单.Size.Width / 2, 34 + lstv_出库单_审核订单.Size.Height / 2);
            _ClosePoint = lstv_出库单_审核订单.PointToScreen(_ClosePoint);
            _oPiaoOut = 出库票;
            // Opens the saved document in the 修改 state.
            Open_出库单(State_窗口票状态.修改, 出库票);
        }
    }
}
