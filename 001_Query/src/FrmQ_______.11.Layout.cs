// Layout of FrmQ_网店销售查询 (web-shop sales query): the window declares its controls and columns (FrmQ_______.11.cs) but
// has no InitializeComponent; this creates them, places them plainly in the base form's panel_Main and joins the handlers
// its pieces define. The extra columns carry the names its pieces read (P_*, Z_*, Y_*, SL ...), bound to the schema's columns.
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors;
using Frame;
using Frame.MyControls;
using Common;

namespace Query
{
    public partial class FrmQ_网店销售查询
    {
        // No show-specification switch exists in this program's settings: the specification columns stay.
        private const bool IsShowSpec = true;

        /// <summary>
        /// Each tab pairs a grid with a MagicQuery and a tool button. On the slip tab, dgv_票 sits
        /// above dgv_明细 in a horizontal SplitContainer, and only dgv_票 is tied to the query and the
        /// tool button; dgv_明细 has neither.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.dgvToolButton_销售单 = Lay.C<Frame.MyControls.dgvToolButton>("dgvToolButton_销售单");
            this.dgv_票 = Lay.C<DevComponents.DotNetBar.Controls.DataGridViewX>("dgv_票");
            this.label3 = Lay.C<System.Windows.Forms.Label>("label3", "");
            this.txt_票合计 = Lay.C<Frame.TextBoxLine>("txt_票合计");
            this.dgv_明细 = Lay.C<DevComponents.DotNetBar.Controls.DataGridViewX>("dgv_明细");
            this.dgvToolButton_销售明细 = Lay.C<Frame.MyControls.dgvToolButton>("dgvToolButton_销售明细");
            this.dgv_全部明细 = Lay.C<DevComponents.DotNetBar.Controls.DataGridViewX>("dgv_全部明细");
            this.label1 = Lay.C<System.Windows.Forms.Label>("label1", "");
            this.txt_明细合计 = Lay.C<Frame.TextBoxLine>("txt_明细合计");
            this.tab_Main = Lay.C<DevComponents.DotNetBar.TabControl>("tab_Main");
            this.tp_票 = new TabItem();
            this.tp_明细 = new TabItem();
            this.dtp_日期1 = Lay.C<Common.DateInterval>("dtp_日期1");
            this.label2 = Lay.C<System.Windows.Forms.Label>("label2", "");
            this.dtp_日期_采购明细 = Lay.C<Common.DateInterval>("dtp_日期_采购明细");
            this.label5 = Lay.C<System.Windows.Forms.Label>("label5", "");
            this.label11 = Lay.C<System.Windows.Forms.Label>("label11", "");
            this.label8 = Lay.C<System.Windows.Forms.Label>("label8", "");
            this.txt_拼音码_销售明细 = Lay.C<DevComponents.DotNetBar.Controls.TextBoxX>("txt_拼音码_销售明细");
            this.txt_拼音码 = Lay.C<DevComponents.DotNetBar.Controls.TextBoxX>("txt_拼音码");
            this.cb_按赠品查询 = Lay.C<DevComponents.DotNetBar.Controls.ComboBoxEx>("cb_按赠品查询");
            this.label13 = Lay.C<System.Windows.Forms.Label>("label13", "");
            this.Query_销售明细 = Lay.C<Common.MagicQuery>("Query_销售明细");
            this.Query_销售单 = Lay.C<Common.MagicQuery>("Query_销售单");
            this.btn_序列号 = Lay.C<DevComponents.DotNetBar.ButtonX>("btn_序列号", "序列号");
            this.cb_票状态 = Lay.C<DevComponents.DotNetBar.Controls.ComboBoxEx>("cb_票状态");
            this.cbi_已收款 = new ComboItem();
            this.cbi_草稿 = new ComboItem();
            this.cbi_全部 = new ComboItem();
            this.label4 = Lay.C<System.Windows.Forms.Label>("label4", "");
            this.cbi_已审核 = new ComboItem();
            this.cbi_已完成 = new ComboItem();
            this.cb_票明细状态 = Lay.C<DevComponents.DotNetBar.Controls.ComboBoxEx>("cb_票明细状态");
            this.comboItem1 = new ComboItem();
            this.comboItem2 = new ComboItem();
            this.comboItem3 = new ComboItem();
            this.label9 = Lay.C<System.Windows.Forms.Label>("label9", "");
            this.品名_销售单明细 = Lay.Col("品名_销售单明细", "品名");
            this.规格_销售单明细 = Lay.Col("规格_销售单明细", "规格");
            this.单位_销售单明细 = Lay.Col("单位_销售单明细", "单位");
            this.数量_销售单明细 = Lay.Col("数量_销售单明细", "数量");
            this.卖价_销售单明细 = Lay.Col("卖价_销售单明细", "卖价");
            this.销售金额_销售单明细 = Lay.Col("销售金额_销售单明细", "销售金额");
            this.副数量_帐 = Lay.Col("副数量_帐", "副数量");
            this.副单位_帐 = Lay.Col("副单位_帐", "副单位");
            this.批号_销售单明细 = Lay.Col("批号_销售单明细", "批号");
            this.序列号 = Lay.Col("序列号", "序列号");
            this.条码_帐 = Lay.Col("条码_帐", "条码");
            this.品牌_销售单明细 = Lay.Col("品牌_销售单明细", "品牌");
            this.仓库名称_销售单明细 = Lay.Col("仓库名称_销售单明细", "仓库名称");
            this.有效期_销售单明细 = Lay.Col("有效期_销售单明细", "有效期");
            this.帐备注_销售单明细 = Lay.Col("帐备注_销售单明细", "帐备注");
            this.销售票ID_销售单 = Lay.Col("销售票ID_销售单", "ID", "销售票ID");
            this.日期_销售单 = Lay.Col("日期_销售单", "日期");
            this.票号_销售单 = Lay.Col("票号_销售单", "票号");
            this.顾客名称_销售单 = Lay.Col("顾客名称_销售单", "顾客名称");
            this.顾客ID = Lay.Col("顾客ID", "顾客ID");
            this.顾客所属区域 = Lay.Col("顾客所属区域", "顾客所属区域");
            this.顾客类型 = Lay.Col("顾客类型", "顾客类型");
            this.顾客地址 = Lay.Col("顾客地址", "顾客地址");
            this.联系电话 = Lay.Col("联系电话", "联系电话");
            this.顾客分类 = Lay.Col("顾客分类", "顾客分类");
            this.品种数_销售单 = Lay.Col("品种数_销售单", "品种数");
            this.成本金额 = Lay.Col("成本金额", "成本金额");
            this.销售金额_销售单 = Lay.Col("销售金额_销售单", "销售金额");
            this.收款额_销售单 = Lay.Col("收款额_销售单", "收款额");
            this.优惠_销售单 = Lay.Col("优惠_销售单", "优惠");
            this.欠款额_销售单 = Lay.Col("欠款额_销售单", "欠款额");
            this.利润_销售单 = Lay.Col("利润_销售单", "利润");
            this.优惠后利润 = Lay.Col("优惠后利润", "优惠后利润");
            this.收银_销售单 = Lay.Col("收银_销售单", "收银");
            this.业务员_销售单 = Lay.Col("业务员_销售单", "业务员");
            this.收款员_销售单 = Lay.Col("收款员_销售单", "收款员");
            this.付款方式_销售单 = Lay.Col("付款方式_销售单", "付款方式");
            this.销售方式_销售单 = Lay.Col("销售方式_销售单", "销售方式");
            this.付款说明 = Lay.Col("付款说明", "付款说明");
            this.单据号 = Lay.Col("单据号", "单据号");
            this.关联订单 = Lay.Col("关联订单", "关联订单");
            this.备注_销售单 = Lay.Col("备注_销售单", "备注");
            this.时间_销售单 = Lay.Col("时间_销售单", "时间");
            this.商品ID = Lay.Col("商品ID", "商品ID");
            this.日期 = Lay.Col("日期", "日期");
            this.票号 = Lay.Col("票号", "票号");
            this.订单票ID = Lay.Col("订单票ID", "订单票ID");
            this.品名 = Lay.Col("品名", "品名");
            this.规格 = Lay.Col("规格", "规格");
            this.单位 = Lay.Col("单位", "单位");
            this.数量 = Lay.Col("数量", "数量");
            this.分类 = Lay.Col("分类", "分类");
            this.进价 = Lay.Col("进价", "进价");
            this.零售价 = Lay.Col("零售价", "零售价");
            this.卖价 = Lay.Col("卖价", "卖价");
            this.成本金额_明细 = Lay.Col("成本金额_明细", "成本金额");
            this.销售金额 = Lay.Col("销售金额", "销售金额");
            this.利润 = Lay.Col("利润", "利润");
            this.副数量 = Lay.Col("副数量", "副数量");
            this.副单位 = Lay.Col("副单位", "副单位");
            this.顾客名称 = Lay.Col("顾客名称", "顾客名称");
            this.有效期 = Lay.Col("有效期", "有效期");
            this.顾客所属区域_明细 = Lay.Col("顾客所属区域_明细", "顾客所属区域");
            this.顾客类型_明细 = Lay.Col("顾客类型_明细", "顾客类型");
            this.顾客分类_明细 = Lay.Col("顾客分类_明细", "顾客分类");
            this.顾客地址1 = Lay.Col("顾客地址1", "顾客地址1");
            this.供应商 = Lay.Col("供应商", "供应商");
            this.品牌 = Lay.Col("品牌", "品牌");
            this.批号 = Lay.Col("批号", "批号");
            this.单据号_明细 = Lay.Col("单据号_明细", "单据号");
            this.帐备注 = Lay.Col("帐备注", "帐备注");
            this.序列号_明细 = Lay.Col("序列号_明细", "序列号");
            this.收银 = Lay.Col("收银", "收银");
            this.业务员 = Lay.Col("业务员", "业务员");
            this.收款员 = Lay.Col("收款员", "收款员");
            this.仓库名称 = Lay.Col("仓库名称", "仓库名称");
            this.条码 = Lay.Col("条码", "条码");
            this.付款方式 = Lay.Col("付款方式", "付款方式");
            this.销售方式 = Lay.Col("销售方式", "销售方式");
            this.备注 = Lay.Col("备注", "备注");
            this.时间 = Lay.Col("时间", "时间");
            this.panel_Main.SuspendLayout();
            this.SuspendLayout();

            this.dgv_明细.Columns.AddRange(new DataGridViewColumn[] { this.品名_销售单明细, this.规格_销售单明细, this.单位_销售单明细, this.数量_销售单明细, this.卖价_销售单明细, this.销售金额_销售单明细, this.副数量_帐, this.副单位_帐, this.批号_销售单明细, this.序列号, this.条码_帐, this.品牌_销售单明细, this.仓库名称_销售单明细, this.有效期_销售单明细, this.帐备注_销售单明细 });
            this.dgv_票.Columns.AddRange(new DataGridViewColumn[] { this.销售票ID_销售单, this.日期_销售单, this.票号_销售单, this.顾客名称_销售单, this.顾客ID, this.顾客所属区域, this.顾客类型, this.顾客地址, this.联系电话, this.顾客分类, this.品种数_销售单, this.成本金额, this.销售金额_销售单, this.收款额_销售单, this.优惠_销售单, this.欠款额_销售单, this.利润_销售单, this.优惠后利润, this.收银_销售单, this.业务员_销售单, this.收款员_销售单, this.付款方式_销售单, this.销售方式_销售单, this.付款说明, this.单据号, this.关联订单, this.备注_销售单, this.时间_销售单 });
            this.dgv_全部明细.Columns.AddRange(new DataGridViewColumn[] { this.商品ID, this.日期, this.票号, this.订单票ID, this.品名, this.规格, this.单位, this.数量, this.分类, this.进价, this.零售价, this.卖价, this.成本金额_明细, this.销售金额, this.利润, this.副数量, this.副单位, this.顾客名称, this.有效期, this.顾客所属区域_明细, this.顾客类型_明细, this.顾客分类_明细, this.顾客地址1, this.供应商, this.品牌, this.批号, this.单据号_明细, this.帐备注, this.序列号_明细, this.收银, this.业务员, this.收款员, this.仓库名称, this.条码, this.付款方式, this.销售方式, this.备注, this.时间 });
            Lay.Cols(this.dgv_票, "P_票号:票号:票号", "S_数量:品种数:品种数", "P_总金额:总金额:销售金额", "P_实收金额:实收金额:收款额", "I_积分:积分:本次积分",
                "P_运费:运费:", "P_总利润:总利润:利润", "P_利润率:利润率:", "P_进价:进价:成本金额");
            Lay.Cols(this.dgv_明细, "Z_批号:批号:批号", "Z_有效期:有效期:有效期", "Z_规格:规格:");
            Lay.Cols(this.dgv_全部明细, "Y_批号:批号:批号", "Y_有效期:有效期:有效期", "Y_规格:规格:", "Y_进价:进价:进价", "Y_进价利润:进价利润:利润",
                "Y_总进价:总进价:成本金额", "SL:数量:数量", "JINE:金额:销售金额", "ZHONGLIANG:重量:", "JINJIA:进价金额:成本金额", "LIRUN:利润:利润", "DAIMA:序列号:序列号");
            this.label1.Text = this.label3.Text = "合计"; this.label2.Text = this.label5.Text = "拼音码"; this.label4.Text = this.label9.Text = "状态";
            this.label8.Text = "赠品"; this.label11.Text = this.label13.Text = "";
            this.cbi_全部.Text = "全部"; this.cbi_草稿.Text = "草稿"; this.cbi_已收款.Text = "销售收款"; this.cbi_已审核.Text = "销售出库"; this.cbi_已完成.Text = "完成";
            this.comboItem1.Text = "全部"; this.comboItem2.Text = "销售出库"; this.comboItem3.Text = "销售收款";
            this.cb_票状态.Items.AddRange(new object[] { this.cbi_全部, this.cbi_草稿, this.cbi_已收款, this.cbi_已审核, this.cbi_已完成 });
            this.cb_票明细状态.Items.AddRange(new object[] { this.comboItem1, this.comboItem2, this.comboItem3 });
            this.cb_按赠品查询.Items.AddRange(new object[] { "0", "1", "2" });
            this.cb_票状态.DropDownStyle = this.cb_票明细状态.DropDownStyle = ComboBoxStyle.DropDownList;
            this.Query_销售单.dgv_Using = this.dgv_票; this.Query_销售明细.dgv_Using = this.dgv_全部明细;
            this.Query_销售单.is横向 = this.Query_销售明细.is横向 = true;
            this.Query_销售单.Dock = this.Query_销售明细.Dock = DockStyle.Top;
            this.dgvToolButton_销售单.dgv_Using = this.dgv_票; this.dgvToolButton_销售明细.dgv_Using = this.dgv_全部明细;
            this.dtp_日期1.Width = this.dtp_日期_采购明细.Width = 320;
            this.txt_票合计.Width = this.txt_明细合计.Width = 700;

            this.tabControlPanel1 = Lay.Tab(this.tab_Main, this.tp_票, "网店销售单");
            SplitContainer split = new SplitContainer(); split.Orientation = Orientation.Horizontal;
            Lay.Fill(split.Panel1, this.dgv_票);
            Lay.Fill(split.Panel2, this.dgv_明细);
            Lay.Fill(this.tabControlPanel1, split, Lay.Bar(DockStyle.Top, this.dtp_日期1, this.label2, this.txt_拼音码, this.label4, this.cb_票状态),
                this.Query_销售单, Lay.Bar(DockStyle.Bottom, this.label3, this.txt_票合计, this.dgvToolButton_销售单));
            this.tabControlPanel2 = Lay.Tab(this.tab_Main, this.tp_明细, "网店销售明细");
            Lay.Fill(this.tabControlPanel2, this.dgv_全部明细, Lay.Bar(DockStyle.Top, this.dtp_日期_采购明细, this.label5, this.txt_拼音码_销售明细,
                    this.label8, this.cb_按赠品查询, this.label9, this.cb_票明细状态, this.btn_序列号),
                this.Query_销售明细, Lay.Bar(DockStyle.Bottom, this.label1, this.txt_明细合计, this.dgvToolButton_销售明细));
            Lay.Fill(this.panel_Main, this.tab_Main);

            this.Load += this.FrmQ_销售查询_Load;
            this.dgv_票.SelectionChanged += this.dgv_票_SelectionChanged;
            this.txt_拼音码.TextChanged += this.txt_拼音码_TextChanged;
            this.txt_拼音码_销售明细.TextChanged += this.txt_拼音码_销售明细_TextChanged;
            this.Query_销售单.MagicQuery查询事件 += this.Query_销售单_MagicQuery查询事件;
            this.Query_销售明细.MagicQuery查询事件 += this.Query_销售明细_MagicQuery查询事件;
            this.btn_序列号.Click += this.btn_序列号_Click;

            this.ClientSize = new System.Drawing.Size(1000, 650);
            this.Name = "FrmQ_网店销售查询";
            this.Text = "网店销售查询";
            this.lb_Caption.Text = "网店销售查询";
            this.panel_Main.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
