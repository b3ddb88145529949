/*
 * Shows a frame with three buttons, each of which opens a separate Excel-loading dialog for
 * supplier, customer or product data. Hint labels under each button describe the expected
 * comma-separated field order. The form keeps no data of its own: every import happens inside the
 * dialog it opens.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using System.Drawing.Drawing2D;
using Common;
using DevComponents.DotNetBar;
using Frame;
using Parameters;
using ItemsSetting;

namespace ItemsSetting
{
    public partial class Frm_资料导入 : FrmBaseFrame
    {


        [MethodImpl(MethodImplOptions.NoInlining)]
        public Frm_资料导入()
        {
 
            // The buttons only exist and have their Click handlers wired after this call, so it
            // must run before the form is shown.
            InitializeComponent();
        }
      
     
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Frm_资料导入_Load(object sender, EventArgs e)
        {
      
        }

        //供应商资料
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btn_供应商导入_Click(object sender, EventArgs e)
        {
            Frm_LoadExcel_供应商资料 frmSupplier = new Frm_LoadExcel_供应商资料();
            // ShowDialog blocks until the import form closes. Each click builds a fresh instance,
            // so nothing carries over between imports.
            frmSupplier.ShowDialog();
         
        }
        //顾客资料
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btn_顾客导入_Click(object sender, EventArgs e)
        {
            Frm_LoadExcel_顾客资料 Frm_顾客资料 = new Frm_LoadExcel_顾客资料();
            Frm_顾客资料.ShowDialog();
        }

        //商品
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btn_商品导入_Click(object sender, EventArgs e)
        {
            Frm_LoadExcel_商品资料 Frm_商品 = new Frm_LoadExcel_商品资料();
            Frm_商品.ShowDialog();
        }
        #region Method

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is suspended first so the batch of size and style changes to the inherited panels
        /// is laid out once, at the ResumeLayout calls at the end.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            this.btn_供应商导入 = new DevComponents.DotNetBar.ButtonX();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.btn_顾客导入 = new DevComponents.DotNetBar.ButtonX();
            this.btn_商品导入 = new DevComponents.DotNetBar.ButtonX();
            this.panel_Top.SuspendLayout();
            this.panel_Close.SuspendLayout();
            this.panel_Main.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_Top
            // 
            this.panel_Top.Size = new System.Drawing.Size(584, 40);
            this.panel_Top.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panel_Top.Style.BackColor1.Color = System.Drawing.Color.White;
            this.panel_Top.Style.BackColor2.Color = System.Drawing.Color.FromArgb(227, 239, 255);
            this.panel_Top.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panel_Top.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panel_Top.Style.GradientAngle = 90;
            // 
            // panel_Close
            // 
            this.panel_Close.Location = new System.Drawing.Point(461, 0);
            this.panel_Close.Size = new System.Drawing.Size(123, 40);
            // 
            // btn_Close
            // 
            this.btn_Close.Size = new System.Drawing.Size(115, 26);
            // 
            // lb_Caption
            // 
            this.lb_Caption.Size = new System.Drawing.Size(584, 40);
            this.lb_Caption.Text = "资料导入";
            // 
            // panel_Main
            // 
            this.panel_Main.Controls.Add(this.label3);
            this.panel_Main.Controls.Add(this.label2);
            this.panel_Main.Controls.Add(this.label1);
            this.panel_Main.Controls.Add(this.btn_商品导入);
            this.panel_Main.Controls.Add(this.btn_顾客导入);
            this.panel_Main.Controls.Add(this.btn_供应商导入);
            this.panel_Main.Size = new System.Drawing.Size(584, 372);
            this.panel_Main.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panel_Main.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panel_Main.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panel_Main.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panel_Main.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panel_Main.Style.GradientAngle = 90;
            // 
            // btn_供应商导入
            // 
            this.btn_供应商导入.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn_供应商导入.Location = new System.Drawing.Point(30, 93);
            this.btn_供应商导入.Name = "btn_供应商导入";
            this.btn_供应商导入.Size = new System.Drawing.Size(147, 23);
            this.btn_供应商导入.TabIndex = 29;
            this.btn_供应商导入.Text = "供应商资料导入";
            this.btn_供应商导入.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btn_供应商导入.Click += new System.EventHandler(this.btn_供应商导入_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(27, 119);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(546, 14);
            this.label1.TabIndex = 30;
            this.label1.Text = "供应商资料导入,建议把资料写入, 名称, 地址, 联系人, 联系电话, 备注(中间用英文状态下的逗号隔开)";
            this.label1.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(27, 287);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(532, 14);
            this.label3.TabIndex = 30;
            this.label3.Text = "商品资料导入,建议把资料写入, 名称, 单位, 额定扣率, 箱产量, 备注(中间用英文状态下的逗号隔开) ,商品单位如无法确认为:张,斤,担等请用: 1KG 1PC填写";
            this.label3.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(27, 203);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(546, 14);
            this.label2.TabIndex = 30;
            this.label2.Text = "顾客资料导入,建议把资料写入, 名称, 地址, 联系人, 联系电话, 备注(中间用英文状态下的逗号隔开) 顾客类型:0为零售 1为批发";
            this.label2.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            // 
            // btn_顾客导入
            // 
            this.btn_顾客导入.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn_顾客导入.Location = new System.Drawing.Point(30, 177);
            this.btn_顾客导入.Name = "btn_顾客导入";
            this.btn_顾客导入.Size = new System.Drawing.Size(147, 23);
            this.btn_顾客导入.TabIndex = 29;
            this.btn_顾客导入.Text = "顾客资料导入";
            this.btn_顾客导入.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btn_顾客导入.Click += new System.EventHandler(this.btn_顾客导入_Click);
            // 
            // btn_商品导入
            // 
            this.btn_商品导入.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn_商品导入.Location = new System.Drawing.Point(30, 261);
            this.btn_商品导入.Name = "btn_商品导入";
            this.btn_商品导入.Size = new System.Drawing.Size(147, 23);
            this.btn_商品导入.TabIndex = 29;
            this.btn_商品导入.Text = "商品导入";
            this.btn_商品导入.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btn_商品导入.Click += new System.EventHandler(this.btn_商品导入_Click);
            // 
            // Frm_资料导入
            // 
            this.ClientSize = new System.Drawing.Size(584, 412);
            this.Font = new System.Drawing.Font("FontName", 10.5F);
            this.Name = "Frm_资料导入";
            this.Text = "";
            this.Load += new System.EventHandler(this.Frm_资料导入_Load);
            this.panel_Top.ResumeLayout(false);
            this.panel_Close.ResumeLayout(false);
            this.panel_Main.ResumeLayout(false);
            this.panel_Main.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
