namespace ItemsSetting
{
    partial class Frm_DatabaseUpdate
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
            this.btn_升级 = new DevComponents.DotNetBar.ButtonX();
            this.lb_DbPath = new System.Windows.Forms.Label();
            this.txt_目标版本 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.label2 = new System.Windows.Forms.Label();
            this.txt_当前版本 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.label1 = new System.Windows.Forms.Label();
            this.btn_压缩数据库 = new DevComponents.DotNetBar.ButtonX();
            this.panel_Main.SuspendLayout();
            this.panel_Close.SuspendLayout();
            this.panel_Top.SuspendLayout();
            this.SuspendLayout();
            // 
            // lb_Caption
            // 
            this.lb_Caption.Size = new System.Drawing.Size(546, 40);
            this.lb_Caption.Text = "数据库升级";
            // 
            // panel_Main
            // 
            this.panel_Main.Controls.Add(this.lb_DbPath);
            this.panel_Main.Controls.Add(this.txt_目标版本);
            this.panel_Main.Controls.Add(this.label2);
            this.panel_Main.Controls.Add(this.txt_当前版本);
            this.panel_Main.Controls.Add(this.label1);
            this.panel_Main.Controls.Add(this.btn_压缩数据库);
            this.panel_Main.Controls.Add(this.btn_升级);
            this.panel_Main.Size = new System.Drawing.Size(546, 249);
            this.panel_Main.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panel_Main.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panel_Main.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panel_Main.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panel_Main.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panel_Main.Style.GradientAngle = 90;
            // 
            // panel_Close
            // 
            this.panel_Close.Location = new System.Drawing.Point(456, 0);
            // 
            // panel_Top
            // 
            this.panel_Top.Size = new System.Drawing.Size(546, 40);
            this.panel_Top.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panel_Top.Style.BackColor1.Color = System.Drawing.Color.White;
            this.panel_Top.Style.BackColor2.Color = System.Drawing.Color.FromArgb(227, 239, 255);
            this.panel_Top.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panel_Top.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panel_Top.Style.GradientAngle = 90;
            // 
            // btn_升级
            // 
            this.btn_升级.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn_升级.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_升级.Location = new System.Drawing.Point(331, 79);
            this.btn_升级.Name = "btn_升级";
            this.btn_升级.Size = new System.Drawing.Size(100, 24);
            this.btn_升级.TabIndex = 30;
            this.btn_升级.Text = "升级";
            this.btn_升级.Click += new System.EventHandler(this.btn_升级_Click);
            // 
            // lb_DbPath
            // 
            this.lb_DbPath.AutoSize = true;
            this.lb_DbPath.Location = new System.Drawing.Point(12, 211);
            this.lb_DbPath.Name = "lb_DbPath";
            this.lb_DbPath.Size = new System.Drawing.Size(77, 14);
            this.lb_DbPath.TabIndex = 35;
            this.lb_DbPath.Text = "数据库路径：";
            // 
            // txt_目标版本
            // 
            this.txt_目标版本.Border.Class = "TextBoxBorder";
            this.txt_目标版本.Location = new System.Drawing.Point(214, 120);
            this.txt_目标版本.Name = "txt_目标版本";
            this.txt_目标版本.ReadOnly = true;
            this.txt_目标版本.Size = new System.Drawing.Size(100, 23);
            this.txt_目标版本.TabIndex = 34;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(75, 125);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(133, 14);
            this.label2.TabIndex = 33;
            this.label2.Text = "当前软件所需要的版本：";
            // 
            // txt_当前版本
            // 
            this.txt_当前版本.Border.Class = "TextBoxBorder";
            this.txt_当前版本.Location = new System.Drawing.Point(214, 80);
            this.txt_当前版本.Name = "txt_当前版本";
            this.txt_当前版本.ReadOnly = true;
            this.txt_当前版本.Size = new System.Drawing.Size(100, 23);
            this.txt_当前版本.TabIndex = 32;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(103, 86);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(105, 14);
            this.label1.TabIndex = 31;
            this.label1.Text = "当前数据库版本：";
            // 
            // btn_压缩数据库
            // 
            this.btn_压缩数据库.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn_压缩数据库.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_压缩数据库.ColorTable = DevComponents.DotNetBar.eButtonColor.Blue;
            this.btn_压缩数据库.Location = new System.Drawing.Point(434, 79);
            this.btn_压缩数据库.Name = "btn_压缩数据库";
            this.btn_压缩数据库.Size = new System.Drawing.Size(100, 24);
            this.btn_压缩数据库.TabIndex = 30;
            this.btn_压缩数据库.Text = "压缩数据库";
            this.btn_压缩数据库.Click += new System.EventHandler(this.btn_压缩数据库_Click);
            // 
            // Frm_DatabaseUpdate
            // 
            this.ClientSize = new System.Drawing.Size(546, 289);
            this.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Frm_DatabaseUpdate";
            this.Text = "";
            this.Load += new System.EventHandler(this.Frm_DatabaseUpdate_Load);
            this.Shown += new System.EventHandler(this.Frm_DatabaseUpdate_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Frm_DatabaseUpdate_FormClosing);
            this.panel_Main.ResumeLayout(false);
            this.panel_Main.PerformLayout();
            this.panel_Close.ResumeLayout(false);
            this.panel_Top.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private DevComponents.DotNetBar.ButtonX btn_升级;
        private System.Windows.Forms.Label lb_DbPath;
        private DevComponents.DotNetBar.Controls.TextBoxX txt_目标版本;
        private System.Windows.Forms.Label label2;
        private DevComponents.DotNetBar.Controls.TextBoxX txt_当前版本;
        private System.Windows.Forms.Label label1;
        private DevComponents.DotNetBar.ButtonX btn_压缩数据库;
    }
}
