namespace Query
{
    partial class FrmD_选择经营分类
    {
        private System.ComponentModel.IContainer components = null;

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
            this.chk_经营分类_收入 = new System.Windows.Forms.CheckedListBox();
            this.chk_经营分类_支出 = new System.Windows.Forms.CheckedListBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.panel_Bottom.SuspendLayout();
            this.panel_BottomBtn.SuspendLayout();
            this.panel_Close.SuspendLayout();
            this.panel_Top.SuspendLayout();
            this.panel_Main.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_Bottom
            // 
            this.panel_Bottom.Location = new System.Drawing.Point(0, 245);
            this.panel_Bottom.Size = new System.Drawing.Size(317, 44);
            // 
            // panel_BottomBtn
            // 
            this.panel_BottomBtn.Location = new System.Drawing.Point(76, 0);
            // 
            // lb_Caption
            // 
            this.lb_Caption.Size = new System.Drawing.Size(317, 40);
            this.lb_Caption.Text = "选择经营分类";
            // 
            // panel_Close
            // 
            this.panel_Close.Location = new System.Drawing.Point(220, 0);
            this.panel_Close.Visible = false;
            // 
            // panel_Top
            // 
            this.panel_Top.Size = new System.Drawing.Size(317, 40);
            this.panel_Top.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panel_Top.Style.BackColor1.Color = System.Drawing.Color.White;
            this.panel_Top.Style.BackColor2.Color = System.Drawing.Color.FromArgb(227, 239, 255);
            this.panel_Top.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panel_Top.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panel_Top.Style.GradientAngle = 90;
            // 
            // panel_Main
            // 
            this.panel_Main.Controls.Add(this.label1);
            this.panel_Main.Controls.Add(this.label2);
            this.panel_Main.Controls.Add(this.chk_经营分类_收入);
            this.panel_Main.Controls.Add(this.chk_经营分类_支出);
            this.panel_Main.Size = new System.Drawing.Size(317, 289);
            this.panel_Main.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panel_Main.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panel_Main.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panel_Main.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panel_Main.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panel_Main.Style.GradientAngle = 90;
            this.panel_Main.Controls.SetChildIndex(this.chk_经营分类_支出, 0);
            this.panel_Main.Controls.SetChildIndex(this.chk_经营分类_收入, 0);
            this.panel_Main.Controls.SetChildIndex(this.label2, 0);
            this.panel_Main.Controls.SetChildIndex(this.label1, 0);
            this.panel_Main.Controls.SetChildIndex(this.panel_Bottom, 0);
            // 
            // chk_经营分类_收入
            // 
            this.chk_经营分类_收入.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.chk_经营分类_收入.CheckOnClick = true;
            this.chk_经营分类_收入.FormattingEnabled = true;
            this.chk_经营分类_收入.Location = new System.Drawing.Point(12, 23);
            this.chk_经营分类_收入.Name = "chk_经营分类_收入";
            this.chk_经营分类_收入.Size = new System.Drawing.Size(144, 220);
            this.chk_经营分类_收入.TabIndex = 0;
            // 
            // chk_经营分类_支出
            // 
            this.chk_经营分类_支出.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.chk_经营分类_支出.CheckOnClick = true;
            this.chk_经营分类_支出.FormattingEnabled = true;
            this.chk_经营分类_支出.Location = new System.Drawing.Point(157, 23);
            this.chk_经营分类_支出.Name = "chk_经营分类_支出";
            this.chk_经营分类_支出.Size = new System.Drawing.Size(144, 220);
            this.chk_经营分类_支出.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(17, 7);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 14);
            this.label1.TabIndex = 6;
            this.label1.Text = "收入";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(160, 7);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(35, 14);
            this.label2.TabIndex = 6;
            this.label2.Text = "支出";
            // 
            // FrmD_选择经营分类
            // 
            this.ClientSize = new System.Drawing.Size(317, 329);
            this.Name = "FrmD_选择经营分类";
            this.Text = "";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmD_选择经营分类_FormClosing);
            this.Load += new System.EventHandler(this.FrmD_选择经营分类_Load);
            this.panel_Bottom.ResumeLayout(false);
            this.panel_BottomBtn.ResumeLayout(false);
            this.panel_Close.ResumeLayout(false);
            this.panel_Top.ResumeLayout(false);
            this.panel_Main.ResumeLayout(false);
            this.panel_Main.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.CheckedListBox chk_经营分类_收入;
        private System.Windows.Forms.CheckedListBox chk_经营分类_支出;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
    }
}
