/*
 * Lets a user pick a role's associated function IDs from a checkbox tree of menu buttons. It
 * starts from the comma-separated ids value and writes the new selection back to it. On load, the
 * incoming list is split into idsList and the tree is built from the rights table under one root
 * node. Each node's check state comes from matching its Tag against that list. OK gathers the Tags
 * of checked leaf nodes and joins them with commas.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using Frame;
using Parameters;

namespace RightManage
{
    public partial class FrmD_关联功能ID : Frame.FrmBaseDialog
    {
        private string  _ids;
        /// <summary>
        /// Must be set before the form loads, since Load calls Split on it and a null value throws
        /// there; after OK it holds the newly chosen list.
        /// </summary>
        public string ids
        {
            get { return _ids; }
            set { _ids = value; }
        }
        public FrmD_关联功能ID()
        {
            InitializeComponent();
        }

        private void FrmD_关联功能ID_Load(object sender, EventArgs e)
        {
            idsList.AddRange(ids.Split(','));//当前角色的关联功能ID列表
            load_tree_菜单按钮();
            tree_Menu.Nodes[0].Expand();
            isLoaded = true;
        }
        private void load_tree_菜单按钮()
        {
           // Rows come from db_Right with two empty conditions; sorting the view by ID lets
           // FindRows look rows up by their ID value.
           DataSet ds = new db_Right().SelectByCond("","");
            if (ds != null)
            {
                if (ds.Tables[0] == null)
                    return;
                DataView dv = (DataView)ds.Tables[0].DefaultView;
                dv.Sort = "ID";
                // Top-level entries are the rows whose ID matches 0.
                DataRowView[] drvs = (DataRowView[])dv.FindRows(0);
                if (drvs.Length == 0)
                    return;
                TreeNode tn =null;

                for (int i = 0; i < drvs.Length; i++)
                {
                    DataRowView drv = drvs[i];
                    string temp = Convert.ToString(((DataRow)drv.Row)["ID"]);
                    // These IDs are left out of the top level; 7002 is skipped only in the Demo
                    // version.
                    if (temp == "0000")
                        continue;
                    else if (temp == "7000")
                        continue;
                    else if (Frame.global_Set.en_版本名称 == en_软件版本.Demo && temp == "7002")
                        continue;

                    // Node text shows the ID, while Tag holds 菜单按钮名, which is what is matched
                    // against idsList and returned on OK.
                    tn = tree_Menu.Nodes[0].Nodes.Add(temp);
                    tn.Tag = drv.Row["菜单按钮名"].ToString();
                    // Top-level nodes start unchecked, but a checked child added during the
                    // recursion below can still check them.
                    tn.Checked = false;
                    CreateTreeNode(dv, tn);
                }
                tree_Menu.Nodes[0].Tag = "0";
            }

        }

        //递归
        private void CreateTreeNode(DataView dv, TreeNode tnParent)
        {
            // Children are the rows whose ID equals the parent's Tag, so the tree's shape follows
            // the 菜单按钮名 to ID links in the table; recursion stops when no row matches.
            DataRowView[] drvs = (DataRowView[])dv.FindRows(tnParent.Tag);
            if (drvs.Length == 0)
                return;
            TreeNode tn = null;
            foreach (DataRowView drv in drvs)
            {
                string temp = Convert.ToString(((DataRow)drv.Row)["ID"]);
                // Extra IDs are hidden when not on an Access database, and further ones in the
                // Demo version.
                if (!Frame.global_Set.isAccessDatabase)
                {
                    if (temp == "70")
                        continue;
                    if (temp == "700")
                        continue;
                }
                if (Frame.global_Set.en_版本名称 == en_软件版本.Demo)
                {
                    if (temp == "32")
                        continue;
                    if (temp.Contains("7020"))
                        continue;
                    if (temp.Contains("7002"))
                        continue;
                    if (temp.Contains("7010"))
                        continue;
                }

                tn = tnParent.Nodes.Add(temp);
                tn.Tag = drv.Row["菜单按钮名"].ToString();
                tn.Checked = setNodeSelectState(tn.Tag.ToString());
                // Only the direct parent is checked here, so a node with a preselected child shows
                // as checked.
                if (tn.Checked && tn.Parent != null && !tn.Parent.Checked)
                    tn.Parent.Checked = true;

                CreateTreeNode(dv, tn);
            }
        }

        /// <summary>
        /// 设置节点选中状态
        /// </summary>
        /// <param name="rightid"></param>
        /// <returns></returns>
        private bool setNodeSelectState(string rightid)
        {
            bool selected = false;

            // Exact string match by linear search; an empty ids yields a list holding one empty
            // string.
            foreach (string s in idsList)
            {
                if (s == rightid)
                { selected = true; break; }
            }
            return selected;
        }

        #region 搜索数据库数据

        ArrayList idsList = new ArrayList();
        bool isLoaded;
        #endregion

        #region OK Cancel Button Click
        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btn_Ok_Click(object sender, EventArgs e)
        {
            string id = "";
            CheckChild((TreeNode)tree_Menu.Nodes[0], ref id);
            // With nothing checked, the dialog closes without setting OK, and ids keeps its old
            // value.
            if (id.Length == 0)
            {
                this.Close();
                return;
            }
            // Each Tag is prepended with a trailing comma, so leaves A then B give "B,A,", and
            // cutting at the last comma leaves "B,A".
            id = id.Substring(0, id.LastIndexOf(","));
            ids = id;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// 获取树节点下面的勾选权限
        /// </summary>
        /// <param name="tnc"></param>
        private void CheckChild(TreeNode tnc, ref string ids)
        {
            if (tnc.Nodes.Count == 0)
                return;
            foreach (TreeNode node in tnc.Nodes)
            {
                // Only leaves are collected; a checked parent adds nothing itself, but its subtree
                // is still searched.
                if (node.Checked && node.Nodes.Count == 0)
                    ids = node.Tag.ToString() + "," + ids;
                CheckChild(node, ref ids);
            }
        }

        #endregion
    }
}
