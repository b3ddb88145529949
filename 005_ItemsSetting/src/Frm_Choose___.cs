/*
 * Dialog with three check boxes and a confirm button for zeroing customer point and spending
 * totals. Clicking the button first asks for a Yes confirmation. It then builds an assignment list
 * and passes it to Parameters.biz_Customer.Update_顾客. The form closes only when that call reports
 * success.
 */
using Frame;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ItemsSetting
{
    /// <summary>
    /// 清空项
    /// </summary>
    public class Frm_Choose清空项 : FrmBaseFrame
    {
        /// <summary>
        /// 清空项
        /// </summary>
        public Frm_Choose清空项()
        {
            // The panels and caption label restyled here come from FrmBaseFrame and must already
            // exist, because this method only changes and fills them.
            InitializeComponent();
        }
        #region  设计器生成的代码
        private IContainer components = null;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// The check boxes stack at x=127, y=26/50/74, with the button below at y=98. ClientSize
        /// height 198 equals the 40-high top panel plus the 158-high main panel.
        /// </summary>
        private void InitializeComponent()
        {
            this.chk_积分 = new System.Windows.Forms.CheckBox();
            this.chk_累计积分 = new System.Windows.Forms.CheckBox();
            this.chk_累计消费额 = new System.Windows.Forms.CheckBox();
            this.btn_积分清零 = new DevComponents.DotNetBar.ButtonX();
            this.panel_Close.SuspendLayout();
            this.panel_Top.SuspendLayout();
            this.panel_Main.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_Top
            // 
            this.panel_Top.Size = new System.Drawing.Size(348, 40);
            this.panel_Top.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panel_Top.Style.BackColor1.Color = System.Drawing.Color.White;
            this.panel_Top.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.panel_Top.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panel_Top.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panel_Top.Style.GradientAngle = 90;
            // 
            // lb_Caption
            // 
            this.lb_Caption.Size = new System.Drawing.Size(348, 40);
            this.lb_Caption.Text = "顾客积分清零操作";
            // 
            // panel_Close
            // 
            this.panel_Close.Location = new System.Drawing.Point(224, 0);
            // 
            // panel_Main
            // 
            this.panel_Main.Controls.Add(this.btn_积分清零);
            this.panel_Main.Controls.Add(this.chk_累计消费额);
            this.panel_Main.Controls.Add(this.chk_累计积分);
            this.panel_Main.Controls.Add(this.chk_积分);
            this.panel_Main.Size = new System.Drawing.Size(348, 158);
            this.panel_Main.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panel_Main.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panel_Main.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panel_Main.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panel_Main.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panel_Main.Style.GradientAngle = 90;
            // 
            // chk_累计消费额
            // 
            this.chk_累计消费额.AutoSize = true;
            this.chk_累计消费额.Location = new System.Drawing.Point(127, 74);
            this.chk_累计消费额.Name = "chk_累计消费额";
            this.chk_累计消费额.Size = new System.Drawing.Size(96, 18);
            this.chk_累计消费额.TabIndex = 3;
            this.chk_累计消费额.Text = "累计消费额";
            this.chk_累计消费额.UseVisualStyleBackColor = true;
            this.chk_累计消费额.Tag = "";
            // 
            // chk_累计积分
            // 
            this.chk_累计积分.AutoSize = true;
            this.chk_累计积分.Location = new System.Drawing.Point(127, 50);
            this.chk_累计积分.Name = "chk_累计积分";
            this.chk_累计积分.Size = new System.Drawing.Size(82, 18);
            this.chk_累计积分.TabIndex = 2;
            this.chk_累计积分.Text = "累计积分";
            this.chk_累计积分.UseVisualStyleBackColor = true;
            this.chk_累计积分.Tag = "";
            // 
            // chk_积分
            // 
            this.chk_积分.AutoSize = true;
            this.chk_积分.Location = new System.Drawing.Point(127, 26);
            this.chk_积分.Name = "chk_积分";
            this.chk_积分.Size = new System.Drawing.Size(82, 18);
            this.chk_积分.TabIndex = 1;
            this.chk_积分.Text = "当前积分";
            this.chk_积分.UseVisualStyleBackColor = true;
            this.chk_积分.Tag = "";
            // 
            // btn_积分清零
            // 
            this.btn_积分清零.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn_积分清零.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btn_积分清零.Location = new System.Drawing.Point(127, 98);
            this.btn_积分清零.Name = "btn_积分清零";
            this.btn_积分清零.Size = new System.Drawing.Size(96, 30);
            this.btn_积分清零.TabIndex = 7;
            this.btn_积分清零.Text = "确认清零";
            this.btn_积分清零.Click += new System.EventHandler(this.btn_积分清零_Click);
            // 
            // Frm_Choose清空项
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(348, 198);
            this.ControlBox = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "Frm_Choose清空项";
            this.Text = "顾客积分清零操作";
            this.panel_Close.ResumeLayout(false);
            this.panel_Top.ResumeLayout(false);
            this.panel_Top.PerformLayout();
            this.panel_Main.ResumeLayout(false);
            this.panel_Main.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
        private System.Windows.Forms.CheckBox chk_累计消费额;
        private System.Windows.Forms.CheckBox chk_累计积分;
        /// <summary>
        /// This box is labelled 当前积分 but drives the 积分 column.
        /// </summary>
        private System.Windows.Forms.CheckBox chk_积分;
        private DevComponents.DotNetBar.ButtonX btn_积分清零;
        /// <summary>
        /// 按所选的积分类型执行清零
        /// </summary>
        /// <param name="sender">按钮对象</param>
        /// <param name="e">Click事件</param>
        private void btn_积分清零_Click(object sender, EventArgs e)
        {
            string where;
            // With nothing checked there is nothing to clear, so it returns without prompting.
            if (!chk_积分.Checked && !chk_累计积分.Checked && !chk_累计消费额.Checked)
            {
                return;
            }
            // where is set only when the user answers Yes; any other answer leaves with no data
            // touched.
            if (MessageBox.Show("此操作不可逆，\n\n清空后无法通过系统内任何操作恢复到清空前的数值。\n\n请确认是否要继续？", "清空确认", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                where = "";
            }
            else
            {
                return;
            }
            if (chk_积分.Checked == true)
            {
                where = where + "积分=0,";
            }
            else
            {
                where = where + "积分=积分,";
            }
            if (chk_累计积分.Checked == true)
            {
                where = where + "累计积分=0,";
            }
            else
            {
                where = where + "累计积分=累计积分,";
            }
            if (chk_累计消费额.Checked == true)
            {
                where = where + "累计消费金额=0,";
            }
            else
            {
                where = where + "累计消费金额=累计消费金额,";
            }
            // The built string always names all three columns, unchecked ones as assignments to
            // themselves, so the update statement keeps a fixed shape, e.g.
            // "积分=0,累计积分=累计积分,累计消费金额=0" (the last comma is taken off). Every customer is
            // reset: the id condition compares 顾客ID with itself.
            bool success = Parameters.biz_Customer.Update_顾客(where.TrimEnd(','), "顾客ID");
            // On failure the form stays open, so the user can change the choices and retry.
            if (!success)
            {
                MessageBox.Show("清零失败，没有获取到需要清零的积分类型！");
                return;
            }
            MessageBox.Show("清零成功！");
            // The form closes only after a successful update.
            this.Close();
        }
    }
}
