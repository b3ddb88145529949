/*
 * Collects a new password typed twice into masked boxes and returns it only when both entries
 * match. The confirm handler compares them, warns and stays open on a mismatch, and otherwise
 * stores the text in _strName1 and closes with DialogResult.OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace service_Manage
{
    /// <summary>Takes the new login password twice; it is handed back in _strName1.</summary>
    public class FrmD_修改登录密码 : Form
    {
        /// <summary>
        /// Stays "" when the dialog is cancelled or closed some other way.
        /// </summary>
        public string _strName1 = "";

        private Label lb_Name1 = new Label();
        private Label lb_Name2 = new Label();
        private TextBox txt_Name1 = new TextBox();
        private TextBox txt_Name2 = new TextBox();
        /// <summary>
        /// This button has no DialogResult of its own and the form has no AcceptButton, so only its
        /// handler closes the dialog with OK, and Enter does not confirm.
        /// </summary>
        private Button btn_确定 = new Button();
        private Button btn_取消 = new Button();

        public FrmD_修改登录密码()
        {
            this.Text = "修改登录密码";
            this.ClientSize = new Size(340, 140);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            lb_Name1.SetBounds(10, 22, 90, 20);
            lb_Name1.Text = "设置新密码";
            lb_Name2.SetBounds(10, 55, 90, 20);
            lb_Name2.Text = "重复新密码";
            txt_Name1.SetBounds(105, 20, 220, 23);
            txt_Name1.PasswordChar = '*';
            txt_Name2.SetBounds(105, 53, 220, 23);
            txt_Name2.PasswordChar = '*';
            btn_确定.SetBounds(150, 97, 80, 28);
            btn_确定.Text = "确  定";
            btn_取消.SetBounds(245, 97, 80, 28);
            btn_取消.Text = "取  消";
            btn_取消.DialogResult = DialogResult.Cancel;
            this.Controls.AddRange(new Control[] { lb_Name1, lb_Name2, txt_Name1, txt_Name2, btn_确定, btn_取消 });
            this.CancelButton = btn_取消;
            btn_确定.Click += new EventHandler(this.btn_确定_Click);
        }

        private void btn_确定_Click(object sender, EventArgs e)
        {
            // The comparison is exact and case-sensitive, with no trimming: "abc " and "abc"
            // differ, while two empty boxes match and "" is returned as the new password.
            if (txt_Name1.Text != txt_Name2.Text)
            {
                MessageBox.Show("两次输入的新密码不一致");
                return;
            }
            _strName1 = txt_Name1.Text;
            this.DialogResult = DialogResult.OK;
        }
    }
}
