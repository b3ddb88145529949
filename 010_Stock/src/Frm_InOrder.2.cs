using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Common;
using Parameters;
using RightManage;
using Parameters.My_System;
namespace Stock
{
    public partial class Frm_InOrder : Frame.FrmBaseFrame
    {
        #region 事件
        #region 按钮事件
        #region 新入库票
        private void btn_新入库票_Click(object sender, EventArgs e)
        {
            // Both checks are needed: items can exist with none selected, and only the first
            // selected order is used below.
            if (lstv_已审核.Items.Count < 1 || lstv_已审核.SelectedItems.Count < 1)
            {
                CommonFun.BackgroundWorkPopMessage("请选择已审核的订单");
                return;
            }
            o_Piao_In_Order order = (o_Piao_In_Order)lstv_已审核.SelectedItems[0].Tag;
            if (order == null)
            {
                MessageBox.Show("没有找到合同", Common.CommonStringFile.提示System, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            o_Piao_In oPIn = new o_Piao_In();
            oPIn.i_hetong = order.i_hetong;
            oPIn.i_Processor = order.i_Processor;
            // A processor who is logged in takes over the receipt from the order's processor; a
            // UserID of 0 keeps the order's value.
            if (RightManage.CurrentUser.UserID != 0 && RightManage.CurrentUser.IsProcessor)
            {
                oPIn.i_Processor = RightManage.CurrentUser.UserID;
            }
            oPIn.i_zhidanren = RightManage.CurrentUser.UserName;
            oPIn.i_warehouse = order.i_warehouse;
            // The receipt number is built from the "RK" prefix and the server date, so numbering
            // follows the server clock rather than the client's.
            oPIn.i_piaohao = CommonFun.GetNewPiaoHao("RK", CommonFun.getServerDate());
            // New receipts always start as drafts ("草页"), which is what later lets them open in
            // edit mode.
            oPIn.i_zhuangtai = "草页";
            oPIn.i_gongyingshang = order.i_gongyingshang;
            oPIn.i_check = CommonFun.getServerDate().Date;
            oPIn.i_zhang_in = "client:Add_Success";
            oPIn.o_config_id = order.o_config_id;
            oPIn.i_create_time = CommonFun.getServerDate();
            oPIn.i_hetong_link_order = order.i_id;
            oPIn.i_hetong = order.i_hetong;
            oPIn.i_hetong_ming = order.i_hetong_ming;
            oPIn.i_gongyingshang_ming = order.i_gongyingshang_ming;

            #region 入库账单
            List<o_Zhang_In> zhangList = new List<o_Zhang_In>();
            o_Zhang_In zz = null;

            DataSet allDt = new db_Zhang_In_Order().GetListByKey(order.i_id.ToString(), "1=1");
            // An order with no bill lines aborts before anything is written, so no empty receipt
            // is created.
            if (allDt == null || allDt.Tables[0] == null || allDt.Tables[0].Rows.Count < 1)
            {
                MessageBox.Show("关联的账单查询出错", Common.CommonStringFile.提示System, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            foreach (DataRow r in allDt.Tables[0].Rows)
            {
                zz = new o_Zhang_In();
                zz.i_order_id = Convert.ToInt32(r["i_hetong"].ToString());
                zz.i_config_id = "";
                zz.i_price = Convert.ToDouble(r["i_jiage"].ToString().Trim());
                zz.i_riqi = CommonFun.getServerDate();
                zz.i_order_id_sub = Convert.ToInt32(r["i_hetong_sub"].ToString().Trim());
                // The key joins the two ids as text with no separator, e.g. 12 and 3 give "123",
                // the same as 1 and 23.
                zz.i_key = string.Concat(zz.i_order_id, zz.i_order_id_sub);
                zz.i_detail = r["i_detail"].ToString();

                zhangList.Add(zz);
            }
            #endregion
            // The receipt and all its bill lines go in one call; an empty string means success.
            string err = DataQuery.db_In.E_Add(oPIn, zhangList.ToArray());
            if (err != "")
            {
                MessageBox.Show(err, Common.CommonStringFile.提示System, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // Re-reading by receipt number returns the stored record with its database id, which
            // the edit form needs.
            oPIn = DataQuery.db_In.E_GetModel("i_piaohao='" + oPIn.i_piaohao + "'");
            if (oPIn == null)
            {
                MessageBox.Show("新入库单读取失败", Common.CommonStringFile.提示System, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // The close point is the centre of the receipt list (offset 14,34) in screen
            // coordinates, presumably where the edit form animates back to.
            _ClosePoint = new Point(14 + lstv_入库单_审核订单.Size.Width / 2, 34 + lstv_入库单_审核订单.Size.Height / 2);
            _ClosePoint = lstv_入库单_审核订单.PointToScreen(_ClosePoint);
            _oPiaoIn = oPIn;
            Open_入库单(State_窗口票状态.修改, oPIn);//修改账单
        }
        #endregion

        #region 打开关联单
        private void btn_打开入库单_Click(object sender, EventArgs e)
        {
            if (lstv_入库单_审核订单.Items.Count < 1)
            {
                return;
            }
            if (lstv_入库单_审核订单.SelectedItems.Count < 1)
            {
                return;
            }
            o_Piao_In oCurrent = (o_Piao_In)lstv_入库单_审核订单.SelectedItems[0].Tag;
            _ClosePoint = lstv_入库单_审核订单.PointToScreen(_UserMousePostion);
            int i_id = oCurrent.i_id;
            // Reloaded by id because the list entry may be stale; if it has gone, the list is
            // refreshed so the row disappears.
            oCurrent = biz_Piao_In.Query_oByID(i_id.ToString());
            if (oCurrent == null)
            {
                CommonFun.BackgroundWorkPopMessage("没有找到关联的入库单");

                ReFresh_list审核订单对应入库单();
                return;
            }
            int o_Busy = 0;
            // Another user holding this receipt blocks opening it; o_Busy receives the state
            // reported for the holder.
            if (Parameters.My_System.忙状态控制.TestBusy_票(Parameters.My_System.BusyState_功能.入库票, oCurrent.i_id, ref o_Busy))
            {
                CommonFun.BackgroundWorkPopMessage("本票页正在" + o_Busy + "中!");
                return;
            }
            if (oCurrent.i_zhuangtai == "草页")//草稿
            {
                // Only drafts open for editing, and the list is refreshed afterwards because
                // saving can change or remove the draft.
                Open_入库单(State_窗口票状态.修改, oCurrent);
                ReFresh_list审核订单对应入库单();
            }
            else
            {
                Open_入库单(State_窗口票状态.只读, oCurrent);
            }
        }
        #endregion
        #endregion
        #region ListView事件
        private void lstv_入库单_审核订单_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            this.btn_打开入库单.PerformClick();
        }

        private void lstv_入库单_审核订单_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Enter)
            {
                this.btn_打开入库单.PerformClick();
            }
        }

        #endregion
        #region 删除已审核
        private void btn_删除已审核_Click(object sender, EventArgs e)
        {
            if (lstv_已审核.Items.Count <= 0)
            {
                return;
            }
            if (lstv_已审核.SelectedItems.Count < 1)
            {
                return;
            }
            // Deletion is refused while the selected order still lists any linked receipts, draft
            // or not.
            if (lstv_入库单_审核订单.Items.Count > 0)
            {
                CommonFun.BackgroundWorkPopMessage("入库申请单未完成\n请完成所有的入库单或删除所有草页的入库票后再删除");
                return;
            }
            if (MessageBox.Show("是否删除这笔订单?\n以及订单下的所有草稿入库单？", "确认", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
            {
                return;
            }
            ListViewItem lv = lstv_已审核.SelectedItems[0];
            if (lv.Tag == null)
            {
                MessageBox.Show("订单【" + lv.Text + "】数据无效", Common.CommonStringFile.提示System, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            int i_hetong_id;//订单的主键
            i_hetong_id = ((o_Piao_In_Order)lv.Tag).i_id;
            // The order is reloaded so the status check uses current data; on mismatch all three
            // lists are refreshed to drop stale rows.
            o_Piao_In_Order order = biz_Piao_In_Order.Query_oByID(i_hetong_id.ToString());
            if (order == null)
            {
                CommonFun.BackgroundWorkPopMessage("没有找到该订单");
                refresh_List草稿();
                refresh_List已审核();
                refresh_List已完成();
                return;
            }
            if (order.i_zhuangtai != "已审核")
            {
                CommonFun.BackgroundWorkPopMessage("订单状态为：" + order.i_zhuangtai);
                refresh_List草稿();
                refresh_List已审核();
                refresh_List已完成();
                return;
            }
            string err = ""; int oBusy = 0;
            if (Parameters.My_System.忙状态控制.TestBusy_票(Parameters.My_System.BusyState_功能.入库订单, order.i_id, ref oBusy))
            {
                CommonFun.BackgroundWorkPopMessage("本票页正在" + oBusy + "中!");
                return;
            }
            // Deletes the order together with its linked draft receipts, as the confirmation text
            // states.
            err = DataQuery.db_InOrder.E_Delten_Order_Link_InVoice(i_hetong_id.ToString());
            if (err != "")
            {
                MessageBox.Show(err, Common.CommonStringFile.提示System, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            refresh_List已审核();
        }
        #endregion

        #region reFresh

        private void btn_供应商_Click(object sender, EventArgs e)
        {
            // An empty text box means no filter is active, so the same button either picks a
            // supplier or clears the filter.
            if (this.txt_供应商.Text == "")
            {
                FrmD_ChooseSupplier frm = new FrmD_ChooseSupplier();
                if (frm.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                // The chosen supplier object is kept in Tag; clearing the filter sets it back to
                // null.
                this.txt_供应商.Tag = frm.oSupplier;
                this.txt_供应商.Text = frm.oSupplier.supplier_name;
                this.btn_供应商.Text = "取消供应商过滤";
                this.refresh_List已审核();
            }
            else
            {
                this.txt_供应商.Text = "";
                this.txt_供应商.Tag = null;
                this.btn_供应商.Text = "按供应商过滤";
                this.refresh_List已审核();
            }
        }

        #endregion
        #endregion
    }
}
