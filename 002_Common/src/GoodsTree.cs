// Category trees that Common's dialogs and the other parts use (Common.GoodsTree, Common.CustomerTree; nothing
// defined them): one untagged root "全部" over the categories by 上级ID, each node tagged with its o_GoodsType /
// o_CustomerTree. With canEditTree a right-click menu adds, renames or deletes a category (CommonFunction.TypeTree_*).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Parameters;

namespace Common
{
    /// <summary>
    /// Subclasses supply Query_All, which returns category objects that expose 分类ID, 上级ID and 名称 as
    /// public fields or properties. Refresh_Tree and GetSelectSQL read these by reflection.
    /// </summary>
    public abstract class TypeTreeBase : TreeView
    {
        /// <summary>Ticking a node ticks its sub-categories too.</summary>
        public bool AutoChangeState = true;
        bool _canEditTree;
        /// <summary>
        /// Set while OnAfterCheck ticks child nodes, so the AfterCheck events raised by those ticks
        /// return at once and don't start SetChildren again.
        /// </summary>
        bool _inCheck;

        protected TypeTreeBase()
        {
            HideSelection = false;
        }

        protected abstract object[] Query_All();

        public bool canEditTree
        {
            get { return _canEditTree; }
            set
            {
                _canEditTree = value;
                // Turning editing off removes the menu. Each time the property is set to true, a
                // new menu is built.
                if (!value)
                {
                    ContextMenuStrip = null;
                    return;
                }
                ContextMenuStrip menu = new ContextMenuStrip();
                // Each menu action reloads the tree only when its CommonFunction call returns
                // true.
                menu.Items.Add("新增分类", null, delegate { if (CommonFunction.TypeTree_AddType(this)) Refresh_Tree(); });
                menu.Items.Add("修改分类", null, delegate { if (CommonFunction.TypeTree_EditType(this)) Refresh_Tree(); });
                menu.Items.Add("删除分类", null, delegate { if (CommonFunction.TypeTree_DeleteType(this)) Refresh_Tree(); });
                ContextMenuStrip = menu;
            }
        }

        static object Field(object o, string name)
        {
            // Looks for a public field first and then a public property. If the type has neither,
            // GetProperty returns null and the call throws a NullReferenceException.
            return o.GetType().GetField(name) != null ? o.GetType().GetField(name).GetValue(o) : o.GetType().GetProperty(name).GetValue(o, null);
        }

        /// <summary>Reloads the categories from the database.</summary>
        public void Refresh_Tree()
        {
            // A null result from Query_All gives a tree that holds only the root.
            object[] all = Query_All() ?? new object[0];
            BeginUpdate();
            Nodes.Clear();
            TreeNode root = Nodes.Add("全部");
            Dictionary<int, TreeNode> byID = new Dictionary<int, TreeNode>();
            // The first pass makes one node per 分类ID, so the second pass can attach children
            // whatever the order of the array.
            foreach (object o in all)
                byID[(int)Field(o, "分类ID")] = new TreeNode((string)Field(o, "名称")) { Tag = o };
            foreach (object o in all)
            {
                TreeNode parent;
                // A category whose 上级ID matches no loaded 分类ID goes under the root. For example,
                // if 1 has 上级ID 0 and 2 has 上级ID 1, then 1 sits under "全部" and 2 sits under 1.
                if (!byID.TryGetValue((int)Field(o, "上级ID"), out parent))
                    parent = root;
                parent.Nodes.Add(byID[(int)Field(o, "分类ID")]);
            }
            root.Expand();
            // The root carries no Tag, so code that reads SelectedNode.Tag sees null for "全部".
            SelectedNode = root;
            EndUpdate();
        }

        /// <summary>
        /// The named field of the ticked categories, comma-separated; with 优化 a ticked category's
        /// sub-categories are left out (the category takes them in).
        /// </summary>
        public string GetSelectSQL(string field, bool 优化 = true)
        {
            // Example: A is ticked and its child B is ticked. With 优化 the result is only A's
            // value; without it, the result is "A,B". The root is never listed because it has no
            // Tag, but its children are still visited.
            List<string> list = new List<string>();
            foreach (TreeNode n in Nodes)
                Collect(n, field, 优化, list);
            return string.Join(",", list.ToArray());
        }

        void Collect(TreeNode n, string field, bool 优化, List<string> list)
        {
            if (n.Checked && n.Tag != null)
            {
                list.Add(Convert.ToString(Field(n.Tag, field)));
                if (优化)
                    return;
            }
            foreach (TreeNode c in n.Nodes)
                Collect(c, field, 优化, list);
        }

        /// <summary>Category names from the top down to the node, joined by "/".</summary>
        public string getFullPathName(TreeNode node)
        {
            string path = "";
            // The loop stops at the untagged root, so "全部" never appears in the path. For A > B it
            // gives "A/B", and for the root or null it gives "".
            for (TreeNode n = node; n != null && n.Tag != null; n = n.Parent)
                path = path == "" ? n.Text : n.Text + "/" + path;
            return path;
        }

        protected override void OnAfterCheck(TreeViewEventArgs e)
        {
            // The base call runs first, so AfterCheck handlers see the user's tick before the
            // children are changed.
            base.OnAfterCheck(e);
            if (!AutoChangeState || _inCheck)
                return;
            _inCheck = true;
            SetChildren(e.Node, e.Node.Checked);
            _inCheck = false;
        }

        static void SetChildren(TreeNode n, bool value)
        {
            foreach (TreeNode c in n.Nodes)
            {
                // Unticking a node also clears every node below it, not only its direct children.
                c.Checked = value;
                SetChildren(c, value);
            }
        }
    }

    public class GoodsTree : TypeTreeBase
    {
        public GoodsTree() { }

        public GoodsTree(IContainer container) { container.Add(this); }

        protected override object[] Query_All()
        {
            // A null query result becomes null here, and Refresh_Tree treats that as no
            // categories.
            os_GoodsType os = biz_GoodsType.QueryAll();
            return os == null ? null : os.objs;
        }
    }

    public class CustomerTree : TypeTreeBase
    {
        public CustomerTree() { }

        public CustomerTree(IContainer container) { container.Add(this); }

        protected override object[] Query_All()
        {
            os_CustomerTree os = biz_CustomerTree.QueryAll();
            return os == null ? null : os.objs;
        }
    }
}
