/*
 * Provides a dialog for maintaining a goods category tree, where categories can be added, edited,
 * deleted and reordered in a GoodsTree. Add, edit and delete hand the tree to CommonFunction
 * helpers. When a helper returns true, CommonBiz.RefreshTree_SelectGoods is called. Reordering
 * swaps the 序号 values of the selected node and its adjacent sibling and saves them through
 * ChangeTypeCode. Only after the save succeeds are the nodes moved in the tree. The tree is filled
 * in the Load handler.
 */
#region
using Common;
using DevComponents.DotNetBar;
using Frame;
using Parameters;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
#endregion

namespace ItemsSetting
{
    public class Frm_SetGoodType : FrmBaseFrame
    {
        #region Fields (8)

        private IContainer components;
        private ButtonX btn_删除;
        private ButtonX btn_新增子类;
        private ButtonX btn_修改;
        private ButtonX btn_下移;
        private ButtonX btn_上移;
        private Panel panel2;
        private GoodsTree tv_商品分类;

        #endregion Fields

        #region Constructors (1)

        public Frm_SetGoodType()
        {
            InitializeComponent();
        }

        #endregion Constructors

        #region Methods (10)

        // Protected Methods (2) 

        protected override void Dispose(bool disposing)
        {
            // Owned components are released only on an explicit Dispose, not from the finalizer
            // path.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Enter acts as a shortcut for the edit button. Returning false lets the key continue
        /// through normal processing.
        /// </summary>
        protected override bool ProcessCmdKey(ref  Message msg, Keys keyData)
        {
            if (keyData == Keys.Return)
            {
                btn_修改.PerformClick();
            }
            return false;
        }

        // Private Methods (8) 


        private void btn_修改_Click(object sender, EventArgs e)
        {
            tv_商品分类.Select();
            if (CommonFunction.TypeTree_EditType(tv_商品分类))
            {
                CommonBiz.RefreshTree_SelectGoods();//刷新树形菜单
            }
        }

        private void btn_删除_Click(object sender, EventArgs e)
        {
            tv_商品分类.Select();
            if (!CommonFunction.TypeTree_DeleteType(tv_商品分类))
            {
                return;
            }
            CommonBiz.RefreshTree_SelectGoods();//刷新树形菜单
        }

        private void btn_上移_Click(object sender, EventArgs e)
        {
            MoveTypePosition("上移");
        }

        private void btn_下移_Click(object sender, EventArgs e)
        {
            MoveTypePosition("下移");
        }
        /// <summary>
        /// 修改位置
        /// </summary>
        private void MoveTypePosition(string Direction)
        {
            // Returns silently when there is no selection, when the node has no Tag, or when no
            // sibling lies in the chosen direction, such as the first node moving up.
            TreeNode node = tv_商品分类.SelectedNode;
            if (node == null)
            {
                return;
            }
            if (node.Tag == null)
            {
                return;
            }
            o_GoodsType SelectType = (o_GoodsType)node.Tag;
            TreeNode BrotherNode;
            o_GoodsType BrotherType;
            if (Direction == "上移")
            {
                BrotherNode = node.PrevNode;
            }
            else
            {
                BrotherNode = node.NextNode;
            }
            if (BrotherNode == null)
            {
                return;
            }
            if (BrotherNode.Tag == null)
            {
                return;
            }
            BrotherType = (o_GoodsType)BrotherNode.Tag;

            // Both categories are re-read by ID, so the swap uses stored values rather than the
            // objects held in the node Tags.
            o_GoodsType oSelectType = biz_GoodsType.Query_oByID(SelectType.分类ID.ToString());
            if (oSelectType == null)
            {
                MessageBox.Show("请选择一个分类类型！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            o_GoodsType oBrotherType = biz_GoodsType.Query_oByID(BrotherType.分类ID.ToString());
            if (oBrotherType == null)
            {
                MessageBox.Show("请选择一个商品分类类型！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            // Swaps the sort numbers. For example, a selected 3 moving up past a 2 ends with the
            // selected category at 2 and its sibling at 3.
            int tempSort = oBrotherType.序号;
            oBrotherType.序号 = oSelectType.序号;
            oSelectType.序号 = tempSort;

            // A non-empty result is treated as an error message, and the tree is then left
            // unchanged.
            string TypeCode = Parameters.ShangPin.资料.ChangeTypeCode(oSelectType, oBrotherType);
            if (TypeCode != "")
            {
                MessageBox.Show(TypeCode, "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            //更新树形菜单
            TreeNode parentNode = node.Parent;
            // Siblings A(0),B(1) with B moving up: B is removed, A is then at index 0, and B is
            // inserted at 0, giving B,A. Moving down does the same with the roles swapped: the
            // brother is inserted at the selected node's index.
            if (Direction == "上移")
            {
                parentNode.Nodes.Remove(node);
                parentNode.Nodes.Insert(BrotherNode.Index, node);
            }
            if (Direction == "下移")
            {
                parentNode.Nodes.Remove(BrotherNode);
                parentNode.Nodes.Insert(node.Index, BrotherNode);
            }
            // Puts the selection back on the moved node, which may have been removed and
            // reinserted.
            tv_商品分类.SelectedNode = node;
            CommonBiz.RefreshTree_SelectGoods();//刷新树形菜单
        }

        private void Frm_SetGoodType_Load(object sender, EventArgs e)
        {
            tv_商品分类.Refresh_Tree();//刷新树形菜单
            tv_商品分类.Select();
        }

        private void btn_新增分类_Click(object sender, EventArgs e)
        {
            if (CommonFunction.TypeTree_AddType(tv_商品分类))
            {
                CommonBiz.RefreshTree_SelectGoods();//刷新树形菜单
            }

        }

        /// <summary>
        /// The tree fills the main panel and the buttons sit in a right-docked column; btn_新增子类 is
        /// wired to btn_新增分类_Click.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btn_删除 = new DevComponents.DotNetBar.ButtonX();
            this.btn_新增子类 = new DevComponents.DotNetBar.ButtonX();
            this.btn_下移 = new DevComponents.DotNetBar.ButtonX();
            this.btn_上移 = new DevComponents.DotNetBar.ButtonX();
            this.btn_修改 = new DevComponents.DotNetBar.ButtonX();
            this.tv_商品分类 = new Common.GoodsTree(this.components);
            this.panel_Top.SuspendLayout();
            this.panel_Close.SuspendLayout();
            this.panel_Main.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_Top
            // 
            this.panel_Top.Size = new System.Drawing.Size(413, 40);
            this.panel_Top.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panel_Top.Style.BackColor1.Color = System.Drawing.Color.White;
            this.panel_Top.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.panel_Top.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panel_Top.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panel_Top.Style.GradientAngle = 90;
            // 
            // panel_Close
            // 
            this.panel_Close.Location = new System.Drawing.Point(314, 0);
            this.panel_Close.Size = new System.Drawing.Size(99, 40);
            // 
            // btn_Close
            // 
            this.btn_Close.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_Close.Size = new System.Drawing.Size(91, 26);
            // 
            // lb_Caption
            // 
            this.lb_Caption.Size = new System.Drawing.Size(413, 40);
            this.lb_Caption.Text = "商品类型设置";
            // 
            // panel_Main
            // 
            this.panel_Main.Controls.Add(this.tv_商品分类);
            this.panel_Main.Controls.Add(this.panel2);
            this.panel_Main.Size = new System.Drawing.Size(413, 419);
            this.panel_Main.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panel_Main.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panel_Main.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panel_Main.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panel_Main.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panel_Main.Style.GradientAngle = 90;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btn_删除);
            this.panel2.Controls.Add(this.btn_新增子类);
            this.panel2.Controls.Add(this.btn_下移);
            this.panel2.Controls.Add(this.btn_上移);
            this.panel2.Controls.Add(this.btn_修改);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel2.Location = new System.Drawing.Point(314, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(99, 419);
            this.panel2.TabIndex = 2;
            // 
            // btn_删除
            // 
            this.btn_删除.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn_删除.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btn_删除.Location = new System.Drawing.Point(7, 64);
            this.btn_删除.Name = "btn_删除";
            this.btn_删除.Size = new System.Drawing.Size(86, 23);
            this.btn_删除.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManager;
            this.btn_删除.TabIndex = 0;
            this.btn_删除.Text = "删 除";
            this.btn_删除.Click += new System.EventHandler(this.btn_删除_Click);
            // 
            // btn_新增子类
            // 
            this.btn_新增子类.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn_新增子类.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btn_新增子类.Location = new System.Drawing.Point(7, 6);
            this.btn_新增子类.Name = "btn_新增子类";
            this.btn_新增子类.Size = new System.Drawing.Size(87, 23);
            this.btn_新增子类.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManager;
            this.btn_新增子类.TabIndex = 0;
            this.btn_新增子类.Text = "新 增 分 类";
            this.btn_新增子类.Click += new System.EventHandler(this.btn_新增分类_Click);
            // 
            // btn_下移
            // 
            this.btn_下移.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn_下移.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btn_下移.Location = new System.Drawing.Point(7, 161);
            this.btn_下移.Name = "btn_下移";
            this.btn_下移.Size = new System.Drawing.Size(86, 23);
            this.btn_下移.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManager;
            this.btn_下移.TabIndex = 0;
            this.btn_下移.Text = "下移";
            this.btn_下移.Click += new System.EventHandler(this.btn_下移_Click);
            // 
            // btn_上移
            // 
            this.btn_上移.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn_上移.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btn_上移.Location = new System.Drawing.Point(7, 132);
            this.btn_上移.Name = "btn_上移";
            this.btn_上移.Size = new System.Drawing.Size(86, 23);
            this.btn_上移.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManager;
            this.btn_上移.TabIndex = 0;
            this.btn_上移.Text = "上移";
            this.btn_上移.Click += new System.EventHandler(this.btn_上移_Click);
            // 
            // btn_修改
            // 
            this.btn_修改.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn_修改.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btn_修改.Location = new System.Drawing.Point(7, 35);
            this.btn_修改.Name = "btn_修改";
            this.btn_修改.Size = new System.Drawing.Size(86, 23);
            this.btn_修改.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManager;
            this.btn_修改.TabIndex = 0;
            this.btn_修改.Text = "修 改";
            this.btn_修改.Click += new System.EventHandler(this.btn_修改_Click);
            // 
            // tv_商品分类
            // 
            this.tv_商品分类.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tv_商品分类.HideSelection = false;
            this.tv_商品分类.ItemHeight = 20;
            this.tv_商品分类.Location = new System.Drawing.Point(0, 0);
            this.tv_商品分类.Name = "tv_商品分类";
            this.tv_商品分类.Size = new System.Drawing.Size(314, 419);
            this.tv_商品分类.TabIndex = 3;
            // 
            // Frm_SetGoodType
            // 
            this.ClientSize = new System.Drawing.Size(413, 459);
            this.Name = "Frm_SetGoodType";
            this.Text = "商品类型设置";
            this.Load += new System.EventHandler(this.Frm_SetGoodType_Load);
            this.panel_Top.ResumeLayout(false);
            this.panel_Close.ResumeLayout(false);
            this.panel_Main.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion Methods
    }
}
