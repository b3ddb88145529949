/*
 * On OK, compares the typed text with Frame.global_Set.str_弹出钱箱密码: a match sets _is_密码正确 to true,
 * while a mismatch shows an error message and leaves the flag unchanged.
 */
using System;
using System.Windows.Forms;

namespace Stock
{
    public partial class FrmD_输入密码 : Frame.FrmBaseDialog
    {
        public bool _is_密码正确;

        public FrmD_输入密码()
        {
            InitializeComponent();
        }

        private void FrmD_输入密码_Load(object sender, EventArgs e)
        {
            txt_密码.Focus();
        }

        private void txt_密码_KeyDown(object sender, KeyEventArgs e)
        {
            // AcceptButton is set to null in InitializeComponent, so pressing Enter in the box is
            // routed to btn_Ok here.
            if (e.KeyCode == Keys.Enter)
                btn_Ok.PerformClick();
        }

        private void btn_Ok_Click(object sender, EventArgs e)
        {
            if (txt_密码.Text == Frame.global_Set.str_弹出钱箱密码)
            {
                _is_密码正确 = true;
                return;
            }

            MessageBox.Show("密码错误！");
        }
    }
}
