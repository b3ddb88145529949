/*
 * Runs the receiving list window. On load it fills two lists: drafts of this window's 入库方式, and
 * booked tickets. A chosen ticket opens in a Frm_InLib_Edit hosted inside panel_编辑窗口容器, not in a
 * separate window. Opening for 修改 first passes the ticket's ID to biz_BusyState.SetBusy_票, and the
 * form closing or the container hiding passes 0 again. Hiding the container signals that editing
 * is over: its VisibleChanged handler reads the edited ticket back, drops the child and reloads
 * both lists. Copy and whole-return build a new draft with New_草稿票 and leave the lines to
 * Parameters.CaiGou.采购入库.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Parameters;
using My_System = Parameters.My_System;

namespace Stock
{
    // The receiving list's fields (its designer part creates them and no piece declared them), its constructor,
    // and the handlers and methods that part wires and the pieces call without defining them.
    public partial class Frm_InLib : Frame.FrmBaseFrame
    {
        private System.ComponentModel.IContainer components;
        private TableLayoutPanel tabPanel_框架;
        private Panel panel_left, panel_right, panel_A1, panel_A2, panel_A3, panel_A4, panel_编辑窗口容器;
        private ListView lstv_草稿, lstv_已入库;
        private ColumnHeader columnHeader1, columnHeader2, columnHeader3, columnHeader4, columnHeader5, columnHeader6, columnHeader7,
            columnHeader8, columnHeader9, columnHeader10, columnHeader11, columnHeader12, columnHeader13, columnHeader14;
        private ImageList imageListMain;
        private DevComponents.DotNetBar.ButtonX btn_清空, btn_刷新, btn_删除, btn_打开, btn_复制采购票, btn_新商品入库, btn_整单退货, btn_新票,
            btn_反审核, btn_查看, btn_入库查询, btn_指定日期加, btn_指定日期减;
        private DevComponents.Editors.DateTimeAdv.DateTimeInput dtp_日期;
        private RadioButton rb_指定日期, rb_昨天, rb_今天;

        /// <summary>
        /// Every SetBusy_票 and TestBusy_票 call in this window passes this value, together with a
        /// ticket ID or 0.
        /// </summary>
        private My_System.BusyState_功能 _myBusyState = My_System.BusyState_功能.采购入库票;
        /// <summary>
        /// Holds the embedded edit window while one is open and null otherwise; the VisibleChanged
        /// handler reads _oPiaoInA from it before clearing it.
        /// </summary>
        private Frm_InLib_Edit _FrmInLibEdit;

        public Frm_InLib()
        {
            InitializeComponent();
        }

        private void Frm_InLib_Load(object sender, EventArgs e)
        {
            // FunctionName is both the 入库方式 filter of the draft list and the ticket type handed to
            // the edit window, so it falls back to 采购入库 when the caller set none.
            if (string.IsNullOrEmpty(FunctionName)) FunctionName = "采购入库";
            rb_今天.Checked = true;
            refresh_List草稿();
            refresh_List已入库();
        }

        private void Frm_InLib_Shown(object sender, EventArgs e)
        {
            lstv_草稿.Focus();
        }

        private void Frm_InLib_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing the child first lets its own FormClosing save an editable draft before this
            // window passes 0 to SetBusy_票.
            if (_FrmInLibEdit != null) _FrmInLibEdit.Close();
            Parameters.biz_BusyState.SetBusy_票(_myBusyState, 0);
        }

        /// <summary>The drafts (票状态 草稿) of this window's kind of receipt.</summary>
        private void refresh_List草稿()
        {
            lstv_草稿.Items.Clear();
            // Single quotes in FunctionName are doubled so the value stays one SQL string literal;
            // the drafts come back ordered by 入库票ID.
            os_Piao_In objs = biz_Piao_In.Query_osByCond("入库方式='" + (FunctionName ?? "").Replace("'", "''") + "' and 票状态='草稿' order by 入库票ID");
            // A null result is treated as an empty list.
            if (objs == null) return;
            foreach (o_Piao_In o in objs.objs)
            {
                // One supplier lookup runs per draft; a supplier that can't be found leaves the
                // first column blank instead of failing.
                o_Supplier s = biz_Supplier.Query_oByID(o.供应商ID.ToString());
                // Five subitems: supplier name, empty, 票号, empty, then operator and time.
                ListViewItem item = new ListViewItem(new string[] { s != null ? s.名称 : "", "", "票号:" + o.票号, "", "操作员:" + o.操作员 + " 时间:" + o.时间.ToString("yyyy-MM-dd HH:mm") });
                // Open_草稿票 uses only the 入库票ID of this object and reloads the ticket from the
                // database.
                item.Tag = o;
                // Items go into the first group when the list has groups, and stay ungrouped
                // otherwise.
                item.Group = lstv_草稿.Groups.Count > 0 ? lstv_草稿.Groups[0] : null;
                lstv_草稿.Items.Add(item);
            }
        }

        private void btn_刷新_Click(object sender, EventArgs e)
        {
            refresh_List草稿();
            refresh_List已入库();
        }

        private void btn_入库查询_Click(object sender, EventArgs e)
        {
            refresh_List已入库();
        }

        private void rb_日期_CheckedChanged(object sender, EventArgs e)
        {
            // The date picker and its ±1-day buttons can be used only while 指定日期 is chosen.
            dtp_日期.Enabled = btn_指定日期加.Enabled = btn_指定日期减.Enabled = rb_指定日期.Checked;
            // A radio switch raises this event for both the button being unchecked and the one
            // being checked; refreshing only for the checked one loads the list once per switch.
            if (((RadioButton)sender).Checked) refresh_List已入库();
        }

        private void dtp_日期_ValueChanged(object sender, EventArgs e)
        {
            if (rb_指定日期.Checked) refresh_List已入库();
        }

        private void btn_指定日期加_Click(object sender, EventArgs e)
        {
            dtp_日期.Value = dtp_日期.Value.AddDays(1);
        }

        private void btn_指定日期减_Click(object sender, EventArgs e)
        {
            dtp_日期.Value = dtp_日期.Value.AddDays(-1);
        }

        private void lstv_草稿_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter and Delete go through PerformClick, so the buttons' own handlers decide what
            // happens.
            if (e.KeyCode == Keys.Return) btn_打开.PerformClick();
            if (e.KeyCode == Keys.Delete) btn_删除.PerformClick();
        }

        private void lstv_草稿_MouseUp(object sender, MouseEventArgs e)
        {
            // The buttons follow the selection only on mouse-up.
            btn_打开.Enabled = btn_删除.Enabled = lstv_草稿.SelectedItems.Count > 0;
        }

        private void lstv_已入库_MouseUp(object sender, MouseEventArgs e)
        {
            btn_查看.Enabled = btn_反审核.Enabled = btn_复制采购票.Enabled = btn_整单退货.Enabled = lstv_已入库.SelectedItems.Count > 0;
        }

        private void btn_新票_Click(object sender, EventArgs e)
        {
            Open_入库票("新增", null);
        }

        private void btn_新商品入库_Click(object sender, EventArgs e)
        {
            new Frm_LoadExcel_新商品入库().ShowDialog();
            // The draft list reloads after the modal import dialog closes.
            refresh_List草稿();
        }

        private void Open_草稿票()
        {
            // With nothing selected, or with a row that has no Tag, the method does nothing.
            if (lstv_草稿.SelectedItems.Count < 1 || lstv_草稿.SelectedItems[0].Tag == null) return;
            // The ticket is reloaded because the row's copy dates from the last refresh; it may
            // have been booked or deleted since then.
            o_Piao_In o = biz_Piao_In.Query_oByID(((o_Piao_In)lstv_草稿.SelectedItems[0].Tag).入库票ID.ToString());
            if (o == null || o.票状态 != "草稿")
            {
                MessageBox.Show("该单据已不存在或已不是草稿.");
                refresh_List草稿();
                return;
            }
            int 本机号 = 0;
            // When the ticket is held, TestBusy_票 fills 本机号, which is shown in the message, and
            // the ticket is not opened.
            if (My_System.忙状态控制.TestBusy_票(_myBusyState, o.入库票ID, ref 本机号))
            {
                MessageBox.Show("单据 " + o.票号 + " 正被(" + 本机号 + ")编辑.");
                return;
            }
            Open_入库票("修改", o);
        }

        private void Open_已审核的票()
        {
            if (lstv_已入库.SelectedItems.Count < 1 || lstv_已入库.SelectedItems[0].Tag == null) return;
            o_Piao_In o = biz_Piao_In.Query_oByID(((o_Piao_In)lstv_已入库.SelectedItems[0].Tag).入库票ID.ToString());
            // A ticket that is gone from the database only causes the booked list to refresh; a
            // read-only open claims nothing.
            if (o == null) { refresh_List已入库(); return; }
            Open_入库票("只读", o);
        }

        /// <summary>Shows the receipt window inside this one (panel_编辑窗口容器), as the order list does.</summary>
        private void Open_入库票(string state, o_Piao_In o)
        {
            // Only 修改 of an existing ticket claims it; 新增 and 只读 open without a claim. When the
            // claim fails, nothing is opened.
            if (o != null && state == "修改" && !Parameters.biz_BusyState.SetBusy_票(_myBusyState, o.入库票ID))
            {
                MessageBox.Show("该票正在被其他用户使用");
                return;
            }
            this.Cursor = Cursors.WaitCursor;
            // Clearing the container drops any earlier edit window before the new one is added.
            panel_编辑窗口容器.Controls.Clear();
            panel_编辑窗口容器.Visible = true;
            _FrmInLibEdit = new Frm_InLib_Edit();
            // A Form must stop being top-level before it can be added to another control's
            // Controls.
            _FrmInLibEdit.TopLevel = false;
            // These fields are set before Show because Show raises the edit window's Load; an
            // empty _PiaoInID means a new ticket.
            _FrmInLibEdit._PiaoType = FunctionName;
            _FrmInLibEdit._WindowState = state;
            _FrmInLibEdit._PiaoInID = o != null ? o.入库票ID.ToString() : "";
            _FrmInLibEdit.Show();
            panel_编辑窗口容器.Controls.Add(_FrmInLibEdit);
            _FrmInLibEdit.Dock = DockStyle.Fill;
            // Hiding panel_Top and docking the container over the window lets the edit form cover
            // the lists until the container is hidden.
            panel_Top.Visible = false;
            panel_编辑窗口容器.Dock = DockStyle.Fill;
            panel_编辑窗口容器.BringToFront();
            this.Cursor = Cursors.Default;
        }

        private void panel_入库票编辑窗口的父容器_VisibleChanged(object sender, EventArgs e)
        {
            // The event also fires when the container is shown; only hiding ends editing.
            if (panel_编辑窗口容器.Visible) return;
            Parameters.biz_BusyState.SetBusy_票(_myBusyState, 0);
            panel_Top.Visible = true;
            // The ticket is read before the reference is cleared. A ticket whose 入库票ID is still 0
            // was never saved, so setPiaoDate is skipped for it.
            o_Piao_In o = _FrmInLibEdit != null ? _FrmInLibEdit._oPiaoInA : null;
            _FrmInLibEdit = null;
            panel_编辑窗口容器.Controls.Clear();
            if (o != null && o.入库票ID != 0) setPiaoDate(o);
            refresh_List草稿();
            refresh_List已入库();
        }

        private void btn_清空_Click(object sender, EventArgs e)
        {
            if (lstv_草稿.Items.Count == 0) return;
            if (MessageBox.Show("点击【确定】开始清空草稿列表", "清空草稿", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel) return;
            // Every draft is selected and btn_删除_Click is reused, so clearing follows the same
            // path as deleting the selected drafts.
            foreach (ListViewItem item in lstv_草稿.Items) item.Selected = true;
            btn_删除_Click(sender, e);
        }

        private o_Piao_In Get_选中已入库票()
        {
            // Like Open_已审核的票, this returns a fresh copy from the database, or null.
            if (lstv_已入库.SelectedItems.Count < 1 || lstv_已入库.SelectedItems[0].Tag == null) return null;
            return biz_Piao_In.Query_oByID(((o_Piao_In)lstv_已入库.SelectedItems[0].Tag).入库票ID.ToString());
        }

        private void btn_反审核_Click(object sender, EventArgs e)
        {
            o_Piao_In o = Get_选中已入库票();
            if (o == null) return;
            if (MessageBox.Show("确定要反审核单据 " + o.票号 + " 吗？", "确认", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel) return;
            // An empty message means success; any other text is shown, and both lists are reloaded
            // in either case.
            string msg = Parameters.CaiGou.采购入库.UnAuditing_采购入库_采购退货(o.入库票ID.ToString());
            if (msg != "") MessageBox.Show(msg, "反审核失败", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            refresh_List草稿();
            refresh_List已入库();
        }

        /// <summary>A new draft of the same kind with a new number; the copy (1) or the whole return (-1) is made by Parameters.</summary>
        private o_Piao_In New_草稿票(o_Piao_In o, string 入库方式)
        {
            // The source is reloaded as the base so every head field carries over; then identity,
            // state, number, dates, operator and payments are reset.
            o_Piao_In n = biz_Piao_In.Query_oByID(o.入库票ID.ToString());
            // 入库票ID 0 marks a ticket that is not yet stored; SavePiaoZhangData in the edit window
            // inserts such a ticket rather than updating it.
            n.入库票ID = 0;
            n.入库方式 = 入库方式;
            n.票状态 = "草稿";
            // The new 票号 comes from Biz_Common.SelectMaxNum for s_piao_in and the current date.
            n.票号 = Biz_Common.SelectMaxNum("s_piao_in", Biz_Common.CurrentDate());
            n.日期 = Biz_Common.CurrentDate().Date;
            n.时间 = Biz_Common.CurrentDate();
            n.操作员 = Frame.global_Set.sNowOperatorName;
            // Payment and debt start at zero on the new draft.
            n.付款额 = 0;
            n.欠款额 = 0;
            return n;
        }

        private void btn_复制采购票_Click(object sender, EventArgs e)
        {
            o_Piao_In o = Get_选中已入库票();
            if (o == null) return;
            o_Piao_In n = New_草稿票(o, o.入库方式);
            string msg = Parameters.CaiGou.采购入库.New_复制采购入库单(o, n);
            // On failure the message is shown and no draft is opened; on success the copy is
            // opened for 修改.
            if (msg != "") { MessageBox.Show(msg, "复制失败", MessageBoxButtons.OK, MessageBoxIcon.Hand); return; }
            refresh_List草稿();
            Open_入库票("修改", n);
        }

        private void btn_整单退货_Click(object sender, EventArgs e)
        {
            o_Piao_In o = Get_选中已入库票();
            if (o == null) return;
            if (MessageBox.Show("确定要对单据 " + o.票号 + " 整单退货吗？", "确认", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel) return;
            // The return draft always gets 入库方式 采购退货, whatever kind the source ticket was.
            o_Piao_In n = New_草稿票(o, "采购退货");
            string msg = Parameters.CaiGou.采购入库.New_采购整单退货(o, n);
            if (msg != "") { MessageBox.Show(msg, "退货失败", MessageBoxButtons.OK, MessageBoxIcon.Hand); return; }
            // Unlike a copy, the return draft is not opened; only the draft list reloads.
            refresh_List草稿();
        }
    }
}
