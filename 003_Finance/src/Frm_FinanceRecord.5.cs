/*
 * Voids finance records and handles the bookkeeping buttons on the finance record form. Both void
 * buttons check the operator's right before calling KillRecord. KillRecord validates the selected
 * grid row, asks the user to confirm, passes the record to Biz_Finance.Kill_FinanceRecord, then
 * refreshes the totals and the grid. Only the asset void path rebuilds its tree and reshows the
 * node that was selected. The income and expense buttons rebuild a popup menu of enabled items
 * each time it opens, and picking an item opens the entry dialog through Add_收入支出. That method and
 * the transfer button refresh data and totals, and when the asset tab is showing they also rebuild
 * the asset tree and reshow the saved node.
 */
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Common;
using DevComponents.DotNetBar.Controls;
using System.Drawing;
using Frame;
using ItemsSetting;
using Parameters;
using RightManage;

namespace Finance
{
    public partial class Frm_FinanceRecord : Frame.FrmBaseFrame
    {

        #region KillRecord 作废记录
        /// <summary>
        /// Voids the selected row of the asset or business grid; s经营或资产 is the column-name prefix,
        /// so "资产" reads 资产已作废, 资产自动记录 and 资产费用记录ID. Returns true only when every check passes and
        /// the totals and grid were refreshed, and callers rebuild the tree only on true.
        /// </summary>
        private bool KillRecord(string s经营或资产, DataGridView dgv)
        {
            // With no current row there is nothing to read the prefixed cells from, so the method
            // stops before any cell access.
            if (dgv.CurrentRow == null)
            {
                MessageBox.Show("请先选中需要作废的记录！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            // The void flag is compared as text, so only a cell whose string form is exactly "1"
            // counts as already voided.
            if (dgv.CurrentRow.Cells[s经营或资产 + "已作废"].Value.ToString().Equals("1"))
            {
                MessageBox.Show("记录已经为作废记录，不能重复作废。");
                return false;
            }
            // Rows flagged as automatic records are refused in the same way, by comparing the
            // flag's text with "1".
            object obj = dgv.CurrentRow.Cells[s经营或资产 + "自动记录"].Value;
            if (obj.ToString().Equals("1"))
            {
                MessageBox.Show("该记录不允许作废！");
                return false;
            }
            if (dgv.CurrentRow.Cells[s经营或资产 + "费用记录ID"].Value == null)
            {
                MessageBox.Show("当前记录没有编号，操作失败！");
                return false;
            }
            // The lookup condition is built from the grid cell's ID text, so a row whose record
            // has been deleted from the store ends here with false.
            o_FinanceRecord oFinanceRecode = biz_FinanceRecord.Query_oByCond("费用记录ID=" + dgv.CurrentRow.Cells[s经营或资产 + "费用记录ID"].Value.ToString());
            if (oFinanceRecode == null)
            {
                MessageBox.Show("找不到当前记录，操作失败！");
                return false;
            }
            // A record whose 经营分类ID is -1 is a balance marker, which the message shows is never
            // voidable.
            if (oFinanceRecode.经营分类ID == -1)
            {
                MessageBox.Show("您不能作废结余标记！");
                return false;
            }
            // Cancelling the prompt returns false, so callers neither refresh nor rebuild the
            // tree.
            if (MessageBox.Show("是否作废记录？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
            {
                return false;
            }
            // The record is read again after the user confirms, and this copy is the one handed to
            // Kill_FinanceRecord.
            o_FinanceRecord o = biz_FinanceRecord.Query_oByCond("费用记录ID=" + dgv.CurrentRow.Cells[s经营或资产 + "费用记录ID"].Value.ToString());
            if (o == null)
            {
                MessageBox.Show("找不到相应的财务记录，请联系管理员！");
                return false;
            }
            // A record the void refuses fails here and skips the refresh, so the grid and
            // totals stay as they were.
            string finanGUID = Biz_Finance.Kill_FinanceRecord(o);
            if (!string.IsNullOrEmpty(finanGUID))
            {
                MessageBox.Show("作废失败：" + finanGUID);
                return false;
            }
            // Both refreshes run only after a successful void, with the totals updated before the
            // grid data.
            Refresh_财务费用统计显示();
            RefreshData();
            return true;
        }
        #endregion

        #region 事件
        private void btn_作废选项资产_Click(object sender, EventArgs e)
        {
            if (!biz_Right.os_NowOperatorRights.HaveRight("业务权限", "作废记录"))
            {
                MessageBox.Show("您没有作废记录的权限");
                return;
            }
            // The selected node is captured before InitTree资产 replaces the tree's nodes, so its
            // Name can still be used afterwards to reshow the same content.
            TreeNode tn = tree_资产.SelectedNode;
            if (KillRecord("资产", dgv_资产))
            {
                InitTree资产();
                if (tn != null)
                {
                    ShowContent(tn.Name.ToString());
                }
            }
        }

        /// <summary>
        /// The business void rebuilds no tree; a successful KillRecord has already refreshed the
        /// totals and the grid.
        /// </summary>
        private void btn_作废选项经营_Click(object sender, EventArgs e)
        {
            if (!biz_Right.os_NowOperatorRights.HaveRight("业务权限", "作废记录"))
            {
                MessageBox.Show("您没有作废记录的权限");
                return;
            }
            KillRecord("经营", dgv_经营);
        }

        private void btn_记帐收入_Click(object sender, EventArgs e)
        {
            // The menu is rebuilt on every click, so items added through the edit dialog or
            // disabled since the last click are reflected.
            InitMenu_收入();
            Menu_收入.Show(btn_记帐收入, btn_记帐收入.Location, ToolStripDropDownDirection.AboveLeft);
        }
        private void InitMenu_收入()
        {
            // Clearing first keeps repeated opens from stacking duplicate entries.
            Menu_收入.Items.Clear();

            ToolStripSeparator nToolStripSeparator = new ToolStripSeparator();
            nToolStripSeparator.Name = "nSeparator";
            nToolStripSeparator.Size = new Size(145, 6);

            ToolStripMenuItem nMenuItem = new ToolStripMenuItem();
            nMenuItem.Name = "nMenuItem";
            nMenuItem.Size = new Size(148, 22);
            nMenuItem.Text = "编辑收入项目";
            nMenuItem.Click += new System.EventHandler(this.MenuItem_编辑收入_Click);

            // Only income items are listed, and isnull treats a null 已停用 as enabled. If the query
            // returns null, the menu holds just the separator and the edit entry.
            os_Finance_JingYing sReason = (os_Finance_JingYing)biz_Finance_JingYing.Query_osByCond("收入或支出='收入' and isnull(已停用,0)=0");
            if (sReason != null)
            {
                foreach (o_Finance_JingYing nObj in sReason.objs)
                {
                    ToolStripMenuItem item1 = new ToolStripMenuItem();
                    item1.Name = "nMenuItem_" + nObj.名称;
                    item1.Size = new Size(148, 22);
                    item1.Text = nObj.名称;
                    // The item object is stored in Tag so that MenuItem_收入_Click can read it back
                    // and pass it to Add_收入支出.
                    item1.Tag = nObj;
                    item1.Click += new System.EventHandler(this.MenuItem_收入_Click);
                    Menu_收入.Items.Add(item1);
                }
            }
            Menu_收入.Items.Add(nToolStripSeparator);
            Menu_收入.Items.Add(nMenuItem);
        }
        private void MenuItem_收入_Click(object sender, EventArgs e)
        {
            o_Finance_JingYing nO = (o_Finance_JingYing)((ToolStripMenuItem)sender).Tag;
            Add_收入支出(nO);
        }
        private void MenuItem_编辑收入_Click(object sender, EventArgs e)
        {
            if (!biz_Right.os_NowOperatorRights.HaveRight("业务权限", "编辑项目"))
            {
                MessageBox.Show("您没有编辑录入项目的权限");
                return;
            }
            FrmD_InputJingYing frm = new FrmD_InputJingYing();
            // Opens the item dialog in add mode for income. The open menu is not rebuilt here, so
            // a new item shows up on the next click of the button.
            frm._ShouRuZhiChu = "收入"; frm._strOperatorType = "新增";
            frm.ShowDialog();
        }

        private void btn_记帐支出_Click(object sender, EventArgs e)
        {
            InitMenu_支出();
            Menu_支出.Show(btn_记帐支出, btn_记帐收入.Location, ToolStripDropDownDirection.AboveLeft);
        }
        private void InitMenu_支出()
        {
            Menu_支出.Items.Clear();

            ToolStripSeparator nToolStripSeparator = new ToolStripSeparator();
            nToolStripSeparator.Name = "nSeparator";
            nToolStripSeparator.Size = new Size(145, 6);

            ToolStripMenuItem nMenuItem = new ToolStripMenuItem();
            nMenuItem.Name = "nMenuItem";
            nMenuItem.Size = new Size(148, 22);
            nMenuItem.Text = "编辑支出项目";
            nMenuItem.Click += new System.EventHandler(this.MenuItem_编辑支出_Click);

            // Same filter as the income menu, but for expense items.
            os_Finance_JingYing sReason = (os_Finance_JingYing)biz_Finance_JingYing.Query_osByCond("收入或支出='支出' and isnull(已停用,0)=0");
            if (sReason != null)
            {
                foreach (o_Finance_JingYing nObj in sReason.objs)
                {
                    ToolStripMenuItem item1 = new ToolStripMenuItem();
                    item1.Name = "nMenuItem_" + nObj.名称;
                    item1.Size = new Size(148, 22);
                    item1.Text = nObj.名称;
                    item1.Tag = nObj;
                    item1.Click += new System.EventHandler(this.MenuItem_支出_Click);
                    Menu_支出.Items.Add(item1);
                }
            }
            Menu_支出.Items.Add(nToolStripSeparator);
            Menu_支出.Items.Add(nMenuItem);
        }
        private void MenuItem_支出_Click(object sender, EventArgs e)
        {
            o_Finance_JingYing nO = (o_Finance_JingYing)((ToolStripMenuItem)sender).Tag;
            Add_收入支出(nO);
        }
        private void MenuItem_编辑支出_Click(object sender, EventArgs e)
        {
            if (!biz_Right.os_NowOperatorRights.HaveRight("业务权限", "编辑项目"))
            {
                MessageBox.Show("您没有编辑录入项目的权限");
                return;
            }
            FrmD_InputJingYing frm = new FrmD_InputJingYing();
            frm._ShouRuZhiChu = "支出"; frm._strOperatorType = "新增";

            frm.ShowDialog();
        }

        private void btn_记帐流转_Click(object sender, EventArgs e)
        {
            FrmD_Finance_流转 frmD_Finance = new FrmD_Finance_流转();
            // Only an OK result triggers the refresh; any other result leaves the form unchanged.
            if (frmD_Finance.ShowDialog() == DialogResult.OK)
            {
                RefreshData();
                Refresh_财务费用统计显示();
                // The asset tree is rebuilt only while its tab is selected, so the business tab is
                // refreshed through RefreshData alone.
                if (tabControl_查账.SelectedTab == tabItem_资产)
                {
                    TreeNode tn = tree_资产.SelectedNode;
                    InitTree资产();
                    if (tn != null)
                    {
                        ShowContent(tn.Name.ToString());
                    }
                }
            }
        }
        #endregion

        #region Add_收入支出
        private void Add_收入支出(o_Finance_JingYing oJingYing)
        {
            FrmD_Finance_收入支出 frmD_Finance = new FrmD_Finance_收入支出();
            frmD_Finance._oJingYing = oJingYing;
            // Any result other than Cancel counts as a save, whereas the transfer dialog requires
            // OK.
            if (frmD_Finance.ShowDialog() != DialogResult.Cancel)
            {
                RefreshData();
                Refresh_财务费用统计显示();
                if (tabControl_查账.SelectedTab == tabItem_资产)
                {
                    TreeNode tn = tree_资产.SelectedNode;
                    InitTree资产();
                    if (tn != null)
                    {
                        ShowContent(tn.Name.ToString());
                    }
                }
            }
        }
        #endregion



        #region 刷新
        private void btn_刷新_Click(object sender, EventArgs e)
        {
            // Manual refresh reloads the grid data and then the totals, without touching the asset
            // tree.
            RefreshData();
            Refresh_财务费用统计显示();
        } 
        #endregion
    }
}
