/*
 * Runs the purchase-order list window, whose three tabs show draft, approved and completed orders.
 * Each order row's Tag holds its o_Piao_In_Order. The approved and completed tabs each have a
 * lower list showing the receipts made from the selected order, filled by refresh_List入库单. Load
 * fills the three order lists. Draft actions re-read the order by ID before acting on it.
 * panel_编辑窗口容器 starts hidden on the form itself.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Parameters;

namespace Stock
{
    // Designer part of the purchase-order list (no piece had one): the controls, fields and helpers its pieces use.
    public partial class Frm_InOrder : Frame.FrmBaseFrame
    {
        /// <summary>Order window state; an unassigned field of this type is 未设置.</summary>
        enum State_窗口票状态
        {
            未设置 = 0,
            新增 = 1,
            修改 = 2,
            只读 = 3
        }

        /// <summary>
        /// Set to the screen centre of the draft list just before a draft is opened.
        /// </summary>
        private Point _ClosePoint;
        private Point _UserMousePostion;
        private o_Piao_In _oPiaoIn;
        private o_Piao_In_Order _oPiaoInOrder;
        private Frm_InLib_Edit _FrmInLibEdit;
        private Frm_InOrder_Edit _FrmInOrderEdit;
        private State_窗口票状态 _state_窗口票状态;
        private bool _isHave_单据反审核权 = true;

        private System.Windows.Forms.TabControl tab_订单;
        private System.Windows.Forms.TabPage tab_草稿, tab_已审核, tab_完成;
        private System.Windows.Forms.ListView lstv_草稿, lstv_入库单_完成订单;
        private System.Windows.Forms.Panel panel_编辑窗口容器, panel_按钮;
        private DevComponents.DotNetBar.ButtonX btn_草稿, btn_已审核, btn_已完成, btn_新票, btn_打开草稿, btn_审核, btn_删除草稿, btn_清空草稿,
            btn_供应商, btn_查询已审核, btn_查询已完成;

        public Frm_InOrder()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The receipt lists are built unfilled, docked Bottom and made 140 high under the order
        /// list. Bars added later dock first, so in the approved tab the filter bar sits above the
        /// action bar. Both receipt lists share one SelectedIndexChanged handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.tab_订单 = new System.Windows.Forms.TabControl();
            this.tab_草稿 = new System.Windows.Forms.TabPage("草稿");
            this.tab_已审核 = new System.Windows.Forms.TabPage("已审核");
            this.tab_完成 = new System.Windows.Forms.TabPage("已完成");
            this.panel_编辑窗口容器 = new System.Windows.Forms.Panel();
            this.panel_按钮 = new System.Windows.Forms.Panel();
            this.lstv_草稿 = NewList(true);
            this.lstv_已审核 = NewList(true);
            this.lstv_入库单_审核订单 = NewList(false);
            this.lstv_已完成 = NewList(true);
            this.lstv_入库单_完成订单 = NewList(false);
            this.lstv_已完成.Groups.Add("G完成", "已完成");
            this.txt_供应商 = new Frame.MyControls.LableLine();
            this.txt_票号 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.dtp_已审核 = new Common.DateInterval();
            this.dtp_日期 = new Common.DateInterval();
            this.btn_草稿 = NewButton("草稿", this.btn_草稿_Click);
            this.btn_已审核 = NewButton("已审核", this.btn_已审核_Click);
            this.btn_已完成 = NewButton("已完成", this.btn_已完成_Click);
            this.btn_新票 = NewButton("新订单", this.btn_新票_Click);
            this.btn_打开草稿 = NewButton("打开", this.btn_打开草稿_Click);
            this.btn_审核 = NewButton("审核", this.btn_审核_Click);
            this.btn_删除草稿 = NewButton("删除", this.btn_删除草稿_Click);
            this.btn_清空草稿 = NewButton("清空", this.btn_清空草稿_Click);
            this.btn_供应商 = NewButton("按供应商过滤", this.btn_供应商_Click);
            this.btn_查询已审核 = NewButton("查询", this.btn_查询已审核_Click);
            this.btn_查看已审核 = NewButton("查看", this.btn_查看已审核_Click);
            this.btn_新入库票 = NewButton("生成入库单", this.btn_新入库票_Click);
            this.btn_完成 = NewButton("完成", this.btn_完成_Click);
            this.btn_反审核 = NewButton("反审核", this.btn_反审核_Click);
            this.btn_删除已审核 = NewButton("删除", this.btn_删除已审核_Click);
            this.btn_打开入库单 = NewButton("打开入库单", this.btn_打开入库单_Click);
            this.btn_删除草稿入库单 = NewButton("删除入库单", this.btn_删除草稿入库单_Click);
            this.btn_打开已完成 = NewButton("查看", this.btn_打开已完成_Click);
            this.btn_反完成 = NewButton("反完成", this.btn_反完成_Click);
            this.btn_查询已完成 = NewButton("查询", this.btn_查询已完成_Click);
            this.btn_查看入库单 = NewButton("查看入库单", this.btn_查看入库单_Click);
            this.SuspendLayout();
            this.lstv_草稿.MouseDoubleClick += new MouseEventHandler(this.lstv_草稿_MouseDoubleClick);
            this.lstv_草稿.KeyDown += new KeyEventHandler(this.lstv_草稿_KeyDown);
            this.lstv_草稿.SelectedIndexChanged += new EventHandler(this.lstv_草稿_SelectedIndexChanged);
            this.lstv_已审核.MouseDoubleClick += new MouseEventHandler(this.lstv_已审核_MouseDoubleClick);
            this.lstv_已审核.KeyDown += new KeyEventHandler(this.lstv_已审核_KeyDown);
            this.lstv_已审核.SelectedIndexChanged += new EventHandler(this.lstv_已审核_SelectedIndexChanged);
            this.lstv_入库单_审核订单.MouseDoubleClick += new MouseEventHandler(this.lstv_入库单_审核订单_MouseDoubleClick);
            this.lstv_入库单_审核订单.KeyDown += new KeyEventHandler(this.lstv_入库单_审核订单_KeyDown);
            this.lstv_入库单_审核订单.SelectedIndexChanged += new EventHandler(this.lstv_入库单_SelectedIndexChanged);
            this.lstv_已完成.MouseDoubleClick += new MouseEventHandler(this.lstv_已完成_MouseDoubleClick);
            this.lstv_已完成.KeyDown += new KeyEventHandler(this.lstv_已完成_KeyDown);
            this.lstv_已完成.SelectedIndexChanged += new EventHandler(this.lstv_已完成_SelectedIndexChanged);
            this.lstv_入库单_完成订单.MouseDoubleClick += new MouseEventHandler(this.lstv_入库单_完成订单_MouseDoubleClick);
            this.lstv_入库单_完成订单.KeyDown += new KeyEventHandler(this.lstv_入库单_完成订单_KeyDown);
            this.lstv_入库单_完成订单.SelectedIndexChanged += new EventHandler(this.lstv_入库单_SelectedIndexChanged);
            this.lstv_入库单_审核订单.Dock = this.lstv_入库单_完成订单.Dock = DockStyle.Bottom;
            this.lstv_入库单_审核订单.Height = this.lstv_入库单_完成订单.Height = 140;
            // 草稿
            this.tab_草稿.Controls.Add(this.lstv_草稿);
            this.tab_草稿.Controls.Add(Bar(this.btn_新票, this.btn_打开草稿, this.btn_审核, this.btn_删除草稿, this.btn_清空草稿));
            // 已审核
            this.txt_供应商.Width = 140;
            this.txt_票号.Width = 100;
            this.dtp_已审核.Width = 260;
            this.dtp_日期.Width = 260;
            this.tab_已审核.Controls.Add(this.lstv_已审核);
            this.tab_已审核.Controls.Add(this.lstv_入库单_审核订单);
            this.tab_已审核.Controls.Add(Bar(this.btn_查看已审核, this.btn_新入库票, this.btn_完成, this.btn_反审核, this.btn_删除已审核, this.btn_打开入库单, this.btn_删除草稿入库单));
            this.tab_已审核.Controls.Add(Bar(this.dtp_已审核, this.txt_供应商, this.btn_供应商, this.txt_票号, this.btn_查询已审核));
            // 已完成
            this.tab_完成.Controls.Add(this.lstv_已完成);
            this.tab_完成.Controls.Add(this.lstv_入库单_完成订单);
            this.tab_完成.Controls.Add(Bar(this.btn_打开已完成, this.btn_反完成, this.btn_查看入库单));
            this.tab_完成.Controls.Add(Bar(this.dtp_日期, this.btn_查询已完成));
            this.tab_订单.TabPages.AddRange(new TabPage[] { this.tab_草稿, this.tab_已审核, this.tab_完成 });
            this.tab_订单.Dock = DockStyle.Fill;
            this.panel_按钮.Controls.Add(Bar(this.btn_草稿, this.btn_已审核, this.btn_已完成));
            this.panel_按钮.Dock = DockStyle.Top;
            this.panel_按钮.Height = 34;
            this.panel_Main.Controls.Add(this.tab_订单);
            this.panel_Main.Controls.Add(this.panel_按钮);
            this.panel_Main.Dock = DockStyle.Fill;
            // panel_编辑窗口容器: holds the order or receipt window while it is open
            this.panel_编辑窗口容器.Name = "panel_编辑窗口容器";
            this.panel_编辑窗口容器.Visible = false;
            this.panel_编辑窗口容器.VisibleChanged += new EventHandler(this.panel_编辑窗口容器_VisibleChanged);
            this.Controls.Add(this.panel_编辑窗口容器);
            this.ClientSize = new Size(1000, 640);
            this.Name = "Frm_InOrder";
            this.Text = "采购订单";
            this.lb_Caption.Text = this.Text;
            this.Load += new EventHandler(this.Frm_InOrder_Load);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Gives five columns: the blank header gets width 20 and the others 170. HideSelection
        /// false keeps the selected row visible while a button has focus.
        /// </summary>
        private static ListView NewList(bool fill)
        {
            ListView lv = new ListView();
            lv.View = View.Details;
            lv.FullRowSelect = true;
            lv.HideSelection = false;
            lv.Dock = fill ? DockStyle.Fill : DockStyle.None;
            foreach (string h in new[] { "供应商", "", "票号", "操作员", "品种/金额" }) lv.Columns.Add(h, h == "" ? 20 : 170);
            return lv;
        }

        /// <summary>
        /// A null click handler leaves the 90×26 button unwired.
        /// </summary>
        private static DevComponents.DotNetBar.ButtonX NewButton(string text, EventHandler click)
        {
            DevComponents.DotNetBar.ButtonX b = new DevComponents.DotNetBar.ButtonX();
            b.Text = text;
            b.Size = new Size(90, 26);
            if (click != null) b.Click += click;
            return b;
        }

        /// <summary>
        /// Docks Top at height 32, with its controls flowing in the order given.
        /// </summary>
        private static FlowLayoutPanel Bar(params Control[] controls)
        {
            FlowLayoutPanel p = new FlowLayoutPanel();
            p.Dock = DockStyle.Top;
            p.Height = 32;
            p.Controls.AddRange(controls);
            return p;
        }

        private void Frm_InOrder_Load(object sender, EventArgs e)
        {
            refresh_List草稿();
            refresh_List已审核();
            refresh_List已完成();
        }

        private void ShowInfo(string text)
        {
            MessageBox.Show(text, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private DialogResult SaveMessageBox(string text, string caption, MessageBoxButtons buttons)
        {
            return MessageBox.Show(text, caption, buttons, MessageBoxIcon.Question);
        }

        /// <summary>
        /// Shows a blank supplier name when the supplier lookup returns null. The amount uses two
        /// decimals, so 1234.5 shows as 1234.50.
        /// </summary>
        private static ListViewItem NewItem(o_Piao_In_Order o)
        {
            o_Supplier s = biz_Supplier.Query_oByID(o.供应商ID.ToString());
            ListViewItem lvi = new ListViewItem(new string[] { s == null ? "" : s.名称, "", "票据:" + o.票号, "操作员:" + o.操作员, "品种:" + o.品种数 + " 金额:" + o.订单金额.ToString("F2") });
            lvi.Tag = o;
            return lvi;
        }

        private void Add_草稿票(o_Piao_In_Order o)
        {
            lstv_草稿.Items.Add(NewItem(o));
        }

        private void lstv_草稿_SelectedIndexChanged(object sender, EventArgs e)
        {
            bool b = lstv_草稿.SelectedItems.Count >= 1;
            btn_审核.Enabled = btn_打开草稿.Enabled = btn_删除草稿.Enabled = b;
        }

        /// <summary>
        /// Recomputes the buttons of both receipt lists, whichever list raised the event.
        /// </summary>
        private void lstv_入库单_SelectedIndexChanged(object sender, EventArgs e)
        {
            bool b = lstv_入库单_审核订单.SelectedItems.Count >= 1;
            btn_打开入库单.Enabled = btn_删除草稿入库单.Enabled = b;
            btn_查看入库单.Enabled = lstv_入库单_完成订单.SelectedItems.Count >= 1;
        }

        private void btn_打开草稿_Click(object sender, EventArgs e)
        {
            if (lstv_草稿.SelectedItems.Count < 1) return;
            _ClosePoint = lstv_草稿.PointToScreen(new Point(lstv_草稿.Width / 2, lstv_草稿.Height / 2));
            // Reloads the order rather than trusting the Tag.
            o_Piao_In_Order o = biz_Piao_In_Order.Query_oByID(((o_Piao_In_Order)lstv_草稿.SelectedItems[0].Tag).订单票ID.ToString());
            // If the order is gone or its 状态 is no longer 制单, only the list is refreshed.
            if (o == null || o.状态 != "制单") { refresh_List草稿(); return; }
            Open_订单票(State_窗口票状态.修改, o);
        }

        private void btn_删除草稿_Click(object sender, EventArgs e)
        {
            if (lstv_草稿.SelectedItems.Count < 1) return;
            if (MessageBox.Show("确定要删除选中的订单吗？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel) return;
            // Deletes only the first selected order. A non-empty message is shown, and the list is
            // refreshed either way.
            string msg = Parameters.CaiGou.采购订单.Delete_采购订单(((o_Piao_In_Order)lstv_草稿.SelectedItems[0].Tag).订单票ID.ToString());
            if (msg != "") MessageBox.Show(msg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            refresh_List草稿();
        }

        private void btn_查询已审核_Click(object sender, EventArgs e)
        {
            refresh_List已审核();
        }

        private void ReFresh_list审核订单对应入库单()
        {
            // With no order selected, id 0 just clears the receipt list.
            refresh_List入库单(lstv_已审核.SelectedItems.Count < 1 ? 0 : ((o_Piao_In_Order)lstv_已审核.SelectedItems[0].Tag).订单票ID, lstv_入库单_审核订单);
        }

        private void Refresh_list完成订单对应入库单()
        {
            refresh_List入库单(lstv_已完成.SelectedItems.Count < 1 ? 0 : ((o_Piao_In_Order)lstv_已完成.SelectedItems[0].Tag).订单票ID, lstv_入库单_完成订单);
        }

        // The receipts made from one order; the Tag is the receipt.
        private void refresh_List入库单(int 订单票ID, ListView lv)
        {
            // The list is cleared before the id check, so 0 or a null query result leaves it
            // empty. Each row shows 票号, a blank column, status, operator and amount, with the
            // receipt in its Tag.
            if (lv == null) return;
            lv.Items.Clear();
            if (订单票ID == 0) return;
            os_Piao_In os = biz_Piao_In.Query_osByCond("订单票ID=" + 订单票ID);
            if (os == null) return;
            foreach (o_Piao_In o in os.objs)
            {
                ListViewItem lvi = new ListViewItem(new string[] { o.票号, "", "状态:" + o.票状态, "操作员:" + o.操作员, "金额:" + o.入库金额.ToString("F2") });
                lvi.Tag = o;
                lv.Items.Add(lvi);
            }
        }
    }
}
