/*
 * Saves an operator's menu permissions from a check-box tree and business permissions from a grid,
 * keeps tree check states consistent, owner-draws a combo box and shows the selected right's
 * description. Both save paths check get_操作员ID, call biz_OperatorRight.read_权限缓存 for that
 * operator, then call SaveIt once per node or row and count the successful grants and removals.
 * The counts go into a FrmD_Dialog message. The menu path also has to pass checkOper first. The
 * business path refreshes the current operator's cached rights when the edited operator is the one
 * logged in.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Parameters;

namespace RightManage
{
    public partial class Frm_OperatorRight : Frame.FrmBaseFrame
    {
        #region 菜单权限
        /// <summary>
        /// 菜单权限保存
        /// </summary>
        private void btn_SaveMenu_Click(object sender, EventArgs e)
        {
            // Only SaveIt calls that return true are counted, so the counts can be lower than the
            // number of nodes walked.
            int iAddCount = 0, iDelCount = 0;
            string sMsg = "";

            if (tree_Menu.Nodes[0] == null)
            {
                return;
            }

            if (this.get_操作员ID() < 1)
            {
                return;
            }

            o_OperatorRight objTmp = new o_OperatorRight();
            objTmp.操作员ID = this.get_操作员ID();
            objTmp.创建人 = "1";

            // checkOper runs after objTmp is built; when it returns false, nothing is written.
            if (!checkOper())
            {
                return;
            }

            // Called before any SaveIt call, in the same order the business-permission save uses.
            biz_OperatorRight.read_权限缓存(objTmp.操作员ID.ToString());
            // Walks the whole tree from the first root node, one SaveIt call per node except the
            // 系统管理员 node.
            SaveTreeAll(tree_Menu.Nodes[0], objTmp, ref iAddCount, ref iDelCount);

            sMsg = "";
            if (iAddCount > 0)
            {
                sMsg += "添加了 " + iAddCount.ToString() + " 项菜单权限。\r\n";
            }

            if (iDelCount > 0)
            {
                sMsg += "删除了 " + iDelCount.ToString() + " 项菜单权限。\r\n";
            }
            // The success line is always appended, even when both counts are zero.
            sMsg += "权限保存成功！\r\n";
            Frame.FrmD_Dialog SaveResult = new Frame.FrmD_Dialog();
            SaveResult.str_msg = sMsg;
            SaveResult.ShowDialog();
        }
        #endregion

        #region 业务权限

        /// <summary>
        /// 判断是否有操作权限
        /// </summary>
        /// <returns></returns>
        private bool checkOper()
        {
            DataRow[] drs;
            // Looks up the single 菜单权限ID 4171100 row and uses its ID as the node tag to search for
            // in the tree.
            drs = new Parameters.db_Right().SelectByCond("菜单权限ID=4171100", "").Tables[0].Select("");
            int int_菜单权限ID = Convert.ToInt32(drs[0]["菜单权限ID"].ToString());

            //检查权限
            string sqlwhere = this.get_操作员ID().ToString() + int_菜单权限ID + isSelect(tree_Menu.Nodes[0], int_菜单权限ID);

            // sqlwhere is the operator ID, the menu ID and the bool text from isSelect joined
            // together; only an empty result lets the save go on.
            if (string.IsNullOrEmpty(sqlwhere))
            {
                return true;
            }

            MessageBox.Show(sqlwhere);
            return false;
        }

        /// <summary>
        /// 检查当前菜单权限,递归
        /// </summary>
        /// <param name="tr"></param>
        /// <param name="int_操作员权限ID"></param>
        public bool isSelect(TreeNode tr, int int_操作员权限ID)
        {
            // Depth-first search over the descendants of tr; tr's own tag is not compared.
            foreach (TreeNode tn in tr.Nodes)
            {
                //必检菜单权限
                if (Convert.ToInt32(tn.Tag.ToString()) == int_操作员权限ID)
                {
                    // The first node whose tag equals the ID decides the result. For example, if
                    // that node is unchecked, this level returns false.
                    if (tn.Checked)
                    {
                        return true;
                    }

                    return false;
                }

                //有子菜单继续检查
                if (tn.Nodes.Count >= 1)
                {
                    // A false from a subtree does not end the loop, so the search goes on to the
                    // remaining siblings.
                    if (isSelect(tn, int_操作员权限ID))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        private void SaveTreeAll(TreeNode tnParent, o_OperatorRight objTmp, ref int iAddCount, ref int iDelCount)
        {
            // The 系统管理员 node gets no SaveIt call, but its children are still visited below. Every
            // other tag must parse as an integer here.
            if (tnParent.Tag.ToString() != "系统管理员")
            {
                objTmp.权限ID = int.Parse(tnParent.Tag.ToString());
                // The node's Checked state chooses between granting and removing. objTmp is
                // reused, so only 权限ID changes between calls.
                if (biz_OperatorRight.SaveIt(objTmp, tnParent.Checked))
                {
                    if (tnParent.Checked)
                    {
                        iAddCount++;
                    }
                    else
                    {
                        iDelCount++;
                    }
                }
            }

            foreach (TreeNode tn in tnParent.Nodes)
            {
                SaveTreeAll(tn, objTmp, ref iAddCount, ref iDelCount);
            }
        }

        /// <summary>
        /// 选中树后选中相应的节点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tree_Menu_AfterCheck(object sender, TreeViewEventArgs e)
        {
            // Setting Checked in code raises AfterCheck with TreeViewAction.Unknown, so the
            // cascades below run only for a user's click and do not set each other off again.
            if (e.Action != TreeViewAction.Unknown)
            {
                SetNodeCheck(e.Node, e.Node.Checked);

                //父节点
                if (e.Node.Checked)
                {
                    // Only checking cascades upward; unchecking a child leaves its parents as they
                    // are.
                    SetParentsCheck(e.Node);
                }
            }
        }

        /// <summary>
        /// 选中父菜单的子菜单；取消父菜单的子菜单
        /// </summary>
        /// <param name="tn"></param>
        /// <param name="Checked"></param>
        private void SetNodeCheck(TreeNode tn, bool Checked)
        {
            if (tn == null)
                return;
            foreach (TreeNode node in tn.Nodes)
            {
                // Each descendant is set to the clicked node's state, recursing to every depth.
                node.Checked = Checked;
                SetNodeCheck(node, Checked);
            }
        }


        private void SetParentsCheck(TreeNode tn)
        {
            if (tn == null)
                return;

            if (tn.Parent == null)
                return;

            // Upward propagation stops below the 系统管理员 node, so propagation never checks it.
            if (tn.Parent.Tag.ToString() == "系统管理员")
                return;

            tn.Parent.Checked = true;
            SetParentsCheck(tn.Parent);
        }

        #endregion

        #region 业务权限事件

        /// <summary>
        /// 业务权限中下拉选择处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cb_BizRight_DrawItem(object sender, DrawItemEventArgs e)
        {
            Brush myBrush;
            string strBusinessName = "";
            ComboBox cmb = (ComboBox)sender;
            //鼠标点击(keyDown)后触发Item被选中事件--在下拉列表中选中时 
            e.DrawBackground();
            // Red marks the highlighted item and tan marks the others.
            if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
            {
                myBrush = Brushes.Red;
            }
            else
            {
                myBrush = Brushes.Tan;
            }
            // Index is -1 when there is no item to draw, and then an empty string is drawn.
            if (e.Index >= 0)
            {
                Object obj1 = cmb.Items[e.Index];
                // Every item in the combo box is expected to be an o_Right.
                strBusinessName = ((o_Right)obj1).业务权限名称;
            }

            e.Graphics.DrawString(strBusinessName, e.Font, myBrush, e.Bounds, StringFormat.GenericDefault);
            e.DrawFocusRectangle();
        }

        /// <summary>
        /// 业务权限-行权限选中时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dg_BizRight_SelectionChanged(object sender, EventArgs e)
        {
            // Selection events are ignored until _IsInitOk is set.
            if (!_IsInitOk)
            {
                return;
            }

            // Cleared first, so any early return below leaves the label blank.
            this.lb_业务说明.Text = "";

            if (this.dg_BizRight.RowCount < 1 || this.dg_BizRight.SelectedRows.Count < 1)
            {
                return;
            }

            if (this.dg_BizRight.SelectedRows[0].Cells["菜单权限ID"].Value == null)
            {
                return;
            }

            // Reads the full right by the row's 菜单权限ID to get its 功能说明.
            o_Right objOneBiz = (o_Right)biz_Right.Query_oByID(this.dg_BizRight.SelectedRows[0].Cells["菜单权限ID"].Value.ToString());

            if (objOneBiz == null)
            {
                return;
            }

            this.lb_业务说明.Text = objOneBiz.功能说明;
        }

        #endregion

        #region 业务权限保存

        /// <summary>
        /// 按钮-保存业务权限
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_保存业务权限_Click(object sender, EventArgs e)
        {
            int iAddCount = 0, iDelCount = 0;
            string sMsg = "";

            if (this.dg_BizRight.Rows.Count < 1)
            {
                return;
            }

            if (this.get_操作员ID() < 1)
            {
                return;
            }

            o_OperatorRight objTmp = new o_OperatorRight();
            objTmp.操作员ID = this.get_操作员ID();
            biz_OperatorRight.read_权限缓存(objTmp.操作员ID.ToString());

            // One SaveIt call per row: a dgCol_权限 value of "1" grants the right, and any other
            // value removes it.
            for (int i = 0; i < this.dg_BizRight.Rows.Count; i++)
            {
                objTmp.权限ID = (Convert.ToInt32(this.dg_BizRight.Rows[i].Cells["菜单权限ID"].Value.ToString()));
                objTmp.创建人 = "1";

                if (this.dg_BizRight.Rows[i].Cells["dgCol_权限"].Value.ToString() == "1")
                {
                    if (biz_OperatorRight.SaveIt(objTmp, true))
                    {
                        iAddCount++;
                    }
                }
                else if (biz_OperatorRight.SaveIt(objTmp, false))
                {
                    iDelCount++;
                }
            }

            // Only when the edited operator is the logged-in one is os_NowOperatorRights reloaded,
            // so the current session sees the change.
            if (objTmp.操作员ID.ToString() == Frame.global_Set.sNowOperatorID)
            {
                biz_Right.os_NowOperatorRights = biz_Right.QueryAllByOperator_强制读取(Frame.global_Set.sNowOperatorID);
            }

            sMsg = "";
            if (iAddCount > 0)
            {
                sMsg += "添加了 " + iAddCount.ToString() + " 项菜单权限。\r\n";
            }

            if (iDelCount > 0)
            {
                sMsg += "删除了 " + iDelCount.ToString() + " 项菜单权限。\r\n";
            }

            Frame.FrmD_Dialog SaveResult = new Frame.FrmD_Dialog();
            // The success text comes first and the count lines are appended right after it.
            SaveResult.str_msg = "已成功保存业务权限！" + sMsg;
            SaveResult.ShowDialog();

            // Recomputed after every save from os_NowOperatorRights, using right 3474.
            Frame.global_Set.IsHave_表格工具使用权 = biz_Right.os_NowOperatorRights.HaveRight("3474", "表格工具使用权");

         }//end 方法

        #endregion
    }
}
