// Layout of FrmQ_费用曲线图 (expense chart): the window declares its controls (FrmQ______.6.cs) but has no
// InitializeComponent and no InitWindowShow (its Load calls it); this creates the controls, places them plainly
// in the base form's panel_Main, joins the handlers its pieces define, and InitWindowShow sets the defaults and
// hands the chart report to its viewer and its Initialize handler.
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using Frame;
using Frame.MyControls;
using Common;

namespace Query
{
    public partial class FrmQ_费用曲线图
    {
        /// <summary>
        /// Every control and column is created before layout is suspended, so the bars and tabs
        /// below only place existing objects; both layouts resume with false, leaving the final
        /// pass to the next layout event.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.grid_view = Lay.C<AxgrproLib.AxGRDisplayViewer>("grid_view");
            this.dtp_曲线图 = Lay.C<DateInterval>("dtp_曲线图"); this.dtp_资金流动表 = Lay.C<DateInterval>("dtp_资金流动表");
            this.dtp_资金使用统计 = Lay.C<DateInterval>("dtp_资金使用统计");
            this.btn_查询_曲线图 = Lay.C<ButtonX>("btn_查询_曲线图", "查询"); this.btn_打印_曲线图 = Lay.C<ButtonX>("btn_打印_曲线图", "打印");
            this.btn_选择项目_曲线 = Lay.C<ButtonX>("btn_选择项目_曲线", "选择项目"); this.btn_查询_资金流动表 = Lay.C<ButtonX>("btn_查询_资金流动表", "查询");
            this.btn_查询_资金使用统计 = Lay.C<ButtonX>("btn_查询_资金使用统计", "查询"); this.btn_选择项目_资金使用统计 = Lay.C<ButtonX>("btn_选择项目_资金使用统计", "选择项目");
            this.label1 = Lay.C<Label>("label1", "日期"); this.label2 = Lay.C<Label>("label2", "金额"); this.label3 = Lay.C<Label>("label3", "日期");
            this.label4 = Lay.C<Label>("label4", "合计"); this.label5 = Lay.C<Label>("label5", "合计");
            this.cb_显示数据值 = Lay.C<CheckBox>("cb_显示数据值", "显示数据值");
            this.cb_金额显示 = Lay.C<ComboBoxEx>("cb_金额显示"); this.cb_分类统计 = Lay.C<ComboBoxEx>("cb_分类统计");
            this.tabControl1 = Lay.C<DevComponents.DotNetBar.TabControl>("tabControl1");
            this.tabItem_曲线图 = new TabItem(); this.tabItem_资金流动表 = new TabItem(); this.tabItem_资金使用统计 = new TabItem();
            this.dgv_资金流动表 = Lay.C<DataGridViewX>("dgv_资金流动表"); this.dgv_资金统计表 = Lay.C<DataGridViewX>("dgv_资金统计表");
            this.dgvToolButton1 = Lay.C<dgvToolButton>("dgvToolButton1", "工具"); this.dgvToolButton2 = Lay.C<dgvToolButton>("dgvToolButton2", "工具");
            this.txt_资金使用统计 = Lay.C<TextBoxLine>("txt_资金使用统计"); this.txt_Sum资金流动表 = Lay.C<TextBoxLine>("txt_Sum资金流动表");
            this.资产类别 = Lay.Col("资产类别", "资产类别"); this.期初金额 = Lay.Col("期初金额", "期初金额"); this.增减金额 = Lay.Col("增减金额", "增减金额");
            this.期末金额 = Lay.Col("期末金额", "期末金额"); this.数据状态 = Lay.Col("数据状态", "数据状态");
            this.panel_Main.SuspendLayout();
            this.SuspendLayout();

            this.dgv_资金流动表.Columns.AddRange(new DataGridViewColumn[] { this.资产类别, this.期初金额, this.增减金额, this.期末金额, this.数据状态 });
            this.dgvToolButton1.dgv_Using = this.dgv_资金统计表; this.dgvToolButton2.dgv_Using = this.dgv_资金流动表;
            this.cb_显示数据值.Checked = true;
            this.cb_金额显示.Items.AddRange(new object[] { "元", "万元" });
            this.cb_分类统计.Items.AddRange(new object[] { "按月统计", "按经营分类统计" });
            this.cb_金额显示.DropDownStyle = this.cb_分类统计.DropDownStyle = ComboBoxStyle.DropDownList;
            this.dtp_曲线图.Width = this.dtp_资金流动表.Width = this.dtp_资金使用统计.Width = 320;
            this.txt_资金使用统计.Width = this.txt_Sum资金流动表.Width = 600;

            this.tabControlPanel1 = Lay.Tab(this.tabControl1, this.tabItem_曲线图, "费用曲线图");
            Lay.Fill(this.tabControlPanel1, this.grid_view, Lay.Bar(DockStyle.Top, this.dtp_曲线图, this.label2, this.cb_金额显示, this.cb_显示数据值,
                this.btn_选择项目_曲线, this.btn_查询_曲线图, this.btn_打印_曲线图));
            this.tabControlPanel2 = Lay.Tab(this.tabControl1, this.tabItem_资金流动表, "资金流动表");
            Lay.Fill(this.tabControlPanel2, this.dgv_资金流动表, Lay.Bar(DockStyle.Top, this.label1, this.dtp_资金流动表, this.btn_查询_资金流动表),
                Lay.Bar(DockStyle.Bottom, this.label5, this.txt_Sum资金流动表, this.dgvToolButton2));
            this.tabControlPanel3 = Lay.Tab(this.tabControl1, this.tabItem_资金使用统计, "资金使用统计");
            Lay.Fill(this.tabControlPanel3, this.dgv_资金统计表, Lay.Bar(DockStyle.Top, this.label3, this.dtp_资金使用统计, this.cb_分类统计,
                this.btn_选择项目_资金使用统计, this.btn_查询_资金使用统计), Lay.Bar(DockStyle.Bottom, this.label4, this.txt_资金使用统计, this.dgvToolButton1));
            Lay.Fill(this.panel_Main, this.tabControl1);

            this.Load += this.FrmQ_费用曲线图_Load;
            this.btn_查询_曲线图.Click += this.btn_查询_Click;
            this.btn_选择项目_曲线.Click += this.btn_选择曲线_Click;
            this.btn_打印_曲线图.Click += this.btn_打印_Click;
            this.cb_显示数据值.CheckedChanged += this.cb_显示数据值_CheckedChanged_1;
            this.cb_金额显示.SelectedIndexChanged += this.cb_金额显示_SelectedIndexChanged;
            this.btn_查询_资金流动表.Click += this.btn_查询_资金流动表_Click;
            this.btn_查询_资金使用统计.Click += this.btn_查询_资金使用统计_Click;
            this.btn_选择项目_资金使用统计.Click += this.btn_选择项目_资金使用统计_Click;
            this.cb_分类统计.SelectedIndexChanged += this.cb_分类统计_SelectedIndexChanged;

            this.ClientSize = new System.Drawing.Size(1000, 650);
            this.Name = "FrmQ_费用曲线图";
            this.Text = "费用曲线图";
            this.lb_Caption.Text = "费用曲线图";
            this.panel_Main.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>Defaults of the three tabs (this year, in yuan, a line chart); the chart report goes to its viewer.</summary>
        private void InitWindowShow()
        {
            this.grid_view.Report = this.gReport;
            this.gReport.Initialize += this.gReport_Initialize;
            this.mapType = (int)MapTypes.曲线图;
            // The range starts at midnight on the first day of the current year.
            DateTime start = new DateTime(DateTime.Today.Year, 1, 1);
            this.dtp_曲线图._BeginDate = this.dtp_资金流动表._BeginDate = this.dtp_资金使用统计._BeginDate = start;
            // The end uses Now rather than Today, so records from earlier today fall inside the
            // range.
            this.dtp_曲线图._EndDate = this.dtp_资金流动表._EndDate = this.dtp_资金使用统计._EndDate = DateTime.Now;
            // Index 0 is 元, the first item added above. Moving from -1 to 0 raises
            // SelectedIndexChanged, so its handler runs here, before _IsInitOk is set.
            this.cb_金额显示.SelectedIndex = 0;
            // Index 0 is 按月统计, and its change handler also fires here.
            this.cb_分类统计.SelectedIndex = 0;
            this.ShowReport();
            // This is set last, after the combo handlers and ShowReport have already run once.
            this._IsInitOk = true;
        }
    }
}
