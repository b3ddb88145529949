/*
 * Shows a dialog that asks for one decimal number and checks it when the OK button is clicked.
 * Empty or negative input shows a localized message and keeps the dialog open. Valid input is
 * stored in a public field, and the dialog closes with OK.
 */
using Frame;
using System;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
namespace ItemsSetting
{
	public class Frm_批量设置默认进价 : FrmBaseDialog
	{
		/// <summary>
		/// Set only on a successful OK click, so callers should read it after the dialog returns
		/// OK.
		/// </summary>
		public decimal dec_默认进价;
		private System.ComponentModel.IContainer components;
		private TextNumBox txt_浮动比例;
		private Label label2;
		public Frm_批量设置默认进价()
		{
			InitializeComponent();
		}
		private void Frm_批量设置默认进价_Load(object sender, EventArgs e)
		{
		}
		private void btn_Ok_Click(object sender, EventArgs e)
		{
			if (this.txt_浮动比例.Text == "")
			{
				MessageBox.Show(_多语言.uiProvider.GetString(104092));
				// Resetting DialogResult to None keeps the dialog open so the user can correct the
				// entry.
				base.DialogResult = DialogResult.None;
				return;
			}
			if (Frame.DataType.strToDecimal(this.txt_浮动比例.Text) < 0m)
			{
				MessageBox.Show(_多语言.uiProvider.GetString(104110));
				base.DialogResult = DialogResult.None;
				return;
			}
			// The text is parsed again here rather than reusing the value from the check above.
			this.dec_默认进价 = Frame.DataType.strToDecimal(this.txt_浮动比例.Text);
			base.DialogResult = DialogResult.OK;
			base.Close();
		}
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		private void InitializeComponent()
		{
			this.txt_浮动比例 = new TextNumBox();
			this.label2 = new Label();
			base.panel_Bottom.SuspendLayout();
			base.panel_BottomBtn.SuspendLayout();
			base.panel_Top.SuspendLayout();
			base.panel_Close.SuspendLayout();
			base.panel_Main.SuspendLayout();
			base.SuspendLayout();
			base.btn_Ok.Click += new EventHandler(this.btn_Ok_Click);
			base.panel_Bottom.Location = new Point(0, 68);
			base.panel_Bottom.Size = new Size(434, 44);
			base.panel_BottomBtn.Location = new Point(193, 0);
			base.panel_Top.Size = new Size(434, 40);
			base.panel_Top.Style.Alignment = StringAlignment.Center;
			base.panel_Top.Style.BackColor1.Color = Color.White;
			base.panel_Top.Style.BackColor2.Color = Color.FromArgb(227, 239, 255);
			base.panel_Top.Style.BorderColor.ColorSchemePart = eColorSchemePart.PanelBorder;
			base.panel_Top.Style.ForeColor.ColorSchemePart = eColorSchemePart.PanelText;
			base.panel_Top.Style.GradientAngle = 90;
			base.panel_Close.Location = new Point(344, 0);
			base.lb_Caption.Size = new Size(434, 40);
			base.lb_Caption.Text = _多语言.uiProvider.GetString(104132);
			base.panel_Main.Controls.Add(this.txt_浮动比例);
			base.panel_Main.Controls.Add(this.label2);
			base.panel_Main.Size = new Size(434, 112);
			base.panel_Main.Style.Alignment = StringAlignment.Center;
			base.panel_Main.Style.BackColor1.ColorSchemePart = eColorSchemePart.PanelBackground;
			base.panel_Main.Style.BackColor2.ColorSchemePart = eColorSchemePart.PanelBackground2;
			base.panel_Main.Style.BorderColor.ColorSchemePart = eColorSchemePart.PanelBorder;
			base.panel_Main.Style.ForeColor.ColorSchemePart = eColorSchemePart.PanelText;
			base.panel_Main.Style.GradientAngle = 90;
			base.panel_Main.Controls.SetChildIndex(base.panel_Bottom, 0);
			base.panel_Main.Controls.SetChildIndex(this.label2, 0);
			base.panel_Main.Controls.SetChildIndex(this.txt_浮动比例, 0);
			this.txt_浮动比例.allowDown = true;
			this.txt_浮动比例.allowEnter = true;
			this.txt_浮动比例.AllowNegative = false;
			this.txt_浮动比例.allowUp = true;
			this.txt_浮动比例.Border.Class = _多语言.uiProvider.GetString(1630);
			this.txt_浮动比例.DecimalPlaces = 4;
			this.txt_浮动比例.FocusHighlightEnabled = true;
			this.txt_浮动比例.ImeMode = ImeMode.Disable;
			this.txt_浮动比例.Input_字符输入控制 = TextNumBox.enum_字符输入控制.不允许输入特殊字符;
			this.txt_浮动比例.InputType = TextNumBox.enumInputType.小数;
			this.txt_浮动比例.Location = new Point(158, 23);
			this.txt_浮动比例.MaxLength = 10;
			this.txt_浮动比例.Name = _多语言.uiProvider.GetString(86692);
			this.txt_浮动比例.Size = new Size(149, 23);
			this.txt_浮动比例.TabIndex = 11;
			this.label2.AutoSize = true;
			this.label2.Location = new Point(89, 25);
			this.label2.Name = _多语言.uiProvider.GetString(246);
			this.label2.Size = new Size(63, 14);
			this.label2.TabIndex = 10;
			this.label2.Text = _多语言.uiProvider.GetString(89428);
			base.AutoScaleDimensions = new SizeF(7f, 14f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(434, 152);
			base.Font = new System.Drawing.Font(_多语言.uiProvider.GetString(452), 10.5f);
			base.Name = _多语言.uiProvider.GetString(104152);
			this.Text = _多语言.uiProvider.GetString(104132);
			this.Load += Frm_批量设置默认进价_Load;
			base.panel_Bottom.ResumeLayout(false);
			base.panel_BottomBtn.ResumeLayout(false);
			base.panel_Top.ResumeLayout(false);
			base.panel_Close.ResumeLayout(false);
			base.panel_Main.ResumeLayout(false);
			base.panel_Main.PerformLayout();
			base.ResumeLayout(false);
		}
	}
}
