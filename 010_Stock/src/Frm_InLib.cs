/*
 * Handles the events and list upkeep of a form that shows inbound tickets in two lists: lstv_草稿
 * for tickets in 草稿 state and lstv_已入库 for stocked ones. Double-clicks on either list go through
 * the matching button's click handler, which calls Open_草稿票 or Open_已审核的票. Deletion rechecks each
 * selected draft against the business layer and the busy-state lock before deleting it, then
 * refreshes the draft list. Rows in both lists keep their o_Piao_In in Tag and show a counterpart
 * name, chosen by FunctionName, in the first column. setPiaoDate moves the date filter controls to
 * match a ticket without firing their change handlers.
 */
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Parameters;
using My_System = Parameters.My_System;
namespace Stock
{
    public partial class Frm_InLib : Frame.FrmBaseFrame
    {
        #region 事件处理
        private void btn_打开_Click(object sender, EventArgs e)
        {
            Open_草稿票();
        }
        private void lstv_草稿_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Delegates to the button so a double-click and the 打开 button share one code path.
            this.btn_打开.PerformClick();
        }
        private void btn_查看_Click(object sender, EventArgs e)
        {
            Open_已审核的票();
        }
        private void lstv_已入库_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            this.btn_查看.PerformClick();
        }
        private void btn_删除_Click(object sender, EventArgs e)
        {
            //--
            if (lstv_草稿.Items.Count == 0)
                return;
            // With no row selected there is nothing to delete, so the confirmation prompt is
            // skipped.
            if (lstv_草稿.SelectedItems.Count == 0)
                return;
            if (MessageBox.Show("您确认要删除选中的单据吗？", "确认", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
                return;
            //--
            int int_已删的单据数 = 0;
            // Each selected row is handled on its own: a failure shows a message and moves on to
            // the next row rather than stopping the batch.
            foreach (ListViewItem item in lstv_草稿.SelectedItems)
            {
                if (item.Tag == null)
                {
                    MessageBox.Show("该行没有单据数据.");
                    continue;
                }
                //--
                int int_单据ID = ((o_Piao_In)item.Tag).入库票ID;
                // Reloads the ticket by ID instead of trusting the Tag snapshot, since the ticket
                // may have been deleted or left 草稿 state after the list was filled.
                o_Piao_In oPiao = biz_Piao_In.Query_oByID(int_单据ID.ToString());
                if (oPiao == null || oPiao.票状态 != "草稿")
                {
                    MessageBox.Show("该单据已不存在或已不是草稿.");
                    continue;
                }
                //--
                int int_Piao_ID = 0;
                // When another session holds the ticket, TestBusy_票 returns true and fills
                // int_Piao_ID with the holder, which the message then shows.
                if (My_System.忙状态控制.TestBusy_票(_myBusyState, int_单据ID, ref int_Piao_ID))
                {
                    MessageBox.Show("单据 " + oPiao.票号 + " 正被(" + int_Piao_ID.ToString() + ")编辑,无法删除.(30分钟内有人正在编辑或刚编辑过)");
                    continue;
                }
                //--
                string strError = Parameters.CaiGou.采购入库.Delete_PiaoZhang_采购入库(int_单据ID.ToString());
                // An empty string from the delete call means success; any other text is the error
                // message to show.
                if (strError != "")
                {
                    MessageBox.Show(strError, "删除失败", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    continue;
                }
                //--
                int_已删的单据数++;
            }
            //--
            if (int_已删的单据数 <= 0)
                return;
            //--
            refresh_List草稿();
        }
        #endregion

        #region 自定义函数
        /// <summary> 更新列表： 入库草稿票列表 </summary>
        private void Update_List草稿(int int_入库票ID)
        {
            // IDs below 1 cannot match a saved ticket, so they are ignored.
            if (int_入库票ID < 1)
                return;
            //--
            foreach (ListViewItem item in lstv_草稿.Items)
            {
                // Rows are matched by the ID of their cached ticket, and the matching row is then
                // refreshed from a fresh query.
                o_Piao_In oPiao = (o_Piao_In)item.Tag;
                if (oPiao == null)
                    continue;
                //--
                if (oPiao.入库票ID != int_入库票ID)
                    continue;
                //--
                oPiao = biz_Piao_In.Query_oByID(int_入库票ID.ToString());
                // If the ticket no longer exists, the row is left unchanged and the scan stops.
                if (oPiao == null)
                    break;
                //--
                string sExh = "";
                // The first column depends on FunctionName: the o_Supplier name for 采购入库 and 采购补单,
                // the warehouse name for 调拨入库 and 仓库调入, empty otherwise, and 未知 when the lookup
                // finds nothing.
                if (FunctionName == "采购入库" || FunctionName == "采购补单")
                {
                    o_Supplier oSup_Exh = biz_Supplier.Query_oByID(oPiao.供应商ID.ToString());
                    sExh = oSup_Exh != null ? oSup_Exh.名称 : "未知";
                }
                else if (FunctionName == "调拨入库" || FunctionName == "仓库调入")
                {
                    o_Lib oLib_Exh = biz_Lib.Query_oByID(oPiao.仓库ID.ToString());
                    sExh = oLib_Exh != null ? oLib_Exh.仓库名称 : "未知";
                }
                //--
                item.SubItems[0].Text = sExh;
                // Only subitems 0, 2 and 4 are rewritten; the others keep their text.
                item.SubItems[2].Text = "票号:" + oPiao.票号;
                item.SubItems[4].Text = "操作员:" + oPiao.操作员 + " 时间:" + oPiao.时间.ToString("yyyy-MM-dd HH:mm");
                // Returns after the first matching row, so at most one row is updated.
                return;
            }
        }

        /// <summary> 更新列表： 已入库票列表 </summary>
        private void refresh_List已入库()
        {
            //--
            lstv_已入库.Items.Clear();
            //--
            string sSql = "sFunctionName='" + (FunctionName ?? "").Replace("'", "''") + "'";
            // The FunctionName literal above has each single quote doubled so the name stays one
            // SQL string; this adds the i_IsDelete 0 and i_IsInLib 1 conditions.
            sSql = sSql + " and i_IsDelete=" + 0 + " and i_IsInLib=" + 1 + " ";
            // Each checked date option compares dt_InDate, converted with style 120 (yyyy-mm-dd
            // hh:mi:ss) and cut to ten characters, against the formatted day; if none is checked,
            // no date condition is added.
            if (rb_今天.Checked)
                sSql += " and convert(varchar(10),dt_InDate,120)='" + DateTime.Now.ToString("yyyy-MM-dd") + "'";
            if (rb_昨天.Checked)
                sSql += " and convert(varchar(10),dt_InDate,120)='" + DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd") + "'";
            if (rb_指定日期.Checked)
                sSql += " and convert(varchar(10),dt_InDate,120)='" + dtp_日期.Value.ToString("yyyy-MM-dd") + "'";
            //--
            sSql += " order by i_ID";
            //--
            os_Piao_In objs = biz_Piao_In.Query_osByCond(sSql);
            // A null result leaves the list empty, because it was cleared first.
            if (objs == null)
                return;
            //--
            for (int i = 0; i < objs.objs.Length; i++)
            {
                o_Piao_In oI = objs.objs[i];
                string sExh = "";
                if (FunctionName == "采购入库" || FunctionName == "采购补单")
                {
                    o_Supplier oSup_Exh = biz_Supplier.Query_oByID(oI.供应商ID.ToString());
                    sExh = oSup_Exh != null ? oSup_Exh.名称 : "未知";
                }
                else if (FunctionName == "调拨入库" || FunctionName == "仓库调入")
                {
                    o_Lib oLib_Exh = biz_Lib.Query_oByID(oI.仓库ID.ToString());
                    sExh = oLib_Exh != null ? oLib_Exh.仓库名称 : "未知";
                }
                //--
                ListViewItem item = new ListViewItem(new string[] { sExh, "", "票号:" + oI.票号, "", "操作员:" + oI.操作员 + " 时间:" + oI.时间.ToString("yyyy-MM-dd HH:mm") });
                item.Tag = oI;
                item.ImageKey = "单据";
                // Every row goes into the list's first group.
                item.Group = lstv_已入库.Groups[0];
                lstv_已入库.Items.Add(item);
            }
        }

        /// <summary> 按票的入库日期设置日期选项 </summary>
        private void setPiaoDate(o_Piao_In oPiaoIn)
        {
            // Handlers are detached so that setting the controls below does not run
            // rb_日期_CheckedChanged or dtp_日期_ValueChanged; they are reattached at the end.
            rb_今天.CheckedChanged -= new EventHandler(rb_日期_CheckedChanged);
            rb_昨天.CheckedChanged -= new EventHandler(rb_日期_CheckedChanged);
            rb_指定日期.CheckedChanged -= new EventHandler(rb_日期_CheckedChanged);
            dtp_日期.ValueChanged -= new EventHandler(dtp_日期_ValueChanged);
            //--
            if (oPiaoIn.票状态 == "已入库")
            {
                // Only 已入库 tickets move the filter: a 日期 of today selects rb_今天, yesterday selects
                // rb_昨天, and any other day selects rb_指定日期 and sets the picker to it.
                if (oPiaoIn.日期.Date == DateTime.Now.Date)
                    rb_今天.Checked = true;
                else if (oPiaoIn.日期.Date == DateTime.Now.AddDays(-1).Date)
                    rb_昨天.Checked = true;
                else
                {
                    // The chained assignment sets dtp_日期.Enabled to true and then sets
                    // rb_指定日期.Checked to that same value.
                    rb_指定日期.Checked = dtp_日期.Enabled = true;
                    dtp_日期.Value = oPiaoIn.日期;
                }
            }
            //--
            rb_今天.CheckedChanged += new EventHandler(rb_日期_CheckedChanged);
            rb_昨天.CheckedChanged += new EventHandler(rb_日期_CheckedChanged);
            rb_指定日期.CheckedChanged += new EventHandler(rb_日期_CheckedChanged);
            dtp_日期.ValueChanged += new EventHandler(dtp_日期_ValueChanged);
        }
        #endregion
    }
}
