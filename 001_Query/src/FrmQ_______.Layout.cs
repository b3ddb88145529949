// Layout of FrmQ_采购订单查询 (purchase-order query): its designer code is missing from the sources; this creates
// the controls and columns the window declares (FrmQ_______.cs), places them plainly in the base form's
// panel_Main and joins the handlers its pieces define. Orders come from the view v_Piao_ZhenBan, order lines
// from v_采购订单明细 (Data/DefaultData.sql, Query section).
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors;
using Frame;
using Frame.MyControls;
using Common;

namespace Query
{
    public partial class FrmQ_采购订单查询
    {
        /// <summary>
        /// Builds the purchase-order window's order and all-lines tabs with fixed grid columns. It
        /// sets each warehouse combo's first row's first cell to 全部.
        /// </summary>
        private ButtonX btn_查询, btn_查询_明细;

        /// <summary>
        /// The warehouse handlers are hooked by a second Load handler added after FrmQ_采购查询_Load,
        /// so selection changes before and during that Load do not fire them.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label1 = Lay.C<Label>("label1", "合计"); this.label2 = Lay.C<Label>("label2", "供应商");
            this.label3 = Lay.C<Label>("label3", "合计"); this.label4 = Lay.C<Label>("label4", "拼音码");
            this.label5 = Lay.C<Label>("label5", "供应商"); this.label6 = Lay.C<Label>("label6", "仓库");
            this.label7 = Lay.C<Label>("label7", "仓库"); this.label8 = Lay.C<Label>("label8", "状态");
            this.label9 = Lay.C<Label>("label9", "状态"); this.label10 = Lay.C<Label>("label10", "拼音码");
            this.dgv_票 = Lay.C<DataGridViewX>("dgv_票");
            this.dgv_明细 = Lay.C<DataGridViewX>("dgv_明细");
            this.dgv_全部明细 = Lay.C<DataGridViewX>("dgv_全部明细");
            this.dtp_日期_采购单 = Lay.C<DateInterval>("dtp_日期_采购单");
            this.dtp_日期_采购明细 = Lay.C<DateInterval>("dtp_日期_采购明细");
            this.txt_供应商 = Lay.C<LableLine>("txt_供应商");
            this.txt_供应商_采购明细 = Lay.C<LableLine>("txt_供应商_采购明细");
            this.btn_供应商 = Lay.C<ButtonX>("btn_供应商", "...");
            this.btn_供应商_采购明细 = Lay.C<ButtonX>("btn_供应商_采购明细", "...");
            this.btn_打印 = Lay.C<ButtonX>("btn_打印", "打印");
            this.btn_查询 = Lay.C<ButtonX>("btn_查询", "查询");
            this.btn_查询_明细 = Lay.C<ButtonX>("btn_查询_明细", "查询");
            this.dgvToolButton_采购查询 = Lay.C<dgvToolButton>("dgvToolButton_采购查询", "工具");
            this.dgvToolButton_采购明细 = Lay.C<dgvToolButton>("dgvToolButton_采购明细", "工具");
            this.txt_票合计 = Lay.C<TextBoxLine>("txt_票合计");
            this.txt_明细合计 = Lay.C<TextBoxLine>("txt_明细合计");
            this.chk_供应商 = Lay.C<CheckBox>("chk_供应商", "");
            this.cb_供应商_采购明细 = Lay.C<CheckBox>("cb_供应商_采购明细", "");
            this.tab_Main = Lay.C<DevComponents.DotNetBar.TabControl>("tab_Main");
            this.tp_票 = new TabItem(); this.tabItem2 = new TabItem();
            this.cb_票状态 = Lay.C<ComboBoxEx>("cb_票状态");
            this.cb_票状态明细 = Lay.C<ComboBoxEx>("cb_票状态明细");
            this.txt_拼音码 = Lay.C<TextBoxX>("txt_拼音码");
            this.txt_拼音码明细 = Lay.C<TextBoxX>("txt_拼音码明细");
            this.cb_仓库 = Lay.C<MyComboBox>("cb_仓库");
            this.cb_仓库_明细 = Lay.C<MyComboBox>("cb_仓库_明细");
            this.Query_采购单 = Lay.C<MagicQuery>("Query_采购单");
            this.Query_采购明细 = Lay.C<MagicQuery>("Query_采购明细");
            this.cbi_全部 = new ComboItem { Text = "全部" }; this.cbi_全部2 = new ComboItem { Text = "全部" };
            this.cbi_草稿 = new ComboItem { Text = "制单" }; this.cbi_草稿2 = new ComboItem { Text = "制单" };
            this.cbi_已审核 = new ComboItem { Text = "已审核" }; this.cbi_已审核2 = new ComboItem { Text = "已审核" };
            this.cbi_已完成 = new ComboItem { Text = "完成" }; this.cbi_已完成2 = new ComboItem { Text = "完成" };
            this.订单票ID_采购订单 = Lay.Col("订单票ID_采购订单", "订单票ID"); this.供应商ID = Lay.Col("供应商ID", "供应商ID");
            this.录入日期_采购订单 = Lay.Col("录入日期_采购订单", "录入日期"); this.交货日期_采购订单 = Lay.Col("交货日期_采购订单", "交货日期");
            this.票号_采购订单 = Lay.Col("票号_采购订单", "票号"); this.单据号 = Lay.Col("单据号", "单据号");
            this.名称_采订购单 = Lay.Col("名称_采订购单", "供应商名称"); this.地址 = Lay.Col("地址", "地址");
            this.品种数_采购订单 = Lay.Col("品种数_采购订单", "品种数"); this.订单金额_采购订单 = Lay.Col("订单金额_采购订单", "订单金额");
            this.采购员_采购单 = Lay.Col("采购员_采购单", "采购员"); this.操作员 = Lay.Col("操作员", "操作员");
            this.仓库名称_采购单 = Lay.Col("仓库名称_采购单", "仓库名称"); this.备注_采购订单 = Lay.Col("备注_采购订单", "备注");
            this.品名_采购单明细 = Lay.Col("品名_采购单明细", "品名"); this.规格_采购单明细 = Lay.Col("规格_采购单明细", "规格");
            this.单位_采购单明细 = Lay.Col("单位_采购单明细", "单位"); this.数量_采购单明细 = Lay.Col("数量_采购单明细", "数量");
            this.进价_采购单明细 = Lay.Col("进价", "进价"); this.副单位_帐 = Lay.Col("副单位_帐", "副单位");
            this.条码_帐 = Lay.Col("条码_帐", "条码"); this.品牌_采购单明细 = Lay.Col("品牌_采购单明细", "品牌");
            this.仓库名称_采购单明细 = Lay.Col("仓库名称_采购单明细", "仓库名称"); this.商品ID = Lay.Col("商品ID", "商品ID");
            this.录入日期 = Lay.Col("录入日期", "录入日期"); this.交货日期 = Lay.Col("交货日期", "交货日期");
            this.票号 = Lay.Col("票号", "票号"); this.单据号_明细 = Lay.Col("单据号_明细", "单据号");
            this.品名 = Lay.Col("品名", "品名"); this.规格 = Lay.Col("规格", "规格"); this.单位 = Lay.Col("单位", "单位");
            this.数量 = Lay.Col("数量", "数量"); this.已入库 = Lay.Col("已入库", "已入库"); this.未入库 = Lay.Col("未入库", "未入库");
            this.进价 = Lay.Col("进价", "进价"); this.供应商 = Lay.Col("供应商", "供应商"); this.地址_明细 = Lay.Col("地址_明细", "地址");
            this.品牌 = Lay.Col("品牌", "品牌"); this.采购员 = Lay.Col("采购员", "采购员"); this.操作员_明细 = Lay.Col("操作员_明细", "操作员");
            this.仓库 = Lay.Col("仓库", "仓库"); this.备注 = Lay.Col("备注", "备注"); this.条码 = Lay.Col("条码", "条码");
            this.分类 = Lay.Col("分类", "分类"); this.商品备注 = Lay.Col("商品备注", "商品备注");
            this.panel_Main.SuspendLayout();
            this.SuspendLayout();

            this.dgv_票.Columns.AddRange(new DataGridViewColumn[] { this.订单票ID_采购订单, this.录入日期_采购订单, this.交货日期_采购订单, this.票号_采购订单,
                this.单据号, this.供应商ID, this.名称_采订购单, this.地址, this.品种数_采购订单, this.订单金额_采购订单, this.采购员_采购单, this.操作员,
                this.仓库名称_采购单, this.备注_采购订单 });
            this.dgv_明细.Columns.AddRange(new DataGridViewColumn[] { this.商品ID, this.条码_帐, this.品名_采购单明细, this.规格_采购单明细, this.单位_采购单明细,
                this.副单位_帐, this.品牌_采购单明细, this.数量_采购单明细, this.进价_采购单明细, this.仓库名称_采购单明细 });
            this.dgv_全部明细.Columns.AddRange(new DataGridViewColumn[] { this.录入日期, this.交货日期, this.票号, this.单据号_明细, this.供应商, this.地址_明细,
                this.条码, this.品名, this.规格, this.单位, this.品牌, this.分类, this.数量, this.已入库, this.未入库, this.进价, this.采购员, this.操作员_明细,
                this.仓库, this.备注, this.商品备注 });
            this.dgv_票.AutoGenerateColumns = this.dgv_明细.AutoGenerateColumns = this.dgv_全部明细.AutoGenerateColumns = false;
            this.Query_采购单.dgv_Using = this.dgv_票;
            this.Query_采购明细.dgv_Using = this.dgv_全部明细;
            this.Query_采购单.is横向 = this.Query_采购明细.is横向 = true;
            this.Query_采购单.Dock = this.Query_采购明细.Dock = DockStyle.Top;
            this.dgvToolButton_采购查询.dgv_Using = this.dgv_票;
            this.dgvToolButton_采购明细.dgv_Using = this.dgv_全部明细;
            foreach (MyComboBox cb in new[] { this.cb_仓库, this.cb_仓库_明细 })
            {
                cb.Add_Space = true;
                cb.ContentType = EnumContentType.Libs;
                ((System.Data.DataTable)cb.DataSource).Rows[0][0] = "全部";
            }
            this.cb_票状态.Items.AddRange(new object[] { this.cbi_全部, this.cbi_草稿, this.cbi_已审核, this.cbi_已完成 });
            this.cb_票状态明细.Items.AddRange(new object[] { this.cbi_全部2, this.cbi_草稿2, this.cbi_已审核2, this.cbi_已完成2 });
            this.cb_票状态.DropDownStyle = this.cb_票状态明细.DropDownStyle = ComboBoxStyle.DropDownList;
            this.dtp_日期_采购单.Width = this.dtp_日期_采购明细.Width = 320;
            this.txt_供应商.Width = this.txt_供应商_采购明细.Width = 140;
            this.txt_票合计.Width = this.txt_明细合计.Width = 600;

            this.tabControlPanel1 = Lay.Tab(this.tab_Main, this.tp_票, "采购订单");
            SplitContainer split = new SplitContainer();
            split.Orientation = Orientation.Horizontal;
            Lay.Fill(split.Panel1, this.dgv_票);
            Lay.Fill(split.Panel2, this.dgv_明细);
            Lay.Fill(this.tabControlPanel1, split,
                Lay.Bar(DockStyle.Top, this.dtp_日期_采购单, this.chk_供应商, this.label2, this.txt_供应商, this.btn_供应商, this.label4, this.txt_拼音码,
                    this.label6, this.cb_仓库, this.label8, this.cb_票状态, this.btn_查询, this.btn_打印),
                this.Query_采购单, Lay.Bar(DockStyle.Bottom, this.label1, this.txt_票合计, this.dgvToolButton_采购查询));
            this.tp_明细 = Lay.Tab(this.tab_Main, this.tabItem2, "订单明细");
            Lay.Fill(this.tp_明细, this.dgv_全部明细,
                Lay.Bar(DockStyle.Top, this.dtp_日期_采购明细, this.cb_供应商_采购明细, this.label5, this.txt_供应商_采购明细, this.btn_供应商_采购明细,
                    this.label10, this.txt_拼音码明细, this.label7, this.cb_仓库_明细, this.label9, this.cb_票状态明细, this.btn_查询_明细),
                this.Query_采购明细, Lay.Bar(DockStyle.Bottom, this.label3, this.txt_明细合计, this.dgvToolButton_采购明细));
            Lay.Fill(this.panel_Main, this.tab_Main);

            this.Load += this.FrmQ_采购查询_Load;
            this.btn_供应商.Click += this.btn_供应商_Click;
            this.btn_供应商_采购明细.Click += this.btn_供应商_采购明细_Click;
            this.btn_打印.Click += this.btn_打印_Click;
            this.btn_查询.Click += delegate { this.RefreshData_Piao(); };
            this.btn_查询_明细.Click += delegate { this.RefreshData_AllMingXi(); };
            this.dgv_票.SelectionChanged += this.dgv_票_SelectionChanged;
            this.cb_供应商_采购明细.CheckedChanged += this.cb_供应商_采购明细_CheckedChanged;
            this.cb_票状态明细.TextChanged += this.cb_票状态_明细_TextChanged;
            this.txt_拼音码.TextChanged += this.txt_拼音码_TextChanged;
            this.txt_拼音码明细.TextChanged += this.txt_拼音码_明细_TextChanged;
            this.Query_采购单.MagicQuery查询事件 += this.Query_采购单_MagicQuery查询事件;
            this.Query_采购明细.MagicQuery查询事件 += this.Query_采购明细_MagicQuery查询事件;
            this.Load += delegate
            {
                this.cb_仓库.SelectedIndexChanged += this.cb_仓库_SelectedIndexChanged;
                this.cb_仓库_明细.SelectedIndexChanged += this.cb_仓库_明细_SelectedIndexChanged;
            };

            this.ClientSize = new System.Drawing.Size(1000, 650);
            this.Name = "FrmQ_采购订单查询";
            this.Text = "采购订单查询";
            this.lb_Caption.Text = "采购订单查询";
            this.panel_Main.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
