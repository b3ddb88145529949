/*
 * Shows a customer-category tree in a dialog where the user picks one node or ticks several, and
 * hands the choice back through public fields. Callers set the fields before showing the form.
 * Load configures the tree from those fields, refreshes it, and then ticks the nodes whose 分类编号 is
 * in _CustomerTreeNums. OK writes the choice back into the fields. It then either raises Boiled
 * and leaves the dialog open, or closes it with DialogResult.OK.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Frame;
using Parameters;

namespace Common
{
    public class FrmD_SelectCustomerTree : FrmBaseDialog
    {
        #region Event

        public delegate void BoiledEventHandler(object sender);

        /// <summary>
        /// Raised by OK in place of closing when _is注册事件 is true; the handler gets this form as
        /// sender and can read the result fields from it.
        /// </summary>
        public event BoiledEventHandler Boiled;

        #endregion Event

        /// <summary>
        /// 构造函数
        /// </summary>
        public FrmD_SelectCustomerTree()
        {
            InitializeComponent();
        }

        #region 全局变量

        /// <summary>
        /// These settings are only read in the Load handler, so changing them after the form is
        /// shown has no effect on the tree.
        /// </summary>
        public bool _CheckBoxes = false;
        public bool _CanEditTree = false;
        public bool _is注册事件 = false;

        public bool _is优化返回值 = true;
        public o_CustomerTree _oCustomerTree = null;
        public string _CustomerTreeName = "";
        /// <summary>
        /// Holds comma-separated 分类编号 codes, e.g. "01,0203", both as the initial ticks and as the
        /// result in checkbox mode.
        /// </summary>
        public string _CustomerTreeNums = "";

        #endregion 全局变量

        #region 私有函数

        private void FrmD_选择顾客分类_Load(object sender, EventArgs e)
        {
            tree_Menu.CheckBoxes = _CheckBoxes;
            tree_Menu.canEditTree = _CanEditTree;
            // The refresh fills Nodes, so it must run before SetNodeState; only Nodes[0] and its
            // descendants get their tick set.
            tree_Menu.Refresh_Tree();

            SetNodeState(tree_Menu.Nodes[0], _CustomerTreeNums);
        }

        /// <summary>
        /// Compares the node's code against each comma piece exactly, with no trimming: for "01,02"
        /// a node coded "02" matches, but for "01, 02" it does not; a node with a null Tag is never
        /// ticked.
        /// </summary>
        private bool IsCheckedNode(TreeNode tn, string CustomerTreeNums)
        {
            o_CustomerTree oct = null;
            string aNum;
            bool b = false;
            string[] sa;

            oct = (o_CustomerTree)tn.Tag;

            sa = CustomerTreeNums.Split(new char[] { ',' });

            for (int i = 0; i < sa.Length; i++)
            {
                aNum = sa[i];
                if (oct != null && aNum == oct.分类编号)
                {
                    b = true;
                    break;
                }
            }
            return b;
        }

        /// <summary>
        /// Sets Checked on every visited node depth-first, so nodes not in the list are unticked,
        /// not left as they were.
        /// </summary>
        private void SetNodeState(TreeNode tn, string CustomerTrees)
        {
            if (tn != null)
            {
                tn.Checked = IsCheckedNode(tn, CustomerTrees);
            }
            else
            {
                return;
            }

            foreach (TreeNode n in tn.Nodes)
            {
                SetNodeState(n, CustomerTrees);
            }
        }

        private void btn_Ok_Click(object sender, EventArgs e)
        {
            if (tree_Menu.CheckBoxes)
            {
                // In checkbox mode only _CustomerTreeNums is refreshed; _oCustomerTree and
                // _CustomerTreeName keep whatever they held before.
                // The field name was looked up by a hidden string; the ticks are read back by 分类编号 (IsCheckedNode),
                // the field FrmD_SelectGoodsType names for the same list.
                _CustomerTreeNums = (string)tree_Menu.GetSelectSQL("分类编号", _is优化返回值);

                if (_CustomerTreeNums == "")
                {
                    MessageBox.Show(StringCommon.GetString(70692));
                    return;
                }
            }
            else
            {
                if (tree_Menu.SelectedNode == null || tree_Menu.SelectedNode.Tag == null)
                {
                    MessageBox.Show(StringCommon.GetString(70716));
                    return;
                }

                _oCustomerTree = (o_CustomerTree)(tree_Menu.SelectedNode.Tag);

                _CustomerTreeName = (string)tree_Menu.getFullPathName(tree_Menu.SelectedNode);
            }

            // In event mode DialogResult is not set and the form stays open.
            if (_is注册事件)
            {
                if (Boiled != null)
                {
                    Boiled(this);
                }
                return;
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// A double-click confirms only in single-select mode; in checkbox mode it is ignored.
        /// </summary>
        private void tree_Menu_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (!_CheckBoxes)
                btn_Ok.PerformClick();
        }

        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            if (!_is注册事件)
            {
                this.DialogResult = DialogResult.Cancel;
            }
            this.Close();
        }

        #endregion 私有函数

        private System.ComponentModel.IContainer components = null;
        private CustomerTree tree_Menu;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// btn_Ok has DialogResult None and AcceptButton is null, so the form only closes through
        /// btn_Ok_Click after its checks pass.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tree_Menu = new CustomerTree(this.components);
            this.panel_Bottom.SuspendLayout();
            this.panel_BottomBtn.SuspendLayout();
            this.panel_Close.SuspendLayout();
            this.panel_Top.SuspendLayout();
            this.panel_Main.SuspendLayout();
            this.SuspendLayout();
            //
            // btn_Cancel
            //
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            //
            // btn_Ok
            //
            this.btn_Ok.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btn_Ok.Click += new System.EventHandler(this.btn_Ok_Click);
            //
            // panel_Bottom
            //
            this.panel_Bottom.Location = new System.Drawing.Point(0, 388);
            this.panel_Bottom.Size = new System.Drawing.Size(371, 44);
            //
            // panel_BottomBtn
            //
            this.panel_BottomBtn.Location = new System.Drawing.Point(130, 0);
            //
            // lb_Caption
            //
            this.lb_Caption.Size = new System.Drawing.Size(371, 40);
            this.lb_Caption.Text = StringCommon.GetString(70734);
            //
            // panel_Close
            //
            this.panel_Close.Location = new System.Drawing.Point(274, 0);
            //
            // panel_Top
            //
            this.panel_Top.Size = new System.Drawing.Size(371, 40);
            this.panel_Top.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panel_Top.Style.BackColor1.Color = System.Drawing.Color.White;
            this.panel_Top.Style.BackColor2.Color = System.Drawing.Color.FromArgb(227, 239, 255);
            this.panel_Top.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panel_Top.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panel_Top.Style.GradientAngle = 90;
            //
            // panel_Main
            //
            this.panel_Main.Controls.Add(this.tree_Menu);
            this.panel_Main.Size = new System.Drawing.Size(371, 432);
            this.panel_Main.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panel_Main.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panel_Main.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panel_Main.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panel_Main.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panel_Main.Style.GradientAngle = 90;
            this.panel_Main.Controls.SetChildIndex(this.tree_Menu, 0);
            this.panel_Main.Controls.SetChildIndex(this.panel_Bottom, 0);
            //
            // tree_Menu
            //
            this.tree_Menu.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tree_Menu.AutoChangeState = false;
            this.tree_Menu.HideSelection = false;
            this.tree_Menu.ItemHeight = 20;
            this.tree_Menu.Location = new System.Drawing.Point(9, 6);
            this.tree_Menu.Name = StringCommon.GetString(61326);
            this.tree_Menu.Size = new System.Drawing.Size(353, 376);
            this.tree_Menu.TabIndex = 6;
            this.tree_Menu.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tree_Menu_NodeMouseDoubleClick);
            //
            // FrmD_SelectCustomerTree
            //
            this.AcceptButton = null;
            this.ClientSize = new System.Drawing.Size(371, 472);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.Name = StringCommon.GetString(70750);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "";
            this.Load += new System.EventHandler(this.FrmD_选择顾客分类_Load);
            this.panel_Bottom.ResumeLayout(false);
            this.panel_BottomBtn.ResumeLayout(false);
            this.panel_Close.ResumeLayout(false);
            this.panel_Top.ResumeLayout(false);
            this.panel_Main.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
