/*
 * Lists sales-outbound tickets and opens a selected ticket in the sales ticket editor.
 * refresh_List已入库 builds a filter from the ticket status, the operator and the chosen date,
 * queries db_Piao_Out, and shows the rows in one of two ways picked by str_样式: bound to a grid, or
 * as ListView items tagged with the ticket ID. The button handlers read the ticket ID from
 * whichever view is active and reload the ticket. They refuse a missing or wrong-state ticket and
 * check whether another terminal is editing it. Only then do they set up a State_PiaoOut in the
 * matching mode and pass it to Open_销售票.
 */
using System;
using Parameters;
using System.Windows.Forms;
using System.Data;
using DevComponents.DotNetBar;
using Parameters.My_System;
using System.Runtime.CompilerServices;

namespace Stock.OutLib
{
    public partial class Frm_OutLib : Frame.FrmBaseFrame
    {
        public Frm_OutLib()
        {
            InitializeComponent();
        }

        #region 刷新票根状态

        //刷新出入库列表
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void refresh_List已入库()
        {
            // Both views are emptied before querying, so the early returns for a null or empty
            // result leave nothing stale on screen.
            this.lstv_已收款.Enabled = false;
            this.lstv_已收款.Items.Clear();
            this.dgv_审核.DataSource = null;
            this.lstv_已收款.Enabled = true;
            string sql = "票状态='销售出库'";
            // The operator condition is added only when the current operator ID is non-zero and
            // the own-tickets-only setting is on.
            if (当前操作员ID() != 0 && 仅显示本人票据())
            {
                sql = sql + " and 操作员 = '" + Frame.global_Set.sNowOperatorName + "'";
            }
            // The radio buttons pick at most one date condition; with none checked, tickets from
            // every date are listed. Dates are compared as yyyy-MM-dd strings.
            if (this.rb_今天.Checked == true)
            {
                sql = sql + " and 日期 = '" + DateTime.Now.ToString("yyyy-MM-dd") + "'";
            }
            else if (this.rb_昨天.Checked == true)
            {
                sql = sql + " and 日期 = '" + DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd") + "'";
            }
            else if (this.rb_指定日期.Checked == true)
            {

                sql = sql + " and 日期 = '" + this.dtp_日期.Value.ToString("yyyy-MM-dd") + "'";
            }
            DataSet ds = new db_Piao_Out().SelectByCond(sql);
            if (ds == null)
            {
                return;
            }
            if (ds.Tables[0].Rows.Count == 0)
            {
                return;
            }
            // The view style is chosen by comparing str_样式 with the detail menu item's text: the
            // detail style binds the table straight to the grid, and any other style builds icon
            // items.
            if (this.str_样式 == this.详细信息ToolStripMenuItem.Text)
            {
                this.dgv_审核.DataSource = ds.Tables[0];
            }
            else
            {
                this.lstv_已收款.Enabled = false;
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    string[] itemStrs = new string[5];
                    itemStrs[0] = dr["票状态"].ToString() == "" ? "未知" : dr["票状态"].ToString();
                    itemStrs[1] = "";
                    itemStrs[2] = "销定：" + dr["票号"].ToString();
                    itemStrs[3] = "付款：" + dr["销售金额"].ToString();
                    // Prefixing "0" lets an empty 收款额 convert to 0, shown as 0.00; a value of 12.5
                    // becomes "012.5" and is shown as 12.50.
                    itemStrs[4] = "" + dr["操作员"].ToString() + "收款：" + Convert.ToDecimal("0" + dr["收款额"].ToString()).ToString("0.00");
                    ListViewItem li = new ListViewItem(itemStrs);
                    // The ticket ID stored in Tag is what btn_查看_Click reads back when an item is
                    // selected.
                    li.Tag = dr["销售票ID"];
                    li.ImageKey = "img";
                    // Every item goes into the list's first group.
                    li.Group = this.lstv_已收款.Groups[0];
                    this.lstv_已收款.Items.Add(li);
                }
                this.lstv_已收款.Enabled = true;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitImageList()
        {

            System.Drawing.Image default_img;
            this.imageListMain.ColorDepth = ColorDepth.Depth32Bit;
            // Each image is registered under its resource name; refresh_List已入库 refers to the
            // "img" key through ImageKey.
            default_img = (System.Drawing.Image)Properties.Resources.ResourceManager.GetObject("已提交");
            this.imageListMain.Images.Add("已提交", default_img);
            default_img = (System.Drawing.Image)Properties.Resources.ResourceManager.GetObject("img");
            this.imageListMain.Images.Add("img", default_img);

        }
        #endregion
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btn_新票_Click(object sender, EventArgs e)
        {
            State_PiaoOut state_o = new State_PiaoOut();
            // The editor opens only if the state object initializes successfully as an unsaved
            // ticket.
            if (state_o.Set_初始化为_未保存())
            {
                Open_销售票(state_o);
            }
        }
        //打开草稿
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btn_打开_Click(object sender, EventArgs e)
        {
            int num;
            State_PiaoOut state_o;
            Parameters.o_Piao_Out o = null;
            // Drafts are read from dgv_草稿 or lstv_草稿, following the same style switch used for the
            // sold list.
            if (this.str_样式 == this.详细信息ToolStripMenuItem.Text)
            {
                if (this.dgv_草稿.CurrentRow == null)
                {
                    return;
                }
                //找到Id号
                o = Parameters.biz_Piao_Out.Query_oByID(this.dgv_草稿.CurrentRow.Cells["销售票ID_销售单"].Value.ToString());
            }
            else
            {
                if (this.lstv_草稿.Items.Count < 1)
                {
                    return;
                }
                if (this.lstv_草稿.SelectedItems.Count < 1)
                {
                    return;
                }
                o = Parameters.biz_Piao_Out.Query_oByID(this.lstv_草稿.SelectedItems[0].Tag.ToString());
            }
            if (o == null)
            {
                MessageBox.Show("未找到该票据。");
                refresh_List草稿();
                return;
            }
            // A submitted ticket can no longer be opened as a draft, so both lists are reloaded to
            // reflect its current state.
            if (o.票状态 == "已提交")
            {
                MessageBox.Show("该票据状态为：" + o.票状态);
                refresh_List草稿();
                refresh_List已入库();
                return;
            }
            num = 0;
            // When the ticket is busy elsewhere, TestBusy_票 fills num with the editing terminal's
            // number, which the message then shows.
            if (忙状态控制.TestBusy_票(this._myBusyState, o.销售票ID, ref num))
            {
                MessageBox.Show("该票据正在被" + num + "号终端编辑。");
                return;
            }
            //打开票据
            state_o = new State_PiaoOut();
            if (state_o.Set_初始化为_已保存(o.销售票ID))
            {
                Open_销售票(state_o);
            }
        }
        //查看已收款票据
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btn_查看_Click(object sender, EventArgs e)
        {
            int num;

            State_PiaoOut state_o;
            Parameters.o_Piao_Out o = null;
            if (this.str_样式 == this.详细信息ToolStripMenuItem.Text)
            {
                if (this.dgv_审核.CurrentRow == null)
                {
                    return;
                }
                //找到Id号
                o = Parameters.biz_Piao_Out.Query_oByID(this.dgv_审核.CurrentRow.Cells["销售票ID_审核"].Value.ToString());
            }
            else
            {
                if (this.lstv_已收款.Items.Count < 1)
                {
                    return;
                }
                if (this.lstv_已收款.SelectedItems.Count < 1)
                {
                    return;
                }
                o = Parameters.biz_Piao_Out.Query_oByID(this.lstv_已收款.SelectedItems[0].Tag.ToString());
            }
            if (o == null)
            {
                MessageBox.Show("未找到该票据。");
                refresh_List已入库();
                return;
            }
            // Voided tickets are refused here; any other state found by the lookup is opened
            // through the audited-mode initialization.
            if (o.票状态 == "已作废")
            {
                MessageBox.Show("该票据状态为：" + o.票状态);
                refresh_List草稿();
                refresh_List已入库();
                return;
            }
            num = 0;
            if (忙状态控制.TestBusy_票(this._myBusyState, o.销售票ID, ref num))
            {
                MessageBox.Show("该票据正在被" + num + "号终端编辑。");
                return;
            }
            //打开票据
            state_o = new State_PiaoOut();
            if (state_o.Set_初始化为_已审核(o.销售票ID))
            {
                Open_销售票(state_o);
            }
        }
    }
}
