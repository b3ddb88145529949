// Layout of FrmQ_商品进销情况报表 (goods in/out report): its pieces declare the controls and columns but none has
// an InitializeComponent; this one creates them, places them plainly in the base form's panel_Main and joins the
// handlers the pieces define. Columns carry the names the pieces read.
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Frame;
using Common;

namespace Query
{
    public partial class FrmQ_商品进销情况报表
    {
        // No serial-number switch exists in this program's settings (the pieces' mcf.o_SysParameters test).
        private const bool is_启用序列号 = true;

        /// <summary>
        /// Builds each control and column, fills the two grids, docks everything into panel_Main,
        /// then joins the handlers. The GoodsID and ID lookups need Lay.Cols to have added those
        /// names first. WorkerReportsProgress must be true for the worker to report progress.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.dgvToolButton1 = Lay.C<Frame.MyControls.dgvToolButton>("dgvToolButton1", "工具");
            this.label1 = Lay.C<Label>("label1", "合计"); this.label3 = Lay.C<Label>("label3", "编码");
            this.txt_合计 = Lay.C<TextBoxLine>("txt_合计");
            this.dtp_日期 = Lay.C<DateInterval>("dtp_日期");
            this.dgv_Main = Lay.C<DataGridViewEx>("dgv_Main");
            this.panel1 = new Panel(); this.panel2 = new Panel(); this.panel3 = new Panel(); this.panel4 = new Panel();
            this.panel5 = new Panel(); this.panel6 = new Panel(); this.panel7 = new Panel();
            this.btn_打印 = Lay.C<ButtonX>("btn_打印", "打印"); this.btn_查询 = Lay.C<ButtonX>("btn_查询", "查询");
            this.btn_查询商品 = Lay.C<ButtonX>("btn_查询商品", "查询商品"); this.btn_计算结余数据 = Lay.C<ButtonX>("btn_计算结余数据", "计算结余");
            this.progressBar = Lay.C<ProgressBar>("progressBar");
            this.Tree_Goods_明细 = Lay.C<GoodsTree>("Tree_Goods_明细");
            this.dgv_商品列表 = Lay.C<DevComponents.DotNetBar.Controls.DataGridViewX>("dgv_商品列表");
            this.rb_商品统计 = Lay.C<RadioButton>("rb_商品统计", "按商品统计"); this.rb_分类类统计 = Lay.C<RadioButton>("rb_分类类统计", "按分类统计");
            this.txt_编码 = Lay.C<DevComponents.DotNetBar.Controls.TextBoxX>("txt_编码");
            this.splitter_Left = new Splitter(); this.splitter1 = new Splitter();
            this.cb_显示行数 = Lay.C<ComboBox>("cb_显示行数"); this.lb_显示行数 = Lay.C<Label>("lb_显示行数", "显示行数");
            this.backWork_计算结余数据 = new System.ComponentModel.BackgroundWorker();
            this.lb_正在计算 = Lay.C<Label>("lb_正在计算", "");
            this.商品ID明细 = Lay.Col("dgv_商品列表列_ID", "商品ID", "商品ID"); this.商品品名 = Lay.Col("商品品名", "品名"); this.商品规格 = Lay.Col("商品规格", "规格");
            this.票号 = Lay.Col("票号", "票号"); this.日期 = Lay.Col("日期", "日期"); this.供应商或顾客 = Lay.Col("供应商或顾客", "供应商或顾客");
            this.摘要 = Lay.Col("摘要", "摘要"); this.商品ID = Lay.Col("商品ID", "商品ID"); this.品名 = Lay.Col("品名", "品名");
            this.规格 = Lay.Col("规格", "规格"); this.单位 = Lay.Col("单位", "单位"); this.副单位 = Lay.Col("副单位", "副单位");
            this.条码 = Lay.Col("条码", "条码"); this.零售价 = Lay.Col("零售价", "零售价"); this.品牌 = Lay.Col("品牌", "品牌");
            this.商家编码 = Lay.Col("商家编码", "商家编码"); this.采购数量 = Lay.Col("采购数量", "采购数量"); this.采购副数量 = Lay.Col("采购副数量", "采购副数量");
            this.成本价 = Lay.Col("成本价", "成本价"); this.成本金额 = Lay.Col("成本金额", "成本金额"); this.销售数量 = Lay.Col("销售数量", "销售数量");
            this.销售副数量 = Lay.Col("销售副数量", "销售副数量"); this.销售价 = Lay.Col("销售价", "销售价"); this.销售金额 = Lay.Col("销售金额", "销售金额");
            this.利润 = Lay.Col("利润", "利润"); this.结余数量 = Lay.Col("col_结余数量", "结余数量", "结余数量"); this.结余金额 = Lay.Col("结余金额", "结余金额");
            this.结余副数量 = Lay.Col("结余副数量", "结余副数量"); this.销售成本 = Lay.Col("销售成本", "销售成本"); this.单据号 = Lay.Col("单据号", "单据号");
            this.操作员 = Lay.Col("操作员", "操作员");
            this.panel_Main.SuspendLayout();
            this.SuspendLayout();

            this.dgv_商品列表.Columns.AddRange(new DataGridViewColumn[] { this.商品ID明细, this.商品品名, this.商品规格 });
            Lay.Cols(this.dgv_商品列表, "GoodsID::商品ID", "ID::商品ID");
            this.dgv_商品列表.Columns["GoodsID"].Visible = this.dgv_商品列表.Columns["ID"].Visible = false;
            this.dgv_Main.Columns.AddRange(new DataGridViewColumn[] { this.日期, this.票号, this.单据号, this.供应商或顾客, this.摘要, this.商品ID, this.条码, this.品名,
                this.规格, this.单位, this.副单位, this.零售价, this.品牌, this.商家编码, this.采购数量, this.采购副数量, this.成本价, this.成本金额, this.销售数量,
                this.销售副数量, this.销售价, this.销售金额, this.销售成本, this.利润, this.结余数量, this.结余金额, this.结余副数量, this.操作员 });
            Lay.Cols(this.dgv_Main, "GoodsID::商品ID", "入库数量", "出库数量", "入库成本", "出库成本", "入库金额", "出库金额");
            this.dgvToolButton1.dgv_Using = this.dgv_Main;
            this.cb_显示行数.Items.AddRange(new object[] { "", "100", "500", "1000" });
            this.rb_分类类统计.Checked = true;
            this.backWork_计算结余数据.WorkerReportsProgress = true;
            this.progressBar.Visible = false;
            this.dtp_日期.Width = 320;
            this.txt_合计.Width = 700;

            Lay.Fill(this.panel1, this.Tree_Goods_明细);
            this.panel1.Dock = DockStyle.Left; this.panel1.Width = 200;
            this.splitter_Left.Dock = DockStyle.Left;
            this.dgv_商品列表.Dock = DockStyle.Left; this.dgv_商品列表.Width = 260;
            this.splitter1.Dock = DockStyle.Left;
            Lay.Fill(this.panel2, this.dgv_Main, this.dgv_商品列表, this.splitter1);
            this.panel3.Controls.Add(Lay.Bar(DockStyle.Fill, this.dtp_日期, this.rb_分类类统计, this.rb_商品统计, this.label3, this.txt_编码, this.btn_查询商品,
                this.lb_显示行数, this.cb_显示行数, this.btn_查询, this.btn_计算结余数据, this.btn_打印, this.lb_正在计算, this.progressBar));
            this.panel3.Dock = DockStyle.Top; this.panel3.Height = 40;
            this.panel4.Controls.Add(Lay.Bar(DockStyle.Fill, this.label1, this.txt_合计, this.dgvToolButton1));
            this.panel4.Dock = DockStyle.Bottom; this.panel4.Height = 34;
            Lay.Fill(this.panel_Main, this.panel2, this.splitter_Left, this.panel1, this.panel3, this.panel4);

            this.Load += this.FrmQ_商品进销情况报表_Load;
            this.Shown += this.FrmQ_商品进销情况报表_Shown;
            this.dgv_商品列表.CurrentCellChanged += this.dgv_商品列表_CurrentCellChanged;
            this.btn_查询商品.Click += this.btn_查询商品_Click;
            this.btn_计算结余数据.Click += this.btn_计算结余数据_Click;
            this.btn_打印.Click += this.btn_打印_Click;
            this.btn_查询.Click += this.btn_查询_Click;
            this.rb_商品统计.CheckedChanged += this.rb_商品统计_CheckedChanged;
            this.Tree_Goods_明细.AfterSelect += this.Tree_Goods_明细_AfterSelect;
            this.backWork_计算结余数据.DoWork += this.backWork_计算结余数据_DoWork;
            this.backWork_计算结余数据.ProgressChanged += this.backWork_计算结余数据_ProgressChanged;
            this.backWork_计算结余数据.RunWorkerCompleted += this.backWork_计算结余数据_RunWorkerCompleted;

            this.ClientSize = new System.Drawing.Size(1000, 650);
            this.Name = "FrmQ_商品进销情况报表";
            this.Text = "商品进销情况报表";
            this.lb_Caption.Text = "商品进销情况报表";
            this.panel_Main.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
