using System.Windows.Forms;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Drawing.Text;
using RightManage;
using Frame;
using Parameters;
namespace MainSpace
{
	public class Frm_ButtonsTool : DevComponents.DotNetBar.Office2007Form
	{
		public Frm_ButtonsTool(Frm_AllButtons FrmButtons)
		{
			InitializeComponent();
			FrmAllButtons = FrmButtons;
			ActiveColor = Color.FromArgb(194, 217, 247);
		}

		private void Frm_ButtonsTool_Load(object sender, EventArgs e)
		{
			FrmAllButtons.isEditMode = true;
			chk_显示流程图.Checked = false;
			FrmAllButtons.pic_流程图.Visible = false;
			base.Left = 270;
			this.Top = 35;
		}

		private void Frm_ButtonsTool_FormClosed(object sender, FormClosedEventArgs e)
		{
			FrmAllButtons.isEditMode = false;
			FrmAllButtons.pic_流程图.Visible = true;
			FrmAllButtons.pic_流程图.BorderStyle = BorderStyle.None;
			foreach (Control control in FrmAllButtons.panel_Main.Controls)
			{
				if (control.GetType() == typeof(Label))
				{
					control.BackColor = this.normalColor;
				}
			}
		}

		private void btn_SameLeft_Click(object sender, EventArgs e)
		{
			this.SameLeftRight("左对齐");
		}

		private void SameLeftRight(string LeftOrRight)
		{
			int position = 9999;
			if (LeftOrRight == "右对齐")
			{
				position = 0;
			}
			foreach (Control control in FrmAllButtons.panel_Main.Controls)
			{
				if (control.GetType() == typeof(Label) && control.Visible && control.BackColor == this.ActiveColor)
				{
					if (LeftOrRight == "右对齐")
					{
						if (control.Left > position)
						{
							position = control.Left;
						}
					}
					else if (control.Left < position)
					{
						position = control.Left;
					}
				}
			}
			foreach (Control control in FrmAllButtons.panel_Main.Controls)
			{
				if (control.GetType() == typeof(Label) && control.Visible && control.BackColor == this.ActiveColor)
				{
					control.Left = position;
				}
			}
		}

		private void btn_SameTop_Click(object sender, EventArgs e)
		{
			int top = 9999;
			foreach (Control control in FrmAllButtons.panel_Main.Controls)
			{
				if (control.GetType() == typeof(Label) && control.Visible && control.BackColor == this.ActiveColor && control.Top < top)
				{
					top = control.Top;
				}
			}
			foreach (Control control in FrmAllButtons.panel_Main.Controls)
			{
				if (control.GetType() == typeof(Label) && control.Visible && control.BackColor == this.ActiveColor)
				{
					control.Top = top;
				}
			}
		}

		private void btn_SameSpace_Click(object sender, EventArgs e)
		{
			Control[] selected = new Control[99];
			int maxTop = 0;
			int minTop = 9999;
			int count = 0;
			foreach (Control control in FrmAllButtons.panel_Main.Controls)
			{
				if (control.GetType() == typeof(Label) && control.Visible && control.BackColor == this.ActiveColor)
				{
					if (control.Top < minTop)
					{
						minTop = control.Top;
					}
					if (control.Top > maxTop)
					{
						maxTop = control.Top;
					}
					selected[count] = control;
					count++;
				}
			}
			if (count < 2)
			{
				return;
			}
			for (int i = 0; i < count - 1; i++)
			{
				for (int j = i + 1; j < count; j++)
				{
					if (selected[i].Top > selected[j].Top)
					{
						Control temp = selected[i];
						selected[i] = selected[j];
						selected[j] = temp;
					}
				}
			}
			int space = (maxTop - minTop) / (count - 1);
			for (int k = 1; k < count - 1; k++)
			{
				selected[k].Top = minTop + space * k;
			}
		}

		private void btn_Save_Click(object sender, EventArgs e)
		{
			int startX = FrmAllButtons.GetStartX();
			int startY = FrmAllButtons.GetStartY();
			foreach (Control control in FrmAllButtons.panel_Main.Controls)
			{
				if (control.GetType() == typeof(Label) && control.Visible)
				{
					string param = control.Name.Substring(control.Name.LastIndexOf("Label") + 1);
					if (!Parameters.biz_Right.Modify_Location(param, control.Left - startX, control.Top - startY))
					{
						MessageBox.Show("数据库发生错误！" + control.Text + "保存失败！");
						return;
					}
				}
			}
			MessageBox.Show("已保存当前按钮的位置布局！");
		}

		private void btn_SameRight_Click(object sender, EventArgs e)
		{
			this.SameLeftRight("右对齐");
		}

		private void btn_上移_Click(object sender, EventArgs e)
		{
			int distance = DataType.strToInt(txt_移动距离.Text);
			foreach (Control control in FrmAllButtons.panel_Main.Controls)
			{
				if (control.GetType() == typeof(Label) && control.Visible && control.BackColor == this.ActiveColor)
				{
					control.Top -= distance;
				}
			}
		}

		private void btn_下移_Click(object sender, EventArgs e)
		{
			int distance = DataType.strToInt(txt_移动距离.Text);
			foreach (Control control in FrmAllButtons.panel_Main.Controls)
			{
				if (control.GetType() == typeof(Label) && control.Visible && control.BackColor == this.ActiveColor)
				{
					control.Top += distance;
				}
			}
		}

		private void btn_左移_Click(object sender, EventArgs e)
		{
			int distance = DataType.strToInt(txt_移动距离.Text);
			foreach (Control control in FrmAllButtons.panel_Main.Controls)
			{
				if (control.GetType() == typeof(Label) && control.Visible && control.BackColor == this.ActiveColor)
				{
					control.Left -= distance;
				}
			}
		}

		private void btn_右移_Click(object sender, EventArgs e)
		{
			int distance = DataType.strToInt(txt_移动距离.Text);
			foreach (Control control in FrmAllButtons.panel_Main.Controls)
			{
				if (control.GetType() == typeof(Label) && control.Visible && control.BackColor == this.ActiveColor)
				{
					control.Left += distance;
				}
			}
		}

		private void chk_显示流程图_CheckedChanged(object sender, EventArgs e)
		{
			FrmAllButtons.pic_流程图.Visible = this.chk_显示流程图.Checked;
			FrmAllButtons.pic_流程图.BorderStyle = (this.chk_显示流程图.Checked ? BorderStyle.FixedSingle : BorderStyle.None);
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
			this.btn_SameLeft = new DevComponents.DotNetBar.ButtonX();
			this.btn_SameTop = new DevComponents.DotNetBar.ButtonX();
			this.btn_SameSpace = new DevComponents.DotNetBar.ButtonX();
			this.btn_Save = new DevComponents.DotNetBar.ButtonX();
			this.btn_SameRight = new DevComponents.DotNetBar.ButtonX();
			this.label1 = new System.Windows.Forms.Label();
			this.btn_上移 = new DevComponents.DotNetBar.ButtonX();
			this.btn_下移 = new DevComponents.DotNetBar.ButtonX();
			this.btn_左移 = new DevComponents.DotNetBar.ButtonX();
			this.btn_右移 = new DevComponents.DotNetBar.ButtonX();
			this.txt_移动距离 = new DevComponents.DotNetBar.Controls.TextBoxX();
			this.chk_显示流程图 = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.label2 = new System.Windows.Forms.Label();
			base.SuspendLayout();
			this.btn_SameLeft.AccessibleRole = AccessibleRole.PushButton;
			this.btn_SameLeft.Location = new System.Drawing.Point(3, 3);
			this.btn_SameLeft.Name = "btn_SameLeft";
			this.btn_SameLeft.Size = new System.Drawing.Size(68, 22);
			this.btn_SameLeft.TabIndex = 0;
			this.btn_SameLeft.Text = "左对齐";
			this.btn_SameLeft.Click += new EventHandler(btn_SameLeft_Click);
			this.btn_SameTop.AccessibleRole = AccessibleRole.PushButton;
			this.btn_SameTop.Location = new System.Drawing.Point(145, 3);
			this.btn_SameTop.Name = "btn_SameTop";
			this.btn_SameTop.Size = new System.Drawing.Size(68, 22);
			this.btn_SameTop.TabIndex = 1;
			this.btn_SameTop.Text = "上对齐";
			this.btn_SameTop.Click += new EventHandler(btn_SameTop_Click);
			this.btn_SameSpace.AccessibleRole = AccessibleRole.PushButton;
			this.btn_SameSpace.Location = new System.Drawing.Point(237, 3);
			this.btn_SameSpace.Name = "btn_SameSpace";
			this.btn_SameSpace.Size = new System.Drawing.Size(68, 22);
			this.btn_SameSpace.TabIndex = 2;
			this.btn_SameSpace.Text = "等间距";
			this.btn_SameSpace.Click += new EventHandler(btn_SameSpace_Click);
			this.btn_Save.AccessibleRole = AccessibleRole.PushButton;
			this.btn_Save.Location = new System.Drawing.Point(547, 3);
			this.btn_Save.Name = "btn_Save";
			this.btn_Save.Size = new System.Drawing.Size(61, 22);
			this.btn_Save.TabIndex = 3;
			this.btn_Save.Text = "保存位置";
			this.btn_Save.Click += new EventHandler(btn_Save_Click);
			this.btn_SameRight.AccessibleRole = AccessibleRole.PushButton;
			this.btn_SameRight.Location = new System.Drawing.Point(74, 3);
			this.btn_SameRight.Name = "btn_SameRight";
			this.btn_SameRight.Size = new System.Drawing.Size(68, 22);
			this.btn_SameRight.TabIndex = 4;
			this.btn_SameRight.Text = "右对齐";
			this.btn_SameRight.Click += new EventHandler(btn_SameRight_Click);
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(2, 29);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(293, 12);
			this.label1.TabIndex = 5;
			this.label1.Text = "提示：按住Ctrl键选择多个按扭，设置相同的坐标";
			this.btn_上移.AccessibleRole = AccessibleRole.PushButton;
			this.btn_上移.Location = new System.Drawing.Point(410, 0);
			this.btn_上移.Name = "btn_上移";
			this.btn_上移.Size = new System.Drawing.Size(26, 22);
			this.btn_上移.TabIndex = 6;
			this.btn_上移.Text = "↑";
			this.btn_上移.Click += new EventHandler(btn_上移_Click);
			this.btn_下移.AccessibleRole = AccessibleRole.PushButton;
			this.btn_下移.Location = new System.Drawing.Point(410, 21);
			this.btn_下移.Name = "btn_下移";
			this.btn_下移.Size = new System.Drawing.Size(26, 22);
			this.btn_下移.TabIndex = 7;
			this.btn_下移.Text = "↓";
			this.btn_下移.Click += new EventHandler(btn_下移_Click);
			this.btn_左移.AccessibleRole = AccessibleRole.PushButton;
			this.btn_左移.Location = new System.Drawing.Point(385, 12);
			this.btn_左移.Name = "btn_左移";
			this.btn_左移.Size = new System.Drawing.Size(26, 22);
			this.btn_左移.TabIndex = 8;
			this.btn_左移.Text = "←";
			this.btn_左移.Click += new EventHandler(btn_左移_Click);
			this.btn_右移.AccessibleRole = AccessibleRole.PushButton;
			this.btn_右移.Location = new System.Drawing.Point(436, 12);
			this.btn_右移.Name = "btn_右移";
			this.btn_右移.Size = new System.Drawing.Size(26, 22);
			this.btn_右移.TabIndex = 9;
			this.btn_右移.Text = "→";
			this.btn_右移.Click += new EventHandler(btn_右移_Click);
			this.txt_移动距离.Border.Class = "TextBoxBorder";
			this.txt_移动距离.Location = new System.Drawing.Point(349, 13);
			this.txt_移动距离.Name = "txt_移动距离";
			this.txt_移动距离.Size = new System.Drawing.Size(30, 21);
			this.txt_移动距离.TabIndex = 10;
			this.txt_移动距离.Text = "1";
			this.chk_显示流程图.AutoSize = true;
			this.chk_显示流程图.BackgroundStyle.Class = "";
			this.chk_显示流程图.Location = new System.Drawing.Point(475, 16);
			this.chk_显示流程图.Name = "chk_显示流程图";
			this.chk_显示流程图.Size = new System.Drawing.Size(64, 18);
			this.chk_显示流程图.TabIndex = 11;
			this.chk_显示流程图.Text = "流程图";
			this.chk_显示流程图.CheckedChanged += new EventHandler(chk_显示流程图_CheckedChanged);
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(320, 18);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(29, 12);
			this.label2.TabIndex = 12;
			this.label2.Text = "间距:";
			this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(620, 44);
			base.Controls.Add(this.label2);
			base.Controls.Add(this.chk_显示流程图);
			base.Controls.Add(this.txt_移动距离);
			base.Controls.Add(this.btn_下移);
			base.Controls.Add(this.btn_上移);
			base.Controls.Add(this.btn_右移);
			base.Controls.Add(this.btn_左移);
			base.Controls.Add(this.label1);
			base.Controls.Add(this.btn_SameRight);
			base.Controls.Add(this.btn_Save);
			base.Controls.Add(this.btn_SameSpace);
			base.Controls.Add(this.btn_SameTop);
			base.Controls.Add(this.btn_SameLeft);
			base.FormBorderStyle = FormBorderStyle.FixedToolWindow;
			this.Name = "Frm_ButtonsTool";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Text = "对象位置设置工具";
			this.TopMost = true;
			base.FormClosed += new FormClosedEventHandler(Frm_ButtonsTool_FormClosed);
			base.Load += new EventHandler(Frm_ButtonsTool_Load);
			base.ResumeLayout(false);
			base.PerformLayout();
		}

		private Frm_AllButtons FrmAllButtons;

		private Color normalColor = Color.Transparent;

		private Color ActiveColor;

		private IContainer components;

		private DevComponents.DotNetBar.ButtonX btn_SameLeft;

		private DevComponents.DotNetBar.ButtonX btn_SameTop;

		private DevComponents.DotNetBar.ButtonX btn_SameSpace;

		private DevComponents.DotNetBar.ButtonX btn_Save;

		private DevComponents.DotNetBar.ButtonX btn_SameRight;

		private Label label1;

		private DevComponents.DotNetBar.ButtonX btn_上移;

		private DevComponents.DotNetBar.ButtonX btn_下移;

		private DevComponents.DotNetBar.ButtonX btn_左移;

		private DevComponents.DotNetBar.ButtonX btn_右移;

		private DevComponents.DotNetBar.Controls.TextBoxX txt_移动距离;

		private DevComponents.DotNetBar.Controls.CheckBoxX chk_显示流程图;

		private Label label2;
	}
}
