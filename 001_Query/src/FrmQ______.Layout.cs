// Layout of FrmQ_业务员报表 (salesman report): its designer part (FrmQ______.Designer.cs) declares the controls
// and columns but has no InitializeComponent; this one creates them, places them plainly in the base form's
// panel_Main and joins the handlers its pieces define. Columns carry the names the pieces read.
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors;
using Frame;
using Frame.MyControls;
using Common;

namespace Query
{
    public partial class FrmQ_业务员报表
    {
        /// <summary>
        /// Each tabControlPanel field is read back from its grid's Parent after the tab is filled.
        /// These casts need Lay.Fill to put the grid directly into the tab's panel, or they throw.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tab_Main = Lay.C<DevComponents.DotNetBar.TabControl>("tab_Main");
            this.tabControl_业务员 = Lay.C<DevComponents.DotNetBar.TabControl>("tabControl_业务员");
            this.tabItem_销售票 = new TabItem(); this.tabItem_收款明细 = new TabItem(); this.tabItem_单品 = new TabItem();
            this.tabItem_销售明细 = new TabItem(); this.tab_ = new TabItem();
            this.tab_销售提成 = new TabItem(); this.tab_单品提成 = new TabItem(); this.tab_收款提成 = new TabItem();
            this.dtp_日期1 = Lay.C<DateInterval>("dtp_日期1");
            this.btn_查询 = Lay.C<ButtonX>("btn_查询", "查询");
            this.btn_销售票明细 = Lay.C<ButtonX>("btn_销售票明细", "销售票明细");
            this.btn_收款明细的明细 = Lay.C<ButtonX>("btn_收款明细的明细", "收款明细");
            this.btn_计算公式说明 = Lay.C<ButtonX>("btn_计算公式说明", "计算公式说明");
            this.bnt_关闭帮助 = Lay.C<ButtonX>("bnt_关闭帮助", "关闭");
            this.cb_提成计算方式 = Lay.C<MyComboBox>("cb_提成计算方式");
            this.ci_按总金额 = new ComboItem { Text = "按总金额" }; this.ci_按优惠后利润 = new ComboItem { Text = "按优惠后利润" };
            this.ci_按总收款 = new ComboItem { Text = "按总收款" }; this.ci_按商品普通限价计算利润 = new ComboItem { Text = "按商品普通限价计算利润" };
            this.ci_按单品提成 = new ComboItem { Text = "按单品提成" }; this.ci_按收款后单据的利润 = new ComboItem { Text = "按收款后单据的利润" };
            this.dgv_销售提成 = Lay.C<DataGridViewEx>("dgv_销售提成"); this.dgv_收款提成 = Lay.C<DataGridViewEx>("dgv_收款提成");
            this.dgv_收款明细 = Lay.C<DataGridViewX>("dgv_收款明细"); this.dgv_销售票 = Lay.C<DataGridViewX>("dgv_销售票");
            this.dgv_单品提成 = Lay.C<DataGridViewX>("dgv_单品提成"); this.dgv_单品提成明细 = Lay.C<DataGridViewX>("dgv_单品提成明细");
            this.dgv_销售明细 = Lay.C<DataGridViewX>("dgv_销售明细");
            this.dgvToolButton1 = Lay.C<dgvToolButton>("dgvToolButton1", "工具"); this.dgvToolButton2 = Lay.C<dgvToolButton>("dgvToolButton2", "工具");
            this.dgvToolButton3 = Lay.C<dgvToolButton>("dgvToolButton3", "工具"); this.dgvToolButton4 = Lay.C<dgvToolButton>("dgvToolButton4", "工具");
            this.dgvToolButton5 = Lay.C<dgvToolButton>("dgvToolButton5", "工具"); this.dgvToolButton6 = Lay.C<dgvToolButton>("dgvToolButton6", "工具");
            this.dgvToolButton7 = Lay.C<dgvToolButton>("dgvToolButton7", "工具");
            this.txt_销售票 = Lay.C<TextBoxLine>("txt_销售票"); this.txt_收款明细 = Lay.C<TextBoxLine>("txt_收款明细");
            this.txt_单品合计 = Lay.C<TextBoxLine>("txt_单品合计"); this.txt_销售明细 = Lay.C<TextBoxLine>("txt_销售明细");
            this.txt_合计_销售提成 = Lay.C<TextBoxLine>("txt_合计_销售提成"); this.txt_合计_收款提成 = Lay.C<TextBoxLine>("txt_合计_收款提成");
            this.txt_合计_单品提成 = Lay.C<TextBoxLine>("txt_合计_单品提成");
            this.label1 = Lay.C<Label>("label1", "合计"); this.label2 = Lay.C<Label>("label2", "提成计算方式"); this.label3 = Lay.C<Label>("label3", "日期");
            this.label4 = Lay.C<Label>("label4", "合计"); this.label5 = Lay.C<Label>("label5", "合计"); this.label6 = Lay.C<Label>("label6", "合计");
            this.label7 = Lay.C<Label>("label7", "合计"); this.label8 = Lay.C<Label>("label8", "合计"); this.label9 = Lay.C<Label>("label9", "合计");
            this.panelEx1 = Lay.C<PanelEx>("panelEx1"); this.panelEx2 = Lay.C<PanelEx>("panelEx2"); this.panelEx3 = Lay.C<PanelEx>("panelEx3");
            this.panelEx4 = Lay.C<PanelEx>("panelEx4"); this.panelEx5 = Lay.C<PanelEx>("panelEx5"); this.panel_公式说明 = Lay.C<PanelEx>("panel_公式说明");
            this.expandableSplitter1 = Lay.C<ExpandableSplitter>("expandableSplitter1");
            this.labelX1 = Lay.C<LabelX>("labelX1", "按总金额: 销售提成 = 订单金额 / 销售总额合计 × 100");
            this.labelX2 = Lay.C<LabelX>("labelX2", "按优惠后利润: 销售提成 = 优惠后利润 / 销售总额合计 × 100");
            this.labelX3 = Lay.C<LabelX>("labelX3", "按商品普通限价: 销售提成 = 普通限价 / 销售总额合计 × 100");
            this.labelX4 = Lay.C<LabelX>("labelX4", "按收款后单据的利润: 销售提成 = 优惠后利润 / 销售总额合计 × 100");
            this.labelX5 = Lay.C<LabelX>("labelX5", ""); this.labelX6 = Lay.C<LabelX>("labelX6", ""); this.labelX7 = Lay.C<LabelX>("labelX7", "");
            this.labelX8 = Lay.C<LabelX>("labelX8", ""); this.labelX9 = Lay.C<LabelX>("labelX9", ""); this.labelX10 = Lay.C<LabelX>("labelX10", "");
            this.付款记录ID = Lay.Col("付款记录ID", "付款记录ID");
            this.单位ID = Lay.Col("单位ID", "单位ID");
            this.日期 = Lay.Col("日期", "日期");
            this.顾客 = Lay.Col("顾客", "顾客");
            this.单据号 = Lay.Col("单据号", "单据号");
            this.收款或付款 = Lay.Col("收款或付款", "收款或付款");
            this.金额 = Lay.Col("金额", "金额");
            this.优惠额_收款明细 = Lay.Col("优惠额", "优惠额");
            this.来源 = Lay.Col("来源", "来源");
            this.付款方式 = Lay.Col("付款方式", "付款方式");
            this.付款人 = Lay.Col("付款人", "付款人");
            this.收款人 = Lay.Col("收款人", "收款人");
            this.操作员 = Lay.Col("操作员", "操作员");
            this.备注 = Lay.Col("备注", "备注");
            this.商品ID = Lay.Col("商品ID", "商品ID");
            this.dataGridViewTextBoxColumn1 = Lay.Col("顾客ID", "顾客ID");
            this.顾客名称 = Lay.Col("顾客名称", "顾客名称");
            this.票号 = Lay.Col("票号", "票号");
            this.品名 = Lay.Col("品名", "品名");
            this.规格 = Lay.Col("规格", "规格");
            this.单位 = Lay.Col("单位", "单位");
            this.数量 = Lay.Col("数量", "数量");
            this.进价 = Lay.Col("进价", "进价");
            this.卖价 = Lay.Col("卖价", "卖价");
            this.成本金额_明细 = Lay.Col("成本价", "成本金额");
            this.销售金额 = Lay.Col("销售金额", "销售金额");
            this.利润_单品提成明细 = Lay.Col("利润", "利润");
            this.单品提成金额_明细 = Lay.Col("单品提成金额", "单品提成金额");
            this.百分比提成金额 = Lay.Col("百分比提成金额", "百分比提成金额");
            this.有效期 = Lay.Col("有效期", "有效期");
            this.品牌 = Lay.Col("品牌", "品牌");
            this.批号 = Lay.Col("批号", "批号");
            this.dataGridViewTextBoxColumn5 = Lay.Col("提成业务员编号", "业务员");
            this.业务员_已收款 = Lay.Col("业务员", "业务员");
            this.已收款 = Lay.Col("已收款", "已收款");
            this.优惠额_收款 = Lay.Col("优惠额", "优惠额");
            this.dataGridViewTextBoxColumn11 = Lay.Col("收款优惠后额", "优惠后额");
            this.提成金额_收款 = Lay.Col("提成金额", "提成金额");
            this.业务员_单品 = Lay.Col("业务员", "业务员");
            this.单品提成金额 = Lay.Col("单品提成金额", "单品提成金额");
            this.提成百分比金额 = Lay.Col("提成百分比金额", "提成百分比金额");
            this.提成合计 = Lay.Col("提成合计", "提成合计");
            this.日期_销售明细 = Lay.Col("日期", "日期");
            this.票号_销售明细 = Lay.Col("票号", "票号");
            this.品名_销售明细 = Lay.Col("品名", "品名");
            this.规格_销售明细 = Lay.Col("规格", "规格");
            this.单位_销售明细 = Lay.Col("单位", "单位");
            this.数量_销售明细 = Lay.Col("数量", "数量");
            this.单价_销售明细 = Lay.Col("单价", "单价");
            this.金额_销售明细 = Lay.Col("金额", "金额");
            this.批号_销售明细 = Lay.Col("批号", "批号");
            this.品牌_销售明细 = Lay.Col("品牌", "品牌");
            this.仓库名称_销售明细 = Lay.Col("仓库名称", "仓库名称");
            this.时间_销售明细 = Lay.Col("时间", "时间");
            this.业务员 = Lay.Col("业务员", "业务员");
            this.总金额 = Lay.Col("总金额", "总金额");
            this.已收额 = Lay.Col("已收额", "已收额");
            this.应收额 = Lay.Col("应收额", "应收额");
            this.优惠额 = Lay.Col("优惠额", "优惠额");
            this.成本 = Lay.Col("成本", "成本");
            this.利润 = Lay.Col("利润", "利润");
            this.优惠后利润 = Lay.Col("优惠后利润", "优惠后利润");
            this.限价计算成本 = Lay.Col("限价计算成本", "限价计算成本");
            this.限价计算利润 = Lay.Col("限价计算利润", "限价计算利润");
            this.提成比例 = Lay.Col("提成比例", "提成比例");
            this.提成金额 = Lay.Col("提成金额", "提成金额");
            this.销售票ID_销售单 = Lay.Col("销售票ID", "销售票ID");
            this.日期_销售单 = Lay.Col("日期", "日期");
            this.票号_销售单 = Lay.Col("票号", "票号");
            this.顾客名称_销售单 = Lay.Col("顾客名称", "顾客名称");
            this.品种数_销售单 = Lay.Col("品种数", "品种数");
            this.销售金额_销售单 = Lay.Col("销售金额", "销售金额");
            this.收款额_销售单 = Lay.Col("收款额", "收款额");
            this.优惠额_销售单 = Lay.Col("优惠额", "优惠额");
            this.欠款额_销售单 = Lay.Col("欠款额", "欠款额");
            this.利润_销售单 = Lay.Col("利润", "利润");
            this.优惠后利润_销售票 = Lay.Col("优惠后利润", "优惠后利润");
            this.收银_销售单 = Lay.Col("收银", "收银");
            this.业务员_销售单 = Lay.Col("业务员", "业务员");
            this.收款员_销售单 = Lay.Col("收款员", "收款员");
            this.付款方式_销售单 = Lay.Col("付款方式", "付款方式");
            this.销售方式_销售单 = Lay.Col("销售方式", "销售方式");
            this.单据号_销售票 = Lay.Col("单据号", "单据号");
            this.备注_销售单 = Lay.Col("备注", "备注");
            this.dgv_收款明细.Columns.AddRange(new DataGridViewColumn[] { this.付款记录ID, this.单位ID, this.日期, this.顾客, this.单据号, this.收款或付款, this.金额, this.优惠额_收款明细, this.来源, this.付款方式, this.付款人, this.收款人, this.操作员, this.备注 });
            this.dgv_单品提成明细.Columns.AddRange(new DataGridViewColumn[] { this.商品ID, this.dataGridViewTextBoxColumn1, this.顾客名称, this.票号, this.品名, this.规格, this.单位, this.数量, this.进价, this.卖价, this.成本金额_明细, this.销售金额, this.利润_单品提成明细, this.单品提成金额_明细, this.百分比提成金额, this.有效期, this.品牌, this.批号 });
            this.dgv_收款提成.Columns.AddRange(new DataGridViewColumn[] { this.dataGridViewTextBoxColumn5, this.业务员_已收款, this.已收款, this.优惠额_收款, this.dataGridViewTextBoxColumn11, this.提成金额_收款 });
            this.dgv_单品提成.Columns.AddRange(new DataGridViewColumn[] { this.业务员_单品, this.单品提成金额, this.提成百分比金额, this.提成合计 });
            this.dgv_销售明细.Columns.AddRange(new DataGridViewColumn[] { this.日期_销售明细, this.票号_销售明细, this.品名_销售明细, this.规格_销售明细, this.单位_销售明细, this.数量_销售明细, this.单价_销售明细, this.金额_销售明细, this.批号_销售明细, this.品牌_销售明细, this.仓库名称_销售明细, this.时间_销售明细 });
            this.dgv_销售提成.Columns.AddRange(new DataGridViewColumn[] { this.业务员, this.总金额, this.已收额, this.应收额, this.优惠额, this.成本, this.利润, this.优惠后利润, this.限价计算成本, this.限价计算利润, this.提成比例, this.提成金额 });
            this.dgv_销售票.Columns.AddRange(new DataGridViewColumn[] { this.销售票ID_销售单, this.日期_销售单, this.票号_销售单, this.顾客名称_销售单, this.品种数_销售单, this.销售金额_销售单, this.收款额_销售单, this.优惠额_销售单, this.欠款额_销售单, this.利润_销售单, this.优惠后利润_销售票, this.收银_销售单, this.业务员_销售单, this.收款员_销售单, this.付款方式_销售单, this.销售方式_销售单, this.单据号_销售票, this.备注_销售单 });
            this.panel_Main.SuspendLayout();
            this.SuspendLayout();

            Lay.Cols(this.dgv_销售提成, "业务员编号:业务员编号:业务员", "客退:客退:业务员", "订单金额", "销售总额合计", "销售额:销售额:总金额", "优惠后额",
                "利润率", "提成建议额", "销售提成", "Column_1698:普通限价:普通限价", "Column_4478:限价利润:限价计算利润");
            Lay.Cols(this.dgv_销售票, "成本金额", "id:id:销售票ID", "Column_4462:成本:成本金额", "Column_4492:利润率:利润率");
            Lay.Cols(this.dgv_单品提成, "品名", "数量", "销售金额");
            this.dgvToolButton1.dgv_Using = this.dgv_收款明细; this.dgvToolButton2.dgv_Using = this.dgv_销售票;
            this.dgvToolButton3.dgv_Using = this.dgv_单品提成明细; this.dgvToolButton4.dgv_Using = this.dgv_销售明细;
            this.dgvToolButton5.dgv_Using = this.dgv_销售提成; this.dgvToolButton6.dgv_Using = this.dgv_单品提成;
            this.dgvToolButton7.dgv_Using = this.dgv_收款提成;
            this.cb_提成计算方式.Items.AddRange(new object[] { this.ci_按总金额, this.ci_按优惠后利润, this.ci_按总收款, this.ci_按商品普通限价计算利润, this.ci_按单品提成, this.ci_按收款后单据的利润 });
            this.cb_提成计算方式.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cb_提成计算方式.Width = 200;
            this.dtp_日期1.Width = 320;
            foreach (TextBoxLine t in new[] { this.txt_销售票, this.txt_收款明细, this.txt_单品合计, this.txt_销售明细, this.txt_合计_销售提成, this.txt_合计_收款提成, this.txt_合计_单品提成 })
                t.Width = 500;
            this.panel_公式说明.Visible = false;
            this.panel_公式说明.Dock = DockStyle.Right; this.panel_公式说明.Width = 360;
            FlowLayoutPanel help = Lay.Bar(DockStyle.Fill, this.labelX1, this.labelX2, this.labelX3, this.labelX4, this.bnt_关闭帮助);
            help.FlowDirection = FlowDirection.TopDown;
            this.panel_公式说明.Controls.Add(help);

            // upper half: the salesmen by the chosen commission basis (three tabs)
            Lay.Fill(Lay.Tab(this.tabControl_业务员, this.tab_销售提成, "销售提成"), this.dgv_销售提成, Lay.Bar(DockStyle.Bottom, this.label7, this.txt_合计_销售提成, this.dgvToolButton5));
            this.tabControlPanel4 = (TabControlPanel)this.dgv_销售提成.Parent;
            Lay.Fill(Lay.Tab(this.tabControl_业务员, this.tab_单品提成, "单品提成"), this.dgv_单品提成, Lay.Bar(DockStyle.Bottom, this.label8, this.txt_合计_单品提成, this.dgvToolButton6));
            this.tabControlPanel5 = (TabControlPanel)this.dgv_单品提成.Parent;
            Lay.Fill(Lay.Tab(this.tabControl_业务员, this.tab_收款提成, "收款提成"), this.dgv_收款提成, Lay.Bar(DockStyle.Bottom, this.label9, this.txt_合计_收款提成, this.dgvToolButton7));
            this.tabControlPanel6 = (TabControlPanel)this.dgv_收款提成.Parent;
            // lower half: the chosen salesman's slips, sales lines, receipts and goods lines
            Lay.Fill(Lay.Tab(this.tab_Main, this.tabItem_销售票, "销售票"), this.dgv_销售票, Lay.Bar(DockStyle.Bottom, this.label6, this.txt_销售票, this.btn_销售票明细, this.dgvToolButton2));
            this.tabControlPanel1 = (TabControlPanel)this.dgv_销售票.Parent;
            Lay.Fill(Lay.Tab(this.tab_Main, this.tabItem_销售明细, "销售明细"), this.dgv_销售明细, Lay.Bar(DockStyle.Bottom, this.label5, this.txt_销售明细, this.dgvToolButton4));
            this.tabControlPanel7 = (TabControlPanel)this.dgv_销售明细.Parent;
            Lay.Fill(Lay.Tab(this.tab_Main, this.tabItem_收款明细, "收款明细"), this.dgv_收款明细, Lay.Bar(DockStyle.Bottom, this.label1, this.txt_收款明细, this.btn_收款明细的明细, this.dgvToolButton1));
            this.tabControlPanel2 = (TabControlPanel)this.dgv_收款明细.Parent;
            Lay.Fill(Lay.Tab(this.tab_Main, this.tabItem_单品, "单品提成明细"), this.dgv_单品提成明细, Lay.Bar(DockStyle.Bottom, this.label4, this.txt_单品合计, this.dgvToolButton3));
            this.tabControlPanel3 = (TabControlPanel)this.dgv_单品提成明细.Parent;
            this.tabControl_业务员.Dock = DockStyle.Top; this.tabControl_业务员.Height = 300;
            this.expandableSplitter1.Dock = DockStyle.Top;
            Lay.Fill(this.panelEx2, this.tab_Main, this.expandableSplitter1, this.tabControl_业务员);
            this.panelEx3.Controls.Add(Lay.Bar(DockStyle.Fill, this.label3, this.dtp_日期1, this.label2, this.cb_提成计算方式, this.btn_查询, this.btn_计算公式说明));
            this.panelEx3.Dock = DockStyle.Top; this.panelEx3.Height = 40;
            Lay.Fill(this.panel_Main, this.panelEx2, this.panel_公式说明, this.panelEx3);

            this.Load += this.业务员报表_Load;
            this.Shown += this.FrmQ_业务员报表_Shown;
            this.btn_查询.Click += this.btn_查询_Click;
            this.cb_提成计算方式.SelectedValueChanged += this.cb_提成计算方式_SelectedValueChanged;
            this.dgv_单品提成.SelectionChanged += this.dgv_单品提成_SelectionChanged;
            this.dgv_销售提成.SelectionChanged += this.dgv_Main_SelectionChanged;
            this.dgv_收款提成.SelectionChanged += this.dgv_收款提成_SelectionChanged;
            this.dgv_销售票.DoubleClick += this.dgv_销售票_DoubleClick;
            this.dgv_收款明细.DoubleClick += this.dgv_收款明细_DoubleClick;
            this.btn_销售票明细.Click += this.btn_销售票_Click;
            this.btn_收款明细的明细.Click += this.btn_收款明细_Click;
            this.btn_计算公式说明.Click += this.btn_计算公式说明_Click;
            this.panel_公式说明.Leave += this.panel_公式说明_Leave;
            this.bnt_关闭帮助.Click += this.bnt_关闭帮助_Click;

            this.ClientSize = new System.Drawing.Size(1000, 700);
            this.Name = "FrmQ_业务员报表";
            this.Text = "业务员报表";
            this.lb_Caption.Text = "业务员报表";
            this.panel_Main.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
