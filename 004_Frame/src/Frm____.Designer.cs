namespace Frame
{
    partial class Frm_进度条
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
this.progressBarX1 = new DevComponents.DotNetBar.Controls.ProgressBarX();
this.panel_Close.SuspendLayout();
this.panel_Top.SuspendLayout();
this.panel_Main.SuspendLayout();
this.SuspendLayout();
this.lb_Caption.Text = "";
this.panel_Close.Visible = false;
this.panel_Top.Style.Alignment = System.Drawing.StringAlignment.Center;
this.panel_Top.Style.BackColor1.Color = System.Drawing.Color.White;
this.panel_Top.Style.BackColor2.Color = System.Drawing.Color.FromArgb(227, 239, 255);
this.panel_Top.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
this.panel_Top.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
this.panel_Top.Style.GradientAngle = 90;
this.panel_Main.Controls.Add(this.progressBarX1);
this.panel_Main.Size = new System.Drawing.Size(546, 55);
this.panel_Main.Style.Alignment = System.Drawing.StringAlignment.Center;
this.panel_Main.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
this.panel_Main.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
this.panel_Main.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
this.panel_Main.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
this.panel_Main.Style.GradientAngle = 90;
// 
// progressBarX1
// 
this.progressBarX1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
this.progressBarX1.BackgroundStyle.Class = "";
this.progressBarX1.Location = new System.Drawing.Point(12, 5);
this.progressBarX1.Name = "progressBarX1";
this.progressBarX1.Size = new System.Drawing.Size(522, 33);
this.progressBarX1.TabIndex = 1;
this.progressBarX1.Text = "progressBarX1";
this.progressBarX1.Value = 30;
// 
// Frm_进度条
// 
this.ClientSize = new System.Drawing.Size(546, 95);
this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
this.MaximizeBox = false;
this.MinimizeBox = false;
this.Name = "Frm_进度条";
this.Text = "";
this.TopMost = true;
this.Load += new System.EventHandler(this.Frm_进度条_Load);
this.panel_Close.ResumeLayout(false);
this.panel_Top.ResumeLayout(false);
this.panel_Main.ResumeLayout(false);
this.ResumeLayout(false);
        }

        private DevComponents.DotNetBar.Controls.ProgressBarX progressBarX1;


        #endregion
    }
}
