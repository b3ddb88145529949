/*
 * Handles clicks on the main form's menu items. Shared commands (log off, change password, save
 * button layout, screen lock) are handled first. Otherwise the item's Tag is read as a right ID,
 * and the current operator's matching right record drives window-limit checks, loads a command
 * class through CommandBase.GetCalss and runs it with a ControlParameters. Each MDI window opened
 * this way gets a tab on tabStrip_Nav whose Text is the window caption and whose Tag is the right
 * ID; the helper checks read those Tags. SetToolButtons runs whenever the MDI client gains or
 * loses a control and drops tabs whose caption no longer matches any MDI child, so captions are
 * kept unique by getNextCaption.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.CompilerServices;
using System.Web.Services;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Frame;
using RightManage;
using Common;

namespace MainSpace
{
    public partial class MainForm : Office2007Form,IInterAction
    {
        /// <summary>
        /// 所有权限菜单点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuItem_Click(object sender, EventArgs e)
        {
            #region 公共权限

            //注销
            if (((ToolStripMenuItem)sender).Name.Equals(Parameters.o_Name.注销))
            {
                // The return stops the rest of the handler from treating this item as a business
                // menu.
                Application.Restart();
                return;
            }

            // 修改个人密码
            if (((ToolStripMenuItem) sender).Name.Equals(Parameters.o_Name.修改个人密码))
            {
                Frm_ChangePassword f = new Frm_ChangePassword();
                f.ShowDialog();
                return;
            }

            //保存按钮设置
            if (((ToolStripMenuItem)sender).Name.Equals(Parameters.o_Name.保存按钮设置))
            {
                // The layout is saved first, then the confirmation text from global_Set is shown.
                FrmButtons.SaveButtons();
                MessageBox.Show(Frame.global_Set.sButtonsSavedMessage);
                return;
            }

            //系统锁定
            if (((ToolStripMenuItem)sender).Name.Equals(Parameters.o_Name.系统锁定) &&
                ((ToolStripMenuItem)sender).Name.Contains(Parameters.o_Name.锁定))
            {
                // If the lock dialog closes with OK, nothing returns here, so execution falls
                // through into the business-menu section below and this item's Tag is read as a
                // right ID.
                Frm_屏幕锁定 f = new Frm_屏幕锁定(true);
                if (f.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                    return;
            }

            #endregion

            #region 业务菜单

            int iMenuRightID;
            // Tag carries the right ID of the menu item (Load_menu sets it).
            iMenuRightID = Convert.ToInt32(((ToolStripMenuItem)sender).Tag);

            #region 不能同时打开的不同窗体处理如进项票 销项票
            // Right IDs 322 and 184 exclude each other: clicking either while a tab tagged with
            // the other is open is refused. NowMdiHaveID looks only at tab Tags, not at the MDI
            // children themselves.
            if ((iMenuRightID == 322 && NowMdiHaveID(184)) || (iMenuRightID == 184 && NowMdiHaveID(322)))
            {
                MessageBoxEx.Show("所选择的操作，只能同时打开一个窗口！");
                return;
            }

            // Same mutual exclusion for right IDs 323 and 242, with a longer message telling the
            // user how to close the other window first.
            if ((iMenuRightID == 323 && NowMdiHaveID(242)) || (iMenuRightID == 242 && NowMdiHaveID(323)))
            {
                MessageBoxEx.Show("已经打开相关窗体按钮,只能打开一个,操作如下:\n\r\n\r" +
                                  "1.请点击当前窗体串行显示按钮,再关闭当前窗体.\n\r\n\r" +
                                  "2.再打开本窗体.\n\r\n\r" +
                                  "特殊说明:系统预留此功能的主要作用是节省系统内外存,防止循环操作进项票等数据反复查询数据库.");
                return;
            }
            #endregion

            // The index from GetIndex is used directly into objs, so the right ID must belong to
            // the current operator's rights list.
            int iNodeIndex = Parameters.biz_Right.os_NowOperatorRights.GetIndex(iMenuRightID);
            Parameters.o_Right right = Parameters.biz_Right.os_NowOperatorRights.objs[iNodeIndex];

            // Set before any check can return, so it names the clicked menu even if no window
            // opens.
            Frame.global_Set.sCurrentWindowName = right.菜单标题;

            #region Tool菜单
            // The operator-options right opens the button tool modelessly over FrmButtons, then
            // processing continues normally.
            if (right.业务权限名称 == Parameters.o_Name.操作员选项)
            {
                Frm_ButtonsTool f1 = new Frm_ButtonsTool(FrmButtons);
                f1.Show();
            }
            #endregion

            // Used only to name the class in the not-found message.
            string sClassName = right.DLL名称 + Frame.global_Set.sClassSeparator + right.程序访问名称;

            #region 若独立权限
            // An independent-window right is refused while any open tab is a simple or an
            // independent window, since NowMdiHaveSimple tests both limits.
            if (right.多窗口限制 == Frame.global_Set.AloneMdiID.ToString())
            {
                //非简易窗口权限特殊处理
                if (NowMdiHaveSimple())
                {
                    MessageBox.Show("当前已打开简易窗体，请先关闭简易窗体，再打开独立窗体！");
                    return;
                }
            }
            #endregion

            #region 若为简易窗口
            // A simple-window right allows one instance: if a tab with this right ID is open, the
            // tab whose text equals the menu title is selected, the MDI child with the same text
            // is activated, and no new window opens.
            if (right.多窗口限制 == Frame.global_Set.SimPropMdiID.ToString())
            {
                //已经打开,则切换到该窗体
                if (NowMdiHaveID(right.权限ID))
                {
                    for (int i = 0; i < tabStrip_Nav.Tabs.Count; i++)
                    {
                        if (tabStrip_Nav.Tabs[i].Text != right.菜单标题)
                            continue;

                        tabStrip_Nav.SelectedTab = tabStrip_Nav.Tabs[i];
                        for (int j = 0; j < this.MdiChildren.Length; j++)
                        {
                            if (this.MdiChildren[j].Text == tabStrip_Nav.Tabs[i].Text)
                            {
                                this.MdiChildren[j].Activate();
                                Frame.global_Set.sCurrentWindowName = tabStrip_Nav.Tabs[i].Text;
                                break;
                            }
                        }
                    }
                    return;
                }

                // A new simple window is refused while an independent window is open.
                if (NowMdiHaveAlone())
                {
                    MessageBoxEx.Show("当前已经打开,只能以独立窗口的形式打开一个!");
                    return;
                }
            }
            #endregion

            // A right without a DLL or access name opens nothing and gives no message.
            if (right.DLL名称.Length <= 0 || right.程序访问名称.Length <= 0)
                return;

            // A null result means the class could not be resolved; the user sees the composed
            // class name.
            ICommand command = ((ICommand)CommandBase.GetCalss(right.DLL名称, right.程序访问名称));
            if (command == null)
            {
                MessageBoxEx.Show(Frame.global_Set.sClassNotFoundMessage + sClassName);
                return;
            }

            Frame.ControlParameters c;
            c = new ControlParameters();
            // The caption gets a numeric suffix when the title is already used by an MDI child,
            // because tabs are matched to children by text.
            c.Caption = getNextCaption(right.菜单标题);
            c.FunctionName = right.系统功能;
            // Only the value 1 turns either flag on; any other value leaves it off.
            c.isMdiWindow = (right.是否MDI窗口 == 1 ? true : false);
            c.isModalWindow = (right.是否模式窗口 == 1 ? true : false);
            // Executes opens the window; only MDI windows go on to get a tab.
            command.Executes(this, c);

            if (!c.isMdiWindow)
                return;

            #endregion

            //每打开一个窗口,就增加一个TABS
            TabItem nTabItem;
            // The tab text must equal the child caption, since SetToolButtons removes tabs whose
            // text matches no MDI child.
            nTabItem = new TabItem();
            nTabItem.Text = c.Caption;

            string sName = right.按钮图片;
            // An empty icon name or the no-icon marker falls back to the default icon resource.
            if (sName == "" || sName == Frame.global_Set.sNoIco)
                sName = Frame.global_Set.sDefaultIco;

            // A missing resource returns null, leaving the tab without an image.
            Image img = (Image)Properties.Resources.ResourceManager.GetObject(sName);
            if (img != null)
                nTabItem.Image = (Image)img.GetThumbnailImage(48, 48, new Image.GetThumbnailImageAbort(ThumbnailCallback), IntPtr.Zero);

            nTabItem.MouseDown += new MouseEventHandler(tabItem_MouseDown);
            // This Tag is what NowMdiHaveID, NowMdiHaveAlone and NowMdiHaveSimple read back.
            nTabItem.Tag = right.权限ID;

            tabStrip_Nav.Tabs.Add(nTabItem);
            tabStrip_Nav.SelectedTab = nTabItem;
        }
        /// <summary>
        /// Abort callback required by GetThumbnailImage; returning false never cancels the
        /// thumbnail.
        /// </summary>
        public bool ThumbnailCallback()
        {
            return false;
        }


        #region 方法
        /// <summary>
        /// 判断当前打开的窗体中 是否有独立窗口.
        /// </summary>
        /// <returns></returns>
        private bool NowMdiHaveAlone()
        {
            // Each tab's Tag string is passed to getFormLimitStr to get that right's window limit,
            // and the first tab whose limit equals AloneMdiID returns true.
            if (tabStrip_Nav.Tabs.Count < 1)
                return false;

            Parameters.db_Right dbRight = new Parameters.db_Right();
            string OpenWindow;
            for (int i = 0; i < tabStrip_Nav.Tabs.Count; i++)
            {
                OpenWindow = dbRight.getFormLimitStr(tabStrip_Nav.Tabs[i].Tag.ToString());
                if (OpenWindow == Frame.global_Set.AloneMdiID.ToString())
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 判断当前打开的窗体中 是否有简易窗口或独立窗口.
        /// </summary>
        /// <returns></returns>
        private bool NowMdiHaveSimple()
        {
            // Like NowMdiHaveAlone, but a tab whose limit is either SimPropMdiID or AloneMdiID
            // returns true.
            if (tabStrip_Nav.Tabs.Count < 1)
                return false;

            Parameters.db_Right dbRight = new Parameters.db_Right();
            string OpenWindow;
            for (int i = 0; i < tabStrip_Nav.Tabs.Count; i++)
            {
                OpenWindow = dbRight.getFormLimitStr(tabStrip_Nav.Tabs[i].Tag.ToString());
                if (OpenWindow == Frame.global_Set.SimPropMdiID.ToString() ||
                    OpenWindow == Frame.global_Set.AloneMdiID.ToString())
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 判断当前打开窗体中是否有绑定了相同权限的窗体
        /// </summary>
        /// <param name="RightID"></param>
        /// <returns></returns>
        private bool NowMdiHaveID(int RightID)
        {
            if (tabStrip_Nav.Tabs.Count < 1)
                return false;

            int OpenWindow;
            for (int i = 0; i < tabStrip_Nav.Tabs.Count; i++)
            {
                // Every tab Tag must render as an integer, or int.Parse throws; tabs added at the
                // end of menuItem_Click store the right ID.
                OpenWindow = int.Parse(tabStrip_Nav.Tabs[i].Tag.ToString());
                if (OpenWindow == RightID)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 子窗口标题不允许重复．标题重复了．则整个加1;ABC ABC1 ABC2
        /// </summary>
        /// <returns></returns>
        private string getNextCaption(string sOldCaption)
        {
            // iIndex is the highest suffix seen: an exact match counts as 1, and a child named
            // caption plus one trailing digit counts as that digit. With children "ABC" and
            // "ABC2", iIndex ends at 2 and the result is "ABC3"; with none, the caption is
            // returned as is.
            int iIndex = 0;
            int iPos = 0;
            string sTab;
            string sTab1;
            for (int i = 0; i < this.MdiChildren.Length; i++)
            {

                sTab = (string)(this.MdiChildren[i].Text);

                if (sTab == sOldCaption)
                {
                    if (iIndex < 1)
                        iIndex = 1;
                    continue;
                }

                // Skipping empty text also prevents Substring with a negative length.
                if (string.IsNullOrEmpty(sTab))
                    continue;

                sTab1 = (string)(sTab.Substring(0, sTab.Length - 1));

                if (sTab1 == sOldCaption)
                {
                    // Only the final character is read as the suffix, so a child named "ABC12" is
                    // compared against "ABC1" and never counts for "ABC".
                    if (!int.TryParse(sTab.Substring(sTab.Length - 1), out iPos))
                        continue;
                    if (iPos < iIndex)
                        continue;
                    else
                        iIndex = iPos;
                }
            }


            if (iIndex == 0)
                return sOldCaption;

            return (string)(sOldCaption + (iIndex + 1).ToString());
        }
        #endregion

        #region 子窗体调用方法
        /// <summary>
        /// Adding or removing any MDI child control resyncs the tabs through SetToolButtons.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
		private void MDIClient_ControlAdded(object sender, ControlEventArgs e)
        {
            SetToolButtons();
        }

        [MethodImpl( MethodImplOptions.NoInlining )]
		private void MDIClient_ControlRemoved(object sender, ControlEventArgs e)
        {
            SetToolButtons();
        }

        /// <summary>
        /// 设置Tool按钮 
        /// 保证子窗体关闭后,左边tab有相关的页面关闭.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetToolButtons()
        {
            string OpenWindow;
            bool bRemove = false;
            for (int i = 0; i < tabStrip_Nav.Tabs.Count; i++)
            {                
                OpenWindow = (string)tabStrip_Nav.Tabs[i].Text;

                // The tab matching the active child's caption is selected, keeping the tab strip
                // in step with the focused window.
                if (this.ActiveMdiChild != null && this.ActiveMdiChild.Text == OpenWindow)
                {
                    tabStrip_Nav.SelectedTab = tabStrip_Nav.Tabs[i];
                }

                // A tab with this exact text is never removed, whether or not a child has it.
                if (OpenWindow == "3740")
                {
                    continue;
                }

                // A tab is marked for removal until some MDI child with the same text is found.
                bRemove = true;
                for (int j = 0; j < this.MdiChildren.Length; j++)
                {
                    if (this.MdiChildren[j].IsDisposed)
                    {
                        // A disposed child still listed shows its text in a message box, and it
                        // can still match the tab and keep it.
                        MessageBoxEx.Show(this.MdiChildren[j].Text);
                    }
                    if (this.MdiChildren[j].Text == OpenWindow)
                    {
                        bRemove = false;
                        break;
                    }
                }

                if (bRemove)
                {
                    tabStrip_Nav.Tabs.RemoveAt(i);
                }
            }
        }
        #endregion
    }
}
