/*
 * A dialog edits an account, password and IP-fetch mode held in global_Set. Load copies the stored
 * values into the controls. The test button checks the inputs, then calls Common.SetIP_新海账号 and
 * Common.GetIP_新海账号 in turn, writing each outcome to a read-only log box. Editing either text box
 * disables OK until a test reaches its end.
 */
using System;
using System.Threading;
using System.Drawing;
using System.Web;
using System.Windows.Forms;
using System.Web.Services;


namespace service_Manage
{
	public class FrmEdit_新海账号服务 : Form
	{
		private System.ComponentModel.IContainer components = null;
		private TextBox txt_账号测试;
		private Label label12;
		private TextBox txt_新海账号;
		private Label label3;
		private Label label4;
		private TextBox txt_新海密码;
		private Button btn_测试;
		private Button btn_取消;
		private Button btn_确定;
		private Label label2;
		private TabControl tab_单或多账号;
		private TabPage tabPage_单账号设置;
		private Label label1;
		private ComboBox cb_IP获取方式;

		public FrmEdit_新海账号服务()
		{
			InitializeComponent();
		}

		private void FrmEdit_新海账号服务_Load(object sender, EventArgs e)
		{
			txt_新海账号.Text = global_Set.str_新海账号;
			txt_新海密码.Text = global_Set.str_新海密码;

			tab_单或多账号.SelectedIndex = 0;
			// Stored modes start at 1 and combo items at 0, so mode 2 selects "方式2".
			cb_IP获取方式.SelectedIndex = global_Set.sIP获取方式 - 1;
		}

		private void btn_测试_Click(object sender, EventArgs e)
		{
			string IP;

			txt_账号测试.Text = "开始测试……\r\n\r\n";
			// Repaints now so the start message shows before the blocking calls that follow on the
			// UI thread.
			txt_账号测试.Refresh();

			if (txt_新海账号.Text.Trim() == "")
			{
				txt_账号测试.Text += "新海账号为空，无法测试！";
				return;
			}

			// Trimmed length must be at least 4, but the untrimmed text is what gets sent.
			if (txt_新海密码.Text.Trim().Length < 4)
			{
				txt_账号测试.Text += "新海密码为空或长度不足4位，无法测试！";
				return;
			}

			string retInfo = Common.SetIP_新海账号(txt_新海账号.Text, txt_新海密码.Text);
			// A non-empty string means failure; it is logged and the test stops with OK left
			// disabled.
			if (retInfo != "")
			{
				txt_账号测试.Text += "业务链接(ROCS)：" + retInfo + "\r\n\r\n";
				return;
			}

			txt_账号测试.Text += "设置完成。\r\n\r\n";
			txt_账号测试.Text += "正在获取链接……\r\n\r\n";
			txt_账号测试.Refresh();
			Thread.Sleep(100);

			IP = Common.GetIP_新海账号(txt_新海账号.Text, txt_新海密码.Text, ref retInfo);
			if (retInfo != "")
			{
				txt_账号测试.Text += "业务链接(ROCS)：" + retInfo + "\r\n\r\n";
				return;
			}

			txt_账号测试.Text += IP + "\r\n\r\n";
			
			btn_确定.Enabled = true;
		}

		private void btn_取消_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private bool Save_本地配置文件(string str_账号, string str_密码)
		{
			global_Set.str_新海账号 = str_账号;
			global_Set.str_新海密码 = str_密码;
			if (global_Set.SaveAll_LocalSetting())
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		private void btn_确定_Click(object sender, EventArgs e)
		{
			// Reverses the load mapping: item index 0 is stored as mode 1.
			global_Set.sIP获取方式 = cb_IP获取方式.SelectedIndex + 1;
			if (!global_Set.SaveAll_LocalSetting())
			{
				MessageBox.Show("保存IP获取方式失败！");
			}

			bool bRet = Save_本地配置文件(txt_新海账号.Text, txt_新海密码.Text);

			if (!bRet)
			{
				this.DialogResult = DialogResult.None;
				MessageBox.Show("保存新海账号失败！");
			}
			this.DialogResult = DialogResult.OK;
		}

		private void txt_新海账号_TextChanged(object sender, EventArgs e)
		{
			// Any edit makes the last test stale, so OK waits for a new one.
			btn_确定.Enabled = false;
		}

		private void txt_新海密码_TextChanged(object sender, EventArgs e)
		{
			btn_确定.Enabled = false;
		}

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
			this.txt_账号测试 = new TextBox();
			this.label12 = new Label();
			this.txt_新海账号 = new TextBox();
			this.label3 = new Label();
			this.label4 = new Label();
			this.txt_新海密码 = new TextBox();
			this.btn_测试 = new Button();
			this.btn_取消 = new Button();
			this.btn_确定 = new Button();
			this.label2 = new Label();
			this.tab_单或多账号 = new TabControl();
			this.tabPage_单账号设置 = new TabPage();
			this.label1 = new Label();
			this.cb_IP获取方式 = new ComboBox();
			this.tab_单或多账号.SuspendLayout();
			this.tabPage_单账号设置.SuspendLayout();
			this.SuspendLayout();
			// 
			// txt_账号测试
			// 
			this.txt_账号测试.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.txt_账号测试.BackColor = Color.FromArgb(224, 224, 224);
			this.txt_账号测试.BorderStyle = BorderStyle.FixedSingle;
			this.txt_账号测试.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
			this.txt_账号测试.Location = new Point(9, 74);
			this.txt_账号测试.Multiline = true;
			this.txt_账号测试.Name = "txt_账号测试";
			this.txt_账号测试.ReadOnly = true;
			this.txt_账号测试.ScrollBars = ScrollBars.Vertical;
			this.txt_账号测试.Size = new Size(491, 125);
			this.txt_账号测试.TabIndex = 52;
			this.txt_账号测试.Text = "";
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.BackColor = Color.Transparent;
			this.label12.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
			this.label12.ForeColor = Color.Gray;
			this.label12.Location = new Point(208, 24);
			this.label12.Name = "label12";
			this.label12.Size = new Size(155, 12);
			this.label12.TabIndex = 50;
			this.label12.Text = "请输入账号和密码后测试";
			// 
			// txt_新海账号
			// 
			this.txt_新海账号.ImeMode = ImeMode.Off;
			this.txt_新海账号.Location = new Point(76, 16);
			this.txt_新海账号.Name = "txt_新海账号";
			this.txt_新海账号.Size = new Size(130, 23);
			this.txt_新海账号.TabIndex = 0;
			this.txt_新海账号.TextChanged += new EventHandler(this.txt_新海账号_TextChanged);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.BackColor = Color.Transparent;
			this.label3.Location = new Point(7, 19);
			this.label3.Name = "label3";
			this.label3.Size = new Size(63, 14);
			this.label3.TabIndex = 48;
			this.label3.Text = "账  号：";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.BackColor = Color.Transparent;
			this.label4.Location = new Point(7, 49);
			this.label4.Name = "label4";
			this.label4.Size = new Size(63, 14);
			this.label4.TabIndex = 47;
			this.label4.Text = "密  码：";
			// 
			// txt_新海密码
			// 
			this.txt_新海密码.ImeMode = ImeMode.Off;
			this.txt_新海密码.Location = new Point(76, 45);
			this.txt_新海密码.Name = "txt_新海密码";
			this.txt_新海密码.PasswordChar = '*';
			this.txt_新海密码.Size = new Size(130, 23);
			this.txt_新海密码.TabIndex = 1;
			this.txt_新海密码.TextChanged += new EventHandler(this.txt_新海密码_TextChanged);
			// 
			// btn_测试
			// 
			this.btn_测试.AccessibleRole = AccessibleRole.PushButton;
			this.btn_测试.AutoSize = true;
			this.btn_测试.BackColor = Color.Transparent;
			this.btn_测试.FlatStyle = FlatStyle.Popup;
			this.btn_测试.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
			this.btn_测试.Location = new Point(210, 44);
			this.btn_测试.Name = "btn_测试";
			this.btn_测试.Size = new Size(110, 24);
			this.btn_测试.TabIndex = 62;
			this.btn_测试.Text = "测试账号";
			this.btn_测试.UseVisualStyleBackColor = false;
			this.btn_测试.Click += new EventHandler(this.btn_测试_Click);
			// 
			// btn_取消
			// 
			this.btn_取消.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.btn_取消.DialogResult = DialogResult.Cancel;
			this.btn_取消.Font = new Font("宋体", 10.5f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
			this.btn_取消.Location = new Point(412, 330);
			this.btn_取消.Name = "btn_取消";
			this.btn_取消.Size = new Size(107, 30);
			this.btn_取消.TabIndex = 3;
			this.btn_取消.Text = "取消";
			this.btn_取消.UseVisualStyleBackColor = true;
			this.btn_取消.Click += new EventHandler(this.btn_取消_Click);
			// 
			// btn_确定
			// 
			this.btn_确定.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.btn_确定.Font = new Font("宋体", 10.5f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
			this.btn_确定.Location = new Point(299, 330);
			this.btn_确定.Name = "btn_确定";
			this.btn_确定.Size = new Size(107, 30);
			this.btn_确定.TabIndex = 2;
			this.btn_确定.Text = "确定";
			this.btn_确定.UseVisualStyleBackColor = true;
			this.btn_确定.Click += new EventHandler(this.btn_确定_Click);
			// 
			// label2
			// 
			this.label2.Anchor = AnchorStyles.Top;
			this.label2.AutoSize = true;
			this.label2.Font = new Font("宋体", 15f, FontStyle.Bold, GraphicsUnit.Point, (byte)134);
			this.label2.Location = new Point(194, 9);
			this.label2.Name = "label2";
			this.label2.Size = new Size(135, 20);
			this.label2.TabIndex = 80;
			this.label2.Text = "账号服务设置";
			// 
			// tab_单或多账号
			// 
			this.tab_单或多账号.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.tab_单或多账号.Controls.Add(this.tabPage_单账号设置);
			this.tab_单或多账号.Location = new Point(5, 46);
			this.tab_单或多账号.Name = "tab_单或多账号";
			this.tab_单或多账号.SelectedIndex = 0;
			this.tab_单或多账号.Size = new Size(514, 278);
			this.tab_单或多账号.TabIndex = 81;
			// 
			// tabPage_单账号设置
			// 
			this.tabPage_单账号设置.Controls.Add(this.txt_新海账号);
			this.tabPage_单账号设置.Controls.Add(this.btn_测试);
			this.tabPage_单账号设置.Controls.Add(this.txt_新海密码);
			this.tabPage_单账号设置.Controls.Add(this.label4);
			this.tabPage_单账号设置.Controls.Add(this.txt_账号测试);
			this.tabPage_单账号设置.Controls.Add(this.label3);
			this.tabPage_单账号设置.Controls.Add(this.label12);
			this.tabPage_单账号设置.Location = new Point(4, 24);
			this.tabPage_单账号设置.Name = "tabPage_单账号设置";
			this.tabPage_单账号设置.Padding = new Padding(3);
			this.tabPage_单账号设置.Size = new Size(506, 250);
			this.tabPage_单账号设置.TabIndex = 0;
			this.tabPage_单账号设置.Text = "单账号设置";
			this.tabPage_单账号设置.UseVisualStyleBackColor = true;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.BackColor = Color.Transparent;
			this.label1.Location = new Point(6, 338);
			this.label1.Name = "label1";
			this.label1.Size = new Size(77, 14);
			this.label1.TabIndex = 48;
			this.label1.Text = "IP获取方式：";
			// 
			// cb_IP获取方式
			// 
			this.cb_IP获取方式.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cb_IP获取方式.FormattingEnabled = true;
			this.cb_IP获取方式.Items.AddRange(new object[] {
				"方式1",
				"方式2",
				"方式3",
				"方式4"});
			this.cb_IP获取方式.Location = new Point(85, 335);
			this.cb_IP获取方式.Name = "cb_IP获取方式";
			this.cb_IP获取方式.Size = new Size(121, 22);
			this.cb_IP获取方式.TabIndex = 82;
			// 
			// FrmEdit_新海账号服务
			// 
			this.CancelButton = this.btn_取消;
			this.ClientSize = new Size(523, 372);
			this.Controls.Add(this.cb_IP获取方式);
			this.Controls.Add(this.tab_单或多账号);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.btn_取消);
			this.Controls.Add(this.btn_确定);
			this.Controls.Add(this.label1);
			this.Font = new Font("宋体", 10.5f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
			this.MinimizeBox = false;
			this.Name = "FrmEdit_新海账号服务";
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Load += new EventHandler(this.FrmEdit_新海账号服务_Load);
			this.tab_单或多账号.ResumeLayout(false);
			this.tabPage_单账号设置.ResumeLayout(false);
			this.tabPage_单账号设置.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
