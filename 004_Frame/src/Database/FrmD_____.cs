/*
 * Dialog that collects a new password typed twice; _strName1 is set only when both entries match,
 * and the form then closes with DialogResult.OK.
 */
using System;
using System.Windows.Forms;

namespace Frame.Database
{
    public partial class FrmD_修改密码 : FrmBaseDialog
    {
        public FrmD_修改密码()
        {
            InitializeComponent();
        }
        public string _strName1;

        /// <summary>
        /// Blanks the hint label on load, so its designer text is never shown.
        /// </summary>
        private void FrmD_InputPath_Load(object sender, EventArgs e)
        {
            lb_提示信息.Text = "";
        }

        private void btn_Ok_Click(object sender, EventArgs e)
        {
            // Exact, case-sensitive comparison; two empty boxes count as matching and yield an
            // empty password.
            if (txt_Name1.Text != txt_Name2.Text)
            {
                MessageBox.Show("两次输入的密码不相同，请重新输入！");
                txt_Name1.Focus();
                return;
            }
            _strName1 = txt_Name1.Text;
            DialogResult = DialogResult.OK;
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
