// The customer dialog's controls (its designer code was not shipped): the customer's fields on the first tab, the
// extra-detail list with its buttons on the second.
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace Common
{
    public partial class FrmD_InputCustomer
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lb_顾客名称 = new Label(); this.txt_顾客名称 = new Frame.TextNumBox(); this.lb_拼音码 = new Label(); this.txt_拼音码 = new Frame.TextNumBox();
            this.lb_条码 = new Label(); this.txt_条码 = new Frame.TextNumBox(); this.lb_证件号码 = new Label(); this.txt_证件号码 = new Frame.TextNumBox();
            this.lb_顾客类型 = new Label(); this.cb_顾客类型 = new MyComboBox(); this.btn_顾客类型 = new ButtonX(); this.cb_选定价格 = new MyComboBox();
            this.售价 = new DevComponents.Editors.ComboItem(); this.参考售价1 = new DevComponents.Editors.ComboItem(); this.参考售价2 = new DevComponents.Editors.ComboItem(); this.参考售价3 = new DevComponents.Editors.ComboItem();
            this.lb_折扣 = new Label(); this.txt_折扣 = new Frame.MyControls.LableLine(); this.lb_积分 = new Label(); this.txt_积分 = new Frame.TextNumBox();
            this.lb_应收额 = new Label(); this.txt_应收额 = new Frame.TextNumBox(); this.lb_开户日期 = new Label(); this.dtp_开户日期 = new DevComponents.Editors.DateTimeAdv.DateTimeInput();
            this.lb_联系电话 = new Label(); this.txt_联系电话 = new Frame.TextNumBox(); this.lb_顾客地址 = new Label(); this.txt_顾客地址 = new Frame.TextNumBox();
            this.lb_顾客备注 = new Label(); this.txt_顾客备注 = new Frame.TextNumBox(); this.lb_Msg = new Label(); this.lb_所属区域 = new Label(); this.txt_所属区域 = new MyComboBox();
            this.txt_期初应收额 = new Frame.TextNumBox(); this.lb_期初应收额 = new Label(); this.chk_是否允许欠款 = new CheckBox(); this.chk_已停用 = new CheckBox();
            this.lb_默认顾客 = new Label(); this.label3 = new Label(); this.label2 = new Label(); this.btn_小资料 = new btn_SmallDoc();
            this.dgv_Main = new DevComponents.DotNetBar.Controls.DataGridViewX(); this.btn_删除 = new ButtonX(); this.btn_新增 = new ButtonX(); this.btn_修改 = new ButtonX();
            this.信息ID = new DataGridViewTextBoxColumn(); this.顾客ID = new DataGridViewTextBoxColumn(); this.名称 = new DataGridViewTextBoxColumn(); this.信息 = new DataGridViewTextBoxColumn();
            this.tabControl1 = new DevComponents.DotNetBar.TabControl(); this.tabControlPanel_顾客资料 = new TabControlPanel(); this.tabItem_顾客 = new TabItem();
            this.tabControlPanel_附加信息 = new TabControlPanel(); this.tabItem_附加信息 = new TabItem();
            this.txt_预收款 = new Frame.TextNumBox(); this.lb_预收款 = new Label(); this.txt_分类 = new Frame.MyControls.LableLine(); this.btn_分类 = new ButtonX(); this.lb_分类 = new Label();
            this.label4 = new Label(); this.label5 = new Label(); this.dtp_生日 = new DevComponents.Editors.DateTimeAdv.DateTimeInput(); this.btn_生成拼音码 = new ButtonX();
            this.txt_传真 = new Frame.TextNumBox(); this.label1 = new Label(); this.txt_联系电话2 = new Frame.TextNumBox(); this.label10 = new Label();
            this.txt_QQ = new Frame.TextNumBox(); this.label8 = new Label(); this.txt_Email = new Frame.TextNumBox(); this.label7 = new Label();
            this.label12 = new Label(); this.cb_默认业务员 = new MyComboBox(); this.label11 = new Label(); this.cb_默认付款方式 = new MyComboBox();
            this.txt_联系人 = new Frame.TextNumBox(); this.label9 = new Label(); this.txt_累计积分 = new Frame.TextNumBox(); this.label13 = new Label();
            this.txt_累计消费金额 = new Frame.TextNumBox(); this.label14 = new Label(); this.txt_欠款限额 = new Frame.TextNumBox(); this.label15 = new Label();
            this.chk_是否积分 = new CheckBox(); this.label16 = new Label(); this.txt_期初预收额 = new Frame.TextNumBox(); this.label6 = new Label();
            this.SuspendLayout();
            this.ClientSize = new System.Drawing.Size(640, 520);
            this.tabControl1.Dock = DockStyle.Fill;
            this.tabControl1.Name = "tabControl1";
            this.tabItem_顾客.Text = "顾客资料";
            this.tabItem_附加信息.Text = "附加信息";
            foreach (var t in new[] { new { P = this.tabControlPanel_顾客资料, I = this.tabItem_顾客, N = "顾客资料" }, new { P = this.tabControlPanel_附加信息, I = this.tabItem_附加信息, N = "附加信息" } })
            {
                t.P.Name = "tabControlPanel_" + t.N;
                t.P.Dock = DockStyle.Fill;
                t.I.Name = t.I == this.tabItem_顾客 ? "tabItem_顾客" : "tabItem_附加信息";
                t.I.AttachedControl = t.P;
                this.tabControl1.Controls.Add(t.P);
                this.tabControl1.Tabs.Add(t.I);
            }
            this.panel_Main.Controls.Add(this.tabControl1);
            this.tabControl1.BringToFront();

            Control p = this.tabControlPanel_顾客资料;
            object[,] rows = {
                { this.lb_顾客名称, "顾客名称", this.txt_顾客名称, "txt_顾客名称" }, { this.lb_拼音码, "拼音码", this.txt_拼音码, "txt_拼音码" },
                { this.lb_条码, "条码", this.txt_条码, "txt_条码" }, { this.lb_证件号码, "证件号码", this.txt_证件号码, "txt_证件号码" },
                { this.lb_顾客类型, "顾客类型", this.cb_顾客类型, "cb_顾客类型" }, { this.lb_折扣, "折扣", this.txt_折扣, "txt_折扣" },
                { this.lb_分类, "分类", this.txt_分类, "txt_分类" }, { this.lb_所属区域, "所属区域", this.txt_所属区域, "txt_所属区域" },
                { this.label9, "联系人", this.txt_联系人, "txt_联系人" }, { this.lb_联系电话, "联系电话", this.txt_联系电话, "txt_联系电话" },
                { this.label10, "联系电话2", this.txt_联系电话2, "txt_联系电话2" }, { this.label1, "传真", this.txt_传真, "txt_传真" },
                { this.label8, "QQ", this.txt_QQ, "txt_QQ" }, { this.label7, "Email", this.txt_Email, "txt_Email" },
                { this.lb_顾客地址, "地址", this.txt_顾客地址, "txt_顾客地址" }, { this.label4, "生日", this.dtp_生日, "dtp_生日" },
                { this.lb_开户日期, "开户日期", this.dtp_开户日期, "dtp_开户日期" }, { this.label12, "默认业务员", this.cb_默认业务员, "cb_默认业务员" },
                { this.label11, "默认付款方式", this.cb_默认付款方式, "cb_默认付款方式" }, { this.lb_期初应收额, "期初应收额", this.txt_期初应收额, "txt_期初应收额" },
                { this.label6, "期初预收额", this.txt_期初预收额, "txt_期初预收额" }, { this.lb_应收额, "应收额", this.txt_应收额, "txt_应收额" },
                { this.lb_预收款, "预收款", this.txt_预收款, "txt_预收款" }, { this.label15, "欠款限额", this.txt_欠款限额, "txt_欠款限额" },
                { this.lb_积分, "积分", this.txt_积分, "txt_积分" }, { this.label13, "累计积分", this.txt_累计积分, "txt_累计积分" },
                { this.label14, "累计消费金额", this.txt_累计消费金额, "txt_累计消费金额" }, { this.lb_顾客备注, "备注", this.txt_顾客备注, "txt_顾客备注" } };
            for (int i = 0; i < rows.GetLength(0); i++)
            {
                LayoutHelper.Caption(p, (Label)rows[i, 0], "caption" + i, (string)rows[i, 1], 4 + (i % 2) * 310, 8 + (i / 2) * 28, 90);
                LayoutHelper.Add(p, (Control)rows[i, 2], (string)rows[i, 3], 98 + (i % 2) * 310, 8 + (i / 2) * 28, 170);
            }
            this.txt_积分.ReadOnly = this.txt_应收额.ReadOnly = this.txt_预收款.ReadOnly = this.txt_累计积分.ReadOnly = this.txt_累计消费金额.ReadOnly = true;
            this.txt_期初应收额.Text = this.txt_期初预收额.Text = this.txt_预收款.Text = this.txt_欠款限额.Text = "0";
            this.dtp_开户日期.Value = System.DateTime.Today;
            this.txt_所属区域.ContentType = EnumContentType.SmallDoc;
            this.cb_默认业务员.ContentType = EnumContentType.职员;
            this.cb_顾客类型.DropDownStyle = ComboBoxStyle.DropDownList;
            LayoutHelper.Add(p, this.btn_顾客类型, "btn_顾客类型", 270, 120, 28, 23).Text = "…";
            LayoutHelper.Add(p, this.cb_选定价格, "cb_选定价格", 98, 120, 170).Visible = false;
            this.售价.Text = "售价"; this.参考售价1.Text = "参考售价1"; this.参考售价2.Text = "参考售价2"; this.参考售价3.Text = "参考售价3";
            this.cb_选定价格.Items.AddRange(new object[] { this.售价, this.参考售价1, this.参考售价2, this.参考售价3 });
            LayoutHelper.Add(p, this.btn_分类, "btn_分类", 270, 176, 28, 23).Text = "…";
            LayoutHelper.Add(p, this.btn_小资料, "btn_小资料", 580, 176, 28, 23);
            this.btn_小资料.Set_资料分类 = Small_Class.所属区域;
            this.btn_小资料.Set_绑定MyComboBox = this.txt_所属区域;
            LayoutHelper.Add(p, this.btn_生成拼音码, "btn_生成拼音码", 580, 8, 28, 23).Text = "拼";
            int y = 8 + 15 * 28;
            LayoutHelper.Add(p, this.chk_是否允许欠款, "chk_是否允许欠款", 98, y, 110).Text = "允许欠款";
            LayoutHelper.Add(p, this.chk_已停用, "chk_已停用", 210, y, 80).Text = "已停用";
            LayoutHelper.Add(p, this.chk_是否积分, "chk_是否积分", 294, y, 80).Text = "积分";
            LayoutHelper.Add(p, this.lb_默认顾客, "lb_默认顾客", 380, y, 100);
            LayoutHelper.Add(p, this.lb_Msg, "lb_Msg", 4, y + 26, 560).ForeColor = System.Drawing.Color.Red;
            foreach (Label l in new[] { this.label2, this.label3, this.label5, this.label16 })
                p.Controls.Add(l);

            Control q = this.tabControlPanel_附加信息;
            LayoutHelper.Add(q, this.btn_新增, "btn_新增", 6, 6, 70, 26).Text = "新增";
            LayoutHelper.Add(q, this.btn_修改, "btn_修改", 80, 6, 70, 26).Text = "修改";
            LayoutHelper.Add(q, this.btn_删除, "btn_删除", 154, 6, 70, 26).Text = "删除";
            LayoutHelper.Add(q, this.dgv_Main, "dgv_Main", 6, 38, 600, 340);
            this.dgv_Main.AutoGenerateColumns = false;
            this.dgv_Main.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgv_Main.Columns.AddRange(new DataGridViewColumn[] { LayoutHelper.Column(this.信息ID, "信息ID", "信息ID", 50, false),
                LayoutHelper.Column(this.顾客ID, "顾客ID", "顾客ID", 50, false), LayoutHelper.Column(this.名称, "名称", "名称", 150), LayoutHelper.Column(this.信息, "信息", "信息", 300) });

            this.btn_Ok.DialogResult = DialogResult.None;
            this.btn_Ok.Click += new System.EventHandler(this.btn_Ok_Click);
            this.btn_新增.Click += new System.EventHandler(this.btn_新增_Click);
            this.btn_修改.Click += new System.EventHandler(this.btn_修改_Click);
            this.btn_删除.Click += new System.EventHandler(this.btn_删除_Click);
            this.btn_分类.Click += new System.EventHandler(this.btn_分类_Click);
            this.btn_生成拼音码.Click += delegate { this.txt_拼音码.Text = Frame.My_数据转换.ShuRuMa(this.txt_顾客名称.Text).ToUpper(); };
            this.txt_顾客名称.Leave += new System.EventHandler(this.txt_名称_Leave);
            this.cb_顾客类型.SelectedIndexChanged += new System.EventHandler(this.cb_顾客类型_SelectedIndexChanged);
            this.Load += new System.EventHandler(this.FrmD_InputCustomer_Load);
            this.Name = "FrmD_InputCustomer";
            this.ResumeLayout(false);
        }
    }
}
