// Layout of FrmQ_进销存统计 (stock turnover): its designer code and control fields are missing from the sources;
// this builds the controls its pieces (Frm___.cs, FrmQ______.20.cs) use, places them plainly in the base form's
// panel_Main and joins the handlers they define, the chart report to its viewer and its Initialize handler.
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using Frame;
using Common;

namespace Query
{
    public partial class FrmQ_进销存统计
    {
        private bool _是否刷新数据;
        private DevComponents.DotNetBar.TabControl tabControl1;
        private TabItem tabItem1, tabItem2;
        private GoodsTree Tree_Goods, Tree_Goods_明细;
        private ButtonX btn_查询, btn_查询_采购明细;
        private MyComboBox cb_仓库;
        private ComboBoxEx cb_图形状;
        private DataGridViewX dgv_商品, dgv_商品列表;
        private DateTimePicker dt_起始日期, dt_结束日期;
        private DateInterval dtp_日期1;
        /// <summary>
        /// Handed to grid_view as its Report, so the viewer shows whatever the Initialize handler
        /// and the queries build into it.
        /// </summary>
        private grproLib.GridppReport gReport;
        private AxgrproLib.AxGRDisplayViewer grid_view;
        private RadioButton rb_数, rb_金额, rb_商品统计, rb_全部统计;
        private TextBoxLine txt_合计;
        private TextBoxX txt_编码;

        /// <summary>
        /// Defaults are set before handlers are joined, so checking rb_数 and rb_全部统计 raises no
        /// CheckedChanged. The start date begins five months before today. Both grids keep
        /// AutoGenerateColumns off, so bound data fills only the columns that Lay.Cols declared.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControl1 = Lay.C<DevComponents.DotNetBar.TabControl>("tabControl1");
            this.tabItem1 = new TabItem(); this.tabItem2 = new TabItem();
            this.Tree_Goods = Lay.C<GoodsTree>("Tree_Goods"); this.Tree_Goods_明细 = Lay.C<GoodsTree>("Tree_Goods_明细");
            this.btn_查询 = Lay.C<ButtonX>("btn_查询", "查询"); this.btn_查询_采购明细 = Lay.C<ButtonX>("btn_查询_采购明细", "查询");
            this.cb_仓库 = Lay.C<MyComboBox>("cb_仓库");
            this.cb_图形状 = Lay.C<ComboBoxEx>("cb_图形状");
            this.dgv_商品 = Lay.C<DataGridViewX>("dgv_商品"); this.dgv_商品列表 = Lay.C<DataGridViewX>("dgv_商品列表");
            this.dt_起始日期 = Lay.C<DateTimePicker>("dt_起始日期"); this.dt_结束日期 = Lay.C<DateTimePicker>("dt_结束日期");
            this.dtp_日期1 = Lay.C<DateInterval>("dtp_日期1");
            this.gReport = new grproLib.GridppReport();
            this.grid_view = Lay.C<AxgrproLib.AxGRDisplayViewer>("grid_view");
            this.rb_数 = Lay.C<RadioButton>("rb_数", "数量"); this.rb_金额 = Lay.C<RadioButton>("rb_金额", "金额");
            this.rb_商品统计 = Lay.C<RadioButton>("rb_商品统计", "按商品统计"); this.rb_全部统计 = Lay.C<RadioButton>("rb_全部统计", "全部商品");
            this.txt_合计 = Lay.C<TextBoxLine>("txt_合计");
            this.txt_编码 = Lay.C<TextBoxX>("txt_编码");
            this.panel_Main.SuspendLayout();
            this.SuspendLayout();

            this.dt_起始日期.Value = System.DateTime.Today.AddMonths(-5);
            this.rb_数.Checked = true;
            this.rb_全部统计.Checked = true;
            this.cb_图形状.Items.AddRange(new object[] { "曲线图", "折线图" });
            this.cb_图形状.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cb_仓库.Add_Space = true;
            this.cb_仓库.ContentType = EnumContentType.Libs;
            Lay.Cols(this.dgv_商品列表, "商品ID", "条码", "品名", "规格", "单位");
            this.dgv_商品列表.AutoGenerateColumns = false;
            this.dgv_商品列表.Visible = false;
            Lay.Cols(this.dgv_商品, "商品ID", "条码", "品名", "规格", "单位", "期初库存数", "数量1:采购入库:采购入库数", "数量2:采购退出:采购退出数",
                "数量3:销售出库:销售出库数", "数量4:零售出库:零售出库数", "数量5:调拨入库:调拨入库数", "数量6:调拨出库:调拨出库数", "进货入库数",
                "金额1:采购金额:", "金额2:退货金额:", "金额3:销售金额:", "金额4:销退金额:", "金额5:盘点金额:");
            this.dgv_商品.AutoGenerateColumns = false;
            this.grid_view.Report = this.gReport;
            this.Tree_Goods.Dock = this.Tree_Goods_明细.Dock = DockStyle.Left;
            this.Tree_Goods.Width = this.Tree_Goods_明细.Width = 180;
            this.dtp_日期1.Width = 320;
            this.txt_合计.Width = 900;

            TabControlPanel page1 = Lay.Tab(this.tabControl1, this.tabItem1, "统计图");
            Lay.Fill(page1, this.grid_view, this.Tree_Goods,
                Lay.Bar(DockStyle.Top, Lay.C<Label>("lb_起始", "起始"), this.dt_起始日期, Lay.C<Label>("lb_结束", "结束"), this.dt_结束日期,
                    this.rb_数, this.rb_金额, Lay.C<Label>("lb_图形", "图形"), this.cb_图形状, this.btn_查询));
            TabControlPanel page2 = Lay.Tab(this.tabControl1, this.tabItem2, "进销存统计");
            Panel grids = new Panel();
            this.dgv_商品列表.Dock = DockStyle.Left; this.dgv_商品列表.Width = 300;
            Lay.Fill(grids, this.dgv_商品, this.dgv_商品列表);
            Lay.Fill(page2, grids, this.Tree_Goods_明细,
                Lay.Bar(DockStyle.Top, this.dtp_日期1, Lay.C<Label>("lb_仓库", "仓库"), this.cb_仓库, Lay.C<Label>("lb_编码", "编码"), this.txt_编码,
                    this.rb_全部统计, this.rb_商品统计, this.btn_查询_采购明细),
                Lay.Bar(DockStyle.Bottom, this.txt_合计));
            Lay.Fill(this.panel_Main, this.tabControl1);

            this.Shown += this.FrmQ_进销存统计_Shown;
            this.gReport.Initialize += this.gReport_Initialize;
            this.btn_查询.Click += this.btn_查询_Click;
            this.btn_查询_采购明细.Click += this.btn_查询_采购明细_Click;
            this.rb_数.CheckedChanged += this.rb_数_CheckedChanged;
            this.rb_商品统计.CheckedChanged += this.rb_商品统计_CheckedChanged;
            this.Tree_Goods.AfterSelect += this.Tree_Goods_AfterSelect;
            this.Tree_Goods_明细.AfterSelect += this.Tree_Goods_明细_AfterSelect;
            this.cb_图形状.SelectedValueChanged += this.cb_图形状_SelectedValueChanged;
            this.tabControl1.SelectedTabChanged += this.tabControl1_SelectedTabChanged;
            this.dgv_商品列表.CurrentCellChanged += this.dgv_商品列表_CurrentCellChanged;
            this.txt_编码.KeyDown += this.txt_编码_KeyDown;

            this.ClientSize = new System.Drawing.Size(1000, 650);
            this.Name = "FrmQ_进销存统计";
            this.Text = "进销存统计";
            this.lb_Caption.Text = "进销存统计";
            this.panel_Main.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
