/*
 * Builds the main form's menu bar and navigation controls from the operator's rights records.
 * Load_menu adds each visible level-one record as a top-level menu item and, where allowed, a
 * LabelX in FrmButtons.panel_Nav. It then hands off to Load_next_level_menu, which recurses
 * depth-first through child records, adding drop-down items and MyButton tiles on
 * FrmButtons.panel_Main. Buttons reach menuItem_Click through btnTmp_Click, and
 * FrmButtons.isEditMode disables clicks and mouse-up. isRelative, set by hover and leave, gates
 * mouse-up handling.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Drawing;
using DevComponents.DotNetBar;
using Frame;
using Parameters;
using System.Media;

namespace MainSpace
{
    public partial class MainForm : DevComponents.DotNetBar.Office2007Form, Frame.IInterAction
    {

        /// <summary>
        /// 加载菜单。
        /// </summary>
        /// <param name="mainMenu">菜单栏对象</param>
        /// <param name="operator_id">操作员ID</param>
        /// <param name="programName">程序名称</param>
        private void Load_menu(MenuStrip mainMenu, string operator_id, string programName)
        {
            // Level-1 rights for this operator and program; a null or invalid result leaves the
            // menu bar untouched.
            os_Right os = Parameters.biz_Right.QueryMenuByLevel(operator_id, 1, programName);
            if (os == null) return;
            if (!os.isValid) return;

            // k counts only nav labels actually created, so skipped records leave no gaps: the
            // first label sits at y=55, the second at y=110.
            int k = 1;
            for (int i = 0; i < os.objs.Length; i++)
            {
                // Records with 是否显示菜单 other than 1 get neither a menu item nor a label; the next
                // check also drops a matching title when cost accounting is off.
                if (os.objs[i].是否显示菜单 != 1) continue;
                if (os.objs[i].菜单标题 == "" && !global_Set.is_启用成本核算) continue;

                o_Right or = os.objs[i];

                //一级菜单
                ToolStripMenuItem localItem = new ToolStripMenuItem(or.菜单标题, null, this.menuItem_Click);
                // Children are loaded right after the item is added, so the two extra items below
                // come after them in the drop-down.
                localItem.Tag = or.权限ID;
                mainMenu.Items.Add(localItem);
                Load_next_level_menu(localItem, operator_id, or.权限ID);

                // For this title two extra drop-down items are appended; the second carries Tag -1
                // instead of a right ID.
                if (or.菜单标题 == "")
                {
                    ToolStripMenuItem localItem2 = new ToolStripMenuItem("", null, this.menuItem_Click);
                    localItem.DropDownItems.Add(localItem2);

                    localItem2 = new ToolStripMenuItem("", null, this.menuItem_Click);
                    localItem2.Tag = -1;
                    localItem.DropDownItems.Add(localItem2);
                }

                // The menu item already exists here; these checks only decide whether a nav label
                // is also created.
                if (global_Set.en_版本名称 == en_软件版本.免费试用版 && os.objs[i].菜单标题 == "") continue;
                if (!global_Set.is_启用网店功能 && os.objs[i].菜单标题 == "") continue;
                if (os.objs[i].是否显示按钮 != 1) continue;

                LabelX lblStatus = new LabelX();
                lblStatus.BackgroundStyle.Class = "";
                lblStatus.Cursor = Cursors.Hand;
                lblStatus.Font = new Font("宋体", 12);
                lblStatus.BackColor = Color.Transparent;
                // The image path comes from 按钮分类, and the same value is stored in Tag for the
                // click handler; a missing file throws here and aborts the rest of the menu load.
                lblStatus.Image = Image.FromFile("" + or.按钮分类);
                lblStatus.Location = new Point(7, 55 * k);
                lblStatus.Name = or.按钮图片;
                lblStatus.Size = new Size(178, 48);
                // Left repeats the x of 7 already given by Location.
                lblStatus.Left = 7;
                lblStatus.Text = or.菜单标题;
                lblStatus.Tag = or.按钮分类;
                lblStatus.MouseLeave += FrmButtons.btn_Nav_MouseLeave;
                lblStatus.Click += FrmButtons.btn_ItemSet_Click;
                lblStatus.MouseEnter += FrmButtons.btn_Nav_MouseEnter;
                // Setting Parent is what adds the label to the nav panel; no other reference to it
                // is kept.
                lblStatus.Parent = FrmButtons.panel_Nav;
                k++;
            }
        }

        /// <summary>
        /// 加载下级菜单。
        /// </summary>
        /// <param name="menuParent">父菜单对象</param>
        /// <param name="operator_id">操作员ID</param>
        /// <param name="menu_parent_id">父菜单ID</param>
        private void Load_next_level_menu(ToolStripMenuItem menuParent, string operator_id, int menu_parent_id)
        {
            // Recursion ends where this query returns null, an invalid result or no rows.
            os_Right os = Parameters.biz_Right.QueryMenuByParent(operator_id, menu_parent_id);
            if (os == null) return;
            if (os.isValid == false) return;
            for (int i = 0; i < os.objs.Length; i++)
            {
                if (os.objs[i].是否显示菜单 != 1) continue;

                o_Right or = os.objs[i];

                // A record skipped here or at the next check loses its whole subtree, because the
                // recursive call at the end is never reached.
                if (!global_Set.isAccessDatabase)
                {
                    if (or.菜单标题 == "") continue;
                    if (or.菜单标题 == "") continue;
                }

                if (global_Set.str_成本核算 == Type_成本核算.标准成本.ToString() && or.菜单标题 == "") continue;

                ToolStripMenuItem localItem2 = new ToolStripMenuItem(or.菜单标题, null, this.menuItem_Click);
                localItem2.Tag = or.权限ID;
                menuParent.DropDownItems.Add(localItem2);

                // The menu item is added regardless; a button also needs non-empty text, a
                // positive 菜单顺序 and 是否显示按钮 of 1.
                if (localItem2.Text != "" && or.菜单顺序 > 0 && or.是否显示按钮 == 1)
                {
                    MyButton button = new MyButton();
                    button.Name = or.按钮分类.Replace("", or.权限ID.ToString());
                    button.文本 = (string)or.菜单标题;
                    button.Parent = FrmButtons.panel_Main;

                    if (or.关联功能ID != null && or.关联功能ID != "")
                    {
                        // Linked buttons also respond to double-click through the same handler as
                        // single click.
                        button.DoubleClick += new EventHandler(btnTmp_Click);
                        button.是否链接 = true;
                    }

                    button.颜色 = or.附加信息;
                    button.编号 = or.权限ID.ToString();
                    // Tag holds the menu item itself, so btnTmp_Click passes it to menuItem_Click
                    // as sender and a button click acts like choosing its menu entry.
                    button.Tag = localItem2;
                    button.是否选中 = false;

                    button.Click += new EventHandler(btnTmp_Click);
                    button.MouseMove += FrmButtons.button_MouseMove;
                    button.MouseDown += FrmButtons.button_MouseDown;
                    button.MouseUp += btnTmp_MouseUp;
                    if (button.显示提示)
                    {
                        button.MouseHover += new EventHandler(btnTmp_MouseHover);
                        button.MouseLeave += new EventHandler(btnTmp_MouseLeave);
                    }

                    string menu_tag = (string)or.功能说明;
                    // 功能说明 is split at its first '@': "Sales@Open orders" gives caption "Sales"
                    // and text "Open orders". Because the test is > 0, an '@' at index 0 leaves
                    // the whole string as the text.
                    if (((string)or.功能说明).IndexOf("@") > 0)
                    {
                        balloonTip1.SetBalloonCaption(button, "" + ((string)or.功能说明).Substring(0, ((string)or.功能说明).IndexOf("@")));
                        menu_tag = (or.功能说明).Substring(((string)or.功能说明).IndexOf("@") + 1);
                    }
                    balloonTip1.SetBalloonText(button, menu_tag.Replace("", ""));

                    string image = or.按钮图片;
                    if (image == "" || image == "")
                    {
                        image = "";
                    }
                    // Nothing in this method catches the exception from a missing file, so it
                    // leaves the recursion and stops the rest of the load.
                    button.图片 = Image.FromFile(image);

                    // One style makes a 120x128 tile with a 100x100 image. The other makes a
                    // 150x40 left-aligned row with a 24x24 image, which shrinks to a centred 32x30
                    // button for a matching trimmed title.
                    if (or.按钮样式 == "")
                    {
                        button.图片大小 = new Size(100, 100);
                        button.Width = 120;
                        button.Height = 128;
                    }

                    if (or.按钮样式 == "")
                    {
                        button.图片大小 = new Size(24, 24);
                        button.内容对齐方式 = ContentAlignment.MiddleLeft;
                        button.文本对齐方式 = ContentAlignment.MiddleLeft;
                        button.Width = 150;
                        button.Height = 40;

                        if (or.菜单标题.Trim() == "")
                        {
                            button.Width = 32;
                            button.Height = 30;
                            button.内容对齐方式 = ContentAlignment.MiddleCenter;
                            button.Refresh();
                        }
                    }
                }

                Load_next_level_menu(localItem2, operator_id, or.权限ID);
            }
        }

        /// <summary>
        /// 当按钮被点击时执行的方法。
        /// </summary>
        /// <param name="sender">按钮对象</param>
        /// <param name="e">事件参数</param>
        private void btnTmp_Click(object sender, EventArgs e)
        {
            MouseEventArgs mouseEvent = null;
            // While FrmButtons is in edit mode, button clicks do nothing.
            if (FrmButtons.isEditMode) return;
            try
            {
                MyButton ptrb = (MyButton)sender;

                //检查鼠标按键是否为左键
                mouseEvent = (MouseEventArgs)e;
                if (mouseEvent.Button != MouseButtons.Left)
                {
                    return;
                }

                // rightClick is consulted only while the button has focus; a true result consumes
                // the click instead of opening the entry.
                if (ptrb.Focused && rightClick(ptrb, e)) return;

                menuItem_Click(ptrb.Tag, e);
            }
            catch
            {
            }
        }

        private void btnTmp_MouseHover(object sender, EventArgs e)
        {
            // Only buttons with 显示提示 subscribe, so after leaving a hint-enabled button the flag
            // stays false until the next hover.
            isRelative = true;
        }


        private void btnTmp_MouseLeave(object sender, EventArgs e)
        {
            isRelative = false;
        }


        /// <summary>
        /// 鼠标弹起时执行的方法。
        /// </summary>
        /// <param name="sender">按钮对象</param>
        /// <param name="e">事件参数</param>
        private void btnTmp_MouseUp(object sender, EventArgs e)
        {
            if (FrmButtons.isEditMode)
            {
                return;
            }

            // rightClick runs on mouse-up only while isRelative is set by hovering a hint-enabled
            // button.
            if (!isRelative)
            {
                return;
            }

            MyButton ptrb = (MyButton)sender;
            rightClick(ptrb, e);
        }

        private void contextMenuStrip1_MouseLeave(object sender, EventArgs e)
        {
            // The strip hides itself as soon as the pointer leaves it.
            ContextMenuStrip strip = (ContextMenuStrip)sender;
            strip.Visible = false;
        }


    }
}
