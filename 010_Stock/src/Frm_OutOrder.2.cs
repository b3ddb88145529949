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

            if (lstv_已审核.Items.Count < 1 || lstv_已审核.CheckedItems.Count < 1)
            {
                MessageUtil.ShowError("请至少选择一个入库单");
                return;
            }

            // Only the first checked order is used even when several are checked.
            ID = Convert.ToInt32(lstv_已审核.CheckedItems[0].Text);
            o_piao_Out_Order = (o_Piao_Out_Order)o_Piao_Out_Order.search_Id(ID.ToString());
            if (o_piao_Out_Order == null)
            {
                MessageBox.Show("出库票异常", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            入库仓库id = new List<int>();
            // A configured default warehouse skips the selection dialog; an ID of 0 counts as not
            // configured.
            if (系统设置.是否使用默认仓库 && 系统设置.默认仓库ID != 0)
                入库仓库id.Add(系统设置.默认仓库ID);

            //没有默认仓库时选择仓库
            if (入库仓库id.Count == 0)
            {
                FrmD_选择指定仓库 frm = new FrmD_选择指定仓库();
                if (frm.ShowDialog() != DialogResult.OK)
                    return;
                入库仓库id = frm.仓库List;
            }

            o_Piao_Out 出库票 = new o_Piao_Out();
            出库票.客户ID = o_piao_Out_Order.客户ID;
            出库票.制单人ID = UserInfo.UserId;
            出库票.部门ID = o_piao_Out_Order.部门ID;
            出库票.单号 = CodeHelper.GetCode("CK", DateTime.Now);
            出库票.业务员ID = o_piao_Out_Order.业务员ID;
            出库票.状态 = "未审核";
            出库票.cp组ID = 0;
            出库票.出库日期 = DateTime.Now.Date;
            出库票.出库类型 = "销售出库";
            出库票.成本金额 = 0;
            出库票.金额 = 0;
            出库票.利润 = 0;
            出库票.制单时间 = DateTime.Now;
            出库票.订单ID = o_piao_Out_Order.Id;
            出库票.订单号 = o_piao_Out_Order.订单号;
            // Document-level warehouse fields are set only when exactly one warehouse is chosen;
            // with several, each line carries its own 仓库ID.
            if (入库仓库id.Count == 1)
            {
                出库票.仓库ID = 入库仓库id[0];
                出库票.出库仓库ID = 入库仓库id[0];
            }

            List<o_Zhang_Out> lst出库订单 = new List<o_Zhang_Out>();
            db_Zhang_Out_Order db_订单 = new db_Zhang_Out_Order();
            int 订单ID = o_piao_Out_Order.Id;
            DataSet dts_list_订单 = (DataSet)db_订单.GetList(订单ID.ToString(), "Id");
            int 库存产品数 = new db_Zhang_Out_Order().Get库存产品数(o_piao_Out_Order.Id);
            if (dts_list_订单 == null || dts_list_订单.Tables[0] == null || dts_list_订单.Tables[0].Rows.Count < 1)
            {
                MessageBox.Show("此订单没有产品入库", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            string 产品名称 = "";
            string cpid = "";
            foreach (int item in 入库仓库id)
            {
                // Builds a comma list of warehouse IDs, e.g. 3 and 7 give "3,7", used in the in
                // (...) filter below.
                cpid = cpid + item + ",";
            }
            cpid = cpid.Trim(',');
            DataSet dts_订单_表 = (DataSet)new db_NowLib().GetList("WhereId<<and>>Zd_ID=" + o_piao_Out_Order.Id + "<<and>>cp公司名称 in (" + cpid + ")");

            // An empty stock query only stops here when the order has stock-tracked products; an
            // order of Kind 1 products alone can proceed without stock rows.
            if (库存产品数 != 0 && (dts_订单_表 == null || dts_订单_表.Tables.Count == 0 || dts_订单_表.Tables[0].Rows.Count == 0))
            {
                MessageUtil.ShowError("没有可出库的库存");
                return;
            }

            foreach (DataRow dr in dts_list_订单.Tables[0].Rows)
            {
                decimal 数量 = Convert.ToDecimal(dr["sl数量"]);
                int 产品ID = Convert.ToInt32(dr["cp_产品ID"].ToString());
                decimal 入库单价 = Convert.ToDecimal(dr["cp出库单价"]);
                decimal s3 = Convert.ToDecimal(dr["cp税率"]);
                string 批号 = dr["cp批号"].ToString();
                string 产品名字 = dr["cp产品名称"].ToString();
                Parameters.o_Goods 产品 = (o_Goods)o_cpData.get(产品ID.ToString());
                if (产品 == null)
                    MessageUtil.ShowError("产品数据异常");
                else if (产品.Kind == 1)
                {
                    // For Kind 1 products no stock is consulted; the full ordered quantity goes
                    // out on one line, and cost, warehouse and stock ID come from a freshly
                    // constructed o_NowLib rather than from a stock record.
                    o_NowLib o_NowLib_订单 = new o_NowLib();
                    o_Zhang_Out zhang_Out = new o_Zhang_Out();
                    decimal 出库数量 = 数量;
                    zhang_Out.数量 = 出库数量;
                    zhang_Out.成本价 = o_NowLib_订单.成本价;
                    zhang_Out.单价 = 入库单价;
                    zhang_Out.金额 = zhang_Out.数量 * zhang_Out.单价;
                    zhang_Out.成本金额 = zhang_Out.数量 * zhang_Out.成本价;
                    zhang_Out.利润 = zhang_Out.金额 - zhang_Out.成本金额;
                    zhang_Out.仓库ID = o_NowLib_订单.仓库ID;
                    zhang_Out.产品ID = 产品ID;
                    zhang_Out.库存ID = o_NowLib_订单.Id;
                    zhang_Out.供应商ID = o_NowLib_订单.供应商ID;
                    zhang_Out.入库日期 = o_NowLib_订单.入库日期;
                    zhang_Out.税率 = s3;
                    zhang_Out.批号 = 批号;
                    zhang_Out.出库时间 = DateTime.Now;
                    zhang_Out.是否无成本 = zhang_Out.成本价 == 0 ? 1 : 0;
                    出库票.金额 = 出库票.金额 + zhang_Out.金额;
                    出库票.成本金额 = 出库票.成本金额 + zhang_Out.成本金额;
                    出库票.利润 = 出库票.利润 + zhang_Out.利润;
                    // cp组ID counts the lines added to the document, one per stock record drawn
                    // from.
                    出库票.cp组ID = 出库票.cp组ID + 1;
                    lst出库订单.Add(zhang_Out);
                }
                else
                {
                    foreach (int item in 入库仓库id)
                    {
                        //按仓库取得该产品的库存
                        DataView dv_库存 = dts_订单_表.Tables[0].DefaultView;
                        // The filter is rebuilt for each warehouse on the same shared view;
                        // sorting by 入库日期 makes the loop below draw from the earliest stock
                        // records first.
                        dv_库存.RowFilter = "cp_产品ID=" + 产品ID + " and cp公司名称=" + item;
                        dv_库存.Sort = "入库日期";
                        DataTable dt_库存 = dv_库存.ToTable();
                        DataSet dts_仓库 = new DataSet();
                        dts_仓库.Tables.Add(dt_库存);
                        if (dts_仓库.Tables[0].Rows.Count == 0)
                            continue;

                        os_NowLib os_库存 = new os_NowLib();
                        os_库存.Fill(dts_仓库);
                        o_NowLib[] 库存 = os_库存.objs;
                        for (int i = 0; i < 库存.Length; i++)
                        {
                            o_NowLib o_NowLib_订单 = 库存[i];
                            // Records with zero or negative quantity are skipped, so they never
                            // produce a zero-quantity line.
                            if (o_NowLib_订单.数量 <= 0)
                                continue;

                            o_Zhang_Out zhang_Out = new o_Zhang_Out();
                            decimal 出库数量 = 0;
                            // Each stock record gives up at most what it holds: a record of 30
                            // against an order line of 50 yields 30 and leaves 20 to take from the
                            // next record or warehouse.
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
                            zhang_Out.成本价 = o_NowLib_订单.成本价;
                            zhang_Out.单价 = 入库单价;
                            zhang_Out.金额 = zhang_Out.数量 * zhang_Out.单价;
                            zhang_Out.成本金额 = zhang_Out.数量 * zhang_Out.成本价;
                            zhang_Out.利润 = zhang_Out.金额 - zhang_Out.成本金额;
                            zhang_Out.仓库ID = o_NowLib_订单.仓库ID;
                            zhang_Out.入库日期 = o_NowLib_订单.入库日期;
                            zhang_Out.产品ID = 产品ID;
                            zhang_Out.库存ID = o_NowLib_订单.Id;
                            zhang_Out.供应商ID = o_NowLib_订单.供应商ID;
                            zhang_Out.税率 = s3;
                            zhang_Out.批号 = 批号;
                            zhang_Out.出库时间 = DateTime.Now;
                            zhang_Out.是否无成本 = zhang_Out.成本价 == 0 ? 1 : 0;
                            出库票.金额 = 出库票.金额 + zhang_Out.金额;
                            出库票.成本金额 = 出库票.成本金额 + zhang_Out.成本金额;
                            出库票.利润 = 出库票.利润 + zhang_Out.利润;
                            出库票.cp组ID = 出库票.cp组ID + 1;
                            lst出库订单.Add(zhang_Out);
                            if (数量 <= 0)
                                break;
                        }
                        if (数量 <= 0)
                            break;
                    }
                    // Quantity still left after every chosen warehouse is exhausted marks the
                    // product as short; the lines already built are kept, so the document can go
                    // out partly filled.
                    if (数量 > 0)
                    {
                        产品名称 = 产品名称 + 产品名字 + ",";
                    }
                }
            }

            // Stops when every order line was short of stock or had bad product data, so no empty
            // document is saved.
            if (lst出库订单.Count == 0)    //没有合适的产品
            {
                MessageUtil.ShowError("没有产品订单");
                return;
            }

            产品名称 = 产品名称.Trim(',');
            if (产品名称 != "")
            {
                // Cancelling here discards everything built so far; nothing has been saved yet.
                if (MessageBox.Show("以下产品库存不足，是否继续出库：" + 产品名称, "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) != DialogResult.OK)
                    return;
            }

            // An empty string from Save means success; any other text is shown as the error.
            string 错误信息 = (string)db_Piao_Out.Save(出库票, lst出库订单.ToArray());
            if (错误信息 != "")
            {
                MessageBox.Show(错误信息, "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            // The document is reloaded by its generated 单号 to get the saved record before it is
            // opened for editing.
            出库票 = (o_Piao_Out)o_Piao_Out.search_Where("单号='" + 出库票.单号 + "'");
            if (出库票 == null)
            {
                MessageBox.Show("出库票异常", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            // The close point is taken at the centre of the list, offset by 14 and 34, and
            // converted to screen coordinates.
            _ClosePoint = new Point(14 + lstv_出库单_审核订单.Size.Width / 2, 34 + lstv_出库单_审核订单.Size.Height / 2);
            _ClosePoint = lstv_出库单_审核订单.PointToScreen(_ClosePoint);
            _oPiaoOut = 出库票;
            Open_出库单(State_窗口票状态.修改, 出库票);
        }
    }
}
