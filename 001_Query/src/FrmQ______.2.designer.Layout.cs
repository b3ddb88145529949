// Layout of FrmQ_采购排行榜 (purchase ranking): its designer part (FrmQ______.2.designer.cs) declares the controls and
// columns but has no InitializeComponent; this creates them, places them plainly in the base form's panel_Main and
// joins the handlers its pieces define.
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using Frame;
using Frame.MyControls;
using Common;

namespace Query
{
    public partial class FrmQ_采购排行榜
    {
        /// <summary>
        /// dgv_明细 and its tool button start hidden, stacked over dgv_票 in one panel, with rb_列票
        /// checked. As a result, the supplier tab first shows slips.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label2 = Lay.C<System.Windows.Forms.Label>("label2", "合计");
            this.tabControl1 = Lay.C<DevComponents.DotNetBar.TabControl>("tabControl1");
            this.Tree_Goods_商品排行 = Lay.C<Common.GoodsTree>("Tree_Goods_商品排行");
            this.dgvToolButton2 = Lay.C<Frame.MyControls.dgvToolButton>("dgvToolButton2");
            this.dgv_商品排行 = Lay.C<DevComponents.DotNetBar.Controls.DataGridViewX>("dgv_商品排行");
            this.label3 = Lay.C<System.Windows.Forms.Label>("label3", "合计");
            this.txt_商品排行 = Lay.C<Frame.TextBoxLine>("txt_商品排行");
            this.tabItem1 = new TabItem();
            this.dtp_商品排行 = Lay.C<Common.DateInterval>("dtp_商品排行");
            this.btn_查询_商品排行 = Lay.C<DevComponents.DotNetBar.ButtonX>("btn_查询_商品排行", "查询");
            this.tabItem2 = new TabItem();
            this.dtp_分类排行 = Lay.C<Common.DateInterval>("dtp_分类排行");
            this.btn_查询_分类排行 = Lay.C<DevComponents.DotNetBar.ButtonX>("btn_查询_分类排行", "查询");
            this.label1 = Lay.C<System.Windows.Forms.Label>("label1", "合计");
            this.dgvToolButton1 = Lay.C<Frame.MyControls.dgvToolButton>("dgvToolButton1");
            this.label4 = Lay.C<System.Windows.Forms.Label>("label4", "合计");
            this.txt_分类排行 = Lay.C<Frame.TextBoxLine>("txt_分类排行");
            this.dgv_分类排行 = Lay.C<DevComponents.DotNetBar.Controls.DataGridViewX>("dgv_分类排行");
            this.TreeGoods_分类排行 = Lay.C<Common.GoodsTree>("TreeGoods_分类排行");
            this.tabItem3 = new TabItem();
            this.dtp_供应商排行 = Lay.C<Common.DateInterval>("dtp_供应商排行");
            this.btn_查询_供应商排行 = Lay.C<DevComponents.DotNetBar.ButtonX>("btn_查询_供应商排行", "查询");
            this.label6 = Lay.C<System.Windows.Forms.Label>("label6", "合计");
            this.dgv_供应商排行 = Lay.C<DevComponents.DotNetBar.Controls.DataGridViewX>("dgv_供应商排行");
            this.dgvToolButton3 = Lay.C<Frame.MyControls.dgvToolButton>("dgvToolButton3");
            this.label5 = Lay.C<System.Windows.Forms.Label>("label5", "合计");
            this.txt_供应商排行 = Lay.C<Frame.TextBoxLine>("txt_供应商排行");
            this.dgv_票 = Lay.C<DevComponents.DotNetBar.Controls.DataGridViewX>("dgv_票");
            this.dgvToolButton_票 = Lay.C<Frame.MyControls.dgvToolButton>("dgvToolButton_票");
            this.label7 = Lay.C<System.Windows.Forms.Label>("label7", "合计");
            this.txt_合计票 = Lay.C<Frame.TextBoxLine>("txt_合计票");
            this.dgv_全部明细 = Lay.C<DevComponents.DotNetBar.Controls.DataGridViewX>("dgv_全部明细");
            this.dtp_供应商排行_票 = Lay.C<Common.DateInterval>("dtp_供应商排行_票");
            this.dtp_分类排行_帐 = Lay.C<Common.DateInterval>("dtp_分类排行_帐");
            this.dgvToolButton5 = Lay.C<Frame.MyControls.dgvToolButton>("dgvToolButton5");
            this.txt_合计分类排行帐 = Lay.C<Frame.TextBoxLine>("txt_合计分类排行帐");
            this.label8 = Lay.C<System.Windows.Forms.Label>("label8", "合计");
            this.rb_列明细 = Lay.C<System.Windows.Forms.RadioButton>("rb_列明细", "列明细");
            this.rb_列票 = Lay.C<System.Windows.Forms.RadioButton>("rb_列票", "列票");
            this.dgv_明细 = Lay.C<DevComponents.DotNetBar.Controls.DataGridViewX>("dgv_明细");
            this.dgvToolButton_明细 = Lay.C<Frame.MyControls.dgvToolButton>("dgvToolButton_明细");
            this.商品ID = Lay.Col("商品ID", "商品ID");
            this.品名 = Lay.Col("品名", "品名");
            this.规格 = Lay.Col("规格", "规格");
            this.单位 = Lay.Col("单位", "单位");
            this.采购量 = Lay.Col("采购量", "采购量");
            this.采购额 = Lay.Col("采购额", "采购额");
            this.供应商ID = Lay.Col("供应商ID", "供应商ID");
            this.名称 = Lay.Col("名称", "名称");
            this.采购金额 = Lay.Col("采购金额", "采购金额");
            this.采购量_供应商排行 = Lay.Col("采购量_供应商排行", "采购量");
            this.联系人 = Lay.Col("联系人", "联系人");
            this.联系电话 = Lay.Col("联系电话", "联系电话");
            this.地址 = Lay.Col("地址", "地址");
            this.备注 = Lay.Col("备注", "备注");
            this.入库票ID_采购单 = Lay.Col("入库票ID_采购单", "入库票ID");
            this.日期_采购单 = Lay.Col("日期_采购单", "日期");
            this.票号_采购单 = Lay.Col("票号_采购单", "票号");
            this.品种数_采购单 = Lay.Col("品种数_采购单", "品种数");
            this.入库金额_采购单 = Lay.Col("入库金额_采购单", "入库金额");
            this.付款额_采购单 = Lay.Col("付款额_采购单", "付款额");
            this.优惠额_采购单 = Lay.Col("优惠额_采购单", "优惠额");
            this.欠款额_采购单 = Lay.Col("欠款额_采购单", "欠款额");
            this.采购员_采购单 = Lay.Col("采购员_采购单", "采购员");
            this.付款方式_采购单 = Lay.Col("付款方式_采购单", "付款方式");
            this.入库方式_采购单 = Lay.Col("入库方式_采购单", "入库方式");
            this.仓库名称_采购单 = Lay.Col("仓库名称_采购单", "仓库名称");
            this.单据号 = Lay.Col("单据号", "单据号");
            this.备注_采购单 = Lay.Col("备注_采购单", "备注");
            this.btn_明细 = new DataGridViewButtonColumn { Name = "btn_明细", HeaderText = "明细", Text = "明细", UseColumnTextForButtonValue = true };
            this.分类排行 = Lay.Col("分类排行", "分类排行");
            this.分类编号 = Lay.Col("分类编号", "分类编号");
            this.采购量_分类排行 = Lay.Col("采购量_分类排行", "采购量");
            this.采购额_分类排行 = Lay.Col("采购额_分类排行", "采购额");
            this.商品ID_供应商排行 = Lay.Col("商品ID_供应商排行", "商品ID");
            this.日期 = Lay.Col("日期", "日期");
            this.票号 = Lay.Col("票号", "票号");
            this.品名_分类 = Lay.Col("品名_分类", "品名");
            this.规格_分类 = Lay.Col("规格_分类", "规格");
            this.单位_分类 = Lay.Col("单位_分类", "单位");
            this.数量 = Lay.Col("数量", "数量");
            this.进价 = Lay.Col("进价", "进价");
            this.金额 = Lay.Col("金额", "金额");
            this.副数量 = Lay.Col("副数量", "副数量");
            this.副单位 = Lay.Col("副单位", "副单位");
            this.供应商 = Lay.Col("供应商", "供应商");
            this.地址_明细 = Lay.Col("地址_明细", "地址");
            this.品牌 = Lay.Col("品牌", "品牌");
            this.批号 = Lay.Col("批号", "批号");
            this.序列号_明细 = Lay.Col("序列号_明细", "序列号");
            this.采购员 = Lay.Col("采购员", "采购员");
            this.仓库 = Lay.Col("仓库", "仓库");
            this.付款方式 = Lay.Col("付款方式", "付款方式");
            this.入库方式 = Lay.Col("入库方式", "入库方式");
            this.备注_分类 = Lay.Col("备注_分类", "备注");
            this.条码 = Lay.Col("条码", "条码");
            this.分类 = Lay.Col("分类", "分类");
            this.日期_明细 = Lay.Col("日期_明细", "日期");
            this.票号_明细 = Lay.Col("票号_明细", "票号");
            this.品名_明细 = Lay.Col("品名_明细", "品名");
            this.规格_明细 = Lay.Col("规格_明细", "规格");
            this.数量_明细 = Lay.Col("数量_明细", "数量");
            this.单位_明细 = Lay.Col("单位_明细", "单位");
            this.单价_明细 = Lay.Col("单价_明细", "单价");
            this.金额_明细 = Lay.Col("金额_明细", "金额");
            this.批号_明细 = Lay.Col("批号_明细", "批号");
            this.品牌_明细 = Lay.Col("品牌_明细", "品牌");
            this.仓库名称_明细 = Lay.Col("仓库名称_明细", "仓库名称");
            this.时间_明细 = Lay.Col("时间_明细", "时间");
            this.panel_Main.SuspendLayout();
            this.SuspendLayout();

            this.dgv_商品排行.Columns.AddRange(new DataGridViewColumn[] { this.商品ID, this.品名, this.规格, this.单位, this.采购量, this.采购额 });
            this.dgv_供应商排行.Columns.AddRange(new DataGridViewColumn[] { this.供应商ID, this.名称, this.采购金额, this.采购量_供应商排行, this.联系人, this.联系电话, this.地址, this.备注 });
            this.dgv_票.Columns.AddRange(new DataGridViewColumn[] { this.入库票ID_采购单, this.日期_采购单, this.票号_采购单, this.品种数_采购单, this.入库金额_采购单, this.付款额_采购单, this.优惠额_采购单, this.欠款额_采购单, this.采购员_采购单, this.付款方式_采购单, this.入库方式_采购单, this.仓库名称_采购单, this.单据号, this.备注_采购单, this.btn_明细 });
            this.dgv_分类排行.Columns.AddRange(new DataGridViewColumn[] { this.分类排行, this.分类编号, this.采购量_分类排行, this.采购额_分类排行 });
            this.dgv_全部明细.Columns.AddRange(new DataGridViewColumn[] { this.商品ID_供应商排行, this.日期, this.票号, this.品名_分类, this.规格_分类, this.单位_分类, this.数量, this.进价, this.金额, this.副数量, this.副单位, this.供应商, this.地址_明细, this.品牌, this.批号, this.序列号_明细, this.采购员, this.仓库, this.付款方式, this.入库方式, this.备注_分类, this.条码, this.分类 });
            this.dgv_明细.Columns.AddRange(new DataGridViewColumn[] { this.日期_明细, this.票号_明细, this.品名_明细, this.规格_明细, this.数量_明细, this.单位_明细, this.单价_明细, this.金额_明细, this.批号_明细, this.品牌_明细, this.仓库名称_明细, this.时间_明细 });
            Lay.Cols(this.dgv_全部明细, "Column1:成本:成本", "Column2:利润:利润", "Column3:利润率:利润率");
            Lay.Cols(this.dgv_分类排行, "TreeID::分类编号");
            Lay.Cols(this.dgv_票, "ID::入库票ID");
            this.dgvToolButton2.dgv_Using = this.dgv_商品排行; this.dgvToolButton1.dgv_Using = this.dgv_分类排行;
            this.dgvToolButton3.dgv_Using = this.dgv_供应商排行; this.dgvToolButton5.dgv_Using = this.dgv_全部明细;
            this.dgvToolButton_票.dgv_Using = this.dgv_票; this.dgvToolButton_明细.dgv_Using = this.dgv_明细;
            this.rb_列票.Checked = true;
            this.Tree_Goods_商品排行.Dock = this.TreeGoods_分类排行.Dock = DockStyle.Left;
            this.Tree_Goods_商品排行.Width = this.TreeGoods_分类排行.Width = 180;
            foreach (TextBoxLine t in new[] { this.txt_商品排行, this.txt_分类排行, this.txt_供应商排行, this.txt_合计票, this.txt_合计分类排行帐 })
                t.Width = 500;

            this.tabControlPanel1 = Lay.Tab(this.tabControl1, this.tabItem1, "商品排行");
            Lay.Fill(this.tabControlPanel1, this.dgv_商品排行, this.Tree_Goods_商品排行, Lay.Bar(DockStyle.Top, this.label2, this.dtp_商品排行, this.btn_查询_商品排行),
                Lay.Bar(DockStyle.Bottom, this.label3, this.txt_商品排行, this.dgvToolButton2));
            this.tabControlPanel2 = Lay.Tab(this.tabControl1, this.tabItem2, "分类排行");
            SplitContainer split2 = new SplitContainer(); split2.Orientation = Orientation.Horizontal;
            Lay.Fill(split2.Panel1, this.dgv_分类排行, Lay.Bar(DockStyle.Bottom, this.label4, this.txt_分类排行, this.dgvToolButton1));
            Lay.Fill(split2.Panel2, this.dgv_全部明细, Lay.Bar(DockStyle.Top, this.dtp_分类排行_帐), Lay.Bar(DockStyle.Bottom, this.label8, this.txt_合计分类排行帐, this.dgvToolButton5));
            Lay.Fill(this.tabControlPanel2, split2, this.TreeGoods_分类排行, Lay.Bar(DockStyle.Top, this.label1, this.dtp_分类排行, this.btn_查询_分类排行));
            this.tabControlPanel3 = Lay.Tab(this.tabControl1, this.tabItem3, "供应商排行");
            SplitContainer split3 = new SplitContainer(); split3.Orientation = Orientation.Horizontal;
            Lay.Fill(split3.Panel1, this.dgv_供应商排行, Lay.Bar(DockStyle.Bottom, this.label5, this.txt_供应商排行, this.dgvToolButton3));
            Panel lower = new Panel();
            Lay.Fill(lower, this.dgv_票);
            this.dgv_明细.Dock = DockStyle.Fill; this.dgv_明细.Visible = this.dgvToolButton_明细.Visible = false;
            lower.Controls.Add(this.dgv_明细); this.dgv_明细.BringToFront();
            Lay.Fill(split3.Panel2, lower, Lay.Bar(DockStyle.Top, this.dtp_供应商排行_票, this.rb_列票, this.rb_列明细),
                Lay.Bar(DockStyle.Bottom, this.label7, this.txt_合计票, this.dgvToolButton_票, this.dgvToolButton_明细));
            Lay.Fill(this.tabControlPanel3, split3, Lay.Bar(DockStyle.Top, this.label6, this.dtp_供应商排行, this.btn_查询_供应商排行));
            Lay.Fill(this.panel_Main, this.tabControl1);

            this.Load += this.FrmQ_采购排行榜_Load;
            this.btn_查询_商品排行.Click += this.btn_查询_Click;
            this.Tree_Goods_商品排行.AfterSelect += this.Tree_Goods_AfterSelect;
            this.btn_查询_分类排行.Click += this.btn_查询_分类排行_Click;
            this.TreeGoods_分类排行.AfterSelect += this.TreeGoods_分类排行_AfterSelect;
            this.dgv_分类排行.SelectionChanged += this.dgv_分类排行_SelectionChanged;
            this.btn_查询_供应商排行.Click += this.btn_查询_供应商排行_Click;
            this.dgv_供应商排行.SelectionChanged += this.dgv_供应商排行_SelectionChanged;
            this.dgv_票.CellMouseUp += this.dgv_票_CellMouseUp;
            this.dgv_票.DoubleClick += this.dgv_票_DoubleClick;
            this.rb_列票.CheckedChanged += this.rb_列票_CheckedChanged;
            this.tabControl1.SelectedTabChanged += this.tabControl1_SelectedTabChanged;

            this.ClientSize = new System.Drawing.Size(1000, 650);
            this.Name = "FrmQ_采购排行榜";
            this.Text = "采购排行榜";
            this.lb_Caption.Text = "采购排行榜";
            this.panel_Main.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
