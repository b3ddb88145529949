namespace MainSpace
{
    partial class Frm_宣传 : System.Windows.Forms.Form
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
            this.components = new System.ComponentModel.Container();
            this.btn_关闭 = new DevComponents.DotNetBar.ButtonX();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.lb_标题 = new System.Windows.Forms.LinkLabel();
            this.SuspendLayout();
            // 
            // btn_关闭
            // 
            this.btn_关闭.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn_关闭.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btn_关闭.ForeColor = System.Drawing.Color.CadetBlue;
            this.btn_关闭.Location = new System.Drawing.Point(4, 2);
            this.btn_关闭.Name = "btn_关闭";
            this.btn_关闭.Size = new System.Drawing.Size(42, 17);
            this.btn_关闭.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btn_关闭.TabIndex = 3;
            this.btn_关闭.Text = "关闭";
            this.btn_关闭.Click += new System.EventHandler(this.btn_关闭_Click);
            // 
            // timer1
            // 
            this.timer1.Interval = 20000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // lb_标题
            // 
            this.lb_标题.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.lb_标题.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lb_标题.ForeColor = System.Drawing.Color.Red;
            this.lb_标题.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.lb_标题.LinkColor = System.Drawing.Color.Red;
            this.lb_标题.Location = new System.Drawing.Point(6, 31);
            this.lb_标题.Name = "lb_标题";
            this.lb_标题.Size = new System.Drawing.Size(424, 19);
            this.lb_标题.TabIndex = 6;
            this.lb_标题.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lb_标题.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lb_标题_LinkClicked);
            // 
            // Frm_Test
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CausesValidation = false;
            this.ClientSize = new System.Drawing.Size(437, 62);
            this.Controls.Add(this.lb_标题);
            this.Controls.Add(this.btn_关闭);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Frm_Test";
            this.Opacity = 0.9;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "宣传";
            this.TopMost = true;
            this.Shown += new System.EventHandler(this.Frm_Test_Shown);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.Frm_Test_Paint);
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.ButtonX btn_关闭;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.LinkLabel lb_标题;
    }
}
