/*
 * Edits the five database connection settings held in global_Set, tests them, and saves them. The
 * constructor lays out one label and text box per setting and fills each box from global_Set. The
 * confirm handler builds a ConnectMsg from the boxes and opens a connection with
 * DBConnect.IniConnect. Only when that succeeds does it copy the values back to global_Set, save
 * them with SaveAll_LocalSetting and close with DialogResult.OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using service_Manage.Database;

namespace service_Manage
{
    /// <summary>
    /// Sets the database server the backups run against (server, instance or ",port", login,
    /// password, database), tries the connection, and saves the settings.
    /// </summary>
    public class FrmD_数据库连接设置 : Form
    {
        private TextBox txt_服务器 = new TextBox();
        private TextBox txt_实例名或端口号 = new TextBox();
        private TextBox txt_登录名 = new TextBox();
        private TextBox txt_密码 = new TextBox();
        private TextBox txt_数据库 = new TextBox();
        private Button btn_确定 = new Button();
        private Button btn_取消 = new Button();

        public FrmD_数据库连接设置()
        {
            this.Text = "数据库连接设置";
            this.ClientSize = new Size(340, 230);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            // names, boxes and values are parallel arrays matched by index, so a new field must go
            // in at the same position in all three.
            string[] names = { "服务器", "实例名或端口号", "登录名", "密码", "数据库" };
            TextBox[] boxes = { txt_服务器, txt_实例名或端口号, txt_登录名, txt_密码, txt_数据库 };
            string[] values = { global_Set.sServerName, global_Set.str_实例名或端口号, global_Set.sLoginName, global_Set.sPassword, global_Set.sIniDataBase };
            for (int i = 0; i < boxes.Length; i++)
            {
                Label lb = new Label();
                // Rows step 33 pixels: the fifth row (i = 4) puts its box at y = 15 + 4 × 33 =
                // 147, clear of the buttons at y = 188.
                lb.SetBounds(10, 17 + i * 33, 100, 20);
                lb.Text = names[i];
                boxes[i].SetBounds(115, 15 + i * 33, 210, 23);
                boxes[i].Text = values[i];
                this.Controls.Add(lb);
                this.Controls.Add(boxes[i]);
            }
            txt_密码.PasswordChar = '*';
            btn_确定.SetBounds(150, 188, 80, 28);
            btn_确定.Text = "确  定";
            btn_取消.SetBounds(245, 188, 80, 28);
            btn_取消.Text = "取  消";
            btn_取消.DialogResult = DialogResult.Cancel;
            this.Controls.AddRange(new Control[] { btn_确定, btn_取消 });
            this.CancelButton = btn_取消;
            btn_确定.Click += new EventHandler(this.btn_确定_Click);
        }

        private void btn_确定_Click(object sender, EventArgs e)
        {
            ConnectMsg conMsg = new ConnectMsg();
            conMsg.sServerName = txt_服务器.Text.Trim();
            conMsg.str_数据库实例名 = txt_实例名或端口号.Text.Trim();
            conMsg.sLoginName = txt_登录名.Text.Trim();
            // The password is not trimmed, so leading or trailing spaces stay part of it.
            conMsg.sPassword = txt_密码.Text;
            conMsg.sIniDataBase = txt_数据库.Text.Trim();
            DBConnect db = new DBConnect();
            // On failure nothing in global_Set changes, and the dialog stays open showing
            // DBConnect's sErrMsg.
            if (!db.IniConnect(conMsg))
            {
                MessageBox.Show("连接出错或权限不足！" + db.sErrMsg);
                return;
            }
            db.DbConnect1.Close();
            global_Set.sServerName = conMsg.sServerName;
            global_Set.str_实例名或端口号 = conMsg.str_数据库实例名;
            global_Set.sLoginName = conMsg.sLoginName;
            global_Set.sPassword = conMsg.sPassword;
            global_Set.sIniDataBase = conMsg.sIniDataBase;
            // global_Set already holds the new values at this point, so a failed save leaves them
            // changed in memory while the dialog stays open.
            if (!global_Set.SaveAll_LocalSetting())
            {
                MessageBox.Show("保存设置失败！");
                return;
            }
            this.DialogResult = DialogResult.OK;
        }
    }
}
