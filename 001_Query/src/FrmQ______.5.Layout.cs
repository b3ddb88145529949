// Layout of FrmQ_序列号管理 (serial numbers): its designer code and control fields are missing from the
// sources; this builds the controls its piece (FrmQ______.5.cs) uses, places them plainly in the base form's
// panel_Main and joins the handlers it defines.
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors;
using Frame;
using Common;

namespace Query
{
    public partial class FrmQ_序列号管理
    {
        private bool _IsHave_进价利润查看权;
        private DevComponents.DotNetBar.TabControl tabControl1;
        private TabItem tab_序列号, tab_流通;
        private MagicQuery Query_采购单;
        private GoodsTree Tree_Goods;
        private DataGridViewX dgv_Main, dgv_序列号流通;
        private ComboBoxEx cb_数量显示类型;
        private ComboItem ci_全部, ci_前100名, ci_前1000名;
        private TextBoxX txt_品名, txt_规格, txt_品牌, txt_序列号, txt_商品名称, txt_商品规格, txt_商品品牌;
        private TextBoxLine txt_合计;
        private ButtonX btn_修改序列号, btn_强制停用序列号, btn_序列号查询, btn_查询;

        /// <summary>
        /// The first tab filters dgv_Main by the goods tree, the name, spec and brand boxes, and
        /// the display-count combo, and MagicQuery is bound to the same grid. Its 查询 button calls
        /// refresh directly. The second tab looks up one serial number through its button or the
        /// box's KeyDown handler, and its goods fields are read-only.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControl1 = Lay.C<DevComponents.DotNetBar.TabControl>("tabControl1");
            this.tab_序列号 = new TabItem(); this.tab_流通 = new TabItem();
            this.Query_采购单 = Lay.C<MagicQuery>("Query_采购单");
            this.Tree_Goods = Lay.C<GoodsTree>("Tree_Goods");
            this.dgv_Main = Lay.C<DataGridViewX>("dgv_Main");
            this.dgv_序列号流通 = Lay.C<DataGridViewX>("dgv_序列号流通");
            this.cb_数量显示类型 = Lay.C<ComboBoxEx>("cb_数量显示类型");
            this.ci_全部 = new ComboItem { Text = "全部" };
            this.ci_前100名 = new ComboItem { Text = "前100名" };
            this.ci_前1000名 = new ComboItem { Text = "前1000名" };
            this.txt_品名 = Lay.C<TextBoxX>("txt_品名");
            this.txt_规格 = Lay.C<TextBoxX>("txt_规格");
            this.txt_品牌 = Lay.C<TextBoxX>("txt_品牌");
            this.txt_序列号 = Lay.C<TextBoxX>("txt_序列号");
            this.txt_商品名称 = Lay.C<TextBoxX>("txt_商品名称");
            this.txt_商品规格 = Lay.C<TextBoxX>("txt_商品规格");
            this.txt_商品品牌 = Lay.C<TextBoxX>("txt_商品品牌");
            this.txt_合计 = Lay.C<TextBoxLine>("txt_合计");
            this.btn_修改序列号 = Lay.C<ButtonX>("btn_修改序列号", "修改备注");
            this.btn_强制停用序列号 = Lay.C<ButtonX>("btn_强制停用序列号", "强制停用");
            this.btn_序列号查询 = Lay.C<ButtonX>("btn_序列号查询", "查询");
            this.btn_查询 = Lay.C<ButtonX>("btn_查询", "查询");
            this.panel_Main.SuspendLayout();
            this.SuspendLayout();

            Lay.Cols(this.dgv_Main, "序列号", "商品ID", "仓库ID", "状态", "进价", "备注");
            this.dgv_Main.AutoGenerateColumns = false;
            this.Query_采购单.dgv_Using = this.dgv_Main;
            this.Query_采购单.is横向 = true;
            this.Query_采购单.Dock = DockStyle.Top;
            this.cb_数量显示类型.Items.AddRange(new object[] { this.ci_全部, this.ci_前100名, this.ci_前1000名 });
            this.cb_数量显示类型.DropDownStyle = ComboBoxStyle.DropDownList;
            this.Tree_Goods.Dock = DockStyle.Left; this.Tree_Goods.Width = 180;
            this.txt_合计.ReadOnly = true; this.txt_合计.Width = 300;
            this.txt_商品名称.ReadOnly = this.txt_商品规格.ReadOnly = this.txt_商品品牌.ReadOnly = true;

            TabControlPanel page1 = Lay.Tab(this.tabControl1, this.tab_序列号, "库存序列号");
            Lay.Fill(page1, this.dgv_Main, this.Tree_Goods,
                Lay.Bar(DockStyle.Top, Lay.C<Label>("lb_品名", "品名"), this.txt_品名, Lay.C<Label>("lb_规格", "规格"), this.txt_规格,
                    Lay.C<Label>("lb_品牌", "品牌"), this.txt_品牌, Lay.C<Label>("lb_显示", "显示"), this.cb_数量显示类型, this.btn_查询,
                    this.btn_修改序列号, this.btn_强制停用序列号),
                this.Query_采购单, Lay.Bar(DockStyle.Bottom, this.txt_合计));
            TabControlPanel page2 = Lay.Tab(this.tabControl1, this.tab_流通, "序列号流通");
            Lay.Fill(page2, this.dgv_序列号流通,
                Lay.Bar(DockStyle.Top, Lay.C<Label>("lb_序列号", "序列号"), this.txt_序列号, this.btn_序列号查询,
                    Lay.C<Label>("lb_商品名称", "商品"), this.txt_商品名称, Lay.C<Label>("lb_商品规格", "规格"), this.txt_商品规格,
                    Lay.C<Label>("lb_商品品牌", "品牌"), this.txt_商品品牌));
            Lay.Fill(this.panel_Main, this.tabControl1);

            this.Load += this.FrmQ_序列号管理_Load;
            this.Tree_Goods.AfterSelect += this.Tree_Goods_AfterSelect;
            this.Query_采购单.MagicQuery查询事件 += this.Query_采购单_MagicQuery查询事件;
            this.btn_修改序列号.Click += this.btn_修改序列号_Click;
            this.btn_强制停用序列号.Click += this.btn_强制停用序列号_Click;
            this.btn_序列号查询.Click += this.btn_序列号查询_Click;
            this.btn_查询.Click += delegate { this.refresh(); };
            this.dgv_Main.CellDoubleClick += this.dgv_Main_CellDoubleClick;
            this.cb_数量显示类型.SelectedIndexChanged += this.cb_数量显示类型_SelectedIndexChanged;
            this.txt_序列号.KeyDown += this.txt_序列号_KeyDown;

            this.ClientSize = new System.Drawing.Size(1000, 650);
            this.Name = "FrmQ_序列号管理";
            this.Text = "序列号管理";
            this.lb_Caption.Text = "序列号管理";
            this.panel_Main.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
