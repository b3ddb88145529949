/*
 * Runs the sales-slip list window, showing unaudited slips (state 销售收款) and audited ones either as
 * icon lists or as grids, and opens a chosen slip in Frm_OutLib_EditX embedded in an edit panel.
 * Load picks the icon style, and set_样式 then refreshes both lists. Closing the embedded window
 * hides the panel, and that visibility change clears _frm_销售票 and reloads both lists. The static
 * check_反审核, get_不能反审核的原因 and do_删除票 look a slip up by ID and report by result object or by text,
 * where "" means allowed or done.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Parameters;

namespace Stock.OutLib
{
    // Members of the sales-slip list that its pieces and Frm_OutLib_EditX call and no piece defined (written from their callers).
    public partial class Frm_OutLib
    {
        /// <summary>
        /// Text of the chosen style menu item; set_样式 compares it with the 详细信息 item's text, so any
        /// other text selects the icon lists.
        /// </summary>
        private string str_样式 = "";
        private Parameters.My_System.BusyState_功能 _myBusyState = Parameters.My_System.BusyState_功能.销售出库;
        /// <summary>
        /// The embedded slip window while one is open; it is reset to null when the edit panel is
        /// hidden.
        /// </summary>
        private Frm_OutLib_EditX _frm_销售票;

        /// <summary>The audited slip chosen in the list or the grid (0: none).</summary>
        private int 选中票ID()
        {
            // The grid is checked first when it is showing; the ID comes from its 销售票ID_审核 cell.
            if (dgv_审核.Visible && dgv_审核.CurrentRow != null) return Convert.ToInt32(dgv_审核.CurrentRow.Cells["销售票ID_审核"].Value);
            // Icon-list items carry the slip ID in Tag, so the first selected item gives the ID.
            return lstv_已收款.SelectedItems.Count > 0 ? Convert.ToInt32(lstv_已收款.SelectedItems[0].Tag) : 0;
        }

        private static int 当前操作员ID() { return 0; }

        private static bool 仅显示本人票据() { return false; }

        private void Frm_OutLib_Load(object sender, EventArgs e)
        {
            InitImageList();
            // Groups are added only when absent, so the lists keep a single group each, which
            // refresh_List草稿 reaches as Groups[0].
            if (lstv_草稿.Groups.Count == 0) lstv_草稿.Groups.Add("草稿", "草稿");
            if (lstv_已收款.Groups.Count == 0) lstv_已收款.Groups.Add("已收款", "已收款");
            rb_今天.Checked = true;
            // Starting from the large-icon item's text makes set_样式 show the icon lists and do the
            // first load of both lists.
            str_样式 = 大图标ToolStripMenuItem.Text;
            set_样式();
        }

        private void Frm_OutLib_Shown(object sender, EventArgs e) { }

        private void Frm_OutLib_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The embedded window belongs to this form's panel, so it is closed here when it still
            // exists.
            if (_frm_销售票 != null && !_frm_销售票.IsDisposed) _frm_销售票.Close();
        }

        /// <summary>The unaudited slips (state 销售收款), in the icon list and the grid.</summary>
        private void refresh_List草稿()
        {
            lstv_草稿.Items.Clear();
            // The operator clause is appended only when 当前操作员ID() is nonzero and 仅显示本人票据() is
            // true.
            DataSet ds = new db_Piao_Out().SelectByCond("票状态='销售收款'" + (当前操作员ID() != 0 && 仅显示本人票据() ? " and 操作员='" + Frame.global_Set.sNowOperatorName + "'" : ""));
            // The grid is bound before the null check, so a failed query empties it.
            dgv_草稿.DataSource = ds == null ? null : ds.Tables[0];
            if (ds == null) return;
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                ListViewItem lvi = new ListViewItem(new string[] { "ID:" + dr["销售票ID"], "", "票号:" + dr["票号"], "¥" + dr["销售金额"], "制单:" + dr["操作员"] });
                lvi.Tag = dr["销售票ID"];
                lvi.ImageKey = "已提交";
                lvi.Group = lstv_草稿.Groups[0];
                lstv_草稿.Items.Add(lvi);
            }
        }

        private void set_样式()
        {
            // Grids and icon lists are shown as pairs, so both tabs always switch style together.
            bool 详细 = str_样式 == 详细信息ToolStripMenuItem.Text;
            dgv_草稿.Visible = dgv_审核.Visible = 详细;
            lstv_草稿.Visible = lstv_已收款.Visible = !详细;
            refresh_List草稿();
            refresh_List已入库();
        }

        /// <summary>Opens the slip window in the list's edit panel (new, draft or audited slip by the state).</summary>
        private void Open_销售票(State_PiaoOut state)
        {
            // Each open makes a new window; Controls.Clear below removes any earlier one from the
            // panel.
            _frm_销售票 = new Frm_OutLib_EditX(state.PiaoID, state.State);
            _frm_销售票._type_销售方式 = "销售";
            // TopLevel must be false before the form can be added as a child control of the panel.
            _frm_销售票.TopLevel = false;
            // Hiding the panel on close is what triggers the VisibleChanged handler that reloads
            // the lists.
            _frm_销售票.FormClosed += delegate { panel_编辑窗口容器.Visible = false; };
            panel_编辑窗口容器.Controls.Clear();
            panel_编辑窗口容器.Controls.Add(_frm_销售票);
            panel_编辑窗口容器.Dock = DockStyle.Fill;
            panel_编辑窗口容器.Visible = true;
            panel_编辑窗口容器.BringToFront();
            _frm_销售票.Dock = DockStyle.Fill;
            _frm_销售票.Show();
        }

        private void panel_出库票编辑窗口的父容器_VisibleChanged(object sender, EventArgs e)
        {
            // Only hiding matters: it means the slip window closed, so the lists may have changed.
            if (panel_编辑窗口容器.Visible) return;
            _frm_销售票 = null;
            refresh_List草稿();
            refresh_List已入库();
        }

        private void lstv_草稿_KeyDown(object sender, KeyEventArgs e) { if (e.KeyCode == Keys.Enter) btn_打开.PerformClick(); }
        private void lstv_草稿_MouseDoubleClick(object sender, MouseEventArgs e) { btn_打开.PerformClick(); }
        private void dgv_草稿_CellDoubleClick(object sender, DataGridViewCellEventArgs e) { btn_打开.PerformClick(); }
        private void lstv_已收款_MouseDoubleClick(object sender, MouseEventArgs e) { btn_查看.PerformClick(); }
        private void dgv_审核_CellDoubleClick(object sender, DataGridViewCellEventArgs e) { btn_查看.PerformClick(); }
        /// <summary>
        /// Handler shared by the style menu items; the clicked item's text becomes the style.
        /// </summary>
        private void 大图标ToolStripMenuItem_Click(object sender, EventArgs e) { str_样式 = ((ToolStripMenuItem)sender).Text; set_样式(); }
        private void btn_样式_Click(object sender, EventArgs e) { contextMenuStrip_样式.Show(btn_样式, 0, btn_样式.Height); }
        private void 草稿隐藏列ToolStripMenuItem_Click(object sender, EventArgs e) { dgvToolButton_草稿单.MenuItem_HideCol.PerformClick(); }
        private void 草稿保存布局ToolStripMenuItem_Click(object sender, EventArgs e) { dgvToolButton_草稿单.SaveSetting_用户自定义列宽度(); }
        private void 审核隐藏列ToolStripMenuItem1_Click(object sender, EventArgs e) { dgvToolButton_审核.MenuItem_HideCol.PerformClick(); }
        private void 审核保存布局ToolStripMenuItem1_Click(object sender, EventArgs e) { dgvToolButton_审核.SaveSetting_用户自定义列宽度(); }
        /// <summary>
        /// Stepping the date also selects the specific-date option before reloading the audited
        /// list.
        /// </summary>
        private void btn_指定日期加_Click(object sender, EventArgs e) { dtp_日期.Value = dtp_日期.Value.AddDays(1); rb_指定日期.Checked = true; refresh_List已入库(); }
        private void btn_指定日期减_Click(object sender, EventArgs e) { dtp_日期.Value = dtp_日期.Value.AddDays(-1); rb_指定日期.Checked = true; refresh_List已入库(); }
        private void rb_日期_CheckedChanged(object sender, EventArgs e) { if (((RadioButton)sender).Checked) refresh_List已入库(); }
        private void btn_销售查询_Click(object sender, EventArgs e) { refresh_List已入库(); }
        private void btn_刷新_Click(object sender, EventArgs e) { refresh_List草稿(); refresh_List已入库(); }
        /// <summary>Whether the slip may be taken back to unaudited: only an audited slip, and the user confirms.</summary>
        public static result_反审核检查 check_反审核(int 销售票ID)
        {
            result_反审核检查 r = new result_反审核检查();
            o_Piao_Out o = biz_Piao_Out.Query_oByID(销售票ID.ToString());
            // A vanished slip sets is_需刷新票列表 so the caller can reload a stale list.
            if (o == null) { r.err = "单据不存在"; r.is_需刷新票列表 = true; return r; }
            // Only state 销售出库 counts as audited; any other state needs no reversal.
            if (o.票状态 != "销售出库") { r.result = result_反审核检查结果.无需反审核; return r; }
            if (MessageBox.Show("确定要反审核单据 " + o.票号 + " 吗？", "提示", MessageBoxButtons.OKCancel) != DialogResult.OK)
            {
                r.result = result_反审核检查结果.用户取消;
                return r;
            }
            r.result = result_反审核检查结果.通过检查;
            return r;
        }

        /// <summary>"" when the audited slip can be taken back (it still exists and is audited), else why not.</summary>
        public static string get_不能反审核的原因(string 销售票ID)
        {
            o_Piao_Out o = biz_Piao_Out.Query_oByID(销售票ID);
            if (o == null) return "单据不存在";
            // Returns "" only for an existing slip in state 销售出库.
            return o.票状态 == "销售出库" ? "" : "单据未审核";
        }

        /// <summary>Deletes an unaudited slip with its lines; "" = deleted.</summary>
        public static string do_删除票(string 销售票ID)
        {
            // The result is passed through unchanged, so "" still means deleted.
            return Parameters.XiaoShou.销售出库.Delete_PiaoZhang_销售出库(销售票ID);
        }
    }
}
