// The supplier dialog's controls (its designer code was not shipped): the supplier's fields on the first tab, the
// extra-detail list with its buttons on the second.
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace Common
{
    public partial class FrmD_InputSupplier
    {
        private void InitializeComponent()
        {
            this.lb_Msg = new Label(); this.txt_拼音码 = new Frame.TextNumBox(); this.lb_拼音码 = new Label(); this.lb_名称 = new Label();
            this.txt_名称 = new Frame.TextNumBox(); this.lb_地址 = new Label(); this.txt_地址 = new Frame.TextNumBox(); this.lb_联系人 = new Label();
            this.txt_联系人 = new Frame.TextNumBox(); this.lb_联系电话 = new Label(); this.txt_联系电话 = new Frame.TextNumBox();
            this.txt_供应商备注 = new Frame.TextNumBox(); this.lb_供应商备注 = new Label(); this.lb_应付额 = new Label(); this.txt_应付额 = new Frame.TextNumBox();
            this.lb_期初应付额 = new Label(); this.txt_期初应付额 = new Frame.TextNumBox(); this.chk_已停用 = new CheckBox(); this.chk_默认供应商 = new CheckBox();
            this.label1 = new Label(); this.txt_供应商分类 = new MyComboBox(); this.label3 = new Label(); this.label2 = new Label(); this.btn_小资料 = new btn_SmallDoc();
            this.txt_税号 = new Frame.TextNumBox(); this.txt_帐号 = new Frame.TextNumBox(); this.label5 = new Label(); this.label4 = new Label();
            this.tabControl1 = new DevComponents.DotNetBar.TabControl(); this.tabControlPanel_供应商资料 = new TabControlPanel(); this.tabItem_供应商资料 = new TabItem();
            this.tabControlPanel_附加信息 = new TabControlPanel(); this.tabItem_附加信息 = new TabItem();
            this.dgv_Main = new DevComponents.DotNetBar.Controls.DataGridViewX(); this.btn_删除 = new ButtonX(); this.btn_修改 = new ButtonX(); this.btn_新增 = new ButtonX();
            this.信息ID = new DataGridViewTextBoxColumn(); this.供应商ID = new DataGridViewTextBoxColumn(); this.名称 = new DataGridViewTextBoxColumn(); this.信息 = new DataGridViewTextBoxColumn();
            this.lb_预付款 = new Label(); this.txt_预付款 = new Frame.TextNumBox(); this.label6 = new Label(); this.label7 = new Label(); this.btn_生成拼音码 = new ButtonX();
            this.cb_默认付款方式 = new MyComboBox(); this.label8 = new Label(); this.txt_联系电话2 = new Frame.TextNumBox(); this.label9 = new Label(); this.label10 = new Label();
            this.txt_采购折扣 = new Frame.TextNumBox(); this.label11 = new Label(); this.txt_期初预付额 = new Frame.TextNumBox(); this.label12 = new Label(); this.label13 = new Label(); this.label14 = new Label();
            this.SuspendLayout();
            this.ClientSize = new System.Drawing.Size(620, 470);
            this.tabControl1.Dock = DockStyle.Fill;
            this.tabControl1.Name = "tabControl1";
            this.tabItem_供应商资料.Text = "供应商资料";
            this.tabItem_附加信息.Text = "附加信息";
            foreach (var t in new[] { new { P = this.tabControlPanel_供应商资料, I = this.tabItem_供应商资料, N = "供应商资料" }, new { P = this.tabControlPanel_附加信息, I = this.tabItem_附加信息, N = "附加信息" } })
            {
                t.P.Name = "tabControlPanel_" + t.N;
                t.P.Dock = DockStyle.Fill;
                t.I.Name = "tabItem_" + t.N;
                t.I.AttachedControl = t.P;
                this.tabControl1.Controls.Add(t.P);
                this.tabControl1.Tabs.Add(t.I);
            }
            this.panel_Main.Controls.Add(this.tabControl1);
            this.tabControl1.BringToFront();

            Control p = this.tabControlPanel_供应商资料;
            object[,] rows = {
                { this.lb_名称, "名称", this.txt_名称, "txt_名称" }, { this.lb_拼音码, "拼音码", this.txt_拼音码, "txt_拼音码" },
                { this.label1, "供应商分类", this.txt_供应商分类, "txt_供应商分类" }, { this.lb_联系人, "联系人", this.txt_联系人, "txt_联系人" },
                { this.lb_联系电话, "联系电话", this.txt_联系电话, "txt_联系电话" }, { this.label9, "联系电话2", this.txt_联系电话2, "txt_联系电话2" },
                { this.lb_地址, "地址", this.txt_地址, "txt_地址" }, { this.label4, "账号", this.txt_帐号, "txt_帐号" },
                { this.label5, "税号", this.txt_税号, "txt_税号" }, { this.label8, "默认付款方式", this.cb_默认付款方式, "cb_默认付款方式" },
                { this.label10, "采购折扣(%)", this.txt_采购折扣, "txt_采购折扣" }, { this.lb_期初应付额, "期初应付额", this.txt_期初应付额, "txt_期初应付额" },
                { this.label11, "期初预付额", this.txt_期初预付额, "txt_期初预付额" }, { this.lb_应付额, "应付额", this.txt_应付额, "txt_应付额" },
                { this.lb_预付款, "预付款", this.txt_预付款, "txt_预付款" }, { this.lb_供应商备注, "备注", this.txt_供应商备注, "txt_供应商备注" } };
            for (int i = 0; i < rows.GetLength(0); i++)
            {
                LayoutHelper.Caption(p, (Label)rows[i, 0], "caption" + i, (string)rows[i, 1], 4 + (i % 2) * 300, 10 + (i / 2) * 30, 90);
                LayoutHelper.Add(p, (Control)rows[i, 2], (string)rows[i, 3], 98 + (i % 2) * 300, 10 + (i / 2) * 30, 180);
            }
            this.txt_应付额.ReadOnly = this.txt_预付款.ReadOnly = true;
            this.txt_采购折扣.Text = "100";
            this.txt_供应商分类.ContentType = EnumContentType.SmallDoc;
            LayoutHelper.Add(p, this.btn_小资料, "btn_小资料", 280, 40, 28, 23);
            this.btn_小资料.Set_资料分类 = Small_Class.供应商分类;
            this.btn_小资料.Set_绑定MyComboBox = this.txt_供应商分类;
            LayoutHelper.Add(p, this.btn_生成拼音码, "btn_生成拼音码", 580, 10, 28, 23).Text = "拼";
            LayoutHelper.Add(p, this.chk_已停用, "chk_已停用", 98, 256, 80).Text = "已停用";
            LayoutHelper.Add(p, this.chk_默认供应商, "chk_默认供应商", 190, 256, 100).Text = "默认供应商";
            LayoutHelper.Add(p, this.lb_Msg, "lb_Msg", 4, 290, 560).ForeColor = System.Drawing.Color.Red;
            foreach (Label l in new[] { this.label2, this.label3, this.label6, this.label7, this.label12, this.label13, this.label14 })
                p.Controls.Add(l);

            Control q = this.tabControlPanel_附加信息;
            LayoutHelper.Add(q, this.btn_新增, "btn_新增", 6, 6, 70, 26).Text = "新增";
            LayoutHelper.Add(q, this.btn_修改, "btn_修改", 80, 6, 70, 26).Text = "修改";
            LayoutHelper.Add(q, this.btn_删除, "btn_删除", 154, 6, 70, 26).Text = "删除";
            LayoutHelper.Add(q, this.dgv_Main, "dgv_Main", 6, 38, 590, 300);
            this.dgv_Main.AutoGenerateColumns = false;
            this.dgv_Main.AllowUserToAddRows = false;
            this.dgv_Main.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgv_Main.Columns.AddRange(new DataGridViewColumn[] { LayoutHelper.Column(this.信息ID, "信息ID", "信息ID", 50, false),
                LayoutHelper.Column(this.供应商ID, "供应商ID", "供应商ID", 50, false), LayoutHelper.Column(this.名称, "名称", "名称", 150), LayoutHelper.Column(this.信息, "信息", "信息", 300) });

            this.btn_Ok.DialogResult = DialogResult.None;
            this.btn_Ok.Click += new System.EventHandler(this.btn_Ok_Click);
            this.btn_新增.Click += new System.EventHandler(this.btn_新增_Click);
            this.btn_修改.Click += new System.EventHandler(this.btn_修改_Click);
            this.btn_删除.Click += new System.EventHandler(this.btn_删除_Click);
            this.btn_生成拼音码.Click += delegate { this.txt_拼音码.Text = Frame.My_数据转换.ShuRuMa(this.txt_名称.Text).ToUpper(); };
            this.Load += new System.EventHandler(this.FrmD_InputSupplier_Load);
            this.Name = "FrmD_InputSupplier";
            this.ResumeLayout(false);
        }
    }
}
