/*
 * Event handlers of a stock-out form that show sale slips in two list views and delete draft
 * slips. Draft slips are added one row at a time by Add_草稿票 and refreshed in place by
 * Update_List草稿, which finds the item by the slip ID kept in its Tag and reads the slip and its
 * customer again. refresh_List已入库 builds a filter from the slip status and an optional start date,
 * binds the result to the review grid and fills the second list. Deletion collects IDs from the
 * detail grid or the selected list items, asks for confirmation once, then checks each slip's
 * state and busy lock before deleting it and reloading the draft list.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevComponents.Editors;
using DevComponents.DotNetBar;
namespace Stock
{
    public partial class Frm_OutLib : Frame.FrmBaseFrame
    {
        #region Event
        private void Add_草稿票(DataRow dr)
        {
            ListViewItem lvi;
            string[] myType = new string[5];
            // An empty sale method falls back to FunctionName, so the first column is never blank.
            myType[0] = (dr["销售方式"].ToString() == "") ? FunctionName : dr["销售方式"].ToString();
            myType[1] = "";
            myType[2] = "ID:" + dr["销售票ID"].ToString();
            myType[3] = "";
            myType[4] = "制单:" + dr["操作员"].ToString() + "    时间:" + Convert.ToDateTime(dr["时间"].ToString()).ToString("yyyy-MM-dd HH:mm");
            lvi = new System.Windows.Forms.ListViewItem(myType);
            // The Tag holds the slip ID; Update_List草稿 and btn_删除_Click read it back through
            // ToString and parse it as an integer.
            lvi.Tag = dr["销售票ID"];
            lvi.ImageKey = FunctionName;
            lvi.Group = lstv_草稿.Groups[0];
            lstv_草稿.Items.Add(lvi);
        }
        private void Update_List草稿(int int_销售票ID)
        {
            int ID; int intT;
            Parameters.o_Piao_Out oPO;
            Parameters.o_Customer oCU = null;
            // IDs below 1 are ignored and no item is touched.
            if (int_销售票ID < 1) return;
            foreach (ListViewItem lvi in lstv_草稿.Items)
            {
                intT = Convert.ToInt32(lvi.Tag.ToString());
                if (intT != int_销售票ID) continue;
                oPO = Parameters.biz_Piao_Out.Query_oByID(int_销售票ID.ToString());
                // If the slip no longer exists, the matching item keeps its old text and the
                // search stops.
                if (oPO == null) break;
                ID = oPO.顾客ID;
                oCU = Parameters.biz_Customer.Query_oByID(ID.ToString());
                // Here the first column shows the customer name rather than the sale method set by
                // Add_草稿票; it is empty when no customer is found.
                lvi.SubItems[0].Text = oCU == null ? "" : oCU.顾客名称;
                lvi.SubItems[2].Text = "ID:" + oPO.销售票ID;
                lvi.SubItems[4].Text = "制单:" + oPO.操作员 + "    时间:" + oPO.时间.ToString("yyyy-MM-dd HH:mm");
                // Only the first item whose Tag matches is updated.
                break;
            }
        }
        private void btn_查询_Click(object sender, EventArgs e)
        {
            refresh_List已入库();//功能窗口打开时载入在库数据
        }
        private void refresh_List已入库()
        {
            // Both views are cleared before the query, so a null or empty result leaves them
            // empty.
            lstv_已收款.Items.Clear();
            dgv_审核.DataSource = null;
            // Dates are compared as yyyy-MM-dd text with >=, so choosing 今天 keeps slips dated
            // today or later. If none of the three date options is checked, every slip with this
            // status is loaded.
            string strCmd = "票状态='销售出库'";
            if (rb_指定日期.Checked == true)
            {
                strCmd = strCmd + " and 日期>='" + dtp_日期.Value.ToString("yyyy-MM-dd") + "'";
            }
            else if (rb_今天.Checked)
            {
                strCmd = strCmd + " and 日期>='" + DateTime.Now.ToString("yyyy-MM-dd") + "'";
            }
            else if (rb_昨天.Checked )
            {
                strCmd = strCmd + " and 日期>='" + DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd") + "'";
            }
            

            DataSet output = new Parameters.db_Piao_Out().SelectByCond(strCmd);
            if (output == null) return;
            if (output.Tables[0].Rows.Count == 0) return;
            dgv_审核.DataSource = output.Tables[0];
            foreach (DataRow dr in output.Tables[0].Rows)
            {
                ListViewItem lvi;
                string[] myType = new string[5];
                myType[0] = (dr["销售方式"].ToString() == "") ? FunctionName : dr["销售方式"].ToString();
                myType[1] = "";
                myType[2] = "ID:" + dr["销售票ID"].ToString();
                myType[3] = "";
                myType[4] = "制单:" + dr["操作员"].ToString() + "    时间:" + Convert.ToDateTime(dr["时间"].ToString()).ToString("yyyy-MM-dd HH:mm");

                lvi = new System.Windows.Forms.ListViewItem(myType);
                lvi.Tag = dr["销售票ID"];
                // Items here always use the 已入库 image, unlike draft items, which use FunctionName.
                lvi.ImageKey = "已入库";
                lvi.Group = lstv_已收款.Groups[0];
                lstv_已收款.Items.Add(lvi);
            }
        }
        private void lstv_草稿_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Double-clicking reuses the button's handler, so the open logic lives in one place.
            btn_打开.PerformClick();
        }
        private void lstv_已收款_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            btn_查看.PerformClick();
        }
        private void btn_删除_Click(object sender, EventArgs e)
        {
            int intT = 0;
            int intBusy = 0;
            System.Collections.Generic.List<int> IDs;
            IDs = new System.Collections.Generic.List<int>();
            #region 删除权限
            // In detail view only the grid's current row is deleted, with its ID read from the
            // third cell. Otherwise every selected list item is deleted.
            if (str_样式 == 详细信息ToolStripMenuItem.Name)
            {
                if (dgv_草稿.CurrentRow == null) return;
                IDs.Add(int.Parse(dgv_草稿.CurrentRow.Cells[2].Value.ToString()));
            }
            else
            {
                if (lstv_草稿.Items.Count < 1) { return; }
                if (lstv_草稿.SelectedItems.Count < 1) { return; }
                foreach (ListViewItem lvi in lstv_草稿.SelectedItems)
                {
                    IDs.Add(int.Parse(lvi.Tag.ToString()));
                }
            }
            if (IDs.Count == 0) return;
            #endregion
            if (MessageBox.Show("是否要删除选中的销售票？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel) return;
            #region 正文
            foreach (int ID in IDs)
            {
                Parameters.o_Piao_Out oP = Parameters.biz_Piao_Out.Query_oByID(ID.ToString());
                if (oP == null)
                {
                    MessageBox.Show("记录已经被删除！");
                    continue;
                }
                // A slip that is no longer in the 销售收款 state is skipped with the same message as a
                // missing one.
                if (oP.票状态 != "销售收款")
                {
                    MessageBox.Show("记录已经被删除！");
                    continue;
                }
                intBusy = 0;
                // When this returns true another workstation is editing the slip, and intBusy
                // receives the value shown in the message.
                if (Parameters.My_System.忙状态控制.TestBusy_票(_myBusyState, ID, ref intBusy))
                {
                    object[] mes = { "单据ID：", oP.销售票ID, "  仍正在被其他工作站编辑：", intBusy, "  问题修订后重试" };
                    MessageBox.Show(string.Concat(mes)); continue;
                }
                // An empty message means the slip and its lines were deleted. Only deleted slips are
                // counted.
                string Msg = Parameters.XiaoShou.销售出库.Delete_PiaoZhang_销售出库(ID.ToString());
                if (Msg == "") intT++;
                else
                {
                    MessageBox.Show(Msg, "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    continue;
                }
            }
            #endregion
            // The draft list is reloaded only if at least one slip was deleted.
            if (intT <= 0) return;
            refresh_List草稿();
        }
        #endregion
    }
}
