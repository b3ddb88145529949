// Frm_ToLib (the transfer list): only its designer part and an enum stood in the files; its constructor and the
// handlers the designer wires were missing. Written from the designer (draft slips on the left, audited slips of
// the chosen day on the right, the editor opened inside panel_编辑窗口容器) and from the editor it opens:
// Frm_ToLib_Edit takes _WindowState "PianLiChuKu" (a new slip between _oLibFrom and _oLibTo), "Maximized"
// (a draft by _PiaoToID) or "Normal" (an audited slip, read-only).
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Parameters;

namespace Stock
{
    public partial class Frm_ToLib
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The one editor embedded in this window. Open_调库票 closes any previous editor before
        /// creating a new one.
        /// </summary>
        private Frm_ToLib_Edit _frm_调库票;

        public Frm_ToLib()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Today is chosen and the date picker is disabled because only the specified-date option
        /// enables it. Both lists are then filled.
        /// </summary>
        private void Frm_ToLib_Load(object sender, EventArgs e)
        {
            dtp_日期.Value = DateTime.Today;
            rb_今天.Checked = true;
            dtp_日期.Enabled = false;
            refresh_List草稿();
            refresh_List已调库();
        }

        private void Frm_ToLib_Shown(object sender, EventArgs e)
        {
            lstv_草稿.Focus();
        }

        /// <summary>
        /// Closing the list window also closes an editor still open inside it.
        /// </summary>
        private void Frm_OutLib_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (_frm_调库票 != null && !_frm_调库票.IsDisposed)
                _frm_调库票.Close();
        }

        /// <summary>Slips not yet audited (票状态 other than 审核).</summary>
        private void refresh_List草稿()
        {
            lstv_草稿.Items.Clear();
            // Slips whose 票状态 is null count as drafts too, not only those with another status.
            os_Piao_To os = biz_Piao_To.Query_osByCond(" where 票状态<>'审核' or 票状态 is null order by 调库票ID");
            if (os != null && os.objs != null)
                foreach (o_Piao_To o in os.objs)
                    Add_Item(lstv_草稿, o);
        }

        /// <summary>Audited slips of the chosen day (all days when no day option is checked).</summary>
        private void refresh_List已调库()
        {
            lstv_已调库.Items.Clear();
            // The checked option decides the day, and a later check overrides an earlier one. With
            // none checked, day stays null and every audited slip is listed.
            DateTime? day = null;
            if (rb_今天.Checked) day = DateTime.Today;
            if (rb_昨天.Checked) day = DateTime.Today.AddDays(-1);
            if (rb_指定日期.Checked) day = dtp_日期.Value.Date;
            // All audited slips are fetched and then filtered in memory by date only. For example,
            // a slip dated yesterday at 15:30 matches when 昨天 is checked.
            os_Piao_To os = biz_Piao_To.Query_osByCond(" where 票状态='审核' order by 调库票ID");
            if (os != null && os.objs != null)
                foreach (o_Piao_To o in os.objs)
                    if (day == null || o.日期.Date == day.Value)
                        Add_Item(lstv_已调库, o);
        }

        private void Add_Item(ListView lstv, o_Piao_To o)
        {
            // Two warehouse lookups are made per slip. A missing warehouse shows as an empty name,
            // such as " → B".
            o_Lib from = biz_Lib.Query_oByID(o.从仓库ID.ToString());
            o_Lib to = biz_Lib.Query_oByID(o.到仓库ID.ToString());
            ListViewItem item = new ListViewItem(new string[] {
                (from == null ? "" : from.仓库名称) + " → " + (to == null ? "" : to.仓库名称),
                "票号:" + o.票号,
                "日期:" + o.日期.ToString("yyyy-MM-dd"),
                "品种:" + o.品种数,
                "金额:" + o.调库金额.ToString("0.00"),
                "操作员:" + o.操作员,
                o.票状态 });
            // Selected_ID reads back the slip ID stored in Tag. The list view must already have at
            // least one group, or Groups[0] throws.
            item.Tag = o.调库票ID;
            item.Group = lstv.Groups[0];
            lstv.Items.Add(item);
        }

        private static string Selected_ID(ListView lstv)
        {
            // Returns null when nothing is selected, and callers then do nothing.
            return lstv.SelectedItems.Count < 1 ? null : lstv.SelectedItems[0].Tag.ToString();
        }

        /// <summary>Opens the slip editor inside this window.</summary>
        private void Open_调库票(string windowState, string piaoID, o_Lib from, o_Lib to)
        {
            // Closing the old editor fires its FormClosed handler, which hides the container and
            // refreshes the lists. The container is then shown again for the new editor.
            if (_frm_调库票 != null && !_frm_调库票.IsDisposed)
                _frm_调库票.Close();
            _frm_调库票 = new Frm_ToLib_Edit();
            _frm_调库票._WindowState = windowState;
            _frm_调库票._PiaoToID = piaoID;
            _frm_调库票._oLibFrom = from;
            _frm_调库票._oLibTo = to;
            // A form must stop being top-level before it can sit inside a panel. Without a border
            // it fills the container like a plain control.
            _frm_调库票.TopLevel = false;
            _frm_调库票.FormBorderStyle = FormBorderStyle.None;
            _frm_调库票.Dock = DockStyle.Fill;
            // Hiding the container triggers panel_调库票编辑窗口的父容器_VisibleChanged, which shows the list
            // frame again and refreshes both lists.
            _frm_调库票.FormClosed += (s, e) => panel_编辑窗口容器.Visible = false;
            panel_编辑窗口容器.Controls.Add(_frm_调库票);
            panel_编辑窗口容器.Dock = DockStyle.Fill;
            panel_编辑窗口容器.Visible = true;
            panel_编辑窗口容器.BringToFront();
            _frm_调库票.Show();
        }

        private void panel_调库票编辑窗口的父容器_VisibleChanged(object sender, EventArgs e)
        {
            // The list frame and the editor container are never shown together.
            tabPanel_框架.Visible = !panel_编辑窗口容器.Visible;
            if (panel_编辑窗口容器.Visible)
                return;
            refresh_List草稿();
            refresh_List已调库();
        }

        /// <summary>A new slip: the source and the target warehouse are chosen first.</summary>
        private void btn_新票_Click(object sender, EventArgs e)
        {
            // Cancelling either picker aborts. Choosing the same warehouse twice is rejected. A
            // new slip opens with an empty ID.
            o_Lib from = Choose_仓库("调出仓库");
            if (from == null)
                return;
            o_Lib to = Choose_仓库("调入仓库");
            if (to == null)
                return;
            if (from.仓库ID == to.仓库ID)
            {
                MessageBox.Show("调出仓库和调入仓库不能相同！");
                return;
            }
            Open_调库票("PianLiChuKu", "", from, to);
        }

        private static o_Lib Choose_仓库(string caption)
        {
            FrmD_选择仓库 frm = new FrmD_选择仓库();
            frm.Text = caption;
            if (frm.ShowDialog() != DialogResult.OK)
                return null;
            return frm._o_Lib;
        }

        private void btn_打开_Click(object sender, EventArgs e)
        {
            // Drafts open in "Maximized" mode and audited slips in "Normal" mode, each by the
            // selected slip's ID.
            string id = Selected_ID(lstv_草稿);
            if (id != null)
                Open_调库票("Maximized", id, null, null);
        }

        private void btn_查看_Click(object sender, EventArgs e)
        {
            string id = Selected_ID(lstv_已调库);
            if (id != null)
                Open_调库票("Normal", id, null, null);
        }

        private void lstv_草稿_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Double-clicking reuses the button's handler, so both paths behave the same.
            btn_打开.PerformClick();
        }

        private void lstv_已入库_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            btn_查看.PerformClick();
        }

        /// <summary>A click (either button) selects the slip under the mouse.</summary>
        private void lstv_草稿_MouseUp(object sender, MouseEventArgs e)
        {
            // GetItemAt returns null over blank space, and the selection is then left unchanged.
            ListViewItem item = lstv_草稿.GetItemAt(e.X, e.Y);
            if (item != null)
                item.Selected = true;
        }

        private void lstv_已调库_MouseUp(object sender, MouseEventArgs e)
        {
            ListViewItem item = lstv_已调库.GetItemAt(e.X, e.Y);
            if (item != null)
                item.Selected = true;
        }

        /// <summary>重建记录: both lists are read again.</summary>
        private void btn_删除_Click(object sender, EventArgs e)
        {
            refresh_List草稿();
            refresh_List已调库();
        }

        /// <summary>清空日期: no day option, so every audited slip is listed.</summary>
        private void btn_清空_Click(object sender, EventArgs e)
        {
            // With all three options cleared, refresh_List已调库 gets no day and lists every audited
            // slip.
            rb_今天.Checked = rb_昨天.Checked = rb_指定日期.Checked = false;
            refresh_List已调库();
        }

        private void btn_详细查询_Click(object sender, EventArgs e)
        {
            refresh_List已调库();
        }

        private void btn_指定日期加_Click(object sender, EventArgs e)
        {
            // Stepping the date also switches to specified-date mode before the list is reloaded.
            dtp_日期.Value = dtp_日期.Value.AddDays(1);
            rb_指定日期.Checked = true;
            refresh_List已调库();
        }

        private void btn_指定日期减_Click(object sender, EventArgs e)
        {
            dtp_日期.Value = dtp_日期.Value.AddDays(-1);
            rb_指定日期.Checked = true;
            refresh_List已调库();
        }

        private void rb_日期_CheckedChanged(object sender, EventArgs e)
        {
            dtp_日期.Enabled = rb_指定日期.Checked;
            // CheckedChanged fires for both the button being unchecked and the one being checked.
            // Reloading only for the checked one avoids a second query.
            if (((RadioButton)sender).Checked)
                refresh_List已调库();
        }

        private void btn_连锁调库说明_Click(object sender, EventArgs e)
        {
            MessageBox.Show("新票：先选调出仓库，再选调入仓库，录入商品和数量后审核，库存从调出仓库移到调入仓库。\r\n左边是未审核的调库票，右边是所选日期已审核的调库票。", "连锁调库说明");
        }
    }
}
