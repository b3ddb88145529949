// Layout of FrmQ_NowLib (current stock): its designer code and control fields are missing from the sources;
// this builds the controls its pieces use, places them plainly in the base form's panel_Main and joins the
// handlers its pieces define. RefreshData (the stock query the pieces call) is missing too: written here
// over the schema's NowLib / 商品档案 / tb_Lib.
using System;
using System.Data;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using Frame;
using Frame.MyControls;
using Common;
using Parameters;

namespace Query
{
    public partial class FrmQ_NowLib
    {
        // No NC (cloud) edition and no serial-number switch exist in this program's settings.
        private const string NC版本名称 = "";
        private const bool is_启用序列号 = true;

        private bool _IsHave_进价利润查看权;
        /// <summary>
        /// When this flag is false and no warehouse tab is chosen, RefreshData limits the rows to
        /// global_Set.LimitLibID.
        /// </summary>
        private bool _ISHave_全仓库查询权;
        private FrmD_商品图片 _FrmD_商品图片;
        private DevComponents.DotNetBar.TabControl tabControl1;
        private TabItem tabItem1, tabItem2, tabItem3;
        private TabStrip tabS_Libs;
        private GoodsTree tree_Goods;
        private MagicQuery Query_明细, Query_汇总;
        private DataGridViewX dgv_明细, dgv_汇总, dgv_积压商品, dgv_分组统计;
        private RadioButton radio_明细查询, radio_汇总查询;
        private ComboBoxEx cb_商品停用, cb_库存数量过滤, cb_数量显示类型, cb_分组;
        private MyComboBox cb_仓库;
        private TextBoxX txt_数量, txt_库存数, txt_天数积压;
        private TextBoxLine txt_合计分组, txt_合计积压;
        private Label lb_合计;
        private ButtonX btn_序列号, btn_显示图片, btn_查询积压;
        private dgvToolButton btn_工具, btn_工具积压;

        /// <summary>
        /// Each grid gets fixed columns with AutoGenerateColumns off, so a result column with no
        /// grid column stays hidden. The tab, tree and radio handlers only query once the form is
        /// Created, so changes made while it is being built run no query.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControl1 = Lay.C<DevComponents.DotNetBar.TabControl>("tabControl1");
            this.tabItem1 = new TabItem(); this.tabItem2 = new TabItem(); this.tabItem3 = new TabItem();
            this.tabS_Libs = Lay.C<TabStrip>("tabS_Libs");
            this.tree_Goods = Lay.C<GoodsTree>("tree_Goods");
            this.Query_明细 = Lay.C<MagicQuery>("Query_明细");
            this.Query_汇总 = Lay.C<MagicQuery>("Query_汇总");
            this.dgv_明细 = Lay.C<DataGridViewX>("dgv_明细");
            this.dgv_汇总 = Lay.C<DataGridViewX>("dgv_汇总");
            this.dgv_积压商品 = Lay.C<DataGridViewX>("dgv_积压商品");
            this.dgv_分组统计 = Lay.C<DataGridViewX>("dgv_分组统计");
            this.radio_明细查询 = Lay.C<RadioButton>("radio_明细查询", "明细查询");
            this.radio_汇总查询 = Lay.C<RadioButton>("radio_汇总查询", "汇总查询");
            this.cb_商品停用 = Lay.C<ComboBoxEx>("cb_商品停用");
            this.cb_库存数量过滤 = Lay.C<ComboBoxEx>("cb_库存数量过滤");
            this.cb_数量显示类型 = Lay.C<ComboBoxEx>("cb_数量显示类型");
            this.cb_分组 = Lay.C<ComboBoxEx>("cb_分组");
            this.cb_仓库 = Lay.C<MyComboBox>("cb_仓库");
            this.txt_数量 = Lay.C<TextBoxX>("txt_数量");
            this.txt_库存数 = Lay.C<TextBoxX>("txt_库存数", "10");
            this.txt_天数积压 = Lay.C<TextBoxX>("txt_天数积压", "90");
            this.txt_合计分组 = Lay.C<TextBoxLine>("txt_合计分组");
            this.txt_合计积压 = Lay.C<TextBoxLine>("txt_合计积压");
            this.lb_合计 = Lay.C<Label>("lb_合计", "");
            this.btn_序列号 = Lay.C<ButtonX>("btn_序列号", "序列号");
            this.btn_显示图片 = Lay.C<ButtonX>("btn_显示图片", "显示图片");
            this.btn_查询积压 = Lay.C<ButtonX>("btn_查询积压", "查询");
            this.btn_工具 = Lay.C<dgvToolButton>("btn_工具", "工具");
            this.btn_工具积压 = Lay.C<dgvToolButton>("btn_工具积压", "工具");
            this.仓库名称 = new DataGridViewTextBoxColumn();
            this.panel_Main.SuspendLayout();
            this.SuspendLayout();

            this.仓库名称.Name = this.仓库名称.DataPropertyName = this.仓库名称.HeaderText = "仓库名称";
            Lay.Cols(this.dgv_明细, "库存ID", "商品ID", "仓库ID", "条码", "品名", "规格", "单位");
            this.dgv_明细.Columns.Add(this.仓库名称);
            Lay.Cols(this.dgv_明细, "批号", "数量", "进价", "进价成本", "零售价", "利润", "序列号", "有效期", "入库日期", "NC号", "NC单号");
            Lay.Cols(this.dgv_汇总, "商品ID", "条码", "品名", "规格", "单位", "库存数量", "进价", "金额", "零售价", "虚拟库存", "NC编码", "NC名称");
            Lay.Cols(this.dgv_积压商品, "库存ID", "商品ID", "仓库ID", "批号", "有效期", "数量", "进价成本:进价:进价", "成本金额");
            Lay.Cols(this.dgv_分组统计, "大类", "名称", "数量", "零售价总额", "进货价总额", "颜色尺码总金额");
            this.dgv_明细.AutoGenerateColumns = this.dgv_汇总.AutoGenerateColumns = false;
            this.dgv_积压商品.AutoGenerateColumns = this.dgv_分组统计.AutoGenerateColumns = false;
            this.Query_明细.dgv_Using = this.dgv_明细;
            this.Query_汇总.dgv_Using = this.dgv_汇总;
            this.Query_明细.is横向 = this.Query_汇总.is横向 = true;
            this.Query_明细.Dock = this.Query_汇总.Dock = DockStyle.Top;
            this.btn_工具.dgv_Using = this.dgv_分组统计;
            this.btn_工具积压.dgv_Using = this.dgv_积压商品;
            this.radio_明细查询.Checked = true;
            this.cb_商品停用.Items.AddRange(new object[] { "全部商品", "在用商品", "停用商品" });
            this.cb_库存数量过滤.Items.AddRange(new object[] { ">=", "<=", "=", ">", "<" });
            this.cb_数量显示类型.Items.AddRange(new object[] { "主单位", "副单位" });
            DataTable groups = new DataTable();
            groups.Columns.Add("Value"); groups.Columns.Add("Text");
            groups.Rows.Add("0", "按分类"); groups.Rows.Add("2", "按仓库");
            this.cb_分组.DisplayMember = "Text"; this.cb_分组.ValueMember = "Value"; this.cb_分组.DataSource = groups;
            this.cb_仓库.Add_Space = true;
            this.cb_仓库.ContentType = EnumContentType.Libs;
            this.tree_Goods.Dock = DockStyle.Left; this.tree_Goods.Width = 180;
            this.txt_合计分组.Width = this.txt_合计积压.Width = 500;
            this.dgv_汇总.Visible = this.Query_汇总.Visible = false;

            TabControlPanel page1 = Lay.Tab(this.tabControl1, this.tabItem1, "当前库存");
            Panel grids = new Panel();
            Lay.Fill(grids, this.dgv_明细, this.Query_明细);
            grids.Controls.Add(this.dgv_汇总); this.dgv_汇总.BringToFront();
            grids.Controls.Add(this.Query_汇总);
            this.tabS_Libs.Dock = DockStyle.Top; this.tabS_Libs.Height = 26;
            Lay.Fill(page1, grids, this.tree_Goods,
                Lay.Bar(DockStyle.Top, this.radio_明细查询, this.radio_汇总查询, Lay.C<Label>("lb_停用", "商品"), this.cb_商品停用,
                    Lay.C<Label>("lb_过滤", "库存数量"), this.cb_库存数量过滤, this.txt_数量, this.cb_数量显示类型, this.btn_序列号, this.btn_显示图片),
                this.tabS_Libs, Lay.Bar(DockStyle.Bottom, this.lb_合计));
            TabControlPanel page2 = Lay.Tab(this.tabControl1, this.tabItem2, "积压商品");
            Lay.Fill(page2, this.dgv_积压商品,
                Lay.Bar(DockStyle.Top, Lay.C<Label>("lb_天数", "入库天数内"), this.txt_天数积压, Lay.C<Label>("lb_库存数", "库存数不超过"), this.txt_库存数,
                    Lay.C<Label>("lb_仓库", "仓库"), this.cb_仓库, this.btn_查询积压),
                Lay.Bar(DockStyle.Bottom, this.txt_合计积压, this.btn_工具积压));
            TabControlPanel page3 = Lay.Tab(this.tabControl1, this.tabItem3, "分组统计");
            Lay.Fill(page3, this.dgv_分组统计, Lay.Bar(DockStyle.Top, Lay.C<Label>("lb_分组", "分组"), this.cb_分组),
                Lay.Bar(DockStyle.Bottom, this.txt_合计分组, this.btn_工具));
            Lay.Fill(this.panel_Main, this.tabControl1);

            this.Load += this.FrmQ_NowLib_Load;
            this.tabControl1.SelectedTabChanged += this.tabControl1_SelectedTabChanged;
            this.cb_分组.SelectedIndexChanged += this.cb_分组_SelectedIndexChanged;
            this.btn_序列号.Click += this.btn_序列号_Click;
            this.btn_显示图片.Click += this.btn_显示图片_Click;
            this.dgv_明细.CurrentCellChanged += this.dgv_明细_CurrentCellChanged;
            this.dgv_汇总.CurrentCellChanged += this.dgv_汇总_CurrentCellChanged;
            this.btn_查询积压.Click += delegate { this.refreshData_积压商品(); };
            this.radio_明细查询.CheckedChanged += delegate
            {
                this.dgv_明细.Visible = this.Query_明细.Visible = this.radio_明细查询.Checked;
                this.dgv_汇总.Visible = this.Query_汇总.Visible = !this.radio_明细查询.Checked;
                if (this.Created) this.RefreshData();
            };
            this.Query_明细.MagicQuery查询事件 += this.RefreshData;
            this.Query_汇总.MagicQuery查询事件 += this.RefreshData;
            this.tabS_Libs.SelectedTabChanged += delegate { if (this.Created) this.RefreshData(); };
            this.tree_Goods.AfterSelect += delegate { if (this.Created) this.RefreshData(); };

            this.ClientSize = new System.Drawing.Size(1000, 650);
            this.Name = "FrmQ_NowLib";
            this.Text = "当前库存查询";
            this.lb_Caption.Text = "当前库存查询";
            this.panel_Main.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// The stock rows (明细) or the stock per goods (汇总) of the chosen warehouse tab, goods type, goods state
        /// and the conditions of the query bar; the totals go under the grid.
        /// </summary>
        private void RefreshData()
        {
            // cond gathers " and ..." clauses that go after WHERE 1 = 1, so each filter can be
            // added on its own. An empty cond leaves the query unfiltered.
            string cond = "";
            // A warehouse counts as chosen only when the selected tab's Tag is an o_Lib. No
            // selection, or any other Tag, means every warehouse.
            o_Lib lib = this.tabS_Libs.SelectedTab == null ? null : this.tabS_Libs.SelectedTab.Tag as o_Lib;
            // A chosen tab wins. Otherwise a user without the all-warehouse right sees only
            // LimitLibID, and 0 means no limit. For example, LimitLibID 3 adds " and NowLib.仓库ID =
            // 3".
            if (lib != null)
                cond += " and NowLib.仓库ID = " + lib.仓库ID;
            else if (!this._ISHave_全仓库查询权 && global_Set.LimitLibID != 0)
                cond += " and NowLib.仓库ID = " + global_Set.LimitLibID;
            // The goods-type filter compares only the first-level class 分类1ID.
            o_GoodsType type = this.tree_Goods.SelectedNode == null ? null : this.tree_Goods.SelectedNode.Tag as o_GoodsType;
            if (type != null)
                cond += " and 商品档案.分类1ID = " + type.分类ID;
            // Index 0 (全部商品) adds nothing. Index 1 counts a null 已停用 as in use through isnull.
            // Index 2 needs 已停用 to be exactly 1.
            if (this.cb_商品停用.SelectedIndex > 0)
                cond += this.cb_商品停用.SelectedIndex == 1 ? " and isnull(商品档案.已停用, 0) = 0" : " and 商品档案.已停用 = 1";
            // The INNER JOIN drops stock rows that have no goods record. The LEFT JOIN keeps rows
            // whose warehouse is missing from tb_Lib, leaving 仓库名称 empty.
            string from = " FROM NowLib INNER JOIN 商品档案 ON NowLib.商品ID = 商品档案.商品ID LEFT JOIN tb_Lib ON NowLib.仓库ID = tb_Lib.仓库ID WHERE 1 = 1" + cond;
            DataGridView dgv;
            string sql;
            if (this.radio_明细查询.Checked)
            {
                dgv = this.dgv_明细;
                // 进价成本 and 利润 are worked out per row. For example, 数量 5, 进价 2 and 零售价 3 give 进价成本
                // 10 and 利润 5. The MagicQuery condition is joined after " and ".
                sql = "SELECT NowLib.库存ID, NowLib.商品ID, NowLib.仓库ID, tb_Lib.仓库名称, 商品档案.条码, 商品档案.品名, 商品档案.规格, 商品档案.单位, NowLib.批号, NowLib.数量, NowLib.进价,"
                    + " NowLib.数量 * NowLib.进价 AS 进价成本, 商品档案.零售价, NowLib.数量 * (商品档案.零售价 - NowLib.进价) AS 利润, NowLib.序列号, NowLib.有效期, NowLib.入库日期, NowLib.tlb_gy_gsid, NowLib.tlb_ck_id"
                    + from + " and " + this.Query_明细.getWhere() + " ORDER BY NowLib.商品ID, NowLib.仓库ID";
            }
            else
            {
                dgv = this.dgv_汇总;
                // 进价 is the quantity-weighted average. Rows 2 at 10 and 3 at 20 give 金额 80, 库存数量 5
                // and 进价 16. The CASE returns 0 instead of dividing by a zero sum.
                sql = "SELECT NowLib.商品ID, NowLib.tlb_gy_spid, 商品档案.条码, 商品档案.品名, 商品档案.规格, 商品档案.单位, SUM(NowLib.数量) AS 库存数量,"
                    + " CASE WHEN SUM(NowLib.数量) = 0 THEN 0 ELSE SUM(NowLib.数量 * NowLib.进价) / SUM(NowLib.数量) END AS 进价, SUM(NowLib.数量 * NowLib.进价) AS 金额, 商品档案.零售价"
                    + from + " and " + this.Query_汇总.getWhere() + " GROUP BY NowLib.商品ID, NowLib.tlb_gy_spid, 商品档案.条码, 商品档案.品名, 商品档案.规格, 商品档案.单位, 商品档案.零售价"
                    + this.GetHaving() + " ORDER BY NowLib.商品ID";
            }
            DataSet ds = Frame.Database.base_db.dbFunction.GetDataSet(sql);
            // A null DataSet from GetDataSet leaves the grid unbound.
            dgv.DataSource = ds == null ? null : ds.Tables[0];
            string qty = this.radio_明细查询.Checked ? "数量" : "库存数量";
            string money = this.radio_明细查询.Checked ? "进价成本" : "金额";
            // In 明细 mode the totals sum 数量 and 进价成本; in 汇总 mode they sum 库存数量 and 金额. The money
            // part is added only when the grid has that column.
            this.lb_合计.Text = "记录数:" + dgv.Rows.Count + "  合计数量:" + CommFun.GetSumFrom_Dgv(dgv, qty, "").ToString("n2")
                + (dgv.Columns.Contains(money) ? "  合计金额:" + CommFun.GetSumFrom_Dgv(dgv, money, "").ToString("n2") : "");
        }
    }
}
