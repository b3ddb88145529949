/*
 * Reuses the card-number dialog to edit the cloud-backup card, password and database name from
 * global_Set; FormClosing writes the values back and saves them, but only when the dialog closes
 * with OK.
 */
using System;
using System.Windows.Forms;

namespace service_Manage
{
    /// <summary>
    /// The cloud-backup card settings: FrmD_编辑卡号 filled from the settings (card, password,
    /// database), whose confirmed values are saved back.
    /// </summary>
    public class FrmEdit_云备份服务 : FrmD_编辑卡号
    {
        public FrmEdit_云备份服务()
        {
            this.txt_新海卡号.Text = global_Set.Cloud_卡号;
            this.txt_新海密码.Text = global_Set.Cloud_密码;
            this._str_数据库名称 = global_Set.sIniDataBase;
            this.FormClosing += new FormClosingEventHandler(this.FrmEdit_云备份服务_FormClosing);
        }

        private void FrmEdit_云备份服务_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.DialogResult != DialogResult.OK)
                return;
            global_Set.Cloud_卡号 = this.txt_新海卡号.Text.Trim();
            global_Set.Cloud_密码 = this.txt_新海密码.Text.Trim();
            global_Set.sIniDataBase = this._str_数据库名称;
            if (!global_Set.SaveAll_LocalSetting())
            {
                MessageBox.Show("保存设置失败！");
                // Cancelling the close keeps the dialog open after a failed save, though
                // global_Set already holds the new values.
                e.Cancel = true;
            }
        }
    }
}
