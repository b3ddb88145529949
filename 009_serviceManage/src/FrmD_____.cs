/*
 * A dialog for entering or editing a card number and password and for choosing a target database
 * from the local server. A login test checks the card number and password. Only a test with no
 * error message enables OK again after either field is edited. On OK, the inputs are checked and
 * the chosen database name is stored in a public field for the caller to read. The database list
 * is loaded on demand through a shared connection to the server's master database.
 */
using System;
using System.Data;
using System.Windows.Forms;
using service_Manage.Database;
using service_Manage.com.norvovan.www;

namespace service_Manage
{
    public partial class FrmD_编辑卡号 : Form
    {
        /// <summary>
        /// Holds the selected database name. A successful OK writes it, and the refresh handler
        /// uses it to preselect a database, falling back to the global default when it is empty.
        /// </summary>
        public string _str_数据库名称;
        public FrmD_编辑卡号()
        {
            this._str_数据库名称 = "";
            this.InitializeComponent();
        }
        /// <summary>
        /// A card-number box that is already filled when the form loads means an existing entry is
        /// being edited.
        /// </summary>
        private void FrmD_编辑卡号_Load(object sender, EventArgs e)
        {
            if (this.txt_新海卡号.Text != "")
            {
                this.lb_Caption.Text = "编辑卡号";
            }
            else
            {
                this.lb_Caption.Text = "添加卡号";
            }
        }
        /// <summary>
        /// The OK button carries DialogResult.OK, so the dialog closes unless a failed check resets
        /// the result to None.
        /// </summary>
        private void btn_确定_Click(object sender, EventArgs e)
        {
            if (((string)this.txt_新海卡号.Text.Trim()).Length < 4)
            {
                MessageBox.Show("卡号至少4位，密码至少3位");
                this.DialogResult = DialogResult.None;
            }
            else if (((string)this.txt_新海密码.Text.Trim()).Length < 3)
            {
                MessageBox.Show("卡号至少4位，密码至少3位");
                this.DialogResult = DialogResult.None;
            }
            else if (this.txt_新海卡号.Text.Contains("'") ==true)
            {
                MessageBox.Show("卡号中不能包含单引号");
                this.DialogResult = DialogResult.None;
            }
            else if (this.cb_数据库名称.DataSource == null)
            {
                MessageBox.Show("数据库未打开或没有此数据库");
                this.DialogResult = DialogResult.None;
            }
            else if (((string)this.cb_数据库名称.Text.Trim()) == "")
            {
                MessageBox.Show("数据库未打开或没有此数据库");
                this.DialogResult = DialogResult.None;
            }
            else
            {
                _str_数据库名称 = (string)this.cb_数据库名称.Text;
            }

        }

        /// <summary>
        /// The service call reports failure through its ref argument, so any non-empty text there
        /// means the login failed and OK stays disabled.
        /// </summary>
        private void btn_测试_Click(object sender, EventArgs e)
        {
            string ftp;
            this.txt_卡号测试.Text = "登录测试:";
            this.txt_卡号测试.Refresh();
            ftp = "";
            os_CloudServer _serve = Class_云备份功能函数.GetFtp信息By_卡号密码(this.txt_新海卡号.Text, this.txt_新海密码.Text, ref ftp);
            if (ftp != "")
            {
                this.txt_卡号测试.Text = this.txt_卡号测试.Text + "密码错误:" + ftp + "\r\n";
                return;
            }
            this.txt_卡号测试.Text = this.txt_卡号测试.Text + "验证通过";
            this.txt_卡号测试.Text = this.txt_卡号测试.Text + "\r\n";
            this.txt_卡号测试.Refresh();
            // The Refresh calls and short sleep let the progress text show before the box is
            // updated again.
            System.Threading.Thread.Sleep(100);
            if (_serve != null)
            {
                this.txt_卡号测试.Text = this.txt_卡号测试.Text + "登录成功:" + _serve.objs.Length + "项备份" + "\r\n";
            }
            this.btn_确定.Enabled = true;
        }

        /// <summary>
        /// Any edit to the card number or password invalidates the last test until it is run again.
        /// </summary>
        private void txt_新海卡号_TextChanged(object sender, EventArgs e)
        {
            this.btn_确定.Enabled = false;
        }

        private void txt_新海密码_TextChanged(object sender, EventArgs e)
        {
            this.btn_确定.Enabled = false;
        }

        private void btn_刷新数据库名称列表_Click(object sender, EventArgs e)
        {
            ConnectMsg _conMsg;
            DataSet _ds = null;
            string _strSql = "";
            // The old list is cleared up front, so the OK checks reject any refresh that fails
            // below.
            this.cb_数据库名称.DataSource = null;
            _conMsg = new ConnectMsg();
            _conMsg.sIniDataBase = "master";
            _conMsg.sLoginName = global_Set.sLoginName;
            _conMsg.sPassword = global_Set.sPassword;
            _conMsg.sServerName = "localhost";
            _conMsg.str_数据库实例名 = global_Set.str_实例名或端口号;
            // The shared connection is closed first so that IniConnect can reopen it against
            // master with these settings.
            if (base_db.dbFunction.DbConnect1 != null)
            {
                if (base_db.dbFunction.DbConnect1.State == System.Data.ConnectionState.Open)
                {
                    base_db.dbFunction.DbConnect1.Close();
                }
            }
            if (base_db.dbFunction.IniConnect(_conMsg) == false)
            {
                MessageBox.Show("连接出错或权限不足！");
                return;
            }
            _ds = null;
            _strSql = "select name from sysdatabases order by name";
            try
            {
                _ds = base_db.dbFunction.GetDataSet(_strSql);
            }
            catch
            {
                MessageBox.Show("连接出错或权限不足！");
                return;
            }
            if (_ds == null)
            {
                return;
            }
            this.cb_数据库名称.DataSource = _ds.Tables[0];
            this.cb_数据库名称.DisplayMember = "name";
            this.cb_数据库名称.ValueMember = "name";
            this.cb_数据库名称.SelectedIndex = 0;
            // For example, if the field is empty and the global default is a database named in the
            // list, that database is shown.
            if (this._str_数据库名称 != "")
            {
                this.cb_数据库名称.Text = this._str_数据库名称;
            }
            else
            {
                this.cb_数据库名称.Text = global_Set.sIniDataBase;
            }
        }
    }
}
