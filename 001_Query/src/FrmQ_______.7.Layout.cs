// Layout of FrmQ_费用登记查询 (expense query): the window declares its controls and columns (FrmQ_______.7.cs)
// but has no InitializeComponent; this creates them, places them plainly in the base form's panel_Main and joins
// the handlers its pieces define. Records come from 费用记录 (db_FinanceRecord.SelectFinanceRecordByCond).
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using Frame;
using Frame.MyControls;
using Common;

namespace Query
{
    public partial class FrmQ_费用登记查询
    {
        /// <summary>
        /// Creates the expense window's asset and business tabs, each a tree beside a grid of fixed
        /// columns. Changing tab or either date range reruns RefreshData.
        /// </summary>
        private DataGridView gridView4;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabControl_Main = Lay.C<DevComponents.DotNetBar.TabControl>("tabControl_Main");
            this.tabItem_资产 = new TabItem(); this.tabItem_经营 = new TabItem(); this.tab_收付款统计 = new TabItem();
            this.chk_显示作废项资产 = Lay.C<CheckBox>("chk_显示作废项资产", "显示作废项"); this.chk_显示作废项经营 = Lay.C<CheckBox>("chk_显示作废项经营", "显示作废项");
            this.checkBox1 = Lay.C<CheckBox>("checkBox1", "");
            this.labelX1 = Lay.C<LabelX>("labelX1", "资产账户"); this.labelX2 = Lay.C<LabelX>("labelX2", "经营分类");
            this.splitContainer1 = new SplitContainer(); this.splitContainer2 = new SplitContainer();
            this.tree_资产 = Lay.C<TreeView>("tree_资产"); this.tree_经营 = Lay.C<TreeView>("tree_经营");
            this.dgv_资产 = Lay.C<DataGridViewX>("dgv_资产"); this.dgv_经营 = Lay.C<DataGridViewX>("dgv_经营");
            this.panelEx5 = Lay.C<PanelEx>("panelEx5"); this.panelEx6 = Lay.C<PanelEx>("panelEx6");
            this.dgvToolButton1 = Lay.C<dgvToolButton>("dgvToolButton1", "工具"); this.dgvToolButton2 = Lay.C<dgvToolButton>("dgvToolButton2", "工具");
            this.txt_资产合计 = Lay.C<TextBoxLine>("txt_资产合计"); this.txt_经营合计 = Lay.C<TextBoxLine>("txt_经营合计");
            this.label1 = Lay.C<Label>("label1", "合计"); this.label3 = Lay.C<Label>("label3", "合计");
            this.date_日期资产 = Lay.C<DateInterval>("date_日期资产"); this.date_日期经营 = Lay.C<DateInterval>("date_日期经营");
            this.Query_资产分类 = Lay.C<MagicQuery>("Query_资产分类"); this.query_经营分类 = Lay.C<MagicQuery>("query_经营分类");
            this.gridView4 = Lay.C<DataGridView>("gridView4");
            this.资产费用记录ID = Lay.Col("资产费用记录ID", "费用记录ID"); this.资产资产分类ID = Lay.Col("资产资产分类ID", "资产分类ID");
            this.资产经营分类ID = Lay.Col("资产经营分类ID", "经营分类ID"); this.资产日期 = Lay.Col("资产日期", "日期");
            this.资产备注 = Lay.Col("资产备注", "备注"); this.资产资产分类 = Lay.Col("资产资产分类", "资产分类"); this.资产经营分类 = Lay.Col("资产经营分类", "经营分类");
            this.流转_资金 = Lay.Col("资产流转", "", "流转"); this.资产金额 = Lay.Col("资产金额", "金额"); this.资产余额 = Lay.Col("资产余额", "余额");
            this.资产收入或支出 = Lay.Col("资产收入或支出", "收入或支出"); this.资产经办人 = Lay.Col("资产经办人", "经办人"); this.资产操作员 = Lay.Col("资产操作员", "操作员");
            this.资产已作废 = Lay.Col("资产已作废", "已作废");
            this.资产自动记录 = new DataGridViewCheckBoxColumn { Name = "资产自动记录", DataPropertyName = "自动记录", HeaderText = "自动记录" };
            this.经营费用记录ID = Lay.Col("经营费用记录ID", "费用记录ID"); this.经营资产分类ID = Lay.Col("经营资产分类ID", "资产分类ID");
            this.经营经营分类ID = Lay.Col("经营经营分类ID", "经营分类ID"); this.经营日期 = Lay.Col("经营日期", "日期"); this.经营备注 = Lay.Col("经营备注", "备注");
            this.经营经营分类 = Lay.Col("经营经营分类", "经营分类"); this.经营资产分类 = Lay.Col("经营资产分类", "资产分类"); this.流转_经营 = Lay.Col("经营流转", "", "流转");
            this.经营金额 = Lay.Col("经营金额", "金额"); this.经营经办人 = Lay.Col("经营经办人", "经办人"); this.经营操作员 = Lay.Col("经营操作员", "操作员");
            this.经营已作废 = Lay.Col("经营已作废", "已作废");
            this.经营自动记录 = new DataGridViewCheckBoxColumn { Name = "经营自动记录", DataPropertyName = "自动记录", HeaderText = "自动记录" };
            this.统计为费用 = Lay.Col("统计为费用", "是否统计为费用", "统计为费用");
            this.panel_Main.SuspendLayout();
            this.SuspendLayout();

            this.dgv_资产.Columns.AddRange(new DataGridViewColumn[] { this.资产费用记录ID, this.资产日期, this.资产收入或支出, this.资产金额, this.资产余额,
                this.资产资产分类ID, this.资产资产分类, this.资产经营分类ID, this.资产经营分类, this.资产经办人, this.资产操作员, this.资产备注, this.资产已作废,
                this.资产自动记录, this.流转_资金 });
            Lay.Cols(this.dgv_资产, "资产编号::费用记录ID", "资产ID::金额", "附件数::", "状态报销额度::", "资产报销额度::");
            this.dgv_经营.Columns.AddRange(new DataGridViewColumn[] { this.经营费用记录ID, this.经营日期, this.经营金额, this.经营经营分类ID, this.经营经营分类,
                this.经营资产分类ID, this.经营资产分类, this.经营经办人, this.经营操作员, this.经营备注, this.经营已作废, this.经营自动记录, this.统计为费用, this.流转_经营 });
            Lay.Cols(this.dgv_经营, "经营编号::费用记录ID", "经营ID::金额", "附件数::", "当前状态报销额度::", "经营报销额度::");
            foreach (string c in new[] { "资产编号", "资产ID", "状态报销额度", "资产报销额度" }) this.dgv_资产.Columns[c].Visible = false;
            foreach (string c in new[] { "经营编号", "经营ID", "当前状态报销额度", "经营报销额度" }) this.dgv_经营.Columns[c].Visible = false;
            this.dgv_资产.AutoGenerateColumns = this.dgv_经营.AutoGenerateColumns = false;
            this.Query_资产分类.dgv_Using = this.dgv_资产; this.query_经营分类.dgv_Using = this.dgv_经营;
            this.Query_资产分类.is横向 = this.query_经营分类.is横向 = true;
            this.Query_资产分类.Dock = this.query_经营分类.Dock = DockStyle.Top;
            this.dgvToolButton2.dgv_Using = this.dgv_资产; this.dgvToolButton1.dgv_Using = this.dgv_经营;
            this.date_日期资产.Width = this.date_日期经营.Width = 320;
            this.txt_资产合计.Width = this.txt_经营合计.Width = 500;

            this.tabControlPanel1 = Lay.Tab(this.tabControl_Main, this.tabItem_资产, "资产账户");
            this.splitContainer1.Dock = DockStyle.Fill; this.splitContainer1.SplitterDistance = 200;
            Lay.Fill(this.splitContainer1.Panel1, this.tree_资产, Lay.Bar(DockStyle.Top, this.labelX1));
            this.panelEx6.Controls.Add(Lay.Bar(DockStyle.Fill, this.label1, this.txt_资产合计, this.dgvToolButton2)); this.panelEx6.Dock = DockStyle.Bottom; this.panelEx6.Height = 34;
            Lay.Fill(this.splitContainer1.Panel2, this.dgv_资产, this.Query_资产分类, Lay.Bar(DockStyle.Top, this.date_日期资产, this.chk_显示作废项资产), this.panelEx6);
            Lay.Fill(this.tabControlPanel1, this.splitContainer1);
            this.tabControlPanel2 = Lay.Tab(this.tabControl_Main, this.tabItem_经营, "经营分类");
            this.splitContainer2.Dock = DockStyle.Fill; this.splitContainer2.SplitterDistance = 200;
            Lay.Fill(this.splitContainer2.Panel1, this.tree_经营, Lay.Bar(DockStyle.Top, this.labelX2));
            this.panelEx5.Controls.Add(Lay.Bar(DockStyle.Fill, this.label3, this.txt_经营合计, this.dgvToolButton1)); this.panelEx5.Dock = DockStyle.Bottom; this.panelEx5.Height = 34;
            Lay.Fill(this.splitContainer2.Panel2, this.dgv_经营, this.query_经营分类, Lay.Bar(DockStyle.Top, this.date_日期经营, this.chk_显示作废项经营), this.panelEx5);
            Lay.Fill(this.tabControlPanel2, this.splitContainer2);
            Lay.Fill(this.panel_Main, this.tabControl_Main);

            this.Load += this.FrmQ_费用登记查询_Load;
            this.tree_资产.AfterSelect += this.tree_资产_AfterSelect;
            this.tree_经营.AfterSelect += this.tree_经营_AfterSelect;
            this.chk_显示作废项资产.CheckedChanged += this.chk_显示作废项资产_CheckedChanged;
            this.chk_显示作废项经营.CheckedChanged += this.chk_显示作废项经营_CheckedChanged;
            this.dgv_资产.VisibleChanged += this.dgv_资产_VisibleChanged;
            this.dgv_经营.VisibleChanged += this.dgv_经营_VisibleChanged;
            this.Query_资产分类.MagicQuery查询事件 += this.Query_资产分类_MagicQuery查询事件;
            this.query_经营分类.MagicQuery查询事件 += this.query_经营分类_MagicQuery查询事件;
            this.date_日期资产.ValueChanged += this.RefreshData;
            this.date_日期经营.ValueChanged += this.RefreshData;
            this.tabControl_Main.SelectedTabChanged += delegate { this.RefreshData(); };

            this.ClientSize = new System.Drawing.Size(1000, 650);
            this.Name = "FrmQ_费用登记查询";
            this.Text = "费用登记查询";
            this.lb_Caption.Text = "费用登记查询";
            this.panel_Main.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
