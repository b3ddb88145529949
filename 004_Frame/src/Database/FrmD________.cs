/*
 * Lets the user edit two file paths: the caller sets the two public fields, Load shows them in the
 * text boxes, and OK copies the edited text back only when both folders exist.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace Frame.Database
{
    public partial class FrmD_数据库文件路径 : FrmBaseDialog
    {
        public FrmD_数据库文件路径()
        {
            InitializeComponent();
        }

        public string _str_数据文件路径;
        public string _str_日志文件路径;

        private void FrmD_InputPath_Load(object sender, EventArgs e)
        {
            this.lb_提示信息.Text = "";
            this.txt_数据文件路径.Text = this._str_数据文件路径;
            this.txt_日志文件路径.Text = this._str_日志文件路径;
        }

        private void btn_Ok_Click(object sender, EventArgs e)
        {
            string path = "";
            int index = this.txt_数据文件路径.Text.LastIndexOf("\\");
            // The folder is the text before the last backslash, e.g. D:\data\a.mdf gives D:\data;
            // with no backslash it is empty and Directory.Exists rejects it.
            if (!Directory.Exists(path = index < 0 ? "" : this.txt_数据文件路径.Text.Substring(0, index)))
            {
                MessageBox.Show("数据文件路径有问题");
                // None keeps the dialog open so the path can be corrected.
                this.DialogResult = DialogResult.None;
                return;
            }

            index = this.txt_日志文件路径.Text.LastIndexOf("\\");
            if (!Directory.Exists(path = index < 0 ? "" : this.txt_日志文件路径.Text.Substring(0, index)))
            {
                MessageBox.Show("日志文件路径有问题");
                this.DialogResult = DialogResult.None;
                return;
            }

            // Reached only after both checks pass, so a rejected entry leaves the fields
            // unchanged.
            this._str_数据文件路径 = this.txt_数据文件路径.Text;
            this._str_日志文件路径 = this.txt_日志文件路径.Text;

            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
