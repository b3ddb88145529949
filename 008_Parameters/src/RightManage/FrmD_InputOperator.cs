using System;
using System.Windows.Forms;
using Frame;
using Parameters;

namespace RightManage
{
    /// <summary>
    /// 操作员录入: FrmQ_Operator opens it to add an operator (_oOperator null, or a record to copy)
    /// or to change one (_oOperator from Query_oByID). OK saves through biz_Operator; the password
    /// is kept as its MD5 text, as Frm_ChangePassword and the screen lock compare it.
    /// </summary>
    public class FrmD_InputOperator : FrmBaseDialog
    {
        public o_Operator _oOperator;
        public string _strOperatorType;
        private bool _isNew;

        private Label lb_姓名, lb_输入码, lb_密码, lb_性别, lb_联系方式, lb_备注;
        private TextBox txt_姓名, txt_输入码, txt_密码, txt_联系方式, txt_备注;
        private ComboBox cb_性别;
        private CheckBox chk_是否停用;

        public FrmD_InputOperator()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            lb_姓名 = new Label(); lb_输入码 = new Label(); lb_密码 = new Label();
            lb_性别 = new Label(); lb_联系方式 = new Label(); lb_备注 = new Label();
            txt_姓名 = new TextBox(); txt_输入码 = new TextBox(); txt_密码 = new TextBox();
            txt_联系方式 = new TextBox(); txt_备注 = new TextBox();
            cb_性别 = new ComboBox(); chk_是否停用 = new CheckBox();
            Label[] labels = { lb_姓名, lb_输入码, lb_密码, lb_性别, lb_联系方式, lb_备注 };
            string[] texts = { "姓名", "输入码", "密码", "性别", "联系方式", "备注" };
            Control[] edits = { txt_姓名, txt_输入码, txt_密码, cb_性别, txt_联系方式, txt_备注 };
            for (int i = 0; i < labels.Length; i++)
            {
                labels[i].Text = texts[i];
                labels[i].Location = new System.Drawing.Point(30, 14 + i * 32);
                labels[i].Size = new System.Drawing.Size(80, 22);
                edits[i].Name = "txt_" + texts[i];
                edits[i].Location = new System.Drawing.Point(115, 12 + i * 32);
                edits[i].Size = new System.Drawing.Size(220, 22);
                panel_Main.Controls.Add(labels[i]);
                panel_Main.Controls.Add(edits[i]);
            }
            txt_密码.PasswordChar = '*';
            cb_性别.DropDownStyle = ComboBoxStyle.DropDownList;
            cb_性别.Items.AddRange(new object[] { "", "男", "女" });
            chk_是否停用.Text = "停用";
            chk_是否停用.Location = new System.Drawing.Point(115, 12 + 6 * 32);
            panel_Main.Controls.Add(chk_是否停用);
            lb_Caption.Text = "操作员";
            ClientSize = new System.Drawing.Size(400, 330);
            btn_Ok.Click += new EventHandler(btn_Ok_Click);
            Load += new EventHandler(FrmD_InputOperator_Load);
        }

        private void FrmD_InputOperator_Load(object sender, EventArgs e)
        {
            // A record handed in for a copy-add has no ID of its own yet (FrmQ_Operator passes
            // it the same way as for a change), so only an ID above 0 means a change.
            _isNew = _oOperator == null || _oOperator.操作员ID <= 0;
            if (_oOperator == null) return;
            txt_姓名.Text = _oOperator.姓名;
            txt_输入码.Text = _oOperator.输入码;
            cb_性别.SelectedItem = _oOperator.性别;
            txt_联系方式.Text = _oOperator.联系方式;
            txt_备注.Text = _oOperator.备注;
            chk_是否停用.Checked = _oOperator.是否停用 == "1" || _oOperator.是否停用 == "True";
        }

        private void btn_Ok_Click(object sender, EventArgs e)
        {
            if (txt_姓名.Text.Trim() == "")
            {
                MessageBox.Show("请输入姓名!");
                DialogResult = DialogResult.None;
                return;
            }
            o_Operator o = _oOperator ?? new o_Operator();
            o.姓名 = txt_姓名.Text.Trim();
            o.输入码 = txt_输入码.Text.Trim();
            o.性别 = cb_性别.Text;
            o.联系方式 = txt_联系方式.Text.Trim();
            o.备注 = txt_备注.Text.Trim();
            o.是否停用 = chk_是否停用.Checked ? "1" : "0";
            // An empty box keeps the stored password when changing a record.
            if (txt_密码.Text != "") o.密码 = SymmetryCrypt.MD5_Encrypt(txt_密码.Text);
            bool ok = _isNew ? biz_Operator.Add(o) : biz_Operator.Modify(o);
            if (!ok)
            {
                MessageBox.Show("保存操作员失败!");
                DialogResult = DialogResult.None;
            }
        }
    }
}
