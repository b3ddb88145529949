/*
 * Maintains permission records in a window that shows menu permissions as a tree and business
 * permissions (category btn_二级) as a grid. The form loads every record into os1 through biz_Right,
 * builds the tree from x_菜单 and btn_一级 rows read through db_Right, and binds the grid from a
 * separate query. Tree selection and grid clicks turn a record's 权限ID into an index stored in
 * iNowPoint_base. The context menu, the edit dialog and deletion all read that index, so a
 * selection event must run before any of them. After a dialog or a deletion succeeds, Refresh_Data
 * reloads os1 and redraws either the grid or the tree, and dragging a menu node reparents it by
 * changing 上级菜单ID.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Frame;
using Parameters;

namespace RightManage
{
    public class Frm_Right : FrmBaseFrame
    {
        /// <summary>
        /// Every permission record from the last biz_Right.QueryAll call. It is replaced on each
        /// reload, and GetIndex maps a 权限ID to a position in its objs array.
        /// </summary>
        private os_Right os1;
        /// <summary>
        /// Position in os1.objs of the record the user is working on. Selection handlers write it;
        /// InitMenu_菜单, Delete, Do_修改操作 and MenuItem_菜单新增_Click read it. Load_AllData clamps it to
        /// the loaded count.
        /// </summary>
        private int iNowPoint_base = 0;

        public Frm_Right()
        {
            InitializeComponent();
        }

        #region 初始化

        /// <summary>
        /// The root node's Tag is set to "0" only after the tree is built. Every handler then
        /// treats "0" as the non-record root and skips the GetIndex lookup for it.
        /// </summary>
        private void Frm_Right_Load(object sender, EventArgs e)
        {
            dgv_业务.AutoGenerateColumns = false;
            btn_Close.Visible = false;
            Load_AllData(iNowPoint_base);
            ShowAll_菜单权限();
            ShowAll_业务权限();
            tree_菜单.Nodes[0].Tag = "0";
            tree_菜单.Nodes[0].Expand();
        }

        /// <summary>
        /// 加载所有权限信息并定位当前记录
        /// </summary>
        /// <param name="iPoint">当前记录位置</param>
        protected void Load_AllData(int iPoint)
        {
            int iNumber;
            // Biz_QueryAll replaces os1 before the index is clamped, so the new bounds come from
            // the fresh list.
            iNumber = Biz_QueryAll();
            // With no records the count text shows zero and iNowPoint_base keeps its old value.
            if (iNumber < 1)
            {
                txt_合计.Text = "合计：0 条";
                return;
            }

            // Clamping example with 5 records: iPoint -1 or 7 gives 4 (the last record), iPoint -3
            // gives 0, and iPoint 2 stays 2.
            if ((iPoint == -1) || (iPoint >= iNumber))
            {
                iNowPoint_base = iNumber - 1;
            }
            else if (iPoint < -1)
            {
                iNowPoint_base = 0;
            }
            else
            {
                iNowPoint_base = iPoint;
            }
            txt_合计.Text = "合计：" + iNumber.ToString() + " 条";
        }

        #endregion

        #region 1、界面显示

        #region Gird操作

        /// <summary>
        /// 查询所有权限信息
        /// </summary>
        private int Biz_QueryAll()
        {
            int iNumber = 0;
            // os1 is overwritten even when the query fails. An invalid result then yields a count
            // of 0 and clears the grid binding.
            os1 = (os_Right)biz_Right.QueryAll();
            if ((os1 == null) || (os1.isValid == false))
            {
                dgv_业务.DataSource=null;
            }
            else
            {
                iNumber = os1.objs.Length;
            }
            return iNumber;
        }

        /// <summary>
        /// 删除操作
        /// </summary>
        private bool Delete()
        {
            int iRight_id; //业务权限ID
            int iParent_id;//菜单权限ID

            //删除业务权限
            if (os1.objs[iNowPoint_base].权限类别 == "btn_二级")
            {
                iRight_id = os1.objs[iNowPoint_base].权限ID;
                return biz_Right.Delete(iRight_id.ToString());
            }

            // Menu records are removed only as leaves. The root is refused, and a node that still
            // has children is refused, so a subtree is never orphaned. The record removed is the
            // one at iNowPoint_base, which the tree selection handlers keep in step with the
            // selected node.
            if (tree_菜单.Nodes[0].IsSelected)
            {
                MessageBox.Show("您不能删除菜单权限信息，如果菜单权限中没有可用数据位您可使用数据重建功能！");
                return false;
            }
            else if (tree_菜单.SelectedNode.Nodes.Count > 0)
            {
                MessageBox.Show("该菜单下还存在子菜单，请先删除该菜单下的所有子菜单！");
                return false;
            }
            else
            {
                iParent_id = os1.objs[iNowPoint_base].权限ID;
                return biz_Right.Delete(iParent_id.ToString());
            }
        }

        #endregion

        #region TreeView操作

        /// <summary>
        /// 查询所有业务权限信息并与表格绑定
        /// </summary>
        private void ShowAll_业务权限()
        {
            os_Right os_业务权限 = null;
            os_业务权限 = (os_Right)biz_Right.QueryByCond("btn_二级", "");
            dgv_业务.AutoGenerateColumns = false;
            if ((os_业务权限 == null) || (os_业务权限.isValid == false))
            {
                dgv_业务.DataSource = null;
                return;
            }
            dgv_业务.DataSource = os_业务权限.objs;
        }

        /// <summary>
        /// 删除所有结点树
        /// </summary>
        /// <param name="tnParent">节点</param>
        private void DeleteAllTree(TreeNode tnParent)
        {
            // Children are walked from last to first, because each recursive call can remove the
            // node at index i without shifting the nodes still to be visited.
            for (int i = tnParent.Nodes.Count - 1; i >= 0; --i)
            {
                TreeNode tn = tnParent.Nodes[i];
                DeleteAllTree(tn);
            }

            // Nodes whose text contains 菜单权限 stay in the tree, which keeps the designer-created
            // root while all its descendants are removed.
            if (tnParent.Text.IndexOf("菜单权限") < 0)
            {
                tnParent.Remove();
            }
        }

        /// <summary>
        /// 查询所有菜单权限信息并与TreeView树绑定
        /// </summary>
        private void ShowAll_菜单权限()
        {
            db_Right db_权限;
            DataSet ds_权限;
            DataView dv_权限;
            DataRowView[] drvRows;
            TreeNode tnParent;
            DeleteAllTree(tree_菜单.Nodes[0]);//删除所有结点树
            db_权限 = new db_Right();
            // Only x_菜单 rows are used here. Button rows are fetched per node in CreateTreeNodeBy.
            ds_权限 = (DataSet)db_权限.SelectByType("x_菜单");
            if ((ds_权限 == null) || (ds_权限.Tables[0] == null)) return;
            dv_权限 = ds_权限.Tables[0].DefaultView;
            // Sorting on 菜单ID lets FindRows look up all rows with a given 菜单ID value. FindRows(0)
            // returns the rows whose 菜单ID is 0, which become the first-level nodes under the root.
            dv_权限.Sort = "菜单ID";
            drvRows = dv_权限.FindRows(0);
            if (drvRows.Length == 0) return;
            for (int i = 0; i < drvRows.Length; i++)
            {
                DataRowView drvRow = drvRows[i];

                tnParent = tree_菜单.Nodes[0].Nodes.Add(drvRow.Row["菜单标题"].ToString());
                // Each node's Tag holds the record's 权限ID as a string. Child lookups, GetIndex and
                // Query_oByID all rely on this.
                tnParent.Tag = drvRow.Row["权限ID"].ToString();
                CreateTreeNode(dv_权限, tnParent);
            }
        }

        /// <summary>
        /// 创建树形结构
        /// </summary>
        /// <param name="dv"></param>
        /// <param name="tnParent"></param>
        private void CreateTreeNode(DataView dv, TreeNode tnParent)
        {
            TreeNode tnchild;
            DataRowView[] drvChildRows;
            // Adds exactly one further level, the rows whose 菜单ID equals this node's 权限ID. It does
            // not recurse into menus, so the tree shows root, first-level menus, second-level
            // menus, then button permissions.
            drvChildRows = (DataRowView[])dv.FindRows(tnParent.Tag);
            if ((drvChildRows == null) || (drvChildRows.Length == 0))
            {
                return;
            }

            foreach (DataRowView drvRow in drvChildRows)
            {
                tnchild = tnParent.Nodes.Add(drvRow.Row["菜单标题"].ToString());
                tnchild.Tag = drvRow.Row["权限ID"].ToString();
                CreateTreeNodeBy(tnchild);
            }
        }
        /// <summary>
        /// 创建按钮权限节点
        /// </summary>
        /// <param name="tnParent"></param>
        private void CreateTreeNodeBy(TreeNode tnParent)
        {
            db_Right db_权限;
            DataSet ds_权限;
            DataView dv_权限;
            DataRowView[] drvRows;
            TreeNode tnParenta;

            db_权限 = new db_Right();

            // Runs one btn_一级 query per second-level node. Each call re-reads the table and
            // attaches the matching button rows as leaf nodes labelled with 业务权限名称.
            ds_权限 = (DataSet)db_权限.SelectByType("btn_一级");
            if ((ds_权限 == null) || (ds_权限.Tables[0] == null))
            {
                return;
            }

            dv_权限 = ds_权限.Tables[0].DefaultView;
            dv_权限.Sort = "菜单ID";

            drvRows = (DataRowView[])dv_权限.FindRows(tnParent.Tag);
            if ((drvRows == null) || (drvRows.Length == 0))
            {
                return;
            }
            for (int i=0;i<drvRows.Length ;i++)
            {
                DataRowView drvRow = drvRows[i];
                tnParenta = tnParent.Nodes.Add(drvRow.Row["业务权限名称"].ToString());
                tnParenta.Tag = drvRow.Row["权限ID"].ToString();
            }
        }
        #endregion

        #region 菜单显示设置

        /// <summary>
        /// 菜单树单击选中事件
        /// </summary>
        private void tree_菜单_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Non-root nodes map their 权限ID to an index in os1. Selecting the root leaves
            // iNowPoint_base unchanged here; NodeMouseClick sets it to 0 separately.
            if ((String)(e.Node.Tag) != "0")
            {
                int iNumber = Frame.DataType.int_from_obj((String)(e.Node.Tag));
                int iRight_ID=os1.GetIndex(iNumber);
                iNowPoint_base = iRight_ID;
            }
        }

        private void tree_菜单_Enter(object sender, EventArgs e)
        {
            // Repeats the AfterSelect mapping when the tree gains focus, so the index follows the
            // tree again after the grid has changed it.
            if (tree_菜单.SelectedNode == null) return;
            if ((String)(tree_菜单.SelectedNode.Tag) == "0") return;
            int iNumber = Frame.DataType.int_from_obj((String)(tree_菜单.SelectedNode.Tag));
            int iRight_ID = os1.GetIndex(iNumber);
            iNowPoint_base = iRight_ID;
        } 
        #endregion

        #region 菜单拖动设置

        #region 拖动菜单节点
        /// <summary>
        /// 将菜单节点移动到目标菜单之下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tree_菜单_DragDrop(object sender, DragEventArgs e)
        {
            // Drops that carry anything but a TreeNode are rejected with a message.
            if (!e.Data.GetDataPresent("System.Windows.Forms.TreeNode", false))
            {
                MessageBox.Show("菜单节点只能拖动到同一父节点的同一层下");
                return;
            }

            TreeNode NewNode;
            NewNode = (TreeNode)e.Data.GetData("System.Windows.Forms.TreeNode");
            System.Drawing.Point p;
            // Drop coordinates arrive in screen space and must be converted before GetNodeAt can
            // find the target node.
            p = ((TreeView)sender).PointToClient(new System.Drawing.Point(e.X, e.Y));

            TreeNode DestinationNode;
            DestinationNode = ((TreeView)sender).GetNodeAt(p);
            if (DestinationNode == null) return;
            Parameters.o_Right o_被操作对象权限;
            Parameters.o_Right o_目标对象权限;

            o_被操作对象权限 = (Parameters.o_Right)biz_Right.Query_oByID((String)NewNode.Tag);
            o_目标对象权限 = (Parameters.o_Right)biz_Right.Query_oByID((String)DestinationNode.Tag);

            //目标为下级节点时取其上级菜单
            if ((o_目标对象权限 != null) && (o_目标对象权限.上级菜单ID != 0))
            {
                o_目标对象权限 = (Parameters.o_Right)biz_Right.Query_oByID(o_目标对象权限.上级菜单ID.ToString());
            }
            if ((o_被操作对象权限 == null) || (o_目标对象权限 == null)) return;
            // Nothing is done when the dragged menu already sits under the target, or when it is
            // itself first level (上级菜单ID 0), so first-level menus never move.
            if (o_被操作对象权限.上级菜单ID == o_目标对象权限.权限ID) return;
            if (o_被操作对象权限.上级菜单ID == 0) return;

            String[] s = new String[5];
            s[0] = "您确定要将菜单 ";
            s[1] = (String)(o_被操作对象权限.菜单标题);
            s[2] = " 移动到 ";
            s[3] = (String)(o_目标对象权限.菜单标题);
            s[4] = " 之前吗？";
            string strMessage;
            strMessage = String.Concat(s);
            DialogResult taOK =  MessageBox.Show(strMessage,"提示", MessageBoxButtons.OKCancel);
            if (taOK ==DialogResult.Cancel) return;

            // The dragged record takes the target's ID as its new parent and copies the target's
            // 按钮分类. The whole tree is rebuilt afterwards whether or not Modify succeeded.
            o_被操作对象权限.上级菜单ID = o_目标对象权限.权限ID;
            o_被操作对象权限.按钮分类 = o_目标对象权限.按钮分类;

            if (biz_Right.Modify(o_被操作对象权限))
            {
                MessageBox.Show("菜单移动成功！");
            }
            else
            {
                MessageBox.Show("菜单移动失败！");
            }
            ShowAll_菜单权限();
        }

        private void tree_菜单_ItemDrag(object sender, ItemDragEventArgs e)
        {
            TreeNode NewNode;
            NewNode = e.Item as TreeNode;
            // Only left-button drags of non-root nodes start a move; the root has no Parent.
            if (e.Button == MouseButtons.Left)
            {
                if ((NewNode != null) && (NewNode.Parent != null))
                {
                    DoDragDrop(e.Item, DragDropEffects.Move);
                }
            }
        }

        private void tree_菜单_DragEnter(object sender, DragEventArgs e)
        {
            // Every position in the tree accepts the drag, and DragDrop decides whether the move
            // is valid.
            e.Effect = DragDropEffects.Move;
        }

        private void tree_菜单_DragOver(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Move;
        }
        #endregion

        #endregion

        #region 菜单右键设置
        /// <summary>
        /// Rebuilds the context menu for the record at iNowPoint_base. Is_业务 is true when it is
        /// opened from the grid and false when opened from the tree. An index below 0 leaves the
        /// menu empty.
        /// </summary>
        private void InitMenu_菜单(bool Is_业务)
        {
            ToolStripMenuItem MenuItem_新增;
            ToolStripMenuItem MenuItem_复制新增;
            ToolStripMenuItem MenuItem_修改;
            ToolStripMenuItem MenuItem_删除;

            Menu_菜单.Items.Clear();

            if (iNowPoint_base < 0) return;

            // No add item is offered for btn_一级 button records unless the root is selected.
            if ((os1.objs[iNowPoint_base].权限类别 != "btn_一级") || ((String)(tree_菜单.SelectedNode.Tag) == "0"))
            {
                #region 新增
                MenuItem_新增 = new ToolStripMenuItem();
                MenuItem_新增.Name = "MenuItem_新增";
                MenuItem_新增.Size = new System.Drawing.Size(148, 22);
                MenuItem_新增.Text = "新增";
                #endregion

                MenuItem_复制新增 = null;
                // The add item is relabelled by level: root gives 新建一级菜单, a first-level menu gives
                // 新建二级菜单, and deeper tree nodes give 新建下级菜单 plus 复制新增. Grid records keep the plain
                // 新增 label.
                if ((os1.objs[iNowPoint_base].权限类别 == "x_菜单") || !Is_业务)
                {
                    if ((String)(tree_菜单.SelectedNode.Tag) == "0")
                    {
                        MenuItem_新增.Text = "新建一级菜单";
                    }
                    else if ((os1.objs[iNowPoint_base].上级菜单ID == 0) && (os1.objs[iNowPoint_base].权限类别 != "btn_二级"))
                    {
                        MenuItem_新增.Text = "新建二级菜单";
                    }
                    else
                    {
                        MenuItem_新增.Text = "新建下级菜单";
                        if (!Is_业务)
                        {
                            #region 复制新增
                            MenuItem_复制新增 = new ToolStripMenuItem();
                            MenuItem_复制新增.Name = "MenuItem_复制新增";
                            MenuItem_复制新增.Size = new System.Drawing.Size(148, 22);
                            MenuItem_复制新增.Text = "复制新增";
                            MenuItem_复制新增.Tag = "编辑";
                            MenuItem_复制新增.Click += new System.EventHandler(MenuItem_菜单新增_Click);
                            #endregion
                        }
                    }
                }

                // The add handler branches on these Text values, so renaming an item changes the
                // operation it passes to the dialog.
                MenuItem_新增.Tag = "新增";
                MenuItem_新增.Click += new System.EventHandler(MenuItem_菜单新增_Click);
                Menu_菜单.Items.Add(MenuItem_新增);
                if (MenuItem_复制新增 != null) Menu_菜单.Items.Add(MenuItem_复制新增);
            }

            //菜单板块总节点只能新增
            if ((tree_菜单.SelectedNode != null) && ((String)(tree_菜单.SelectedNode.Tag) == "0") && !Is_业务)
            {
                return;
            }

            #region 修改
            MenuItem_修改 = new ToolStripMenuItem();
            MenuItem_修改.Name = "MenuItem_修改";
            MenuItem_修改.Size = new System.Drawing.Size(148, 22);
            MenuItem_修改.Text = "修改";
            if (Is_业务) MenuItem_修改.Text = "修改业务权限";
            // Button records get specific labels for edit and delete, which override the 业务
            // wording.
            if (os1.objs[iNowPoint_base].权限类别 == "btn_一级") MenuItem_修改.Text = "修改按钮权限";
            MenuItem_修改.Tag = "编辑";
            MenuItem_修改.Click += new System.EventHandler(MenuItem_菜单修改_Click);
            #endregion
            Menu_菜单.Items.Add(MenuItem_修改);

            #region 删除
            MenuItem_删除 = new ToolStripMenuItem();
            MenuItem_删除.Name = "MenuItem_删除";
            MenuItem_删除.Size = new System.Drawing.Size(148, 22);
            MenuItem_删除.Text = "删除";
            if (Is_业务) MenuItem_删除.Text = "删除业务权限";
            if (os1.objs[iNowPoint_base].权限类别 == "btn_一级") MenuItem_删除.Text = "删除按钮权限";
            MenuItem_删除.Tag = "删除";
            MenuItem_删除.Click += new System.EventHandler(MenuItem_菜单删除_Click);
            #endregion
            Menu_菜单.Items.Add(MenuItem_删除);
        }

        private void MenuItem_菜单新增_Click(object sender, EventArgs e)
        {
            Frm_RightManage frmSub;
            ToolStripMenuItem MenuItem_菜单新增;
            Parameters.o_Right o_菜单;
            string str_操作;

            // The current record is passed by default. 新建一级菜单 passes null for a first-level menu
            // with no parent, and 复制新增 zeroes the 权限ID of the cached record and passes the 复制
            // operation.
            o_菜单 = os1.objs[iNowPoint_base];
            str_操作 = "新增";
            if (sender.GetType() == typeof(System.Windows.Forms.ToolStripMenuItem))
            {
                MenuItem_菜单新增 = (ToolStripMenuItem)sender;

                if (MenuItem_菜单新增.Text == "新建一级菜单")
                {
                    o_菜单 = null;
                }
                if (MenuItem_菜单新增.Text == "复制新增")
                {
                    o_菜单.权限ID = 0;
                    str_操作 = "复制";
                }
            }

            frmSub = new Frm_RightManage();
            frmSub.oRight = o_菜单;
            frmSub.str_Operate = str_操作;

            if(frmSub.ShowDialog()==DialogResult.OK)
            {
                // A null object or an x_菜单 record refreshes the tree; any other category refreshes
                // the grid.
                Refresh_Data(!((o_菜单 == null) || (o_菜单.权限类别 == "x_菜单")));
            }
            
        }

        private void MenuItem_菜单修改_Click(object sender, EventArgs e)
        {
            Do_修改操作();
        }

        /// <summary>
        /// 弹出修改窗体并根据操作结果刷新界面
        /// </summary>
        private void Do_修改操作()
        {
            Frm_RightManage frmSub;
            frmSub = new Frm_RightManage();

            frmSub.oRight = os1.objs[iNowPoint_base];
            frmSub.str_Operate = "修改";
            if (frmSub.ShowDialog()==DialogResult.OK)
            {
                int iFatherRightID = 0;
                // btn_二级 records live in the grid, so only that category triggers a grid refresh;
                // all others redraw the tree.
                if ((os1.objs[iNowPoint_base].权限类别 == "btn_二级")) iFatherRightID = 1;
                Refresh_Data(iFatherRightID == 1 ? true : false);
            }
        }

        private void MenuItem_菜单删除_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(@"确认要删除权限吗?", @"删除提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
            {
                return;
            }

            if (!Delete()) return;

            int iFatherRightID = 0;
            
            // os1 still holds the deleted record here, because Refresh_Data is what reloads it, so
            // the category read is the deleted record's.
            if ((os1.objs[iNowPoint_base].权限类别 == "btn_二级")) iFatherRightID = 1;
            Refresh_Data(iFatherRightID == 1 ? true : false);

        }

        /// <summary>
        /// 重新加载数据并刷新业务权限列表或菜单权限树
        /// </summary>
        /// <param name="Is_业务"></param>
        private void Refresh_Data(bool Is_业务)
        {
            // Reloading with the old index lets Load_AllData clamp it. Example: after deleting the
            // last of 5 records, index 4 becomes 3.
            Load_AllData(iNowPoint_base);
            if (Is_业务)
            {
                ShowAll_业务权限();
            }
            else
            {
                ShowAll_菜单权限();
            }
        }

        #endregion

        #region 菜单操作及左右键弹出菜单选项设置

        private void tree_菜单_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Button != MouseButtons.Right) return;
            if (e.Node == null) return;

            // Assigning SelectedNode raises AfterSelect when the selection changes, which updates
            // iNowPoint_base before the menu is built.
            tree_菜单.SelectedNode = tree_菜单.GetNodeAt(e.X, e.Y);/*根据位置判断当前所在的树结点*/
            if ((String)(tree_菜单.SelectedNode.Tag) == "0")
            {
                // The root maps to no record, so index 0 is used only so InitMenu_菜单 has a valid
                // position to read.
                iNowPoint_base = 0;
            }
            InitMenu_菜单(false);    //子节点右键菜单按钮
            this.Menu_菜单.Show(Control.MousePosition);
        }

        private void dgv_业务_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right) return;
            if (e.RowIndex < 0) return;

            dgv_业务.Rows[e.RowIndex].Selected = true;
            dgv_业务.CurrentCell = dgv_业务.Rows[e.RowIndex].Cells[e.ColumnIndex];
            dgv_业务.Focus();

            // The hidden 权限ID column supplies the record ID, which is mapped to its position in
            // os1 before the grid menu is built.
            int iNumber = Frame.DataType.int_from_obj(dgv_业务.Rows[e.RowIndex].Cells["权限ID"].Value);
            iNowPoint_base = os1.GetIndex(iNumber);

            InitMenu_菜单(true);
            this.Menu_菜单.Show(Control.MousePosition);
        }

        private void dgv_业务_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            int iNumber;
            // Header-row double-clicks (RowIndex -1) are ignored. Any mouse button on a data row
            // opens the edit dialog.
            if (e.RowIndex < 0) return;
            dgv_业务.Rows[e.RowIndex].Selected = true;
            dgv_业务.CurrentCell = dgv_业务.Rows[e.RowIndex].Cells[e.ColumnIndex];
            dgv_业务.Focus();

            iNumber = Frame.DataType.int_from_obj(dgv_业务.Rows[e.RowIndex].Cells["权限ID"].Value);
            iNowPoint_base = os1.GetIndex(iNumber);

            //弹出修改窗体
            Do_修改操作();
        }

        private void tree_菜单_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Node == null) return;
            // The root holds no record and cannot be edited.
            if ((String)(e.Node.Tag) == "0")
            {
                return;
            }

            tree_菜单.SelectedNode = tree_菜单.GetNodeAt(e.X, e.Y);
            //弹出修改窗体
            Do_修改操作();
        }

        #endregion

        #endregion

        #region 代码包含类型声明

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. It creates the root node titled 菜单权限, which DeleteAllTree keeps by its
        /// text, and it wires all the tree and grid handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("菜单权限");
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panel2 = new System.Windows.Forms.Panel();
            this.txt_合计 = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tree_菜单 = new System.Windows.Forms.TreeView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.Menu_菜单 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.dgv_业务 = new Frame.DataGridViewEx();
            this.业务权限名称 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.权限ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel_Top.SuspendLayout();
            this.panel_Close.SuspendLayout();
            this.panel_Main.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_业务)).BeginInit();
            this.SuspendLayout();
            //
            // panel_Top
            //
            this.panel_Top.Size = new System.Drawing.Size(616, 40);
            this.panel_Top.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panel_Top.Style.BackColor1.Color = System.Drawing.Color.White;
            this.panel_Top.Style.BackColor2.Color = System.Drawing.Color.FromArgb(227, 239, 255);
            this.panel_Top.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panel_Top.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panel_Top.Style.GradientAngle = 90;
            //
            // panel_Close
            //
            this.panel_Close.Location = new System.Drawing.Point(526, 0);
            //
            // lb_Caption
            //
            this.lb_Caption.Size = new System.Drawing.Size(616, 40);
            this.lb_Caption.Text = "权限维护";
            //
            // panel_Main
            //
            this.panel_Main.Controls.Add(this.tree_菜单);
            this.panel_Main.Controls.Add(this.dgv_业务);
            this.panel_Main.Controls.Add(this.panel2);
            this.panel_Main.Controls.Add(this.panel1);
            this.panel_Main.Size = new System.Drawing.Size(616, 433);
            this.panel_Main.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panel_Main.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panel_Main.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panel_Main.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panel_Main.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panel_Main.Style.GradientAngle = 90;
            //
            // panel2
            //
            this.panel2.Controls.Add(this.txt_合计);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 403);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(616, 30);
            this.panel2.TabIndex = 1;
            //
            // txt_合计
            //
            this.txt_合计.Location = new System.Drawing.Point(95, 3);
            this.txt_合计.Multiline = true;
            this.txt_合计.Name = "txt_合计";
            this.txt_合计.Size = new System.Drawing.Size(233, 21);
            this.txt_合计.TabIndex = 1;
            //
            // label3
            //
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(33, 7);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(56, 14);
            this.label3.TabIndex = 0;
            this.label3.Text = "拖动排序";
            //
            // tree_菜单
            //
            this.tree_菜单.AllowDrop = true;
            this.tree_菜单.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tree_菜单.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tree_菜单.FullRowSelect = true;
            this.tree_菜单.Location = new System.Drawing.Point(0, 26);
            this.tree_菜单.Name = "tree_菜单";
            treeNode1.Name = "";
            treeNode1.Text = "菜单权限";
            this.tree_菜单.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode1});
            this.tree_菜单.Size = new System.Drawing.Size(383, 377);
            this.tree_菜单.TabIndex = 3;
            this.tree_菜单.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.tree_菜单_ItemDrag);
            this.tree_菜单.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tree_菜单_AfterSelect);
            this.tree_菜单.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tree_菜单_NodeMouseClick);
            this.tree_菜单.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tree_菜单_NodeMouseDoubleClick);
            this.tree_菜单.DragDrop += new System.Windows.Forms.DragEventHandler(this.tree_菜单_DragDrop);
            this.tree_菜单.DragEnter += new System.Windows.Forms.DragEventHandler(this.tree_菜单_DragEnter);
            this.tree_菜单.DragOver += new System.Windows.Forms.DragEventHandler(this.tree_菜单_DragOver);
            this.tree_菜单.Enter += new System.EventHandler(this.tree_菜单_Enter);
            //
            // panel1
            //
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(616, 26);
            this.panel1.TabIndex = 4;
            //
            // panel3
            //
            this.panel3.Controls.Add(this.label2);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel3.Location = new System.Drawing.Point(383, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(233, 26);
            this.panel3.TabIndex = 1;
            //
            // label2
            //
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(4, 7);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(77, 14);
            this.label2.TabIndex = 0;
            this.label2.Text = "权限列表：";
            //
            // label1
            //
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(63, 14);
            this.label1.TabIndex = 0;
            this.label1.Text = "权限菜单：";
            //
            // Menu_菜单
            //
            this.Menu_菜单.Name = "Menu_菜单";
            this.Menu_菜单.Size = new System.Drawing.Size(61, 4);
            //
            // dgv_业务
            //
            this.dgv_业务.AllowUserToAddRows = false;
            this.dgv_业务.AllowUserToDeleteRows = false;
            this.dgv_业务.AllowUserToResizeRows = false;
            this.dgv_业务.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_业务.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[]
            {
                this.业务权限名称,
                this.权限ID
            });
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 10.5F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv_业务.DefaultCellStyle = dataGridViewCellStyle1;
            this.dgv_业务.Dock = System.Windows.Forms.DockStyle.Right;
            this.dgv_业务.GridColor = System.Drawing.Color.FromArgb(208, 215, 229);
            this.dgv_业务.Location = new System.Drawing.Point(383, 26);
            this.dgv_业务.MultiSelect = false;
            this.dgv_业务.Name = "dgv_业务";
            this.dgv_业务.RowHeadersVisible = false;
            this.dgv_业务.RowTemplate.Height = 23;
            this.dgv_业务.Size = new System.Drawing.Size(233, 377);
            this.dgv_业务.TabIndex = 5;
            this.dgv_业务.CellMouseDoubleClick +=
                new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgv_业务_CellMouseDoubleClick);
            this.dgv_业务.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgv_业务_CellMouseDown);
            //
            // 业务权限名称
            //
            this.业务权限名称.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.业务权限名称.DataPropertyName = "业务权限名称";
            this.业务权限名称.HeaderText = "业务权限名称";
            this.业务权限名称.Name = "业务权限名称";
            this.业务权限名称.ReadOnly = true;
            //
            // 权限ID
            //
            this.权限ID.DataPropertyName = "权限ID";
            this.权限ID.HeaderText = "权限ID";
            this.权限ID.Name = "权限ID";
            this.权限ID.ReadOnly = true;
            this.权限ID.Visible = false;
            //
            // Frm_Right
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(616, 473);
            this.Font = new System.Drawing.Font("宋体", 10.5F);
            this.Name = "Frm_Right";
            this.Text = "右权限维护";
            this.Load += new System.EventHandler(this.Frm_Right_Load);
            this.Controls.SetChildIndex(this.panel_Top, 0);
            this.Controls.SetChildIndex(this.panel_Main, 0);
            this.panel_Top.ResumeLayout(false);
            this.panel_Close.ResumeLayout(false);
            this.panel_Main.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_业务)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TreeView tree_菜单;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txt_合计;
        private System.Windows.Forms.ContextMenuStrip Menu_菜单;
        private Frame.DataGridViewEx dgv_业务;
        private System.Windows.Forms.DataGridViewTextBoxColumn 业务权限名称;
        /// <summary>
        /// Hidden bound column whose values the grid handlers read through Cells["权限ID"] to locate
        /// the record in os1.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn 权限ID;

        #endregion
    }
}
