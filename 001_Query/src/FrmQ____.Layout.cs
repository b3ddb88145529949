// Layout of FrmQ_日报表 (daily report): the window declares its controls and columns (FrmQ____.cs) but has no
// InitializeComponent and no InitWindows (its Load calls it); this creates the controls, places them plainly in
// the base form's panel_Main, joins the handlers its pieces define and the net-profit chart report to its viewer;
// InitWindows fills the year/month lists ("2024年", "3月", as the pieces parse them) and the defaults.
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors;
using Frame;
using Frame.MyControls;
using Common;

namespace Query
{
    public partial class FrmQ_日报表
    {
        /// <summary>
        /// The year and month combo boxes are kept in _yearBoxes and _monthBoxes for InitWindows.
        /// Each tabControlPanel field is read back from a control's Parent, so it is set only after
        /// Lay.Fill has placed that control.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.gReport = new grproLib.GridppReport();
            this.tab_Main = Lay.C<DevComponents.DotNetBar.TabControl>("tab_Main");
            this.tab_报表 = new TabItem(); this.tab_月报表 = new TabItem(); this.tab_详细统计 = new TabItem();
            this.tab_前台收款统计 = new TabItem(); this.tab_净利润 = new TabItem();
            this.btn_打印预览日 = Lay.C<ButtonX>("btn_打印预览日", "打印预览"); this.btn_打印日 = Lay.C<ButtonX>("btn_打印日", "打印");
            this.btn_打印预览月 = Lay.C<ButtonX>("btn_打印预览月", "打印预览"); this.btn_打印月 = Lay.C<ButtonX>("btn_打印月", "打印");
            this.btn_进销存查询 = Lay.C<ButtonX>("btn_进销存查询", "查询"); this.btn_收付款查询 = Lay.C<ButtonX>("btn_收付款查询", "查询");
            this.bnt_净利润 = Lay.C<ButtonX>("bnt_净利润", "查询");
            this.panel_日报表 = Lay.C<PanelEx>("panel_日报表"); this.panel_月报表 = Lay.C<PanelEx>("panel_月报表");
            this.dtp_报表日期 = Lay.C<DateTimePicker>("dtp_报表日期");
            this.dtp_进销存统计 = Lay.C<DateInterval>("dtp_进销存统计"); this.dtp_收付款统计 = Lay.C<DateInterval>("dtp_收付款统计");
            this.txt_汇总统计 = Lay.C<TextBoxLine>("txt_汇总统计"); this.txt_收付款统计 = Lay.C<TextBoxLine>("txt_收付款统计"); this.txt_净利润合计 = Lay.C<TextBoxLine>("txt_净利润合计");
            this.dgvToolButton_进销存统计 = Lay.C<dgvToolButton>("dgvToolButton_进销存统计", "工具");
            this.dgvToolButton1 = Lay.C<dgvToolButton>("dgvToolButton1", "工具"); this.dgvToolButton2 = Lay.C<dgvToolButton>("dgvToolButton2", "工具");
            this.dgv_汇总统计 = Lay.C<DataGridViewX>("dgv_汇总统计"); this.dgv_收付款统计 = Lay.C<DataGridViewX>("dgv_收付款统计"); this.dgv_净利润 = Lay.C<DataGridViewX>("dgv_净利润");
            this.rb_按月收付款 = Lay.C<RadioButton>("rb_按月收付款", "按月"); this.rb_按日收付款 = Lay.C<RadioButton>("rb_按日收付款", "按日");
            this.rb_按月进销存 = Lay.C<RadioButton>("rb_按月进销存", "按月"); this.rb_按日进销存 = Lay.C<RadioButton>("rb_按日进销存", "按日");
            this.rb_进销存汇总 = Lay.C<RadioButton>("rb_进销存汇总", "汇总"); this.rb_进销存分库 = Lay.C<RadioButton>("rb_进销存分库", "分库");
            this.chk_显示优惠付款方式 = Lay.C<CheckBox>("chk_显示优惠付款方式", "显示优惠付款方式");
            this.cb_前后台 = Lay.C<MyComboBox>("cb_前后台"); this.cb_形状 = Lay.C<ComboBoxEx>("cb_形状");
            this.comboItem1 = new ComboItem { Text = "前台报表" }; this.comboItem2 = new ComboItem { Text = "后台报表" }; this.comboItem3 = new ComboItem { Text = "混合报表" };
            MyComboBox[] years = { this.cb_报表年 = Lay.C<MyComboBox>("cb_报表年"), this.cb_进销存起始年 = Lay.C<MyComboBox>("cb_进销存起始年"),
                this.cb_进销存结束年 = Lay.C<MyComboBox>("cb_进销存结束年"), this.cb_收付款起始年 = Lay.C<MyComboBox>("cb_收付款起始年"),
                this.cb_收付款结束年 = Lay.C<MyComboBox>("cb_收付款结束年"), this.cb_净利润起始年 = Lay.C<MyComboBox>("cb_净利润起始年"),
                this.cb_净利润截止年 = Lay.C<MyComboBox>("cb_净利润截止年") };
            MyComboBox[] months = { this.cb_报表月 = Lay.C<MyComboBox>("cb_报表月"), this.cb_进销存起始月 = Lay.C<MyComboBox>("cb_进销存起始月"),
                this.cb_进销存结束月 = Lay.C<MyComboBox>("cb_进销存结束月"), this.cb_收付款起始月 = Lay.C<MyComboBox>("cb_收付款起始月"),
                this.cb_收付款结束月 = Lay.C<MyComboBox>("cb_收付款结束月"), this.cb_净利润起始月 = Lay.C<MyComboBox>("cb_净利润起始月"),
                this.cb_净利润结束月 = Lay.C<MyComboBox>("cb_净利润结束月") };
            this._yearBoxes = years; this._monthBoxes = months;
            this.panel_进销存月 = new Panel(); this.panel_收付款月 = new Panel(); this.panel3 = new Panel(); this.panel_进销存统计日或月 = new Panel();
            this.panel1 = new Panel(); this.panel2 = new Panel(); this.panel5 = new Panel(); this.panel_表格 = new Panel();
            this.label1 = Lay.C<Label>("label1", "合计"); this.label2 = Lay.C<Label>("label2", "日期"); this.label3 = Lay.C<Label>("label3", "合计");
            this.label4 = Lay.C<Label>("label4", "至"); this.label5 = Lay.C<Label>("label5", "至"); this.label6 = Lay.C<Label>("label6", "日期");
            this.label7 = Lay.C<Label>("label7", "月份"); this.label8 = Lay.C<Label>("label8", "至"); this.label9 = Lay.C<Label>("label9", "报表日期");
            this.label10 = Lay.C<Label>("label10", "合计");
            this.grid_view = Lay.C<AxgrproLib.AxGRDisplayViewer>("grid_view");
            this.日期 = Lay.Col("日期", "日期"); this.仓库名称 = Lay.Col("仓库名称", "仓库名称"); this.采购金额 = Lay.Col("采购金额", "采购金额");
            this.采购退货 = Lay.Col("采购退货", "采购退货"); this.报损报溢 = Lay.Col("报损报溢", "报损报溢"); this.调库金额 = Lay.Col("调库金额", "调库金额");
            this.销售金额 = Lay.Col("销售金额", "销售金额"); this.销售退货 = Lay.Col("销售退货", "销售退货"); this.成本金额 = Lay.Col("成本金额", "成本金额");
            this.利润 = Lay.Col("利润", "利润"); this.调整成本 = Lay.Col("调整成本", "调整成本");
            this.dataGridViewTextBoxColumn1 = Lay.Col("日期_净利润", "日期", "日期"); this.销售毛利 = Lay.Col("销售毛利", "销售毛利"); this.其他费用 = Lay.Col("其他费用", "其他费用");
            this.报溢报损成本 = Lay.Col("报溢报损成本", "报溢报损成本"); this.采购不计库存成本 = Lay.Col("采购不计库存成本", "采购不计库存成本");
            this.采购优惠 = Lay.Col("采购优惠", "采购优惠"); this.净利润 = Lay.Col("净利润", "净利润");
            this.日期_收付款 = Lay.Col("日期_收付款", "日期", "日期"); this.付款方式_收付款 = Lay.Col("付款方式_收付款", "付款方式", "付款方式");
            this.收款合计 = Lay.Col("收款合计", "收款合计"); this.付款合计 = Lay.Col("付款合计", "付款合计"); this.预收合计 = Lay.Col("预收合计", "预收合计");
            this.预付合计 = Lay.Col("预付合计", "预付合计"); this.收款减付款 = Lay.Col("收款减付款", "收款减付款"); this.收付款合计 = Lay.Col("收付款合计", "收付款合计");
            this.panel_Main.SuspendLayout();
            this.SuspendLayout();

            this.dgv_汇总统计.Columns.AddRange(new DataGridViewColumn[] { this.日期, this.仓库名称, this.采购金额, this.采购退货, this.报损报溢, this.调库金额,
                this.销售金额, this.销售退货, this.成本金额, this.利润, this.调整成本 });
            this.dgv_净利润.Columns.AddRange(new DataGridViewColumn[] { this.dataGridViewTextBoxColumn1, this.销售毛利, this.其他费用, this.报溢报损成本,
                this.采购不计库存成本, this.采购优惠, this.净利润 });
            this.dgv_收付款统计.Columns.AddRange(new DataGridViewColumn[] { this.日期_收付款, this.付款方式_收付款, this.收款合计, this.付款合计, this.预收合计,
                this.预付合计, this.收款减付款, this.收付款合计 });
            this.dgv_汇总统计.AutoGenerateColumns = this.dgv_净利润.AutoGenerateColumns = this.dgv_收付款统计.AutoGenerateColumns = false;
            this.dgvToolButton_进销存统计.dgv_Using = this.dgv_汇总统计; this.dgvToolButton2.dgv_Using = this.dgv_收付款统计; this.dgvToolButton1.dgv_Using = this.dgv_净利润;
            this.grid_view.Report = this.gReport;
            this.cb_前后台.Items.AddRange(new object[] { this.comboItem1, this.comboItem2, this.comboItem3 });
            this.cb_形状.Items.AddRange(new object[] { "[ 表格 ]", "[ 图形 ]", "[ 曲线 ]" });
            this.cb_前后台.DropDownStyle = this.cb_形状.DropDownStyle = ComboBoxStyle.DropDownList;
            this.rb_按日进销存.Checked = this.rb_按日收付款.Checked = this.rb_进销存汇总.Checked = true;
            this.dtp_进销存统计.Width = this.dtp_收付款统计.Width = 320;
            this.txt_汇总统计.Width = this.txt_收付款统计.Width = this.txt_净利润合计.Width = 700;

            Lay.Fill(Lay.Tab(this.tab_Main, this.tab_报表, "R_日报表"), this.panel_日报表, Lay.Bar(DockStyle.Top, this.label9, this.dtp_报表日期, this.btn_打印预览日, this.btn_打印日));
            this.tabControlPanel5 = (TabControlPanel)this.panel_日报表.Parent;
            this.panel_月报表.Dock = DockStyle.Fill;
            Lay.Fill(Lay.Tab(this.tab_Main, this.tab_月报表, "YE_余额表"), this.panel_月报表, Lay.Bar(DockStyle.Top, this.cb_报表年, this.cb_报表月, this.btn_打印预览月, this.btn_打印月));
            this.tabControlPanel2 = (TabControlPanel)this.panel_月报表.Parent;
            this.panel_进销存月.Controls.Add(Lay.Bar(DockStyle.Fill, this.cb_进销存起始年, this.cb_进销存起始月, this.label4, this.cb_进销存结束年, this.cb_进销存结束月));
            this.panel_进销存月.Size = new System.Drawing.Size(420, 30); this.panel_进销存月.Visible = false;
            this.panel_进销存统计日或月.Controls.Add(Lay.Bar(DockStyle.Fill, this.rb_按日进销存, this.rb_按月进销存)); this.panel_进销存统计日或月.Size = new System.Drawing.Size(130, 30);
            this.panel2.Controls.Add(Lay.Bar(DockStyle.Fill, this.rb_进销存汇总, this.rb_进销存分库)); this.panel2.Size = new System.Drawing.Size(130, 30);
            Lay.Fill(Lay.Tab(this.tab_Main, this.tab_详细统计, "进销存统计"), this.dgv_汇总统计,
                Lay.Bar(DockStyle.Top, this.label2, this.dtp_进销存统计, this.panel_进销存月, this.panel_进销存统计日或月, this.panel2, this.btn_进销存查询),
                Lay.Bar(DockStyle.Bottom, this.label1, this.txt_汇总统计, this.dgvToolButton_进销存统计));
            this.tabControlPanel1 = (TabControlPanel)this.dgv_汇总统计.Parent;
            this.panel_收付款月.Controls.Add(Lay.Bar(DockStyle.Fill, this.cb_收付款起始年, this.cb_收付款起始月, this.label5, this.cb_收付款结束年, this.cb_收付款结束月));
            this.panel_收付款月.Size = new System.Drawing.Size(420, 30); this.panel_收付款月.Visible = false;
            Lay.Fill(Lay.Tab(this.tab_Main, this.tab_前台收款统计, "收付款统计"), this.dgv_收付款统计,
                Lay.Bar(DockStyle.Top, this.label6, this.dtp_收付款统计, this.panel_收付款月, this.rb_按日收付款, this.rb_按月收付款, this.cb_前后台,
                    this.chk_显示优惠付款方式, this.btn_收付款查询),
                Lay.Bar(DockStyle.Bottom, this.label3, this.txt_收付款统计, this.dgvToolButton2));
            this.tabControlPanel3 = (TabControlPanel)this.dgv_收付款统计.Parent;
            Lay.Fill(this.panel_表格, this.dgv_净利润, Lay.Bar(DockStyle.Bottom, this.label10, this.txt_净利润合计, this.dgvToolButton1));
            this.panel3.Controls.Add(Lay.Bar(DockStyle.Fill, this.label7, this.cb_净利润起始年, this.cb_净利润起始月, this.label8, this.cb_净利润截止年,
                this.cb_净利润结束月, this.cb_形状, this.bnt_净利润));
            this.panel3.Dock = DockStyle.Top; this.panel3.Height = 36;
            Lay.Fill(this.panel5, this.grid_view);
            this.panel_表格.Dock = DockStyle.Fill;
            Lay.Fill(Lay.Tab(this.tab_Main, this.tab_净利润, "净利润"), this.panel5, this.panel3);
            this.panel5.Controls.Add(this.panel_表格); this.panel_表格.BringToFront();
            this.tabControlPanel4 = (TabControlPanel)this.panel5.Parent;
            Lay.Fill(this.panel_Main, this.tab_Main);

            this.Load += this.FrmQ_日报表_Load;
            this.Shown += this.FrmQ_日报表_Shown;
            this.gReport.Initialize += this.gReport_Initialize;
            this.btn_打印预览日.Click += this.btn_打印预览_Click;
            this.btn_打印日.Click += this.btn_打印_Click;
            this.btn_打印预览月.Click += this.btn_打印预览月_Click;
            this.btn_打印月.Click += this.btn_打印月_Click;
            this.btn_进销存查询.Click += this.btn_进销存查询_Click;
            this.btn_收付款查询.Click += this.btn_查询收付款_Click;
            this.bnt_净利润.Click += this.bnt_净利润_Click;
            this.rb_按日进销存.CheckedChanged += this.rb_按日进销存_CheckedChanged;
            this.rb_进销存分库.CheckedChanged += this.rb_进销存分库_CheckedChanged;
            this.rb_进销存汇总.CheckedChanged += this.rb_进销存汇总_CheckedChanged;
            this.rb_按日收付款.CheckedChanged += this.rb_按日收付款_CheckedChanged;
            this.cb_形状.SelectedIndexChanged += this.cb_形状_SelectedIndexChanged;
            this.tab_Main.SelectedTabChanged += this.tab_Main_SelectedTabChanged;

            this.ClientSize = new System.Drawing.Size(1000, 650);
            this.Name = "FrmQ_日报表";
            this.Text = "日报表";
            this.lb_Caption.Text = "日报表";
            this.panel_Main.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// These arrays are filled in InitializeComponent, so InitWindows must run after it.
        /// </summary>
        private MyComboBox[] _yearBoxes, _monthBoxes;

        /// <summary>The year ("2024年") and month ("3月") lists, this month chosen; the first report type and views.</summary>
        private void InitWindows()
        {
            foreach (MyComboBox cb in this._yearBoxes)
            {
                // Six years are listed, from five years back to this year. In 2024 that is 2019年
                // to 2024年.
                for (int y = DateTime.Today.Year - 5; y <= DateTime.Today.Year; y++)
                    cb.Items.Add(y + "年");
                cb.Text = DateTime.Today.Year + "年";
            }
            foreach (MyComboBox cb in this._monthBoxes)
            {
                for (int m = 1; m <= 12; m++)
                    cb.Items.Add(m + "月");
                // The current month is chosen by its text, such as "3月", which matches the added
                // items.
                cb.Text = DateTime.Today.Month + "月";
            }
            this.CurrentReportType = "日报日";
            this.cb_前后台.SelectedIndex = 0;
            this.cb_形状.SelectedIndex = 0;
        }
    }
}
