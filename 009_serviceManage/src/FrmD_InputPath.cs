/*
 * A modal prompt for one masked text value: the caller sets _InputType before showing it, the Load
 * handler turns that value into the caption and the label, and the OK button or Enter copies the
 * typed text into _retrun_Value before the dialog closes with DialogResult.OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace service_Manage
{
    /// <summary>
    /// Asks for one password (the login password, or an archive's password for "ExtractRar");
    /// the text typed is handed back in _retrun_Value.
    /// </summary>
    public class FrmD_InputPath : Form
    {
        /// <summary>
        /// Read only when the form loads, so setting it after construction but before ShowDialog is
        /// enough; "ExtractRar" is shown as 解压密码, and any other value, "" included, is shown as it
        /// stands.
        /// </summary>
        public string _InputType = "";
        /// <summary>
        /// Cancel or Esc never touches it, so it then keeps "" or whatever the caller put in it.
        /// </summary>
        public string _retrun_Value = "";

        private Label lb_Name = new Label();
        private TextBox txt_Name = new TextBox();
        private Button btn_确定 = new Button();
        private Button btn_取消 = new Button();

        public FrmD_InputPath()
        {
            this.ClientSize = new Size(340, 110);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            lb_Name.SetBounds(10, 22, 90, 20);
            lb_Name.TextAlign = ContentAlignment.MiddleRight;
            txt_Name.SetBounds(105, 20, 220, 23);
            txt_Name.PasswordChar = '*';
            btn_确定.SetBounds(150, 65, 80, 28);
            btn_确定.Text = "确  定";
            btn_确定.DialogResult = DialogResult.OK;
            btn_取消.SetBounds(245, 65, 80, 28);
            btn_取消.Text = "取  消";
            btn_取消.DialogResult = DialogResult.Cancel;
            this.Controls.AddRange(new Control[] { lb_Name, txt_Name, btn_确定, btn_取消 });
            this.AcceptButton = btn_确定;
            this.CancelButton = btn_取消;
            this.Load += new EventHandler(this.FrmD_InputPath_Load);
            btn_确定.Click += new EventHandler(this.btn_确定_Click);
        }

        private void FrmD_InputPath_Load(object sender, EventArgs e)
        {
            this.Text = _InputType == "ExtractRar" ? "解压密码" : _InputType;
            lb_Name.Text = this.Text;
        }

        private void btn_确定_Click(object sender, EventArgs e)
        {
            _retrun_Value = txt_Name.Text;
        }
    }
}
