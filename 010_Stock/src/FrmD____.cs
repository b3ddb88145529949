/*
 * Changes the password held in Frame.global_Set: the OK handler checks the old entry, requires
 * both new entries to match, then assigns and saves it through SaveAll_LocalSetting.
 */
using System;
using System.Windows.Forms;

namespace Stock 
{
    public partial class FrmD_改密码 : Frame.FrmBaseDialog 
    {
        public FrmD_改密码()
        {
            InitializeComponent();
        }

        private void btn_Ok_Click(object sender, EventArgs e)
        {
            if (this.txt_原密码.Text != Frame.global_Set.str_弹出钱箱密码)
            {
                MessageBox.Show("你输入的原来的密码有误。");
                // A wrong old password closes the dialog, whereas a mismatch below returns with it
                // still open for another try.
                this.Close();
                return;
            }
            if (this.txt_新密码1.Text != this.txt_新密码2.Text)
            {
                MessageBox.Show("你输入的两次密码不相同。");
                return;
            }
            Frame.global_Set.str_弹出钱箱密码 = this.txt_新密码1.Text;
            Frame.global_Set.SaveAll_LocalSetting();
            MessageBox.Show("密码修改成功。");
            this.Close();
        }
    }
}
