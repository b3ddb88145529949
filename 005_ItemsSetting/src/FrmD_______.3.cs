/*
 * Saves message text as a named value under a fixed registry key in HKEY_CURRENT_USER. The caller
 * sets str_短信内容 before showing the dialog. Load copies it into the editor and hooks the OK button.
 * Each failed check sets DialogResult to None so the dialog stays open for correction.
 */
using System;
using System.Windows.Forms;

namespace ItemsSetting
{
    public partial class FrmD_保存短信内容 : Frame.FrmBaseDialog
    {
        /// <summary>
        /// Read only in Load; edits made in the text box are not copied back here.
        /// </summary>
        public string str_短信内容;

        public FrmD_保存短信内容()
        {
            InitializeComponent();
        }

        private void FrmD_保存短信内容_Load(object sender, EventArgs e)
        {
            this.btn_Ok.Click += new EventHandler(this.btn_Ok_Click);
            this.txt_短信内容.Text = this.str_短信内容;
        }

        private void btn_Ok_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(this.txt_文件名.Text.Trim()))
            {
                MessageBox.Show("文件名不能为空。");
                this.txt_文件名.Focus();
                this.DialogResult = DialogResult.None;
                return;
            }
            if (string.IsNullOrEmpty(this.txt_短信内容.Text.Trim()))
            {
                MessageBox.Show("短信内容不能为空。");
                this.txt_文件名.Focus();
                this.DialogResult = DialogResult.None;
                return;
            }
            // The empty default makes a missing name read as "", so any non-empty stored value
            // counts as an existing name.
            string str = (string)Frame.CommonX.LoadReg("HKEY_CURRENT_USER", "Software\\LanveRo\\设备提醒", this.txt_文件名.Text, "");
            if (str != "")
            {
                MessageBox.Show(this.txt_文件名.Text + " 已存在。");
                this.DialogResult = DialogResult.None;
                return;
            }
            // The name is stored untrimmed, so surrounding spaces become part of the value name.
            if (!Frame.CommonX.SaveReg("HKEY_CURRENT_USER", "Software\\LanveRo\\设备提醒", this.txt_文件名.Text, this.txt_短信内容.Text))
            {
                MessageBox.Show("注册表写文件地址失败。");
                this.DialogResult = DialogResult.None;
                return;
            }
            MessageBox.Show("保存成功。");
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
