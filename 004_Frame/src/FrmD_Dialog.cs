/*
 * Shows a read-only, resizable message window whose text comes from the public str_msg field.
 * InitializeComponent adds the rich text box to the inherited main panel, and the Load handler
 * copies str_msg into it. The caller therefore sets str_msg before the form loads.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using DevComponents.DotNetBar;

namespace Frame
{
    /// <summary>
    /// 普通对话框　
    /// </summary>
    public class FrmD_Dialog : FrmBaseDialog
    {
        public FrmD_Dialog()
        {
            InitializeComponent();
        }

        private System.ComponentModel.IContainer components;


        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);

        }


        private void InitializeComponent()
        {
            this.txt_msg = new System.Windows.Forms.RichTextBox();
            this.panel_Bottom.SuspendLayout();
            this.panel_BottomBtn.SuspendLayout();
            this.panel_Close.SuspendLayout();
            this.panel_Top.SuspendLayout();
            this.panel_Main.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_Bottom
            // 
            this.panel_Bottom.Location = new System.Drawing.Point(0, 181);
            this.panel_Bottom.Size = new System.Drawing.Size(435, 44);
            // 
            // panel_BottomBtn
            // 
            this.panel_BottomBtn.Location = new System.Drawing.Point(194, 0);
            // 
            // lb_Caption
            // 
            this.lb_Caption.Size = new System.Drawing.Size(435, 40);
            this.lb_Caption.Text = "";
            // 
            // panel_Close
            // 
            this.panel_Close.Location = new System.Drawing.Point(338, 0);
            // 
            // panel_Top
            // 
            this.panel_Top.Size = new System.Drawing.Size(435, 40);
            this.panel_Top.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panel_Top.Style.BackColor1.Color = System.Drawing.Color.White;
            this.panel_Top.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int) (((byte) (227)))), ((int) (((byte) (239)))), ((int) (((byte) (255)))));
            this.panel_Top.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panel_Top.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panel_Top.Style.GradientAngle = 90;
            // 
            // panel_Main
            // 
            this.panel_Main.Controls.Add(this.txt_msg);
            this.panel_Main.Size = new System.Drawing.Size(435, 225);
            this.panel_Main.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panel_Main.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panel_Main.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panel_Main.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panel_Main.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panel_Main.Style.GradientAngle = 90;
            this.panel_Main.Controls.SetChildIndex(this.panel_Bottom, 0);
            this.panel_Main.Controls.SetChildIndex(this.txt_msg, 0);
            // 
            // txt_msg
            // 
            this.txt_msg.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txt_msg.BackColor = System.Drawing.SystemColors.Control;
            this.txt_msg.Location = new System.Drawing.Point(3, 6);
            this.txt_msg.Name = "txt_msg";
            this.txt_msg.ReadOnly = true;
            this.txt_msg.Size = new System.Drawing.Size(430, 172);
            this.txt_msg.TabIndex = 7;
            this.txt_msg.Text = "";
            // 
            // FrmD_Dialog
            // 
            this.ClientSize = new System.Drawing.Size(435, 265);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.MaximizeBox = true;
            this.MinimizeBox = true;
            this.Name = "FrmD_Dialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "消息对话框";
            this.Load += new System.EventHandler(this.FrmD_Dialog_Load);
            this.panel_Bottom.ResumeLayout(false);
            this.panel_BottomBtn.ResumeLayout(false);
            this.panel_Close.ResumeLayout(false);
            this.panel_Top.ResumeLayout(false);
            this.panel_Main.ResumeLayout(false);
            this.ResumeLayout(false);

           
        }
        private System.Windows.Forms.RichTextBox txt_msg;
       
        private void FrmD_Dialog_Load(object sender, EventArgs e)
        {
            // This copy happens only at Load, so changes to str_msg after the form is shown do not
            // appear.
            this.txt_msg.Text = this.str_msg;
       
        }

        /// <summary>
        /// 消息框显示文字
        /// </summary>
        public string str_msg;
    }
}
