/*
 * Lists draft slips (state 销售收款) and audited slips, and opens the chosen one in a Frm_OutLib_EditX
 * embedded in panel_编辑窗口容器. str_样式 selects list views or grids; set_样式 switches visibility and
 * reloads both lists. Every button that acts on a slip gets its ID from 选中票ID, which reads
 * whichever view is visible. When the embedded editor closes, the panel hides, and its
 * VisibleChanged handler clears _frm_销售票 and reloads both lists. Reverse-audit, copy, return and
 * clear-drafts go through Parameters.XiaoShou.销售出库 and show any non-empty message it returns.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Parameters;

namespace Stock
{
    // Constructor and members of the sales-slip list Stock.Frm_OutLib that its designer part and pieces call and no
    // piece defined (written from their callers; the slip window is Frm_OutLib_EditX, opened in the edit panel).
    public partial class Frm_OutLib : Frame.FrmBaseFrame
    {
        private System.ComponentModel.IContainer components = null;
        private string str_样式 = "";
        private Parameters.My_System.BusyState_功能 _myBusyState = Parameters.My_System.BusyState_功能.销售出库;
        /// <summary>
        /// The embedded editor, or null when none is open; FormClosing closes it if it is still
        /// alive.
        /// </summary>
        private Frm_OutLib_EditX _frm_销售票;

        public Frm_OutLib()
        {
            InitializeComponent();
        }

        private void Frm_OutLib_Load(object sender, EventArgs e)
        {
            // Groups are added only while empty, so a second Load adds no duplicate groups.
            if (lstv_草稿.Groups.Count == 0) lstv_草稿.Groups.Add("草稿", "草稿");
            if (lstv_已收款.Groups.Count == 0) lstv_已收款.Groups.Add("已收款", "已收款");
            rb_今天.Checked = true;
            // Starting in the 大图标 style means set_样式 shows the list views and hides both grids.
            str_样式 = 大图标ToolStripMenuItem.Name;
            set_样式();
        }

        private void Frm_OutLib_Shown(object sender, EventArgs e) { }

        private void Frm_OutLib_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (_frm_销售票 != null && !_frm_销售票.IsDisposed) _frm_销售票.Close();
        }

        /// <summary>The unaudited slips (state 销售收款).</summary>
        private void refresh_List草稿()
        {
            lstv_草稿.Items.Clear();
            // A null DataSet clears the grid and leaves the list empty.
            DataSet ds = new db_Piao_Out().SelectByCond("票状态='销售收款'");
            dgv_草稿.DataSource = ds == null ? null : ds.Tables[0];
            if (ds == null) return;
            foreach (DataRow dr in ds.Tables[0].Rows) Add_草稿票(dr);
        }

        private void set_样式()
        {
            bool 详细 = str_样式 == 详细信息ToolStripMenuItem.Name;
            dgv_草稿.Visible = dgv_审核.Visible = 详细;
            lstv_草稿.Visible = lstv_已收款.Visible = !详细;
            refresh_List草稿();
            refresh_List已入库();
        }

        private int 选中票ID(ListView lv, DataGridView dgv, string col)
        {
            // In grid mode the given column of the current row is read, otherwise the Tag of the
            // first selected item; 0 means nothing is chosen, and callers act only on IDs above 0.
            if (dgv.Visible) return dgv.CurrentRow == null ? 0 : Convert.ToInt32(dgv.CurrentRow.Cells[col].Value);
            return lv.SelectedItems.Count == 0 ? 0 : Convert.ToInt32(lv.SelectedItems[0].Tag);
        }

        private void Open_销售票(int 销售票ID, Enum_State state)
        {
            // TopLevel false lets the form sit as a child control; clearing the panel first leaves
            // only one editor in it.
            _frm_销售票 = new Frm_OutLib_EditX(销售票ID, state);
            _frm_销售票._type_销售方式 = "销售";
            _frm_销售票.TopLevel = false;
            // Hiding the panel raises its VisibleChanged handler, which reloads both lists.
            _frm_销售票.FormClosed += delegate { panel_编辑窗口容器.Visible = false; };
            panel_编辑窗口容器.Controls.Clear();
            panel_编辑窗口容器.Controls.Add(_frm_销售票);
            panel_编辑窗口容器.Dock = DockStyle.Fill;
            panel_编辑窗口容器.Visible = true;
            panel_编辑窗口容器.BringToFront();
            _frm_销售票.Dock = DockStyle.Fill;
            _frm_销售票.Show();
        }

        private void btn_新票_Click(object sender, EventArgs e) { Open_销售票(0, Enum_State.未保存); }

        private void btn_打开_Click(object sender, EventArgs e)
        {
            int id = 选中票ID(lstv_草稿, dgv_草稿, "销售票ID_草稿");
            // Drafts open as 已保存, while 查看 opens audited slips as 已审核.
            if (id > 0) Open_销售票(id, Enum_State.已保存);
        }

        private void btn_查看_Click(object sender, EventArgs e)
        {
            int id = 选中票ID(lstv_已收款, dgv_审核, "销售票ID_审核");
            if (id > 0) Open_销售票(id, Enum_State.已审核);
        }

        private void btn_反审核_Click(object sender, EventArgs e)
        {
            int id = 选中票ID(lstv_已收款, dgv_审核, "销售票ID_审核");
            if (id < 1) return;
            OutLib.Frm_OutLib.result_反审核检查 r = OutLib.Frm_OutLib.check_反审核(id);
            // When the check does not pass, r.err is shown only if non-empty, and the
            // reverse-audit is not attempted.
            if (r.result != OutLib.Frm_OutLib.result_反审核检查结果.通过检查) { if (r.err != "") MessageBox.Show(r.err); return; }
            string msg = Parameters.XiaoShou.销售出库.Auditing_Trans_销售反审核(id.ToString());
            if (msg != "") MessageBox.Show(msg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            refresh_List草稿();
            refresh_List已入库();
        }

        /// <summary>A new slip made from a chosen audited one: its copy (sale) or its return.</summary>
        private void 新票_来自(bool is退货)
        {
            FrmD_ChoosePiaoOut f = new FrmD_ChoosePiaoOut(true);
            // A cancelled dialog or a null _strPiaoID ends here without creating anything.
            if (f.ShowDialog() != DialogResult.OK || f._strPiaoID == null) return;
            o_Piao_Out o = biz_Piao_Out.Query_oByID(f._strPiaoID);
            if (o == null) return;
            o_Piao_Out n = new o_Piao_Out();
            // Only these header fields are copied from the chosen slip; operator, date and time
            // come from the current session and clock.
            n.顾客ID = o.顾客ID; n.仓库ID = o.仓库ID; n.业务员 = o.业务员; n.备注 = o.备注;
            n.操作员 = Frame.global_Set.sNowOperatorName; n.日期 = DateTime.Today; n.时间 = DateTime.Now;
            // The new 票号 is "XS" followed by the 14-digit yyyyMMddHHmmss time.
            n.销售方式 = is退货 ? "退货" : "销售"; n.票状态 = "销售收款"; n.票号 = "XS" + DateTime.Now.ToString("yyyyMMddHHmmss");
            string msg = is退货 ? Parameters.XiaoShou.销售出库.CreateAllPiaoOut_销售退货(o, n) : Parameters.XiaoShou.销售出库.CreateAllPiaoOut_销售出库(o, n);
            if (msg != "") { MessageBox.Show(msg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand); return; }
            // Runs only after the create call returns no message, and opens the slip by the 销售票ID
            // read from n after that call.
            Open_销售票(n.销售票ID, Enum_State.已保存);
        }

        private void btn_整单退货_Click(object sender, EventArgs e) { 新票_来自(true); }

        private void btn_复制销售单_Click(object sender, EventArgs e) { 新票_来自(false); }

        /// <summary>Deletes every draft slip, after asking.</summary>
        private void btn_清空_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("是否要删除所有草稿销售票？", "提示", MessageBoxButtons.OKCancel) != DialogResult.OK) return;
            // Deletes by the Tag of each draft list item, which the list holds even in grid mode;
            // an error message is shown and the loop moves on to the next item.
            foreach (ListViewItem lvi in lstv_草稿.Items)
            {
                string msg = Parameters.XiaoShou.销售出库.Delete_PiaoZhang_销售出库(lvi.Tag.ToString());
                if (msg != "") MessageBox.Show(msg);
            }
            refresh_List草稿();
        }

        private void btn_显示模式_Click(object sender, EventArgs e)
        {
            // Any value other than the 详细信息 name, including "", switches to 详细信息; that name
            // switches back to 大图标.
            str_样式 = str_样式 == 详细信息ToolStripMenuItem.Name ? 大图标ToolStripMenuItem.Name : 详细信息ToolStripMenuItem.Name;
            set_样式();
        }

        private void panel_出库票编辑窗口的父容器_VisibleChanged(object sender, EventArgs e)
        {
            // Acts only when the panel hides, i.e. when the editor has closed.
            if (panel_编辑窗口容器.Visible) return;
            _frm_销售票 = null;
            refresh_List草稿();
            refresh_List已入库();
        }

        /// <summary>
        /// The clicked menu item's Name becomes the style, so one handler serves every style item.
        /// </summary>
        private void 大图标ToolStripMenuItem_Click(object sender, EventArgs e) { str_样式 = ((ToolStripMenuItem)sender).Name; set_样式(); }
        private void lstv_草稿_KeyDown(object sender, KeyEventArgs e) { if (e.KeyCode == Keys.Enter) btn_打开.PerformClick(); }
        private void lstv_草稿_MouseUp(object sender, MouseEventArgs e) { }
        private void lstv_已收款_MouseUp(object sender, MouseEventArgs e) { }
        private void lstv_已收款_MouseDoubleClick_1(object sender, MouseEventArgs e) { btn_查看.PerformClick(); }
        private void dgv_草稿_CellDoubleClick(object sender, DataGridViewCellEventArgs e) { btn_打开.PerformClick(); }
        private void dgv_审核_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e) { btn_查看.PerformClick(); }
        private void 草稿隐藏列ToolStripMenuItem_Click(object sender, EventArgs e) { dgvToolButton_草稿单.MenuItem_HideCol.PerformClick(); }
        private void 草稿保存布局ToolStripMenuItem_Click(object sender, EventArgs e) { dgvToolButton_草稿单.SaveSetting_用户自定义列宽度(); }
        private void 审核隐藏列ToolStripMenuItem1_Click(object sender, EventArgs e) { dgvToolButton_审核.MenuItem_HideCol.PerformClick(); }
        private void 审核保存布局ToolStripMenuItem1_Click(object sender, EventArgs e) { dgvToolButton_审核.SaveSetting_用户自定义列宽度(); }
        /// <summary>
        /// Moves the date one day, switches to 指定日期 and reloads the audited list; 减 below does the
        /// same backwards.
        /// </summary>
        private void btn_指定日期加_Click(object sender, EventArgs e) { dtp_日期.Value = dtp_日期.Value.AddDays(1); rb_指定日期.Checked = true; refresh_List已入库(); }
        private void btn_指定日期减_Click(object sender, EventArgs e) { dtp_日期.Value = dtp_日期.Value.AddDays(-1); rb_指定日期.Checked = true; refresh_List已入库(); }
        /// <summary>
        /// Only the button that becomes checked reloads, so a switch between two buttons does not
        /// reload twice.
        /// </summary>
        private void rb_日期_CheckedChanged(object sender, EventArgs e) { if (((RadioButton)sender).Checked) refresh_List已入库(); }
        private void btn_销售查询_Click(object sender, EventArgs e) { refresh_List已入库(); }
        private void btn_刷新_Click(object sender, EventArgs e) { refresh_List草稿(); refresh_List已入库(); }
    }
}
