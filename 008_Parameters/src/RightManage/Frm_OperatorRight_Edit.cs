/*
 * Fills the operator-rights editing form and applies the chosen operator's rights to it. On load
 * it sets grid behaviour, registers icon images, restores the saved view choice, and fills the
 * operator list and grid, the business-logic rights grid and the menu-button tree. It then sets
 * _IsInitOk. On show it selects the first operator and, if a positive ID results, ticks that
 * operator's menu-button and business-logic rights. Both Selected_ methods return at once until
 * _IsInitOk is set, so they rely on the load handler having run first.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using Parameters;

using Frame;

namespace RightManage
{
    public partial class Frm_OperatorRight : FrmBaseFrame
    {
        /// <summary>
        /// Load_图片资源 runs before load_操作员 so the image keys that load_操作员 assigns as ImageKey are
        /// already registered.
        /// </summary>
        private void Frm_OperatorRight_Load(object sender, EventArgs e)
        {
            WinFromDataGridView.is_双击转为编辑状态(dg_Operator, false);
            WinFromDataGridView.is_双击转为编辑状态(dg_BizRight, false);
            Load_图片资源();//加载资源文件
            load_个性化设置();//加载个性化设置
            load_操作员();//加载操作员
            load_Dgv_业务逻辑权限();//加载业务逻辑权限
            load_tree_菜单按钮();

            // Set only after every loader has returned; a loader that exits early still lets this
            // line run.
            _IsInitOk = true;
        }

        private void Frm_OperatorRight_Shown(object sender, EventArgs e)
        {
            // Runs on Shown after the list is filled, so selecting the first operator and ticking
            // its rights works on loaded data.
            load_默认操作员选项();//加载默认操作员信息
            //默认展开第一个节点
            tree_Menu.Nodes[0].Expand();
        }
#region 图片资源
/// <summary>
        /// 加载图片资源
        /// </summary>
        private void Load_图片资源()
        {
            Image myImage;
            // Set before any image is added, because changing ColorDepth on an ImageList clears
            // the images it already holds.
            this.imageListMain.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            //--默认操作员
            myImage = (Image)RightManage.Properties.Resources.ResourceManager.GetObject("授权_16");
            // These key strings must match the ImageKey values chosen in load_操作员.
            imageListMain.Images.Add("默认操作员", myImage);
            myImage = (Image)RightManage.Properties.Resources.ResourceManager.GetObject("锁定");
            imageListMain.Images.Add("默认操作员关闭", myImage);
            //--启用
            myImage = (Image)RightManage.Properties.Resources.ResourceManager.GetObject("启用");
            imageListMain.Images.Add("操作员启用", myImage);
            myImage = (Image)RightManage.Properties.Resources.ResourceManager.GetObject("断开");
            imageListMain.Images.Add("操作员关闭", myImage);
            //--
            myImage = (Image)RightManage.Properties.Resources.ResourceManager.GetObject("图形");
            btn_图形.Image = myImage;
            //--
            myImage = (Image)RightManage.Properties.Resources.ResourceManager.GetObject("图层");
            btn_表格.Image = myImage;
        }
#endregion
        /// <summary>
        /// 加载个性化设置
        /// </summary>
        private void load_个性化设置()
        {
            //--右键按钮
            string szval  = (string)LoadRegistryValue("个性化设置", "权限菜单按钮", @"右键管理\UserCustomize.ini", "图形");

            // Only the exact text "图形" selects the graphic view; any other value selects the table
            // view.
            if (szval == "图形")
            {
                btn_图形.Checked = true;
                btn_表格.Checked = false;
                tabControl1.SelectedTab = tabItem_图形;
            }
            else
            {
                btn_图形.Checked = false;
                btn_表格.Checked = true;
                tabControl1.SelectedTab = tabItem_表格;
            }
        }

        /// <summary>
        /// 加载操作员
        /// </summary>
        private void load_操作员()
        {
            os_Operator rs     = null;
            o_Operator rsRow;
            ListViewItem item;
            string szName;
            string szType;
            string szEnable;
            string szID;

            rs = biz_Operator.QueryAll();
            // On a null result the method returns without clearing, so the grid and list keep
            // their earlier contents.
            if (rs == null || rs.objs == null)
            {
                return;
            }
            WinFromDataGridView.BindingDataSource(dg_Operator, rs.objs);
            lstv_operator.Items.Clear();
            foreach (o_Operator _rsRow in rs.objs)
            {
                rsRow = _rsRow;
                szName = rsRow.姓名;
                szType = rsRow.权限类别;
                // Compared as text: "False" gives "1" (enabled); any other text, such as "True",
                // gives "0" and the item goes to the disabled group.
                szEnable = rsRow.是否停用 == "False" ? "1" : "0";
                szID = rsRow.操作员ID.ToString();
                item = new ListViewItem(szName);
                // The operator ID is kept as a string in Tag.
                item.Tag = szID;
                if (szEnable == "1")
                {
                    item.ImageKey = (szType == "默认操作员") ? "默认操作员" : "操作员启用";
                    // Groups are chosen by index: 0 for enabled default operators, 1 for other
                    // enabled operators, 2 for disabled operators of either type, so the list
                    // needs at least three groups.
                    item.Group = (szType == "默认操作员") ? lstv_operator.Groups[0] : lstv_operator.Groups[1];
                }
                else
                {
                    item.ImageKey = (szType == "默认操作员") ? "默认操作员关闭" : "操作员关闭";
                    item.Group = lstv_operator.Groups[2];
                }
                lstv_operator.Items.Add(item);
            }
        }

        /// <summary>
        /// 加载操作员权限表格
        /// </summary>
        private void load_Dgv_业务逻辑权限()
        {
            DataSet rs = null;
            //--业务逻辑权限
            db_Right o_业务逻辑权限 = new db_Right();
            rs = o_业务逻辑权限.SelectByType("业务逻辑权限");
            if (rs == null || rs.Tables[0] == null)
            {
                // Binding null empties the grid instead of keeping old rows.
                WinFromDataGridView.BindingDataSource(dg_BizRight, null);
                return;
            }else {
                WinFromDataGridView.BindingDataSource(dg_BizRight, rs.Tables[0]);
            }
        }

        /// <summary>
        /// 加载菜单按钮权限树
        /// </summary>
        private void load_tree_菜单按钮()
        {
            DataSet rs = null;
            DataView dv;
            TreeNode myTree;
            DataRowView[] rsRow;
            string szName;
            //--右键菜单
            db_Right o_菜单按钮 = new db_Right();
            rs = o_菜单按钮.SelectByCond("菜单按钮", "");
            if (rs == null || rs.Tables[0] == null)
            {
                return;
            }
            else
            {
                dv = rs.Tables[0].DefaultView;
                // FindRows matches values in the sort column, so FindRows(0) below returns the
                // rows with iLevel=1 whose szCmd equals 0.
                dv.Sort = "szCmd";//-根据操作命令进行排序

                dv.RowFilter = "iLevel=1";
                rsRow = dv.FindRows(0);
                if (rsRow.Length == 0)
                {
                    return;
                }
                foreach (DataRowView _rsRow in rsRow)
                {
                    szName = _rsRow["szName"].ToString();
                    // Operator and rights management nodes are never offered; 高级功能 is hidden in
                    // the standard edition, and names containing 网点 are hidden when 网店 features
                    // are off.
                    if (szName == "操作员管理" || szName == "权限管理") continue;
                    if (Frame.global_Set.en_版本名称 == Frame.en_软件版本.标准版 && szName == "高级功能") continue;
                    if (!Frame.global_Set.is_启用网店功能 && szName.Contains("网点")) continue;
                    //-添加根节点
                    myTree = this.tree_Menu.Nodes[0].Nodes.Add(_rsRow["szName"].ToString());
                    myTree.Tag = _rsRow["ID"].ToString();
                    myTree.Checked = false;
                    // Passes the same view, so child nodes come from the same loaded table.
                    CreateTreeNode(dv, myTree);
                }
                // The root node gets the tag "0" after its children are added.
                this.tree_Menu.Nodes[0].Tag = "0";
            }

        }
        /// <summary>
        /// 加载默认操作员选择
        /// </summary>
        private void load_默认操作员选项()
        {
            int ID_操作员;
            //--存在操作员则默认选中第一项
            if (lstv_operator.Items.Count > 0)
            {
                this.lstv_operator.Items[0].Selected = true;
            }
            ID_操作员 = get_操作员ID();
            // A non-positive ID means no operator is selected, so no rights are applied.
            if (ID_操作员 <= 0)
            {
                return;
            }

            Selected_菜单按钮(ID_操作员);
            Selected_业务逻辑权限(ID_操作员);
        }


        private void Selected_业务逻辑权限(int ID_操作员)
        {
            os_Right rs;
            int i;
            string szID;
            // Skipped until the load handler has finished, so the grid is already bound.
            if (_IsInitOk == false)
            {
                return;
            }
            rs = biz_Right.QueryByOperator("业务逻辑权限", ID_操作员.ToString());
            for (i = 0; i < this.dg_BizRight.Rows.Count; i++)
            {
                if (this.dg_BizRight.Rows[i].IsNewRow)
                {
                    continue;
                }
                szID = this.dg_BizRight.Rows[i].Cells["ID"].Value.ToString();
                // Reset to 0 first so ticks left from the previously selected operator do not
                // remain; the cell becomes 1 only if isSelect finds this right ID.
                this.dg_BizRight.Rows[i].Cells["dgCol_权限"].Value = 0;
                //--如果能访问该权限
                if (this.isSelect(rs, szID))
                {
                    this.dg_BizRight.Rows[i].Cells["dgCol_权限"].Value = 1;
                }
            }
        }

        /// <summary>
        /// 加载菜单按钮权限
        /// </summary>
        /// <param name="iOperatorID"></param>
        private void Selected_菜单按钮(int iOperatorID)
        {
            os_Right rs;
            object objID;
            ArrayList alRight = null;
            int i;

            if (_IsInitOk == false)
            {
                return;
            }
            //--获取右键权限
            rs = biz_Right.QueryByOperator("菜单按钮", (iOperatorID).ToString());

            //取消右键菜单的选择
            SetTreeAll(tree_Menu.Nodes[0], false, Color.Empty);
            if (rs != null && rs.isValid)
            {
                alRight = new ArrayList();
                // Collects each granted 权限ID and passes the list by reference to FindNodeExt_New,
                // which matches it against the tree using "Key".
                for (i = 0; i < rs.objs.Length; i++)
                {
                    objID = rs.objs[i].权限ID;
                    alRight.Add(objID);
                }
                //--启用右键菜单
                FindNodeExt_New(tree_Menu.Nodes[0], ref alRight, "Key");
            }
            // Runs even when the query returned nothing, so the default-operator rights are still
            // applied.
            AddTreeRoleRight(iOperatorID);//默认操作员权限

            Selected_控件按钮(iOperatorID);
        }

    }
}
