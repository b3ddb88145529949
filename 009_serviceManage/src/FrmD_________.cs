/*
 * Lets the user replace the cloud security password held in global_Set.Cloud_用户安全密码. On load, the
 * current value is shown in a read-only box. Confirming checks that the new password is non-empty
 * and typed the same twice, then stores it and calls global_Set.SaveAll_LocalSetting. Pressing
 * Enter in the repeat box runs the same confirm path.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
 

namespace service_Manage
{
    public class FrmD_修改安全认证密码 : Form
    {
        private IContainer components;

        public Label lb_提示信息;

        private Label lb_Name2;

        private Label lb_Name1;

        private TextBox txt_Name1;

        private TextBox txt_Name2;

        private Button btn_取消;

        private Button btn_确定;

        private Label label1;

        private TextBox txt_原密码;

        private Label label2;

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
            lb_提示信息 = new Label();
            lb_Name2 = new Label();
            lb_Name1 = new Label();
            txt_Name1 = new TextBox();
            txt_Name2 = new TextBox();
            btn_取消 = new Button();
            btn_确定 = new Button();
            label1 = new Label();
            txt_原密码 = new TextBox();
            label2 = new Label();
            base.SuspendLayout();
            lb_提示信息.AutoSize = true;
            lb_提示信息.Font = new System.Drawing.Font("宋体", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            lb_提示信息.Location = new System.Drawing.Point(257, 71);
            lb_提示信息.Name = "lb_提示信息";
            lb_提示信息.Size = new System.Drawing.Size(89, 12);
            lb_提示信息.TabIndex = 10;
            lb_提示信息.Text = "用户名密码";
            lb_提示信息.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            lb_Name2.Location = new System.Drawing.Point(11, 125);
            lb_Name2.Name = "lb_Name2";
            lb_Name2.Size = new System.Drawing.Size(77, 19);
            lb_Name2.TabIndex = 9;
            lb_Name2.Text = "重复新密码";
            lb_Name2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            lb_Name1.Location = new System.Drawing.Point(11, 96);
            lb_Name1.Name = "lb_Name1";
            lb_Name1.Size = new System.Drawing.Size(77, 19);
            lb_Name1.TabIndex = 8;
            lb_Name1.Text = "设置新密码";
            lb_Name1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

            txt_Name1.Location = new System.Drawing.Point(94, 94);
            txt_Name1.Name = "txt_Name1";
            txt_Name1.PasswordChar = '*';
            txt_Name1.Size = new System.Drawing.Size(161, 21);
            txt_Name1.TabIndex = 0;
            txt_Name2.Location = new System.Drawing.Point(94, 121);
            txt_Name2.Name = "txt_Name2";
            txt_Name2.PasswordChar = '*';
            txt_Name2.Size = new System.Drawing.Size(161, 21);
            txt_Name2.TabIndex = 1;
            txt_Name2.KeyDown += new KeyEventHandler(txt_Name2_KeyDown);
            btn_取消.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btn_取消.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            btn_取消.Location = new System.Drawing.Point(252, 168);
            btn_取消.Name = "btn_取消";
            btn_取消.Size = new System.Drawing.Size(75, 23);
            btn_取消.TabIndex = 3;
            btn_取消.Text = "Esc-取消";
            btn_取消.UseVisualStyleBackColor = true;
            btn_取消.Click += new System.EventHandler(btn_取消_Click);
            btn_确定.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btn_确定.Location = new System.Drawing.Point(171, 168);
            btn_确定.Name = "btn_确定";
            btn_确定.Size = new System.Drawing.Size(75, 23);
            btn_确定.TabIndex = 2;
            btn_确定.Text = "确定";
            btn_确定.UseVisualStyleBackColor = true;
            btn_确定.Click += new System.EventHandler(btn_确定_Click);
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(83, 38);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(137, 12);
            label1.TabIndex = 11;
            label1.Text = "密码为四位数字或字母";
            txt_原密码.Location = new System.Drawing.Point(94, 67);
            txt_原密码.Name = "txt_原密码";
            txt_原密码.PasswordChar = '*';
            txt_原密码.ReadOnly = true;
            txt_原密码.Size = new System.Drawing.Size(161, 21);
            txt_原密码.TabIndex = 0;
            label2.Location = new System.Drawing.Point(11, 69);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(77, 19);
            label2.TabIndex = 8;
            label2.Text = "原安全认证码";
            label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

            AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.CancelButton = btn_取消;
            base.ClientSize = new System.Drawing.Size(348, 203);
            base.Controls.Add(label1);
            base.Controls.Add(btn_取消);
            base.Controls.Add(btn_确定);
            base.Controls.Add(txt_Name2);
            base.Controls.Add(txt_原密码);
            base.Controls.Add(txt_Name1);
            base.Controls.Add(lb_提示信息);
            base.Controls.Add(lb_Name2);
            base.Controls.Add(label2);
            base.Controls.Add(lb_Name1);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "FrmD_修改安全认证密码";
            base.StartPosition = FormStartPosition.CenterScreen;
            base.Text = "修改安全认证密码";
            base.Load += new System.EventHandler(FrmD_修改密码_Load);
            base.ResumeLayout(false);
            base.PerformLayout();
        }
        public FrmD_修改安全认证密码()
        {
            InitializeComponent();
        }

        private void FrmD_修改密码_Load(object sender, System.EventArgs e)
        {
            txt_原密码.Text = global_Set.Cloud_用户安全密码;
        }

        private void btn_确定_Click(object sender, System.EventArgs e)
        {
            // Whitespace-only input counts as empty, so "  " is rejected. The stored value is
            // still the untrimmed text, and the match test compares the raw texts.
            if ("" == txt_Name1.Text.Trim())
            {
                MessageBox.Show("密码不能为空!");
                txt_Name1.Focus();
            }
            else if (txt_Name1.Text != txt_Name2.Text)
            {
                MessageBox.Show("两次密码输入不一致!");
                txt_Name1.Focus();
            }
            else
            {
                global_Set.Cloud_用户安全密码 = txt_Name1.Text;

                // The dialog returns OK and closes only when saving reports success; otherwise it
                // stays open with the new value already assigned.
                if (global_Set.SaveAll_LocalSetting())
                {
                    DialogResult = DialogResult.OK;
                    Close();
                    return;
                }
                MessageBox.Show("密码修改错误！");
            }
        }

        private void btn_取消_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        private void txt_Name2_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // PerformClick reuses the full validation in btn_确定_Click.
                btn_确定.PerformClick();
            }
        }
    }
}
