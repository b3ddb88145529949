// Written for the gap: the program had no log-in window (MainForm reads the logged-in operator from
// global_Set.sNowOperatorID / sNowOperatorName, his rights from biz_Right.os_NowOperatorRights, and the account set
// from global_Set.sIniDataBase, and nothing set them). It asks for just those: operator, password, account set.
using System;
using System.Drawing;
using System.Windows.Forms;
using Frame;
using Frame.Database;
using Parameters;

namespace MainSpace
{
    /// <summary>
    /// A modal dialog that closes with DialogResult.OK only after Do_登录 succeeds; the caller uses
    /// that result to decide whether to go on.
    /// </summary>
    public class Frm_Login : Form
    {
        private Label lb_操作员;
        private Label lb_密码;
        private Label lb_帐套;
        public TextBox txt_操作员;
        public TextBox txt_密码;
        public TextBox txt_帐套;
        private Button btn_Ok;
        private Button btn_Cancel;

        public Frm_Login()
        {
            InitializeComponent();
            // These boxes are filled after InitializeComponent creates them, so the last operator
            // and the current account set show as defaults.
            txt_操作员.Text = global_Set.lastOperator;
            txt_帐套.Text = global_Set.sIniDataBase;
        }

        /// <summary>
        /// Logs the operator in (by input code or name) with his password, stored as SymmetryCrypt.MD5_Encrypt of the
        /// text as Frm_ChangePassword and the screen lock compare it. Returns "" when logged in, else why not.
        /// </summary>
        public static string Do_登录(string str_操作员, string str_密码)
        {
            os_Operator os = biz_Operator.QueryAll();
            o_Operator op = null;
            // Operators are matched by input code or by name against the trimmed text. The first
            // match in QueryAll's order wins, and a null list falls through to the not-found
            // message.
            for (int i = 0; os != null && i < os.objs.Length; i++)
            {
                if (os.objs[i].输入码 == str_操作员.Trim() || os.objs[i].姓名 == str_操作员.Trim())
                {
                    op = os.objs[i];
                    break;
                }
            }
            if (op == null)
                return "没有此操作员：" + str_操作员;
            // Only "1" or "True" (in any case) counts as disabled; any other value, null included,
            // lets the operator through.
            if (op.是否停用 == "1" || string.Equals(op.是否停用, "True", StringComparison.OrdinalIgnoreCase))
                return "此操作员已停用：" + str_操作员;
            // The password is hashed exactly as typed, untrimmed, unlike the operator text.
            if (SymmetryCrypt.MD5_Encrypt(str_密码) != op.密码)
                return "密码错误";

            // The globals change only after every check has passed, so a failed attempt leaves the
            // previous operator's settings in place.
            global_Set.sNowOperatorID = op.操作员ID.ToString();
            global_Set.sNowOperatorName = op.姓名;
            global_Set.lastOperator = op.输入码;
            私有变量.当前用户 = op;
            //无权限的操作员持有空的权限集（窗口按此判断各项权限）
            biz_Right.os_NowOperatorRights = biz_Right.QueryAllByOperator(global_Set.sNowOperatorID) ?? new os_Right();
            return "";
        }

        private void btn_Ok_Click(object sender, EventArgs e)
        {
            //更换帐套：连接所选帐套的数据库，并保存为本机设置
            string str_帐套 = txt_帐套.Text.Trim();
            // The account set switches only when the entry differs from the current one. On a
            // failed connection the old set is reconnected and no login is tried. A successful
            // switch is saved before the password check, so it stays even if the login then fails.
            if (str_帐套 != "" && str_帐套 != global_Set.sIniDataBase)
            {
                if (!base_db.changeDatabase(str_帐套))
                {
                    MessageBox.Show("帐套连接失败：" + base_db.dbFunction.sErrMsg);
                    base_db.changeDatabase(global_Set.sIniDataBase);
                    return;
                }
                global_Set.sIniDataBase = str_帐套;
                global_Set.SaveAll_LocalSetting();
            }

            string s_msg = Do_登录(txt_操作员.Text, txt_密码.Text);
            if (s_msg != "")
            {
                MessageBox.Show(s_msg);
                txt_密码.Text = "";
                txt_密码.Focus();
                return;
            }
            this.DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.lb_操作员 = new Label();
            this.lb_密码 = new Label();
            this.lb_帐套 = new Label();
            this.txt_操作员 = new TextBox();
            this.txt_密码 = new TextBox();
            this.txt_帐套 = new TextBox();
            this.btn_Ok = new Button();
            this.btn_Cancel = new Button();
            this.SuspendLayout();
            Label[] labels = { this.lb_操作员, this.lb_密码, this.lb_帐套 };
            TextBox[] boxes = { this.txt_操作员, this.txt_密码, this.txt_帐套 };
            string[] texts = { "操作员", "密码", "帐套" };
            for (int i = 0; i < 3; i++)
            {
                labels[i].Text = texts[i];
                labels[i].Location = new Point(24, 26 + i * 36);
                labels[i].Size = new Size(64, 22);
                boxes[i].Location = new Point(92, 24 + i * 36);
                boxes[i].Size = new Size(180, 22);
                boxes[i].Name = "txt_" + texts[i];
                this.Controls.Add(labels[i]);
                this.Controls.Add(boxes[i]);
            }
            this.txt_密码.PasswordChar = '*';
            this.btn_Ok.Text = "登录";
            this.btn_Ok.Location = new Point(92, 140);
            this.btn_Ok.Size = new Size(84, 28);
            this.btn_Ok.Click += new EventHandler(this.btn_Ok_Click);
            this.btn_Cancel.Text = "取消";
            this.btn_Cancel.Location = new Point(188, 140);
            this.btn_Cancel.Size = new Size(84, 28);
            this.btn_Cancel.DialogResult = DialogResult.Cancel;
            this.Controls.Add(this.btn_Ok);
            this.Controls.Add(this.btn_Cancel);
            this.AcceptButton = this.btn_Ok;
            this.CancelButton = this.btn_Cancel;
            this.ClientSize = new Size(300, 190);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Frm_Login";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "登录";
            this.ResumeLayout(false);
        }
    }
}
