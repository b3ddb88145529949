using System;
namespace Frame
{
    partial class FrmBaseFrame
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
            this.MenuMain_导航 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolstrip_导航菜单 = new System.Windows.Forms.ToolStripSeparator();
            this.panel_Close = new System.Windows.Forms.Panel();
            this.btn_Close = new DevComponents.DotNetBar.ButtonX();
            this.panel_基类布局5 = new System.Windows.Forms.Panel();
            this.panel_基类布局1 = new System.Windows.Forms.Panel();
            this.btn_导航 = new DevComponents.DotNetBar.ButtonX();
            this.lb_Caption = new System.Windows.Forms.Label();
            this.panel_基类布局2 = new System.Windows.Forms.Panel();
            this.panel_基类布局3 = new System.Windows.Forms.Panel();
            this.panel_基类布局4 = new System.Windows.Forms.Panel();
            this.balloonTipBase = new DevComponents.DotNetBar.BalloonTip();
            this.panel_Top = new DevComponents.DotNetBar.PanelEx();
            this.panel_Main = new DevComponents.DotNetBar.PanelEx();
            this.panel_基类布局6 = new System.Windows.Forms.Panel();
            this.MenuMain_导航.SuspendLayout();
            this.panel_Top.SuspendLayout();
            this.panel_基类布局1.SuspendLayout();
            this.panel_Close.SuspendLayout();
            this.SuspendLayout();
            // 
            // MenuMain_导航
            // 
            this.MenuMain_导航.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolstrip_导航菜单});
            this.MenuMain_导航.Name = "MenuMain_导航";
            this.MenuMain_导航.Size = new System.Drawing.Size(61, 10);
            // 
            // toolstrip_导航菜单
            // 
            this.toolstrip_导航菜单.Name = "toolstrip_导航菜单";
            this.toolstrip_导航菜单.Size = new System.Drawing.Size(57, 6);
            // 
            // panel_Close
            // 
            this.panel_Close.BackColor = System.Drawing.Color.Transparent;
            this.panel_Close.Controls.Add(this.btn_Close);
            this.panel_Close.Controls.Add(this.panel_基类布局5);
            this.panel_Close.Controls.Add(this.panel_基类布局4);
            this.panel_Close.Controls.Add(this.panel_基类布局2);
            this.panel_Close.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel_Close.Location = new System.Drawing.Point(457, 0);
            this.panel_Close.Name = "panel_Close";
            this.panel_Close.Size = new System.Drawing.Size(90, 40);
            this.panel_Close.TabIndex = 8;
            // 
            // btn_Close
            // 
            this.btn_Close.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn_Close.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_Close.Location = new System.Drawing.Point(0, 9);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.Size = new System.Drawing.Size(82, 26);
            this.btn_Close.TabIndex = 7;
            this.btn_Close.Text = "关闭";
            this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
            // 
            // panel_基类布局5
            // 
            this.panel_基类布局5.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel_基类布局5.Location = new System.Drawing.Point(82, 9);
            this.panel_基类布局5.Name = "panel_基类布局5";
            this.panel_基类布局5.Size = new System.Drawing.Size(8, 26);
            this.panel_基类布局5.TabIndex = 2;
            // 
            // panel_基类布局1
            // 
            this.panel_基类布局1.Controls.Add(this.btn_导航);
            this.panel_基类布局1.Controls.Add(this.panel_基类布局6);
            this.panel_基类布局1.Controls.Add(this.panel_基类布局3);
            this.panel_基类布局1.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel_基类布局1.Location = new System.Drawing.Point(423, 0);
            this.panel_基类布局1.Name = "panel_基类布局1";
            this.panel_基类布局1.Size = new System.Drawing.Size(34, 40);
            this.panel_基类布局1.TabIndex = 9;
            this.panel_基类布局1.Visible = false;
            // 
            // btn_导航
            // 
            this.btn_导航.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn_导航.ContextMenuStrip = this.MenuMain_导航;
            this.btn_导航.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_导航.Location = new System.Drawing.Point(0, 9);
            this.btn_导航.Name = "btn_导航";
            this.btn_导航.Size = new System.Drawing.Size(34, 26);
            this.btn_导航.TabIndex = 8;
            this.btn_导航.Text = "导航";
            this.btn_导航.Visible = false;
            this.btn_导航.Click += new System.EventHandler(this.btn_导航_Click);
            // 
            // lb_Caption
            // 
            this.lb_Caption.BackColor = System.Drawing.Color.Transparent;
            this.lb_Caption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lb_Caption.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lb_Caption.Location = new System.Drawing.Point(0, 0);
            this.lb_Caption.Name = "lb_Caption";
            this.lb_Caption.Size = new System.Drawing.Size(547, 40);
            this.lb_Caption.TabIndex = 0;
            this.lb_Caption.Text = "标题";
            this.lb_Caption.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lb_Caption.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lb_Caption_MouseDoubleClick);
            // 
            // panel_基类布局2
            // 
            this.panel_基类布局2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_基类布局2.Location = new System.Drawing.Point(0, 0);
            this.panel_基类布局2.Name = "panel_基类布局2";
            this.panel_基类布局2.Size = new System.Drawing.Size(90, 9);
            this.panel_基类布局2.TabIndex = 0;
            // 
            // panel_基类布局3
            // 
            this.panel_基类布局3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_基类布局3.Location = new System.Drawing.Point(0, 0);
            this.panel_基类布局3.Name = "panel_基类布局3";
            this.panel_基类布局3.Size = new System.Drawing.Size(34, 9);
            this.panel_基类布局3.TabIndex = 1;
            // 
            // panel_基类布局4
            // 
            this.panel_基类布局4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel_基类布局4.Location = new System.Drawing.Point(0, 35);
            this.panel_基类布局4.Name = "panel_基类布局4";
            this.panel_基类布局4.Size = new System.Drawing.Size(90, 5);
            this.panel_基类布局4.TabIndex = 1;
            // 
            // balloonTipBase
            // 
            this.balloonTipBase.AlertAnimation = DevComponents.DotNetBar.eAlertAnimation.TopToBottom;
            this.balloonTipBase.DefaultBalloonWidth = 200;
            this.balloonTipBase.ShowBalloonOnFocus = true;
            this.balloonTipBase.ShowCloseButton = false;
            // 
            // panel_Top
            // 
            this.panel_Top.CanvasColor = System.Drawing.SystemColors.Control;
            this.panel_Top.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panel_Top.Controls.Add(this.panel_基类布局1);
            this.panel_Top.Controls.Add(this.panel_Close);
            this.panel_Top.Controls.Add(this.lb_Caption);
            this.panel_Top.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_Top.Location = new System.Drawing.Point(0, 0);
            this.panel_Top.Name = "panel_Top";
            this.panel_Top.Size = new System.Drawing.Size(547, 40);
            this.panel_Top.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panel_Top.Style.BackColor1.Color = System.Drawing.Color.White;
            this.panel_Top.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.panel_Top.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panel_Top.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panel_Top.Style.GradientAngle = 90;
            this.panel_Top.TabIndex = 10;
            // 
            // panel_Main
            // 
            this.panel_Main.CanvasColor = System.Drawing.SystemColors.Control;
            this.panel_Main.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panel_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_Main.Location = new System.Drawing.Point(0, 40);
            this.panel_Main.Name = "panel_Main";
            this.panel_Main.Size = new System.Drawing.Size(547, 234);
            this.panel_Main.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panel_Main.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panel_Main.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panel_Main.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panel_Main.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panel_Main.Style.GradientAngle = 90;
            this.panel_Main.TabIndex = 11;
            // 
            // panel_基类布局6
            // 
            this.panel_基类布局6.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel_基类布局6.Location = new System.Drawing.Point(0, 35);
            this.panel_基类布局6.Name = "panel_基类布局6";
            this.panel_基类布局6.Size = new System.Drawing.Size(34, 5);
            this.panel_基类布局6.TabIndex = 2;
            // 
            // FrmBaseFrame
            // 
            this.ClientSize = new System.Drawing.Size(547, 274);
            this.Controls.Add(this.panel_Main);
            this.Controls.Add(this.panel_Top);
            this.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "FrmBaseFrame";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FrmBaseFrame";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmBaseFrame_FormClosed);
            this.Shown += new System.EventHandler(this.FrmBaseFrame_Shown);
            this.MenuMain_导航.ResumeLayout(false);
            this.panel_Top.ResumeLayout(false);
            this.panel_基类布局1.ResumeLayout(false);
            this.panel_Close.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
        protected DevComponents.DotNetBar.BalloonTip balloonTipBase;
        protected DevComponents.DotNetBar.PanelEx panel_Top;
        protected System.Windows.Forms.Panel panel_Close;
        protected DevComponents.DotNetBar.ButtonX btn_导航;
        protected DevComponents.DotNetBar.ButtonX btn_Close;
        public System.Windows.Forms.Label lb_Caption;
        private System.Windows.Forms.ContextMenuStrip MenuMain_导航;
        private System.Windows.Forms.ToolStripSeparator toolstrip_导航菜单;
        protected DevComponents.DotNetBar.PanelEx panel_Main;
        private System.Windows.Forms.Panel panel_基类布局1;
        private System.Windows.Forms.Panel panel_基类布局2;
        private System.Windows.Forms.Panel panel_基类布局6;
        private System.Windows.Forms.Panel panel_基类布局3;
        private System.Windows.Forms.Panel panel_基类布局5;
        private System.Windows.Forms.Panel panel_基类布局4;

    }
}
