/*
 * Dialog for choosing goods categories from a GoodsTree, either as one selected node or as several
 * checked nodes. Callers set the public fields before showing it, because Load copies the checkbox
 * and edit flags onto the tree, rebuilds it, and then checks each node whose tag's 分类编号 appears in
 * the comma-separated _GoodTypeNums. Clicking OK, pressing Enter, or double-clicking in
 * single-select mode all go through btn_Ok_Click. That method fills either _GoodTypeNums or
 * _oGoodsType and _GoodsTypeName. When _is注册事件 is set, OK raises Boiled and returns, leaving the
 * dialog open instead of closing it with DialogResult.OK.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using Frame;
using Parameters;

namespace Common
{
    public class FrmD_SelectGoodsType : FrmBaseDialog
    {
        private System.ComponentModel.IContainer components;

        public GoodsTree tree_Menu;

        public bool _CheckBoxes = false;
        public bool _CanEditTree = false;

        /// <summary>
        /// When true, OK raises Boiled instead of closing, and Cancel closes without setting
        /// DialogResult.Cancel.
        /// </summary>
        public bool _is注册事件 = false;

        public bool _is优化返回值 = true;

        public Parameters.o_GoodsType _oGoodsType;  //所对应的Goodstype   返回值用
        public string _GoodsTypeName = "";          //返回值
        public string _GoodTypeNums = "";           //已选中的进销存中的商品类型


        public delegate void BoiledEventHandler(object sender); //定义事件类型（委托）
        public event BoiledEventHandler Boiled; //声明一个包含上面事件类型的事件


        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tree_Menu = new GoodsTree(this.components);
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
            this.lb_Caption.Text = "请选择要进入的商品分类";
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
            this.panel_Top.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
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
            this.tree_Menu.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.tree_Menu.AutoChangeState = false;
            this.tree_Menu.HideSelection = false;
            this.tree_Menu.ItemHeight = 20;
            this.tree_Menu.Location = new System.Drawing.Point(12, 0);
            this.tree_Menu.Name = "tree_Menu";
            this.tree_Menu.Size = new System.Drawing.Size(347, 376);
            this.tree_Menu.TabIndex = 6;
            this.tree_Menu.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tree_Menu_NodeMouseDoubleClick);
            this.tree_Menu.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tree_Menu_KeyDown);
            // 
            // FrmD_SelectGoodsType
            // 
            this.AcceptButton = null;
            this.ClientSize = new System.Drawing.Size(371, 472);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.Name = "FrmD_SelectGoodsType";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "请选择要进入的商品分类";
            this.Shown += new System.EventHandler(this.FrmD_SelectGoodsType_Shown);
            this.Load += new System.EventHandler(this.FrmD_选择商品分类_Load);
            this.panel_Bottom.ResumeLayout(false);
            this.panel_BottomBtn.ResumeLayout(false);
            this.panel_Close.ResumeLayout(false);
            this.panel_Top.ResumeLayout(false);
            this.panel_Main.ResumeLayout(false);
            this.ResumeLayout(false);

        }




        public FrmD_SelectGoodsType()
        {
            InitializeComponent();
        }


        private void FrmD_选择商品分类_Load(object sender, EventArgs e)
        {
            // Fields set by the caller take effect here, so they must be assigned before the form
            // loads.
            tree_Menu.CheckBoxes = _CheckBoxes;
            tree_Menu.canEditTree = _CanEditTree;

            tree_Menu.Refresh_Tree();
            // Only the first root node and its descendants have their check state set.
            SetNodeState(tree_Menu.Nodes[0], _GoodTypeNums);
            
        }

        private void FrmD_SelectGoodsType_Shown(object sender, EventArgs e)
        {
            tree_Menu.Focus();
        }

        /// <summary>
        /// Untagged nodes never match, and entries are not trimmed. For example, "01,0102" matches
        /// 分类编号 "0102" but not "010", and " 0102" would not match either.
        /// </summary>
        private bool IsCheckedNode(TreeNode tn, string GoodTypeNums)
        {
            o_GoodsType oGoodsType = null;
            if (tn.Tag != null)
                oGoodsType = (o_GoodsType)tn.Tag;
            string[] arryNums;
            string str1;
            bool flag;
            arryNums = GoodTypeNums.Split(new char[] { ',' });
            flag = false;
            for (int i = 0; i < arryNums.Length; i++)
            {
                str1 = arryNums[i];
                if (oGoodsType == null)
                    continue;
                else
                {
                    if (str1 == oGoodsType.分类编号)
                    {
                        flag = true;
                        break;
                    }
                }
            }
            return flag;
        }

        /// <summary>
        /// Walks the whole subtree and sets Checked on every node, so nodes missing from the list
        /// are explicitly unchecked.
        /// </summary>
        private void SetNodeState(TreeNode tn, string GoodTypeNums)
        {
            if (tn != null)
            {
                tn.Checked = IsCheckedNode(tn, GoodTypeNums);
                foreach (TreeNode item in tn.Nodes)
                {
                    SetNodeState(item, GoodTypeNums);
                }
            }
        }

        private void btn_Ok_Click(object sender, EventArgs e)//确定
        {
            // In checkbox mode the result is whatever GetSelectSQL returns, and an empty string
            // keeps the dialog open.
            if (tree_Menu.CheckBoxes)
            {
                _GoodTypeNums = tree_Menu.GetSelectSQL("分类编号", _is优化返回值);
                if (_GoodTypeNums == "")
                {
                    MessageBox.Show("请选择'商品类型'...");
                    return;
                }
            }
            else
            {
                // Single-select mode needs a selected node that carries an o_GoodsType tag.
                if (tree_Menu.SelectedNode == null || tree_Menu.SelectedNode.Tag == null)
                {
                    MessageBox.Show("请选择'商品类型'...");
                    return;
                }
                _oGoodsType = (o_GoodsType)tree_Menu.SelectedNode.Tag;
                _GoodsTypeName = tree_Menu.getFullPathName(tree_Menu.SelectedNode);
            }

            if (_is注册事件)
            {
                if (Boiled != null)
                    Boiled(this);//引发事件
                return;
            }

            DialogResult = DialogResult.OK;
            Close();
        }

        private void tree_Menu_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // In checkbox mode a double-click only acts on the tree and never confirms the dialog.
            if (!_CheckBoxes)
                btn_Ok.PerformClick();
        }


        private void btn_Cancel_Click(object sender, EventArgs e) //取消
        {
            if (!_is注册事件)
            {
                // In event mode the DialogResult is left unchanged when the form closes.
                DialogResult = DialogResult.Cancel;
            }
            Close();
        }

        private void tree_Menu_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                btn_Ok.PerformClick();
            }
        }



    }
}
