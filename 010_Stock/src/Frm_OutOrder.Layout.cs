/*
 * The sales-order list window. It builds three tab pages (drafts, approved, finished), each with
 * ListViews and button bars, plus a top bar of tab buttons and a hidden container panel for an
 * opened order window. Each order row carries its order ID both as item text and as Tag, and the
 * handlers read one of them to look up an o_Piao_Out_Order. The open handlers record a close point
 * first, then call Open_订单票 in edit or read-only mode. Selecting an approved or finished order
 * refills the lower list with the sales slips made from it through refresh_List出库单, and the form's
 * Load runs the draft button's handler.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Parameters;

namespace Stock
{
    // Designer part of the sales-order list: the controls, fields and helpers its pieces use.
    public partial class Frm_OutOrder : Frame.FrmBaseFrame
    {
        /// <summary>
        /// Screen point handed over when an order window opens, taken from the list control through
        /// FormPoint_To_ClosePoint.
        /// </summary>
        private Point _ClosePoint;
        private Point _UserMousePostion;
        private o_Piao_Out _oPiaoOut;
        private o_Piao_Out_Order _oPiaoOutOrder;
        private Frm_OutLib_Edit _FrmOutLibEdit;
        private Frm_OutOrder_Edit _FrmOutOrderEdit;
        private State_窗口票状态 _state_窗口票状态;
        /// <summary>
        /// Starts true, so reversing approval is allowed unless something sets it false.
        /// </summary>
        private bool _isHave_单据反审核权 = true;

        private System.Windows.Forms.TabControl tab_订单;
        private System.Windows.Forms.TabPage tab_草稿, tab_已审核, tab_完成;
        private System.Windows.Forms.ListView lstv_草稿, lstv_已完成, lstv_出库单_完成订单;
        private System.Windows.Forms.Panel panel_编辑窗口容器, panel_按钮;
        private System.Windows.Forms.ContextMenuStrip Menu_业务员;
        private DevComponents.DotNetBar.ButtonX btn_草稿, btn_已审核, btn_已完成, btn_新票, btn_打开草稿, btn_审核, btn_删除草稿, btn_清空草稿,
            btn_复制销售订单, btn_已审核查询, btn_生成采购订单, btn_已全部转化的订单, btn_打开已完成, btn_反完成, btn_查询已完成, btn_查看入库单;

        /// <summary>
        /// Only builds the controls; the lists are filled when Load fires, which is wired to
        /// btn_草稿_Click.
        /// </summary>
        public Frm_OutOrder()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The Fill lists are added before the Top bars. WinForms docks the last-added control
        /// first, so the bars take their strips and the list fills what is left. The two slip lists
        /// are docked Bottom at 120 pixels high under their order lists.
        /// </summary>
        private void InitializeComponent()
        {
            this.tab_订单 = new System.Windows.Forms.TabControl();
            this.tab_草稿 = new System.Windows.Forms.TabPage("草稿");
            this.tab_已审核 = new System.Windows.Forms.TabPage("已审核");
            this.tab_完成 = new System.Windows.Forms.TabPage("已完成");
            this.panel_编辑窗口容器 = new System.Windows.Forms.Panel();
            this.panel_按钮 = new System.Windows.Forms.Panel();
            this.Menu_业务员 = new System.Windows.Forms.ContextMenuStrip();
            this.lstv_草稿 = NewList(true);
            this.lstv_已审核 = NewList(true);
            this.lstv_已审核.CheckBoxes = true;
            this.lstv_出库单_审核订单 = NewList(false);
            this.lstv_已完成 = NewList(true);
            this.lstv_出库单_完成订单 = NewList(false);
            this.txt_顾客 = new Frame.MyControls.LableLine();
            this.txt_票号 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.dtp_已审核 = new Common.DateInterval();
            this.btn_草稿 = NewButton("草稿", this.btn_草稿_Click);
            this.btn_已审核 = NewButton("已审核", this.btn_已审核_Click);
            this.btn_已完成 = NewButton("已完成", this.btn_已完成_Click);
            this.btn_新票 = NewButton("新订单", this.btn_新票_Click);
            this.btn_打开草稿 = NewButton("打开", this.btn_打开草稿_Click);
            this.btn_审核 = NewButton("审核", this.btn_审核_Click);
            this.btn_删除草稿 = NewButton("删除", this.btn_删除草稿_Click);
            this.btn_清空草稿 = NewButton("清空", null);
            this.btn_复制销售订单 = NewButton("复制订单", this.btn_复制销售订单_Click);
            this.btn_已审核查询 = NewButton("查询", this.btn_已审核查询_Click);
            this.btn_业务员 = NewButton("(全部)", this.btn_业务员_Click);
            this.btn_查看已审核 = NewButton("查看", this.btn_查看已审核_Click);
            this.btn_新入库票 = NewButton("生成出库单", this.btn_新入库票_Click);
            this.btn_完成 = NewButton("完成", this.btn_完成_Click);
            this.btn_反审核 = NewButton("反审核", this.btn_反审核_Click);
            this.btn_删除已审核 = NewButton("删除", null);
            this.btn_打开入库单 = NewButton("打开出库单", null);
            this.btn_删除草稿销售单 = NewButton("删除出库单", null);
            this.btn_生成采购订单 = NewButton("生成采购订单", this.btn_生成采购订单_Click);
            this.btn_已全部转化的订单 = NewButton("已转化订单", this.btn_已全部转化的订单_Click);
            this.btn_打开已完成 = NewButton("查看", this.btn_打开已完成_Click);
            this.btn_反完成 = NewButton("反完成", this.btn_反完成_Click);
            this.btn_查询已完成 = NewButton("查询", this.btn_查询已完成_Click);
            this.btn_查看入库单 = NewButton("查看出库单", this.btn_查看入库单_Click);
            this.SuspendLayout();
            this.lstv_草稿.MouseDoubleClick += new MouseEventHandler(this.lstv_草稿_MouseDoubleClick);
            this.lstv_草稿.KeyDown += new KeyEventHandler(this.lstv_草稿_KeyDown);
            this.lstv_已审核.MouseDoubleClick += new MouseEventHandler(this.lstv_已审核_MouseDoubleClick);
            this.lstv_已审核.KeyDown += new KeyEventHandler(this.lstv_已审核_KeyDown);
            this.lstv_已审核.SelectedIndexChanged += new EventHandler(this.lstv_已审核_SelectedIndexChanged);
            this.lstv_已完成.MouseDoubleClick += new MouseEventHandler(this.lstv_已完成_MouseDoubleClick);
            this.lstv_已完成.KeyDown += new KeyEventHandler(this.lstv_已完成_KeyDown);
            this.lstv_已完成.SelectedIndexChanged += new EventHandler(this.lstv_已完成_SelectedIndexChanged);
            this.lstv_出库单_完成订单.SelectedIndexChanged += new EventHandler(this.lstv_出库单_完成订单_SelectedIndexChanged);
            this.lstv_出库单_完成订单.MouseDoubleClick += new MouseEventHandler(this.lstv_入库单_完成订单_MouseDoubleClick);
            this.lstv_出库单_完成订单.KeyDown += new KeyEventHandler(this.lstv_入库单_完成订单_KeyDown);
            this.lstv_出库单_审核订单.Dock = this.lstv_出库单_完成订单.Dock = DockStyle.Bottom;
            this.lstv_出库单_审核订单.Height = this.lstv_出库单_完成订单.Height = 120;
            // 草稿
            this.tab_草稿.Controls.Add(this.lstv_草稿);
            this.tab_草稿.Controls.Add(Bar(this.btn_新票, this.btn_打开草稿, this.btn_审核, this.btn_删除草稿, this.btn_清空草稿, this.btn_复制销售订单));
            // 已审核
            this.txt_顾客.Text = "";
            this.txt_顾客.Width = 120;
            this.txt_票号.Width = 100;
            this.dtp_已审核.Width = 260;
            this.tab_已审核.Controls.Add(this.lstv_已审核);
            this.tab_已审核.Controls.Add(this.lstv_出库单_审核订单);
            this.tab_已审核.Controls.Add(Bar(this.btn_查看已审核, this.btn_新入库票, this.btn_完成, this.btn_反审核, this.btn_删除已审核, this.btn_打开入库单, this.btn_删除草稿销售单, this.btn_生成采购订单));
            this.tab_已审核.Controls.Add(Bar(this.dtp_已审核, this.txt_顾客, this.txt_票号, this.btn_业务员, this.btn_已审核查询, this.btn_已全部转化的订单));
            // 已完成
            this.tab_完成.Controls.Add(this.lstv_已完成);
            this.tab_完成.Controls.Add(this.lstv_出库单_完成订单);
            this.tab_完成.Controls.Add(Bar(this.btn_打开已完成, this.btn_反完成, this.btn_查询已完成, this.btn_查看入库单));
            this.tab_订单.TabPages.AddRange(new TabPage[] { this.tab_草稿, this.tab_已审核, this.tab_完成 });
            this.tab_订单.Dock = DockStyle.Fill;
            this.panel_按钮.Controls.Add(Bar(this.btn_草稿, this.btn_已审核, this.btn_已完成));
            this.panel_按钮.Dock = DockStyle.Top;
            this.panel_按钮.Height = 34;
            this.panel_Main.Controls.Add(this.tab_订单);
            this.panel_Main.Controls.Add(this.panel_按钮);
            this.panel_Main.Dock = DockStyle.Fill;
            // panel_编辑窗口容器: holds the order or slip window while it is open
            this.panel_编辑窗口容器.Name = "panel_编辑窗口容器";
            this.panel_编辑窗口容器.Visible = false;
            this.panel_编辑窗口容器.VisibleChanged += new EventHandler(this.panel_编辑窗口容器_VisibleChanged);
            this.Controls.Add(this.panel_编辑窗口容器);
            this.ClientSize = new Size(1000, 640);
            this.Name = "Frm_OutOrder";
            this.Text = "销售订单";
            this.FormClosing += new FormClosingEventHandler(this.Frm_OutOrder_FormClosing);
            this.Load += new EventHandler(this.btn_草稿_Click);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// With fill false the list is left undocked, and the caller docks it. HideSelection false
        /// keeps the selected row highlighted after the list loses focus.
        /// </summary>
        private static ListView NewList(bool fill)
        {
            ListView lv = new ListView();
            lv.View = View.Details;
            lv.FullRowSelect = true;
            lv.HideSelection = false;
            lv.Dock = fill ? DockStyle.Fill : DockStyle.None;
            // Five columns: ID, a 20-pixel blank column, 票号, 业务员, 金额; every named column is 150
            // wide.
            foreach (string h in new[] { "ID", "", "票号", "业务员", "金额" }) lv.Columns.Add(h, h == "" ? 20 : 150);
            return lv;
        }

        /// <summary>
        /// A null click handler subscribes nothing, so such a button does nothing when clicked.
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
        /// A 32-pixel strip docked Top that lays out the given controls left to right in argument
        /// order.
        /// </summary>
        private static FlowLayoutPanel Bar(params Control[] controls)
        {
            FlowLayoutPanel p = new FlowLayoutPanel();
            p.Dock = DockStyle.Top;
            p.Height = 32;
            p.Controls.AddRange(controls);
            return p;
        }

        /// <summary>
        /// Point.Empty means no mouse position was recorded, so the list's centre is used in screen
        /// coordinates; for a 200×100 control that is PointToScreen(100, 50). Any other point is
        /// returned unconverted.
        /// </summary>
        private static Point FormPoint_To_ClosePoint(Control c, Point p)
        {
            return p == Point.Empty ? c.PointToScreen(new Point(c.Width / 2, c.Height / 2)) : p;
        }

        private void ShowMessageBoxWarning(string text)
        {
            MessageBox.Show(text, "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        private void ShowMessageBoxError(string text)
        {
            MessageBox.Show(text, "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }

        /// <summary>
        /// Returns the user's choice so callers can compare it with OK or Cancel.
        /// </summary>
        private DialogResult ShowMessageBoxOkCancel(string text)
        {
            return MessageBox.Show(text, "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
        }

        // A draft order row: the item text is the order ID, which the open/approve handlers parse.
        private void Add_草稿票(DataRow dr)
        {
            // Text, Name and Tag all hold the order ID; the open and delete handlers for drafts
            // read Text.
            ListViewItem lvi = new ListViewItem(new string[] { dr["订单票ID"].ToString(), "", "票号:" + dr["票号"], "业务员:" + dr["经办人"], "¥" + dr["订单金额"] });
            lvi.Name = dr["订单票ID"].ToString();
            lvi.Tag = dr["订单票ID"];
            lstv_草稿.Items.Add(lvi);
        }

        private void refresh_List已完成()
        {
            // Both buttons start disabled after the reload because clearing the list leaves
            // nothing selected.
            this.btn_反完成.Enabled = false;
            this.btn_打开已完成.Enabled = false;
            lstv_已完成.Items.Clear();
            DataSet ds = new db_Piao_Out_Order().SelectPiaoInfoByCond("状态='已完成'");
            // A null DataSet leaves the list empty.
            if (ds == null) return;
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                ListViewItem lvi = new ListViewItem(new string[] { dr["订单票ID"].ToString(), "", "票号:" + dr["票号"], "业务员:" + dr["经办人"], "¥" + dr["订单金额"] });
                lvi.Name = dr["订单票ID"].ToString();
                lvi.Tag = dr["订单票ID"];
                lstv_已完成.Items.Add(lvi);
            }
        }

        private void ReFresh_list审核订单对应出库单()
        {
            // With no selection the ID is 0, which makes refresh_List出库单 only clear the slip list.
            refresh_List出库单(lstv_已审核.SelectedItems.Count < 1 ? 0 : Convert.ToInt32(lstv_已审核.SelectedItems[0].Tag), lstv_出库单_审核订单);
        }

        private void Refresh_list完成订单对应出库单()
        {
            refresh_List出库单(lstv_已完成.SelectedItems.Count < 1 ? 0 : Convert.ToInt32(lstv_已完成.SelectedItems[0].Tag), lstv_出库单_完成订单);
        }

        // The sales slips made from one order; the item text is the slip ID.
        private void refresh_List出库单(int 订单票ID, ListView lv)
        {
            if (lv == null) return;
            // The list is cleared before the 0 check, so deselecting an order empties its slip
            // list.
            lv.Items.Clear();
            if (订单票ID == 0) return;
            // Looks up the slips whose 订单票ID matches; a null result leaves the list empty.
            os_Piao_Out os = biz_Piao_Out.Query_osByCond("订单票ID=" + 订单票ID);
            if (os == null) return;
            foreach (o_Piao_Out o in os.objs)
                lv.Items.Add(new ListViewItem(new string[] { o.销售票ID.ToString(), "", "票号:" + o.票号, "状态:" + o.票状态, "¥" + o.销售金额 }));
        }

        // Approval refuses an order without goods lines or with a line of no quantity.
        private static string Check出库数量(string 订单票ID)
        {
            // Returns "" when the order passes; no line set or an empty one gives "订单中没有商品", and
            // the first line with a quantity of 0 or below gives "商品数量必须大于0".
            os_Zhang_Out_Order os = biz_Zhang_Out_Order.Query_osByCond(" where 订单票ID=" + 订单票ID);
            if (os == null || os.objs.Length == 0) return "订单中没有商品";
            foreach (o_Zhang_Out_Order z in os.objs)
                if (z.数量 <= 0) return "商品数量必须大于0";
            return "";
        }

        private void btn_打开草稿_Click(object sender, EventArgs e)
        {
            if (lstv_草稿.SelectedItems.Count < 1) return;
            // The close point is recorded before the window opens.
            this._ClosePoint = FormPoint_To_ClosePoint(this.lstv_草稿, this._UserMousePostion);
            o_Piao_Out_Order o = biz_Piao_Out_Order.Query_oByID(lstv_草稿.SelectedItems[0].Text);
            // If the ID no longer resolves to an order, the draft list is reloaded and nothing
            // opens.
            if (o == null) { refresh_List草稿(); return; }
            this.Open_订单票(State_窗口票状态.修改, o);
        }

        private void btn_查看已审核_Click(object sender, EventArgs e)
        {
            if (lstv_已审核.SelectedItems.Count < 1) return;
            this._ClosePoint = FormPoint_To_ClosePoint(this.lstv_已审核, this._UserMousePostion);
            o_Piao_Out_Order o = biz_Piao_Out_Order.Query_oByID(lstv_已审核.SelectedItems[0].Tag.ToString());
            if (o == null) { refresh_List已审核(); return; }
            // Approved orders open read-only.
            this.Open_订单票(State_窗口票状态.只读, o);
        }

        private void btn_删除草稿_Click(object sender, EventArgs e)
        {
            if (lstv_草稿.SelectedItems.Count < 1) return;
            // Cancel, including closing the box, leaves the order untouched.
            if (MessageBox.Show("确定要删除选中的订单吗？", "提示", MessageBoxButtons.OKCancel) == DialogResult.Cancel) return;
            // A non-empty return is an error text and is shown; the list is reloaded either way.
            string msg = Parameters.XiaoShou.销售订单.Delete_PiaoZhang_销售订单(lstv_草稿.SelectedItems[0].Text);
            if (msg != "") MessageBox.Show(msg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            refresh_List草稿();
        }
    }
}
