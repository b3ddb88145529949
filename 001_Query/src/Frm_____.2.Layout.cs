// Layout of FrmQ_销售排行榜 (sales ranking): the window declares its controls and columns (Frm_____.2.cs) but has
// no InitializeComponent and no InitWindow (its Load calls it); this creates them, places them plainly in the
// base form's panel_Main, joins the handlers its pieces define and the profit chart report to its viewer.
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
    public partial class FrmQ_销售排行榜
    {
        // The name of the chart in the profit report (its piece names the chart through rpt_Title).
        private string rpt_Title = "Chart";

        /// <summary>
        /// Defaults are set before any handler is joined, so giving each list SelectedIndex 0 and
        /// checking rb_不区分供应商 and rb_列票 raises no event. dgv_明细 starts hidden and is brought in
        /// front of dgv_票 in panel1, so the two share one space. The customer tree panel also
        /// starts hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.gReport = new grproLib.GridppReport();
            this.dgvToolButton2 = Lay.C<Frame.MyControls.dgvToolButton>("dgvToolButton2");
            this.label3 = Lay.C<System.Windows.Forms.Label>("label3", "合计");
            this.txt_商品排行 = Lay.C<Frame.TextBoxLine>("txt_商品排行");
            this.dtp_商品排行 = Lay.C<DateInterval>("dtp_商品排行");
            this.btn_查询_商品排行 = Lay.C<DevComponents.DotNetBar.ButtonX>("btn_查询_商品排行", "查询");
            this.label2 = Lay.C<System.Windows.Forms.Label>("label2", "合计");
            this.Tree_Goods_商品排行 = Lay.C<GoodsTree>("Tree_Goods_商品排行");
            this.tabControl1 = Lay.C<DevComponents.DotNetBar.TabControl>("tabControl1");
            this.tabItem1 = new TabItem();
            this.tabItem2 = new TabItem();
            this.dgvToolButton1 = Lay.C<Frame.MyControls.dgvToolButton>("dgvToolButton1");
            this.dgv_分类排行 = Lay.C<DevComponents.DotNetBar.Controls.DataGridViewX>("dgv_分类排行");
            this.label4 = Lay.C<System.Windows.Forms.Label>("label4", "合计");
            this.dtp_分类排行 = Lay.C<DateInterval>("dtp_分类排行");
            this.btn_查询_分类排行 = Lay.C<DevComponents.DotNetBar.ButtonX>("btn_查询_分类排行", "查询");
            this.label1 = Lay.C<System.Windows.Forms.Label>("label1", "合计");
            this.dgvToolButton3 = Lay.C<Frame.MyControls.dgvToolButton>("dgvToolButton3");
            this.label5 = Lay.C<System.Windows.Forms.Label>("label5", "合计");
            this.txt_销售排行 = Lay.C<Frame.TextBoxLine>("txt_销售排行");
            this.Tree_Goods_分类排行 = Lay.C<GoodsTree>("Tree_Goods_分类排行");
            this.tabItem_顾客排行 = new TabItem();
            this.dgv_顾客排行 = Lay.C<Frame.DataGridViewEx>("dgv_顾客排行");
            this.dtp_顾客排行 = Lay.C<DateInterval>("dtp_顾客排行");
            this.btn_查询_顾客排行 = Lay.C<DevComponents.DotNetBar.ButtonX>("btn_查询_顾客排行", "查询");
            this.label6 = Lay.C<System.Windows.Forms.Label>("label6", "合计");
            this.dgvToolButton4 = Lay.C<Frame.MyControls.dgvToolButton>("dgvToolButton4");
            this.label7 = Lay.C<System.Windows.Forms.Label>("label7", "合计");
            this.txt_顾客排行 = Lay.C<Frame.TextBoxLine>("txt_顾客排行");
            this.dgvToolButton_票 = Lay.C<Frame.MyControls.dgvToolButton>("dgvToolButton_票");
            this.label8 = Lay.C<System.Windows.Forms.Label>("label8", "合计");
            this.txt_合计票 = Lay.C<Frame.TextBoxLine>("txt_合计票");
            this.dgv_票 = Lay.C<DevComponents.DotNetBar.Controls.DataGridViewX>("dgv_票");
            this.dgv_全部明细 = Lay.C<DevComponents.DotNetBar.Controls.DataGridViewX>("dgv_全部明细");
            this.dtp_顾客排行_票 = Lay.C<DateInterval>("dtp_顾客排行_票");
            this.dtp_分类排行_帐 = Lay.C<DateInterval>("dtp_分类排行_帐");
            this.dgvToolButton6 = Lay.C<Frame.MyControls.dgvToolButton>("dgvToolButton6");
            this.txt_合计分类排行帐 = Lay.C<Frame.TextBoxLine>("txt_合计分类排行帐");
            this.label9 = Lay.C<System.Windows.Forms.Label>("label9", "合计");
            this.rb_不区分供应商 = Lay.C<System.Windows.Forms.RadioButton>("rb_不区分供应商", "不区分供应商");
            this.rb_区分供应商 = Lay.C<System.Windows.Forms.RadioButton>("rb_区分供应商", "区分供应商");
            this.tabItem_经营利润分析 = new TabItem();
            this.cb_项目 = Lay.C<DevComponents.DotNetBar.Controls.ComboBoxEx>("cb_项目");
            this.comboItem5 = new ComboItem();
            this.comboItem7 = new ComboItem();
            this.labelX3 = Lay.C<DevComponents.DotNetBar.LabelX>("labelX3", "单位");
            this.cb_数据 = Lay.C<DevComponents.DotNetBar.Controls.ComboBoxEx>("cb_数据");
            this.comboItem3 = new ComboItem();
            this.comboItem4 = new ComboItem();
            this.cbi_毛利 = new ComboItem();
            this.labelX2 = Lay.C<DevComponents.DotNetBar.LabelX>("labelX2", "数据");
            this.btn_打印 = Lay.C<DevComponents.DotNetBar.ButtonX>("btn_打印", "打印");
            this.cb_单位 = Lay.C<DevComponents.DotNetBar.Controls.ComboBoxEx>("cb_单位");
            this.comboItem1 = new ComboItem();
            this.comboItem2 = new ComboItem();
            this.btn_查询经营利润 = Lay.C<DevComponents.DotNetBar.ButtonX>("btn_查询经营利润", "查询");
            this.dt_起始日期 = Lay.C<DevComponents.Editors.DateTimeAdv.DateTimeInput>("dt_起始日期");
            this.dt_结束日期 = Lay.C<DevComponents.Editors.DateTimeAdv.DateTimeInput>("dt_结束日期");
            this.chk_显示数值 = Lay.C<System.Windows.Forms.CheckBox>("chk_显示数值", "显示数值");
            this.labelX1 = Lay.C<DevComponents.DotNetBar.LabelX>("labelX1", "项目");
            this.grid_view = Lay.C<AxgrproLib.AxGRDisplayViewer>("grid_view");
            this.txt_拼音码 = Lay.C<DevComponents.DotNetBar.Controls.TextBoxX>("txt_拼音码");
            this.rb_列明细 = Lay.C<System.Windows.Forms.RadioButton>("rb_列明细", "列明细");
            this.rb_列票 = Lay.C<System.Windows.Forms.RadioButton>("rb_列票", "列票");
            this.dgv_明细 = Lay.C<DevComponents.DotNetBar.Controls.DataGridViewX>("dgv_明细");
            this.dgvToolButton_明细 = Lay.C<Frame.MyControls.dgvToolButton>("dgvToolButton_明细");
            this.cb_是否考虑优惠额 = Lay.C<DevComponents.DotNetBar.Controls.ComboBoxEx>("cb_是否考虑优惠额");
            this.comboItem6 = new ComboItem();
            this.comboItem9 = new ComboItem();
            this.labelX4 = Lay.C<DevComponents.DotNetBar.LabelX>("labelX4", "利润");
            this.txt_编码 = Lay.C<Frame.TextNumBox>("txt_编码");
            this.label40 = Lay.C<System.Windows.Forms.Label>("label40", "合计");
            this.dgv_商品排行 = Lay.C<Frame.DataGridViewEx>("dgv_商品排行");
            this.chk_计算前期 = Lay.C<System.Windows.Forms.CheckBox>("chk_计算前期", "计算前期");
            this.txt_滞销品品名 = Lay.C<Frame.TextNumBox>("txt_滞销品品名");
            this.labelX5 = Lay.C<DevComponents.DotNetBar.LabelX>("labelX5", "品名");
            this.dgv_滞销品 = Lay.C<Frame.DataGridViewEx>("dgv_滞销品");
            this.dgvToolButton5 = Lay.C<Frame.MyControls.dgvToolButton>("dgvToolButton5");
            this.label12 = Lay.C<System.Windows.Forms.Label>("label12", "合计");
            this.txt_滞销品 = Lay.C<Frame.TextBoxLine>("txt_滞销品");
            this.label11 = Lay.C<System.Windows.Forms.Label>("label11", "合计");
            this.Tree_goods_滞销商品 = Lay.C<GoodsTree>("Tree_goods_滞销商品");
            this.dtp_滞销品 = Lay.C<DateInterval>("dtp_滞销品");
            this.tabItem_滞销品 = new TabItem();
            this.Query_滞销商品 = Lay.C<MagicQuery>("Query_滞销商品");
            this.panel_顾客排行 = new Panel();
            this.panel1 = new Panel();
            this.chk_显示分类树 = Lay.C<System.Windows.Forms.CheckBox>("chk_显示分类树", "显示分类树");
            this.panel_顾客排行_Tree = new Panel();
            this.panel3 = new Panel();
            this.custTree = Lay.C<CustomerTree>("custTree");
            this.分类排行 = Lay.Col("分类排行", "分类排行");
            this.销售量_分类排行 = Lay.Col("销售量_分类排行", "销售量");
            this.销售额_分类排行 = Lay.Col("销售额_分类排行", "销售额");
            this.成本金额 = Lay.Col("成本金额", "成本金额");
            this.利润_分类排行 = Lay.Col("利润_分类排行", "利润");
            this.利润率_分类排行 = Lay.Col("利润率_分类排行", "利润率");
            this.分类编号 = Lay.Col("分类编号", "分类编号");
            this.商品ID_分类 = Lay.Col("商品ID_分类", "商品ID");
            this.日期 = Lay.Col("日期", "日期");
            this.票号 = Lay.Col("票号", "票号");
            this.品名_分类 = Lay.Col("品名_分类", "品名");
            this.规格_分类 = Lay.Col("规格_分类", "规格");
            this.单位_分类 = Lay.Col("单位_分类", "单位");
            this.数量 = Lay.Col("数量", "数量");
            this.进价 = Lay.Col("进价", "进价");
            this.零售价 = Lay.Col("零售价", "零售价");
            this.卖价 = Lay.Col("卖价", "卖价");
            this.销售金额 = Lay.Col("销售金额", "销售金额");
            this.利润_分类 = Lay.Col("利润_分类", "利润");
            this.副数量 = Lay.Col("副数量", "副数量");
            this.副单位 = Lay.Col("副单位", "副单位");
            this.顾客_分类 = Lay.Col("顾客_分类", "顾客");
            this.顾客所属区域_明细 = Lay.Col("顾客所属区域_明细", "顾客所属区域");
            this.顾客分类_明细 = Lay.Col("顾客分类_明细", "顾客分类");
            this.顾客地址1 = Lay.Col("顾客地址1", "顾客地址1");
            this.联系电话1 = Lay.Col("联系电话1", "联系电话1");
            this.品牌 = Lay.Col("品牌", "品牌");
            this.批号 = Lay.Col("批号", "批号");
            this.序列号_明确 = Lay.Col("序列号_明确", "序列号");
            this.收银 = Lay.Col("收银", "收银");
            this.业务员 = Lay.Col("业务员", "业务员");
            this.收款员 = Lay.Col("收款员", "收款员");
            this.仓库名称 = Lay.Col("仓库名称", "仓库名称");
            this.条码 = Lay.Col("条码", "条码");
            this.付款方式 = Lay.Col("付款方式", "付款方式");
            this.销售方式 = Lay.Col("销售方式", "销售方式");
            this.备注_分类 = Lay.Col("备注_分类", "备注");
            this.商品ID = Lay.Col("商品ID", "货品ID", "商品ID");
            this.供应商ID = Lay.Col("供应商ID", "供应商ID");
            this.品名 = Lay.Col("品名", "货品名称", "品名");
            this.品牌_单品 = Lay.Col("品牌_单品", "品牌名称", "品牌");
            this.规格 = Lay.Col("规格", "规格型号", "规格");
            this.单位 = Lay.Col("单位", "单位");
            this.售价 = Lay.Col("售价", "售价");
            this.分类 = Lay.Col("分类", "分类");
            this.条码_商品排行 = Lay.Col("条码_商品排行", "货品编码", "条码");
            this.商家编码 = Lay.Col("商家编码", "商家编码");
            this.销售量 = Lay.Col("销售量", "销售量");
            this.销售额 = Lay.Col("销售额", "销售额");
            this.利润 = Lay.Col("利润", "利润");
            this.利润率 = Lay.Col("利润率", "利润率");
            this.退换率_商品 = Lay.Col("退换率_商品", "退换率");
            this.供应商名称 = Lay.Col("供应商名称", "供应商名称");
            this.销售量_前期 = Lay.Col("销售量_前期", "销售量_前期");
            this.增减_前期 = Lay.Col("增减_前期", "增减_前期");
            this.顾客ID = Lay.Col("顾客ID", "顾客ID");
            this.顾客名称 = Lay.Col("顾客名称", "顾客名称");
            this.销售量_顾客排行 = Lay.Col("销售量_顾客排行", "销售量");
            this.销售额_顾客排行 = Lay.Col("销售额_顾客排行", "销售额");
            this.利润_顾客排行 = Lay.Col("利润_顾客排行", "利润");
            this.利润率_顾客排行 = Lay.Col("利润率_顾客排行", "利润率");
            this.退货率_顾客 = Lay.Col("退货率_顾客", "退货率");
            this.所属区域 = Lay.Col("所属区域", "所属区域");
            this.联系电话 = Lay.Col("联系电话", "联系电话");
            this.顾客地址 = Lay.Col("顾客地址", "顾客地址");
            this.备注 = Lay.Col("备注", "备注");
            this.优惠额 = Lay.Col("优惠额", "优惠额");
            this.优惠后利润_顾客排行 = Lay.Col("优惠后利润_顾客排行", "优惠后利润");
            this.销售额_前期顾客排行 = Lay.Col("销售额_前期顾客排行", "销售额");
            this.增减_前期顾客排行 = Lay.Col("增减_前期顾客排行", "增减");
            this.日期_明细 = Lay.Col("日期_明细", "日期");
            this.票号_明细 = Lay.Col("票号_明细", "票号");
            this.品名_明细 = Lay.Col("品名_明细", "品名");
            this.规格_明细 = Lay.Col("规格_明细", "规格");
            this.数量_明细 = Lay.Col("数量_明细", "数量");
            this.单位_明细 = Lay.Col("单位_明细", "单位");
            this.单价_明细 = Lay.Col("单价_明细", "单价");
            this.金额_明细 = Lay.Col("金额_明细", "金额");
            this.利润_明细 = Lay.Col("利润_明细", "利润");
            this.优惠后利润 = Lay.Col("优惠后利润", "优惠后利润");
            this.批号_明细 = Lay.Col("批号_明细", "批号");
            this.条码_明细 = Lay.Col("条码_明细", "条码");
            this.品牌_明细 = Lay.Col("品牌_明细", "品牌");
            this.仓库名称_明细 = Lay.Col("仓库名称_明细", "仓库名称");
            this.时间_明细 = Lay.Col("时间_明细", "时间");
            this.销售票ID_销售单 = Lay.Col("销售票ID_销售单", "销售票ID");
            this.日期_销售单 = Lay.Col("日期_销售单", "日期");
            this.票号_销售单 = Lay.Col("票号_销售单", "票号");
            this.品种数_销售单 = Lay.Col("品种数_销售单", "品种数");
            this.销售金额_销售单 = Lay.Col("销售金额_销售单", "销售金额");
            this.收款额_销售单 = Lay.Col("收款额_销售单", "收款额");
            this.抹零_销售单 = Lay.Col("抹零_销售单", "抹零");
            this.欠款额_销售单 = Lay.Col("欠款额_销售单", "欠款额");
            this.利润_销售单 = Lay.Col("利润_销售单", "利润");
            this.优惠后利润_销售票 = Lay.Col("优惠后利润_销售票", "优惠后利润");
            this.收银_销售单 = Lay.Col("收银_销售单", "收银");
            this.业务员_销售单 = Lay.Col("业务员_销售单", "业务员");
            this.收款员_销售单 = Lay.Col("收款员_销售单", "收款员");
            this.付款说明 = Lay.Col("付款说明", "付款说明");
            this.销售方式_销售单 = Lay.Col("销售方式_销售单", "销售方式");
            this.单据号 = Lay.Col("单据号", "单据号");
            this.备注_销售单 = Lay.Col("备注_销售单", "备注");
            this.btn_明细 = new DataGridViewButtonColumn { Name = "btn_明细", HeaderText = "明细", Text = "明细", UseColumnTextForButtonValue = true };
            this.滞销品_商品ID = Lay.Col("滞销品_商品ID", "商品ID");
            this.门店 = Lay.Col("门店", "门店");
            this.滞销品_分类 = Lay.Col("滞销品_分类", "分类");
            this.滞销品_品名 = Lay.Col("滞销品_品名", "品名");
            this.滞销品_规格 = Lay.Col("滞销品_规格", "规格");
            this.滞销品_品牌 = Lay.Col("滞销品_品牌", "品牌");
            this.滞销品_单位 = Lay.Col("滞销品_单位", "单位");
            this.滞销品_商家编码 = Lay.Col("滞销品_商家编码", "商家编码");
            this.滞销品_条码 = Lay.Col("滞销品_条码", "条码");
            this.库存数量 = Lay.Col("库存数量", "库存数量");
            this.滞销品_销售量 = Lay.Col("滞销品_销售量", "销售量");
            this.滞销品_销售额 = Lay.Col("滞销品_销售额", "销售额");
            this.panel_Main.SuspendLayout();
            this.SuspendLayout();

            this.dgv_分类排行.Columns.AddRange(new DataGridViewColumn[] { this.分类排行, this.销售量_分类排行, this.销售额_分类排行, this.成本金额, this.利润_分类排行, this.利润率_分类排行, this.分类编号, this.商品ID_分类 });
            this.dgv_全部明细.Columns.AddRange(new DataGridViewColumn[] { this.日期, this.票号, this.品名_分类, this.规格_分类, this.单位_分类, this.数量, this.进价, this.零售价, this.卖价, this.销售金额, this.利润_分类, this.副数量, this.副单位, this.顾客_分类, this.顾客所属区域_明细, this.顾客分类_明细, this.顾客地址1, this.联系电话1, this.品牌, this.批号, this.序列号_明确, this.收银, this.业务员, this.收款员, this.仓库名称, this.条码, this.付款方式, this.销售方式, this.备注_分类 });
            this.dgv_商品排行.Columns.AddRange(new DataGridViewColumn[] { this.商品ID, this.供应商ID, this.品名, this.品牌_单品, this.规格, this.单位, this.售价, this.分类, this.条码_商品排行, this.商家编码, this.销售量, this.销售额, this.利润, this.利润率, this.退换率_商品, this.供应商名称, this.销售量_前期, this.增减_前期 });
            this.dgv_顾客排行.Columns.AddRange(new DataGridViewColumn[] { this.顾客ID, this.顾客名称, this.销售量_顾客排行, this.销售额_顾客排行, this.利润_顾客排行, this.利润率_顾客排行, this.退货率_顾客, this.所属区域, this.联系电话, this.顾客地址, this.备注, this.优惠额, this.优惠后利润_顾客排行, this.销售额_前期顾客排行, this.增减_前期顾客排行 });
            this.dgv_明细.Columns.AddRange(new DataGridViewColumn[] { this.日期_明细, this.票号_明细, this.品名_明细, this.规格_明细, this.数量_明细, this.单位_明细, this.单价_明细, this.金额_明细, this.利润_明细, this.优惠后利润, this.批号_明细, this.条码_明细, this.品牌_明细, this.仓库名称_明细, this.时间_明细 });
            this.dgv_票.Columns.AddRange(new DataGridViewColumn[] { this.销售票ID_销售单, this.日期_销售单, this.票号_销售单, this.品种数_销售单, this.销售金额_销售单, this.收款额_销售单, this.抹零_销售单, this.欠款额_销售单, this.利润_销售单, this.优惠后利润_销售票, this.收银_销售单, this.业务员_销售单, this.收款员_销售单, this.付款说明, this.销售方式_销售单, this.单据号, this.备注_销售单, this.btn_明细 });
            this.dgv_滞销品.Columns.AddRange(new DataGridViewColumn[] { this.滞销品_商品ID, this.门店, this.滞销品_分类, this.滞销品_品名, this.滞销品_规格, this.滞销品_品牌, this.滞销品_单位, this.滞销品_商家编码, this.滞销品_条码, this.库存数量, this.滞销品_销售量, this.滞销品_销售额 });
            this.comboItem1.Text = "元"; this.comboItem2.Text = "万元";
            this.comboItem3.Text = "卖价合计金额"; this.cbi_毛利.Text = "毛利额"; this.comboItem4.Text = "销售数量";
            this.comboItem5.Text = "仓库ID"; this.comboItem7.Text = "商品ID";
            this.comboItem6.Text = "考虑优惠额"; this.comboItem9.Text = "不考虑优惠额";
            this.cb_单位.Items.AddRange(new object[] { this.comboItem1, this.comboItem2 });
            this.cb_数据.Items.AddRange(new object[] { this.comboItem3, this.cbi_毛利, this.comboItem4 });
            this.cb_项目.Items.AddRange(new object[] { this.comboItem5, this.comboItem7 });
            this.cb_是否考虑优惠额.Items.AddRange(new object[] { this.comboItem6, this.comboItem9 });
            foreach (ComboBoxEx cb in new[] { this.cb_单位, this.cb_数据, this.cb_项目, this.cb_是否考虑优惠额 })
            {
                cb.DropDownStyle = ComboBoxStyle.DropDownList;
                cb.SelectedIndex = 0;
            }
            Lay.Cols(this.dgv_商品排行, "红冲数量", "毛利", "厂商编号::供应商ID");
            Lay.Cols(this.dgv_顾客排行, "计算前期:前期:销售额_前期");
            Lay.Cols(this.dgv_分类排行, "层次码::分类编号");
            Lay.Cols(this.dgv_票, "票ID::销售票ID");
            this.dgvToolButton2.dgv_Using = this.dgv_商品排行; this.dgvToolButton1.dgv_Using = this.dgv_分类排行;
            this.dgvToolButton3.dgv_Using = this.dgv_全部明细; this.dgvToolButton4.dgv_Using = this.dgv_顾客排行;
            this.dgvToolButton_票.dgv_Using = this.dgv_票; this.dgvToolButton_明细.dgv_Using = this.dgv_明细;
            this.dgvToolButton5.dgv_Using = this.dgv_滞销品; this.dgvToolButton6.dgv_Using = this.dgv_全部明细;
            this.Query_滞销商品.dgv_Using = this.dgv_滞销品; this.Query_滞销商品.is横向 = true; this.Query_滞销商品.Dock = DockStyle.Top;
            this.grid_view.Report = this.gReport;
            this.rb_不区分供应商.Checked = this.rb_列票.Checked = true;
            foreach (TreeView t in new TreeView[] { this.Tree_Goods_商品排行, this.Tree_Goods_分类排行, this.Tree_goods_滞销商品 })
            {
                t.Dock = DockStyle.Left;
                t.Width = 180;
            }
            this.custTree.Dock = DockStyle.Fill;
            foreach (TextBoxLine t in new[] { this.txt_商品排行, this.txt_销售排行, this.txt_顾客排行, this.txt_合计票, this.txt_合计分类排行帐, this.txt_滞销品 })
                t.Width = 600;

            // 商品排行
            this.tabControlPanel1 = Lay.Tab(this.tabControl1, this.tabItem1, "商品排行");
            Lay.Fill(this.tabControlPanel1, this.dgv_商品排行, this.Tree_Goods_商品排行,
                Lay.Bar(DockStyle.Top, this.label2, this.dtp_商品排行, this.label40, this.txt_编码, this.rb_不区分供应商, this.rb_区分供应商, this.btn_查询_商品排行),
                Lay.Bar(DockStyle.Bottom, this.label3, this.txt_商品排行, this.dgvToolButton2));
            // 分类排行 (with the lines of the chosen category below)
            this.tabControlPanel2 = Lay.Tab(this.tabControl1, this.tabItem2, "分类排行");
            SplitContainer split2 = new SplitContainer(); split2.Orientation = Orientation.Horizontal;
            Lay.Fill(split2.Panel1, this.dgv_分类排行, Lay.Bar(DockStyle.Bottom, this.label5, this.txt_销售排行, this.dgvToolButton1));
            Lay.Fill(split2.Panel2, this.dgv_全部明细, Lay.Bar(DockStyle.Top, this.label1, this.dtp_分类排行_帐),
                Lay.Bar(DockStyle.Bottom, this.label9, this.txt_合计分类排行帐, this.dgvToolButton3, this.dgvToolButton6));
            Lay.Fill(this.tabControlPanel2, split2, this.Tree_Goods_分类排行, Lay.Bar(DockStyle.Top, this.label4, this.dtp_分类排行, this.btn_查询_分类排行));
            // 顾客排行 (with the chosen customer's slips or lines below)
            this.tabControlPanel3 = Lay.Tab(this.tabControl1, this.tabItem_顾客排行, "顾客排行");
            Lay.Fill(this.panel_顾客排行_Tree, this.custTree);
            this.panel_顾客排行_Tree.Dock = DockStyle.Left; this.panel_顾客排行_Tree.Width = 180; this.panel_顾客排行_Tree.Visible = false;
            SplitContainer split3 = new SplitContainer(); split3.Orientation = Orientation.Horizontal;
            Lay.Fill(split3.Panel1, this.dgv_顾客排行, Lay.Bar(DockStyle.Bottom, this.label6, this.txt_顾客排行, this.dgvToolButton4));
            this.dgv_明细.Dock = DockStyle.Fill; this.dgv_明细.Visible = false;
            this.panel1.Dock = DockStyle.Fill;
            Lay.Fill(this.panel1, this.dgv_票);
            this.panel1.Controls.Add(this.dgv_明细); this.dgv_明细.BringToFront();
            Lay.Fill(split3.Panel2, this.panel1, Lay.Bar(DockStyle.Top, this.label7, this.dtp_顾客排行_票, this.rb_列票, this.rb_列明细),
                Lay.Bar(DockStyle.Bottom, this.label8, this.txt_合计票, this.dgvToolButton_票, this.dgvToolButton_明细));
            Lay.Fill(this.panel_顾客排行, split3);
            Lay.Fill(this.tabControlPanel3, this.panel_顾客排行, this.panel_顾客排行_Tree,
                Lay.Bar(DockStyle.Top, this.dtp_顾客排行, this.labelX4, this.cb_是否考虑优惠额, this.chk_计算前期, this.chk_显示分类树,
                    Lay.C<Label>("lb_拼音码", "拼音码"), this.txt_拼音码, this.btn_查询_顾客排行));
            // 经营利润分析 (chart)
            this.tabControlPanel4 = Lay.Tab(this.tabControl1, this.tabItem_经营利润分析, "经营利润分析");
            Lay.Fill(this.panel3, this.grid_view);
            Lay.Fill(this.tabControlPanel4, this.panel3, Lay.Bar(DockStyle.Top, this.dt_起始日期, this.dt_结束日期, this.labelX1, this.cb_项目, this.labelX2, this.cb_数据,
                this.labelX3, this.cb_单位, this.chk_显示数值, this.btn_查询经营利润, this.btn_打印));
            // 滞销品
            this.tabControlPanel5 = Lay.Tab(this.tabControl1, this.tabItem_滞销品, "滞销品");
            Lay.Fill(this.tabControlPanel5, this.dgv_滞销品, this.Tree_goods_滞销商品, Lay.Bar(DockStyle.Top, this.dtp_滞销品, this.labelX5, this.txt_滞销品品名),
                this.Query_滞销商品, Lay.Bar(DockStyle.Bottom, this.label11, this.txt_滞销品, this.dgvToolButton5, this.label12));
            Lay.Fill(this.panel_Main, this.tabControl1);

            this.Load += this.FrmQ_销售排行榜_Load;
            this.Shown += this.FrmQ_销售排行榜_Shown;
            this.gReport.Initialize += this.gReport_Initialize;
            this.dgv_商品排行.ColumnHeaderMouseClick += this.dgv_商品排行_ColumnHeaderMouseClick;
            this.btn_查询_商品排行.Click += this.btn_查询_Click;
            this.Tree_Goods_商品排行.AfterSelect += this.Tree_Goods_AfterSelect;
            this.rb_区分供应商.CheckedChanged += this.rb_区分供应商_CheckedChanged;
            this.btn_查询_分类排行.Click += this.btn_查询_分类排行_Click;
            this.Tree_Goods_分类排行.AfterSelect += this.Tree_Goods_分类排行_AfterSelect;
            this.dgv_分类排行.SelectionChanged += this.dgv_分类排行_SelectionChanged;
            this.dgv_顾客排行.ColumnHeaderMouseClick += this.dgv_顾客排行_ColumnHeaderMouseClick;
            this.btn_查询_顾客排行.Click += this.btn_查询_顾客排行_Click;
            this.dgv_顾客排行.SelectionChanged += this.dgv_顾客排行_SelectionChanged;
            this.dgv_票.DoubleClick += this.dgv_票_DoubleClick;
            this.dgv_票.CellMouseUp += this.dgv_票_CellMouseUp;
            this.rb_列明细.CheckedChanged += this.rb_列明细_CheckedChanged;
            this.rb_列票.CheckedChanged += this.rb_列票_CheckedChanged;
            this.btn_查询经营利润.Click += this.btn_查询经营利润_Click;
            this.btn_打印.Click += this.btn_打印_Click;
            this.cb_单位.SelectedIndexChanged += this.cb_单位_SelectedIndexChanged;
            this.chk_显示数值.CheckedChanged += this.chk_显示数值_CheckedChanged;
            this.tabControl1.SelectedTabChanged += this.tabControl1_SelectedTabChanged;
            this.txt_拼音码.KeyDown += this.txt_拼音码_KeyDown;
            this.cb_是否考虑优惠额.SelectedIndexChanged += this.cb_是否考虑优惠额_SelectedIndexChanged;
            this.txt_编码.KeyDown += this.txt_编码_KeyDown;
            this.Tree_goods_滞销商品.AfterSelect += this.Tree_goods_滞销商品_AfterSelect;
            this.Query_滞销商品.MagicQuery查询事件 += this.Query_滞销商品_MagicQuery查询事件;
            this.chk_显示分类树.CheckedChanged += this.chk_显示分类树_CheckedChanged;
            this.custTree.AfterSelect += this.custTree_AfterSelect;
            this.chk_计算前期.CheckedChanged += this.chk_计算前期_CheckedChanged;

            this.ClientSize = new System.Drawing.Size(1000, 650);
            this.Name = "FrmQ_销售排行榜";
            this.Text = "销售排行榜";
            this.lb_Caption.Text = "销售排行榜";
            this.panel_Main.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>Defaults: last month, this year for the chart, the first choice of each list; the goods trees.</summary>
        private void InitWindow()
        {
            // AddMonths keeps the day where it can and clamps it otherwise, so on 31 March this
            // gives 28 or 29 February.
            DateTime from = DateTime.Today.AddMonths(-1);
            this.dtp_商品排行._BeginDate = this.dtp_分类排行._BeginDate = this.dtp_顾客排行._BeginDate = this.dtp_顾客排行_票._BeginDate = from;
            this.dtp_分类排行_帐._BeginDate = this.dtp_滞销品._BeginDate = from;
            this.dt_起始日期.Value = new DateTime(DateTime.Today.Year, 1, 1);
            this.dt_结束日期.Value = DateTime.Today;
            this.Tree_Goods_商品排行.Refresh_Tree();
            this.Tree_Goods_分类排行.Refresh_Tree();
            this.Tree_goods_滞销商品.Refresh_Tree();
            this.Query_滞销商品.refresh_Dgv所有列();
            // Set only after the trees and the query columns have been filled.
            this._IsInitOK = true;
        }
    }
}
