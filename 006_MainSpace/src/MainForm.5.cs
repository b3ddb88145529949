/*
 * Handles the MDI main window's events: it keeps the navigation tab strip and the active child
 * window matched, and resizes the button form to the space between the toolbar, optional menu and
 * status bar. It also records that content area in the shared Frame.global_Set.MainFormContent
 * rectangle whenever the form moves or resizes, so other code can read the area from there. When
 * closing, it can ask the user to confirm before saving sale-receipt settings. On first show it
 * starts background work, and the system menu opens the About and registration dialogs, Calculator
 * and MDI layouts.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace MainSpace
{
    public partial class MainForm : Office2007Form, Frame.IInterAction
    {
        /// <summary>
        /// 子页面激活后
        /// </summary>
        void MainForm_MdiChildActivate(object sender, EventArgs e)
        {
            // Can be null, for example after the last child closes, so nothing is selected then.
            if (this.ActiveMdiChild == null) return;

            // The button form is matched by the tab's Tooltip, not its Text; the loop has no
            // break, so if several tabs match, the last one stays selected.
            if (this.ActiveMdiChild == FrmButtons && tabStrip_Nav.Tabs.Count > 0)
            {
                foreach (var btn in tabStrip_Nav.Tabs)
                    if ((btn as TabItem).Tooltip == "系统按钮")
                        tabStrip_Nav.SelectedTab = btn as TabItem;
                return;
            }

            // Other children are matched by caption, and the first tab with the same Text wins; if
            // no tab matches, the selection is left as it was.
            foreach (var window in tabStrip_Nav.Tabs)
                if (this.ActiveMdiChild.Text == (window as TabItem).Text)
                {
                    tabStrip_Nav.SelectedTab = window as TabItem;
                    break;
                }
        }

        /// <summary>
        /// 选择Tabitem
        /// </summary>
        void tabItem_MouseDown(object sender, MouseEventArgs e)
        {
            TabItem tabItem = (TabItem)sender;
            // This fixed tab text stands for the button form and only brings it to the front, so
            // it is never closed.
            if (tabItem.Text == "窗体1")
            {
                this.FrmButtons.Activate();
                return;
            }

            Rectangle rect = tabItem.Bounds;
            // A press inside the tab's Bounds closes the child with the same caption, clears the
            // shared current-window name and goes back to the button form; any other press
            // activates that child.
            if (rect.Contains(e.X, e.Y))
            {
                for (int i = 0; i < this.MdiChildren.Length; i++)
                {
                    if (this.MdiChildren[i].Text == tabItem.Text)
                    {
                        // Cleared before Close so the shared name no longer points at the window
                        // being closed.
                        Frame.global_Set.sCurrentWindowName = "";
                        this.MdiChildren[i].Close();
                        this.FrmButtons.Activate();
                        return;
                    }
                }
            }
            else
            {
                for (int i = 0; i < this.MdiChildren.Length; i++)
                {
                    if (this.MdiChildren[i].Text == tabItem.Text)
                    {
                        Frame.global_Set.sCurrentWindowName = tabItem.Text;
                        // Activation errors are swallowed, so the stored name may stay set even if
                        // activation failed.
                        try
                        {
                            this.MdiChildren[i].Activate();
                        }
                        catch { }
                        break;
                    }
                }
            }
        }

        #region 保持窗体大小

        void MainForm_LocationChanged(object sender, EventArgs e)
        {
            SetGlobalSize();
        }

        void MainForm_SizeChanged(object sender, EventArgs e)
        {
            // Example: form height 800, toolbar 100, status bar 25, visible menu 24 gives
            // 800-100-25-24 = 651; with the menu hidden it gives 675.
            Size size;
            int height;
            if (this.m_MainMenu.Visible)
            {
                size = this.Size;
                height = size.Height - this.tabPanel_ToolBar.Height - this.bar_Status.Height - this.m_MainMenu.Height;
            }
            else
            {
                size = this.Size;
                height = size.Height - this.tabPanel_ToolBar.Height - this.bar_Status.Height;
            }

            this.FrmButtons.Size = new Size(this.Size.Width,height);
            SetGlobalSize();
        }

        /// <summary>
        /// 如果MainForm窗体大小改变则刷新全局常量
        /// </summary>
        void SetGlobalSize()
        {
            // Width and Size.Width are the same value, so the first term is 0 and X ends up equal
            // to Left.
            Frame.global_Set.MainFormContent.X = (this.Width - this.Size.Width) / 2 + this.Left;
            // Y is the screen offset of the content area: caption height plus the menu (only if
            // visible) plus the toolbar plus Top, plus 6 more pixels.
            if (this.m_MainMenu.Visible)
                Frame.global_Set.MainFormContent.Y = SystemInformation.CaptionHeight + this.m_MainMenu.Height + this.tabPanel_ToolBar.Height + this.Top + 6;
            else
                Frame.global_Set.MainFormContent.Y = SystemInformation.CaptionHeight + this.tabPanel_ToolBar.Height + this.Top + 6;

            Frame.global_Set.MainFormContent.Width = this.Size.Width;
            // Height uses the same subtraction as MainForm_SizeChanged, so the stored rectangle
            // matches the button form's height.
            if (this.m_MainMenu.Visible)
                Frame.global_Set.MainFormContent.Height = this.Size.Height - this.tabPanel_ToolBar.Height - this.bar_Status.Height - this.m_MainMenu.Height;
            else
                Frame.global_Set.MainFormContent.Height = this.Size.Height - this.tabPanel_ToolBar.Height - this.bar_Status.Height;
        }
        #endregion

        #region 退出

        void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The confirmation is shown only when _is_提示退出 is set; choosing Cancel keeps the form
            // open and skips all saving below.
            if (_is_提示退出 && MessageBox.Show("确认是否退出该系统？", "", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
            {
                e.Cancel = true;
                return;
            }

            if (Frame.global_Set.isAccessDatabase == false)
            {
                if (!Frame.NetWork.net_HasInternet)
                    Frame.MethodInfos.Method_写日志("退出时网络未连接：" + DateTime.Today.ToString());

                string o_str_指定外部列表 = (string)Parameter.BasicParameter.获取对象_单据_销售单();

                // A non-empty stored value makes it save only the flag and return, so the final
                // save below is skipped in that case.
                if (!string.IsNullOrEmpty(o_str_指定外部列表))
                {
                    Parameter.BasicParameter.保存对象_单据_销售单("指定外部列表", true);
                    return;
                }
            }

            // Runs for the Access database case and for the empty-value case, storing the current
            // goods selection mode.
            Parameter.BasicParameter.保存对象_单据_销售单("mgt_ws_merchandize", "", "", Frame.global_Set.type_商品选择模式);
        }
        #endregion 退出

        #region 启动时的判断

        void MainForm_Shown(object sender, EventArgs e)
        {
            if (Frame.NetWork.str_云服务器 != "")
                this.Text = this.Text + " [" + Frame.NetWork.str_云服务器 + "]";

            this.WindowState = FormWindowState.Maximized;
            this.KeyPreview = true;

            // Any reply other than the exact string "Error" counts as success and opens help by
            // clicking the button form's help button.
            if (Parameter.BasicParameter.String_调用服务("mgt_ws_merchandize", "SaleReceipt", "GetTestData", "PropagandaInformationManageMISByMIS") != "Error")
                FrmButtons.btn_Help.PerformClick();

            // Runs the promotion worker unless the stored do-not-show date is today.
            if (Frame.global_Set.dt_宣传信息不显示 != DateTime.Now.Date)
                backgroundWorker_宣传.RunWorkerAsync();

            if (Frame.global_Set.str_IP获取方式 == Frame.Type_IP获取方式.手输IP地址.ToString())
                backgroundWorker_云服务.RunWorkerAsync();
        }
        #endregion

        #region 系统菜单

        void menu_About_Click(object sender, EventArgs e)
        {
            // Cleared first, because the edition suffix and description are appended on each open
            // and would pile up otherwise.
            FrmAbout.lbVerType.Text = "";

            // Only the Access database build shows the free or trial suffix; other editions of
            // that build get no suffix.
            if (Frame.global_Set.isAccessDatabase)
            {
                if (Frame.global_Set.en_版本名称 == Frame.en_软件版本.FREE) FrmAbout.lbVerType.Text += "（免费版）";
                else if (Frame.global_Set.en_版本名称 == Frame.en_软件版本.新用户赠送) FrmAbout.lbVerType.Text += "（体验版）";
            }
            else FrmAbout.lbVerType.Text += "（D-SaaS）";

            FrmAbout.lbVerType.Text += "基于对分属垂直制造企业门店销售 B2C -分类越细 协作越繁琐的考虑，本系统服务由统一规范优化的单据和数据库执行层 --服务于 B2C、C2B、O2O 业务等短链型业务链交易场景，依托反复经实践锻造的底层高性能 交易服务数据库 - 提供智慧且具有智力的用户体验和完全的数据信息安全防护，并将企业连接社会化生产链集成的方式电子化，  力求竭诚解决中小企业经营全流程的一切问题。";

            FrmAbout.ShowDialog();
        }

        void menu_Register_Click(object sender, EventArgs e)
        {
            FrmReg.ShowDialog();
        }

        void menu_Calculator_Click(object sender, EventArgs e)
        {
            Frame.MethodInfos.Method_启动系统程序("Calc.exe");
        }

        void menu_Windows1_Click(object sender, EventArgs e)
        {
            this.LayoutMdi(MdiLayout.Cascade);
        }

        void menu_Windows2_Click(object sender, EventArgs e)
        {
            this.LayoutMdi(MdiLayout.TileVertical);
        }

        void menu_Windows3_Click(object sender, EventArgs e)
        {
            this.LayoutMdi(MdiLayout.TileHorizontal);
        }
        #endregion
    }
}
