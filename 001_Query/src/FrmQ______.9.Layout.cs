// Layout of FrmQ_单品流通表 (single-goods flow): the window declares its controls and columns but no piece has
// an InitializeComponent; this creates them, places them plainly in the base form's panel_Main
// and joins the handlers its pieces define.
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using Frame;
using Frame.MyControls;
using Common;

namespace Query
{
    public partial class FrmQ_单品流通表
    {
        /// <summary>
        /// The warehouse combo's change handler is joined only in a second Load handler, after
        /// FrmQ_单品流通表_Load runs, so filling the combo and renaming its first row trigger nothing.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pl_库存不平 = Lay.C<PanelEx>("pl_库存不平"); this.pl_进度条 = Lay.C<PanelEx>("pl_进度条");
            this.panelEx1 = Lay.C<PanelEx>("panelEx1"); this.panelEx2 = Lay.C<PanelEx>("panelEx2");
            this.progressBar = Lay.C<ProgressBarX>("progressBar");
            this.btn_控制进度条 = Lay.C<Button>("btn_控制进度条", "开始检查");
            this.dgv_库存差异 = Lay.C<DataGridViewX>("dgv_库存差异"); this.dgv_单品库存变化 = Lay.C<DataGridViewX>("dgv_单品库存变化");
            this.lb_检索位置 = Lay.C<LabelX>("lb_检索位置", "");
            this.label1 = Lay.C<Label>("label1", "规格"); this.label2 = Lay.C<Label>("label2", "单位"); this.label3 = Lay.C<Label>("label3", "商品");
            this.label4 = Lay.C<Label>("label4", "合计"); this.label5 = Lay.C<Label>("label5", "品牌"); this.label6 = Lay.C<Label>("label6", "商品ID");
            this.label7 = Lay.C<Label>("label7", "副单位"); this.label8 = Lay.C<Label>("label8", "条码"); this.label9 = Lay.C<Label>("label9", "仓库");
            this.lb_规格 = Lay.C<Label>("lb_规格", "库存量"); this.lb_提示 = Lay.C<Label>("lb_提示", ""); this.lb_提示信息 = Lay.C<Label>("lb_提示信息", "");
            this.txt_商品ID = Lay.C<TextBoxX>("txt_商品ID"); this.txt_批号 = Lay.C<TextBoxX>("txt_批号");
            this.chk_批号 = Lay.C<CheckBox>("chk_批号", "批号"); this.chk_查询异常库存 = Lay.C<CheckBox>("chk_查询异常库存", "查询异常库存");
            this.dgvToolButton2 = Lay.C<dgvToolButton>("dgvToolButton2", "工具"); this.dgvToolButton_库存异常 = Lay.C<dgvToolButton>("dgvToolButton_库存异常", "工具");
            this.txt_合计 = Lay.C<TextBoxLine>("txt_合计");
            this.txt_库存量 = Lay.C<LableLine>("txt_库存量"); this.txt_条码 = Lay.C<LableLine>("txt_条码"); this.txt_品牌 = Lay.C<LableLine>("txt_品牌");
            this.txt_副单位 = Lay.C<LableLine>("txt_副单位"); this.txt_单位 = Lay.C<LableLine>("txt_单位"); this.txt_规格 = Lay.C<LableLine>("txt_规格");
            this.txt_商品 = Lay.C<LableLine>("txt_商品");
            this.btn_打印 = Lay.C<ButtonX>("btn_打印", "打印"); this.btn_查询 = Lay.C<ButtonX>("btn_查询", "查询"); this.btn_商品 = Lay.C<ButtonX>("btn_商品", "选择商品");
            this.cb_仓库 = Lay.C<MyComboBox>("cb_仓库");
            this.日期 = Lay.Col("日期", "日期"); this.原因 = Lay.Col("原因", "原因"); this.供应商或顾客 = Lay.Col("供应商或顾客", "供应商或顾客");
            this.商品数量 = Lay.Col("商品数量", "商品数量"); this.成本价 = Lay.Col("成本价", "成本价"); this.成本金额 = Lay.Col("成本金额", "成本金额");
            this.销售价 = Lay.Col("销售价", "销售价"); this.销售金额 = Lay.Col("销售金额", "销售金额"); this.副数量 = Lay.Col("副数量", "副数量");
            this.结余库存 = Lay.Col("库存真实余额", "", "结余库存"); this.操作员 = Lay.Col("操作员", "操作员"); this.批号 = Lay.Col("批号", "批号");
            this.仓库 = Lay.Col("仓库", "仓库"); this.时间 = Lay.Col("时间", "时间");
            this.商品Id = Lay.Col("商品ID", "商品ID"); this.品名 = Lay.Col("品名", "品名"); this.规格 = Lay.Col("规格", "规格"); this.单位 = Lay.Col("单位", "单位");
            this.品牌_采购单明细 = Lay.Col("品牌", "品牌"); this.库存数量 = Lay.Col("库存数量", "库存数量"); this.统计数量 = Lay.Col("统计数量", "统计数量");
            this.库存金额 = Lay.Col("库存金额", "库存金额"); this.统计库存金额 = Lay.Col("统计库存金额", "统计金额"); this.序列号数量 = Lay.Col("序列号数量", "序列号数量");
            this.错误信息 = Lay.Col("错误信息", "允许差异");
            this.panel_Main.SuspendLayout();
            this.SuspendLayout();

            this.dgv_单品库存变化.Columns.AddRange(new DataGridViewColumn[] { this.日期, this.时间, this.原因, this.供应商或顾客, this.仓库, this.批号, this.商品数量,
                this.副数量, this.成本价, this.成本金额, this.销售价, this.销售金额, this.结余库存, this.操作员 });
            Lay.Cols(this.dgv_单品库存变化, "统计数量::商品数量");
            this.dgv_单品库存变化.Columns["统计数量"].Visible = false;
            this.dgv_库存差异.Columns.AddRange(new DataGridViewColumn[] { this.商品Id, this.品名, this.规格, this.单位, this.品牌_采购单明细, this.库存数量, this.统计数量,
                this.库存金额, this.统计库存金额, this.序列号数量, this.错误信息 });
            Lay.Cols(this.dgv_库存差异, "修改库存差异_成本价:成本价:成本价", "修改库存差异_成本金额:成本金额:成本金额");
            this.dgvToolButton2.dgv_Using = this.dgv_单品库存变化;
            this.dgvToolButton_库存异常.dgv_Using = this.dgv_库存差异;
            this.cb_仓库.Add_Space = true;
            this.cb_仓库.ContentType = EnumContentType.Libs;
            ((System.Data.DataTable)this.cb_仓库.DataSource).Rows[0][0] = "全部仓库";
            foreach (LableLine t in new[] { this.txt_商品, this.txt_规格, this.txt_单位, this.txt_副单位, this.txt_品牌, this.txt_条码, this.txt_库存量 })
                t.Width = 120;
            this.txt_合计.Width = 500;
            this.pl_库存不平.Visible = false;

            this.panelEx1.Controls.Add(Lay.Bar(DockStyle.Fill, this.label3, this.txt_商品, this.btn_商品, this.label1, this.txt_规格, this.label2, this.txt_单位,
                this.label7, this.txt_副单位, this.label5, this.txt_品牌, this.label8, this.txt_条码, this.lb_规格, this.txt_库存量, this.label9, this.cb_仓库,
                this.chk_批号, this.txt_批号, this.btn_查询, this.btn_打印, this.chk_查询异常库存));
            this.panelEx1.Dock = DockStyle.Top; this.panelEx1.Height = 70;
            this.panelEx2.Controls.Add(Lay.Bar(DockStyle.Fill, this.label4, this.txt_合计, this.lb_提示, this.lb_提示信息, this.dgvToolButton2));
            this.panelEx2.Dock = DockStyle.Bottom; this.panelEx2.Height = 34;
            this.pl_进度条.Controls.Add(Lay.Bar(DockStyle.Fill, this.label6, this.txt_商品ID, this.btn_控制进度条, this.progressBar, this.lb_检索位置, this.dgvToolButton_库存异常));
            this.pl_进度条.Dock = DockStyle.Top; this.pl_进度条.Height = 34;
            Lay.Fill(this.pl_库存不平, this.dgv_库存差异, this.pl_进度条);
            this.pl_库存不平.Dock = DockStyle.Bottom; this.pl_库存不平.Height = 240;
            Lay.Fill(this.panel_Main, this.dgv_单品库存变化, this.pl_库存不平, this.panelEx2, this.panelEx1);

            this.Load += this.FrmQ_单品流通表_Load;
            this.btn_商品.Click += this.btn_商品_Click;
            this.btn_打印.Click += this.btn_打印_Click;
            this.btn_查询.Click += this.btn_查询_Click;
            this.btn_控制进度条.Click += this.btn_控制进度条_Click;
            this.dgv_库存差异.SelectionChanged += this.dgv_库存差异_SelectionChanged;
            this.chk_查询异常库存.CheckedChanged += this.chk_查询异常库存_CheckedChanged;
            this.txt_商品ID.KeyDown += this.txt_商品ID_KeyDown;
            this.dgv_单品库存变化.Sorted += this.dgv_单品库存变化_Sorted;
            this.Load += delegate { this.cb_仓库.SelectedIndexChanged += this.cb_仓库_SelectedIndexChanged; };

            this.ClientSize = new System.Drawing.Size(1000, 650);
            this.Name = "FrmQ_单品流通表";
            this.Text = "单品流通表";
            this.lb_Caption.Text = "单品流通表";
            this.panel_Main.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
