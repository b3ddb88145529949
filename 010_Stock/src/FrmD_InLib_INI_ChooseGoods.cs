/*
 * Lets the user tick goods categories in a tree, turns the ticked ones into a product-ID filter,
 * and passes it to an inventory-initialisation routine that creates an inbound receipt. The tree
 * is filled on form Load, and the dialog closes with OK only when that routine returns an empty
 * string.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Frame;
using DevComponents.DotNetBar;


namespace Stock
{
    public class FrmD_InLib_INI_ChooseGoods : FrmBaseDialog
    {

        /// <summary>
        /// Receives the receipt ID by reference from the initialisation call on OK, and stays 0
        /// until then.
        /// </summary>
        public int _int_入库票ID = 0;

        private System.ComponentModel.IContainer components;
        private Common.GoodsTree tree_分类;
        private System.Windows.Forms.Label label1;


        public FrmD_InLib_INI_ChooseGoods()
        {
            InitializeComponent();
        }

        private void FrmD_ChooseGoodsCond_Load(object sender, EventArgs e)
        {
            tree_分类.Refresh_Tree();
        }

        /// <summary>
        /// 得到过滤条件
        /// </summary>
        /// <returns></returns>
        private string GetCond()
        {
            string strRet = "";
            string strCate = (string)tree_分类.GetSelectSQL("");
            string str;
            // With nothing ticked, the filter is an empty string.
            if (strCate != "")
            {
                strRet += "商品ID in (";

                // Quotes are stripped so each ID can be spliced in bare; "'3','7'" gives two
                // SELECT lines inside the parentheses.
                strCate = strCate.Replace("'", "");
                foreach ( string strID in strCate.Split(',') )
                {
                    str = "SELECT 商品ID FROM VIEW_Goods WHERE 所属类别=" + strID + Environment.NewLine;
                    strRet += str;
                }
                strRet += ")";
            }
            else
            {
                strRet += "";
            }
            strRet += "";
            return strRet;
        }

        private void btn_Ok_Click(object sender, EventArgs e)
        {
            string strCate = (string)tree_分类.GetSelectSQL("");
            if (strCate == "")
            {
                MessageBox.Show("请选择需要采集条码的范围", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            string strRet = "";
            strRet = Parameters.CaiGou.采购入库.New_入库单_库存初始化方式B(GetCond(), ref _int_入库票ID);
            
            // A non-empty return is treated as an error message, and the form stays open.
            if (strRet != "")
            {
                MessageBox.Show(strRet);
                return;
            }
            DialogResult = DialogResult.OK;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// btn_Ok's DialogResult is set to None so the button cannot close the form by itself,
        /// leaving that decision to btn_Ok_Click.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tree_分类 = new Common.GoodsTree(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.panel_Bottom.SuspendLayout();
            this.panel_BottomBtn.SuspendLayout();
            this.panel_Top.SuspendLayout();
            this.panel_Close.SuspendLayout();
            this.panel_Main.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_Ok
            // 
            this.btn_Ok.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btn_Ok.Click += new System.EventHandler(this.btn_Ok_Click);
            // 
            // panel_Bottom
            // 
            this.panel_Bottom.Controls.Add(this.label1);
            this.panel_Bottom.Location = new System.Drawing.Point(0, 334);
            this.panel_Bottom.Size = new System.Drawing.Size(541, 44);
            this.panel_Bottom.Controls.SetChildIndex(this.panel_BottomBtn, 0);
            this.panel_Bottom.Controls.SetChildIndex(this.label1, 0);
            // 
            // panel_BottomBtn
            // 
            this.panel_BottomBtn.Location = new System.Drawing.Point(300, 0);
            // 
            // panel_Top
            // 
            this.panel_Top.Size = new System.Drawing.Size(541, 40);
            this.panel_Top.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panel_Top.Style.BackColor1.Color = System.Drawing.Color.White;
            this.panel_Top.Style.BackColor2.Color = System.Drawing.Color.FromArgb(227, 239, 255);
            this.panel_Top.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panel_Top.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panel_Top.Style.GradientAngle = 90;
            // 
            // panel_Close
            // 
            this.panel_Close.Location = new System.Drawing.Point(451, 0);
            // 
            // lb_Caption
            // 
            this.lb_Caption.Size = new System.Drawing.Size(541, 40);
            this.lb_Caption.Text = "";
            // 
            // panel_Main
            // 
            this.panel_Main.Controls.Add(this.tree_分类);
            this.panel_Main.Size = new System.Drawing.Size(541, 378);
            this.panel_Main.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panel_Main.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panel_Main.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panel_Main.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panel_Main.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panel_Main.Style.GradientAngle = 90;
            this.panel_Main.Controls.SetChildIndex(this.panel_Bottom, 0);
            this.panel_Main.Controls.SetChildIndex(this.tree_分类, 0);
            // 
            // tree_分类
            // 
            this.tree_分类.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tree_分类.CheckBoxes = true;
            this.tree_分类.HideSelection = false;
            this.tree_分类.ItemHeight = 20;
            this.tree_分类.Location = new System.Drawing.Point(12, 6);
            this.tree_分类.Name = "tree_分类";
            this.tree_分类.Size = new System.Drawing.Size(517, 322);
            this.tree_分类.TabIndex = 15;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(203, 14);
            this.label1.TabIndex = 6;
            this.label1.Text = "";
            // 
            // FrmD_InLib_INI_ChooseGoods
            // 
            this.ClientSize = new System.Drawing.Size(541, 418);
            this.Font = new System.Drawing.Font("", 10.5F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.KeyPreview = true;
            this.MaximizeBox = true;
            this.Name = "FrmD_InLib_INI_ChooseGoods";
            this.Text = "";
            this.Load += new System.EventHandler(this.FrmD_ChooseGoodsCond_Load);
            this.panel_Bottom.ResumeLayout(false);
            this.panel_Bottom.PerformLayout();
            this.panel_BottomBtn.ResumeLayout(false);
            this.panel_Top.ResumeLayout(false);
            this.panel_Close.ResumeLayout(false);
            this.panel_Main.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
