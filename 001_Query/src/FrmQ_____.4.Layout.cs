// Layout of FrmQ_销售查询 (sales query): its designer code and control fields are missing from the sources;
// this builds the controls its pieces (FrmQ_____.4.cs, FrmD______.cs, Query_____.cs) use, places them
// plainly in the base form's panel_Main and joins the handlers they define. The grids' columns carry the
// names the pieces read (NbNum, Amt, PiaoId ...), bound to the query's result columns.
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using Frame;
using Frame.MyControls;
using Common;
using Parameters;

namespace Query
{
    public partial class FrmQ_销售查询
    {
        /// <summary>Ticket kinds the function name can ask for (its 票类型 code).</summary>
        private enum ThreeFlow { He = 1, CAI = 2, Summary = 3 }
        // No gift setting exists in this program's settings: the gift columns stay.
        private const bool _is_赠品 = true;

        private bool _IsHave_进价利润查看权, _ISHave_全仓库查询权;
        private int _flowType;
        private o_Customer _oCustomer;
        private FrmD_商品图片 _FrmD_商品图片;
        private DevComponents.DotNetBar.TabControl tabControl1;
        private TabItem tab_销售单, tab_销售明细;
        private MagicQuery Query_销售单, Query_销售明细;
        /// <summary>
        /// After Add_Space and ContentType Libs, row 0 of each bound table is relabelled "所有仓库", so
        /// the first entry stands for every warehouse. The ticket tab's list and its label start
        /// hidden.
        /// </summary>
        private MyComboBox cb_仓库_票, cb_仓库_明细;
        /// <summary>
        /// The ticket-state lists hold "全部" and states already wrapped in single quotes. cb_按赠品查询
        /// holds the codes "0", "1" and "2".
        /// </summary>
        private ComboBoxEx cb_分组查询, cb_分组查询_销售明细, cb_按赠品查询, cb_票状态, cb_票明细状态;
        private CheckBox chk_顾客, chk_顾客_采购明细;
        private DateInterval dtp_日期1, dtp_日期_采购明细;
        private Label lb_仓库_票;
        private TextBoxX txt_顾客, txt_顾客_采购明细, txt_拼音码, txt_拼音码_销售明细;
        private TextBoxLine txt_票合计, txt_明细合计;
        /// <summary>
        /// dgv_票 and dgv_明细 share a horizontal split on the first tab. dgv_全部明细 fills the second
        /// tab.
        /// </summary>
        private DataGridViewX dgv_票, dgv_明细, dgv_全部明细;
        private dgvToolButton dgvToolButton_销售单, dgvToolButton_销售明细;
        /// <summary>
        /// btn_查询 and btn_查询_明细 call the same handlers as the two MagicQuery query events.
        /// </summary>
        private ButtonX btn_供应商, btn_顾客_采购明细, btn_查询, btn_查询_明细, btn_序列号, btn_打印, btn_评价, btn_显示图片;

        /// <summary>
        /// In each column spec, the part before the first colon becomes the column Name, which the
        /// Columns["kp_ID"] lookup depends on.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControl1 = Lay.C<DevComponents.DotNetBar.TabControl>("tabControl1");
            this.tab_销售单 = new TabItem(); this.tab_销售明细 = new TabItem();
            this.Query_销售单 = Lay.C<MagicQuery>("Query_销售单"); this.Query_销售明细 = Lay.C<MagicQuery>("Query_销售明细");
            this.cb_仓库_票 = Lay.C<MyComboBox>("cb_仓库_票"); this.cb_仓库_明细 = Lay.C<MyComboBox>("cb_仓库_明细");
            this.cb_分组查询 = Lay.C<ComboBoxEx>("cb_分组查询"); this.cb_分组查询_销售明细 = Lay.C<ComboBoxEx>("cb_分组查询_销售明细");
            this.cb_按赠品查询 = Lay.C<ComboBoxEx>("cb_按赠品查询");
            this.cb_票状态 = Lay.C<ComboBoxEx>("cb_票状态"); this.cb_票明细状态 = Lay.C<ComboBoxEx>("cb_票明细状态");
            this.chk_顾客 = Lay.C<CheckBox>("chk_顾客", "顾客"); this.chk_顾客_采购明细 = Lay.C<CheckBox>("chk_顾客_采购明细", "顾客");
            this.dtp_日期1 = Lay.C<DateInterval>("dtp_日期1"); this.dtp_日期_采购明细 = Lay.C<DateInterval>("dtp_日期_采购明细");
            this.lb_仓库_票 = Lay.C<Label>("lb_仓库_票", "仓库");
            this.txt_顾客 = Lay.C<TextBoxX>("txt_顾客"); this.txt_顾客_采购明细 = Lay.C<TextBoxX>("txt_顾客_采购明细");
            this.txt_拼音码 = Lay.C<TextBoxX>("txt_拼音码"); this.txt_拼音码_销售明细 = Lay.C<TextBoxX>("txt_拼音码_销售明细");
            this.txt_票合计 = Lay.C<TextBoxLine>("txt_票合计"); this.txt_明细合计 = Lay.C<TextBoxLine>("txt_明细合计");
            this.dgv_票 = Lay.C<DataGridViewX>("dgv_票"); this.dgv_明细 = Lay.C<DataGridViewX>("dgv_明细"); this.dgv_全部明细 = Lay.C<DataGridViewX>("dgv_全部明细");
            this.dgvToolButton_销售单 = Lay.C<dgvToolButton>("dgvToolButton_销售单", "工具");
            this.dgvToolButton_销售明细 = Lay.C<dgvToolButton>("dgvToolButton_销售明细", "工具");
            this.btn_供应商 = Lay.C<ButtonX>("btn_供应商", "..."); this.btn_顾客_采购明细 = Lay.C<ButtonX>("btn_顾客_采购明细", "...");
            this.btn_查询 = Lay.C<ButtonX>("btn_查询", "查询"); this.btn_查询_明细 = Lay.C<ButtonX>("btn_查询_明细", "查询");
            this.btn_序列号 = Lay.C<ButtonX>("btn_序列号", "序列号"); this.btn_打印 = Lay.C<ButtonX>("btn_打印", "打印");
            this.btn_评价 = Lay.C<ButtonX>("btn_评价", "评价"); this.btn_显示图片 = Lay.C<ButtonX>("btn_显示图片", "显示图片");
            this.panel_Main.SuspendLayout();
            this.SuspendLayout();

            Lay.Cols(this.dgv_票, "PiaoId:销售票ID:销售票ID", "kp_ID:ID:销售票ID", "票号", "日期", "时间", "顾客姓名", "业务员", "仓库", "销售方式", "付款方式",
                "NbNum:品种数:品种数", "Amt:销售金额:销售金额", "CashAmt:收银:收银", "ReturnAmt:欠款额:欠款额", "ZhuanAmt:优惠额:优惠额",
                "HsAmt:成本金额:成本金额", "成本金额", "Mlv:利润:利润", "利润", "MlvRate:利润率:利润率", "利润率", "票状态", "操作员", "收款员");
            this.dgv_票.Columns["kp_ID"].Visible = false;
            Lay.Cols(this.dgv_明细, "商品ID", "数量", "卖价", "销售金额", "进价", "批号", "有效期", "赠品数量:赠品:赠品标志", "序列号", "帐备注");
            Lay.Cols(this.dgv_全部明细, "日期", "票号", "顾客姓名", "商品ID", "品名", "规格", "单位", "NbNum:数量:数量", "卖价", "Amt:销售金额:销售金额",
                "ZkAmt:折让:折让", "HsPrice:进价金额:成本", "进价", "成本", "Mlv:利润:利润额", "利润额", "全部批号:批号:批号", "全部有效期:有效期:有效期",
                "赠品:赠品:赠品标志", "_col_序列号:序列号:序列号", "票状态");
            this.Query_销售单.dgv_Using = this.dgv_票; this.Query_销售明细.dgv_Using = this.dgv_全部明细;
            this.Query_销售单.is横向 = this.Query_销售明细.is横向 = true;
            this.Query_销售单.Dock = this.Query_销售明细.Dock = DockStyle.Top;
            this.dgvToolButton_销售单.dgv_Using = this.dgv_票; this.dgvToolButton_销售明细.dgv_Using = this.dgv_全部明细;
            foreach (MyComboBox cb in new[] { this.cb_仓库_票, this.cb_仓库_明细 })
            {
                cb.Add_Space = true;
                cb.ContentType = EnumContentType.Libs;
                ((System.Data.DataTable)cb.DataSource).Rows[0][0] = "所有仓库";
            }
            this.cb_仓库_票.Visible = this.lb_仓库_票.Visible = false;
            foreach (ComboBoxEx cb in new[] { this.cb_分组查询, this.cb_分组查询_销售明细 })
                cb.Items.AddRange(new object[] { "不分组", "客户+日期", "日期+客户" });
            this.cb_按赠品查询.Items.AddRange(new object[] { "0", "1", "2" });
            foreach (ComboBoxEx cb in new[] { this.cb_票状态, this.cb_票明细状态 })
            {
                cb.Items.AddRange(new object[] { "全部", "'销售出库'", "'销售收款'" });
                cb.DropDownStyle = ComboBoxStyle.DropDownList;
            }
            this.dtp_日期1.Width = this.dtp_日期_采购明细.Width = 320;
            this.txt_顾客.ReadOnly = this.txt_顾客_采购明细.ReadOnly = true;
            this.txt_票合计.Width = this.txt_明细合计.Width = 700;

            TabControlPanel page1 = Lay.Tab(this.tabControl1, this.tab_销售单, "销售单");
            SplitContainer split = new SplitContainer();
            split.Orientation = Orientation.Horizontal;
            Lay.Fill(split.Panel1, this.dgv_票);
            Lay.Fill(split.Panel2, this.dgv_明细);
            Lay.Fill(page1, split,
                Lay.Bar(DockStyle.Top, this.dtp_日期1, this.chk_顾客, this.txt_顾客, this.btn_供应商, Lay.C<Label>("lb_拼音码", "拼音码"), this.txt_拼音码,
                    this.lb_仓库_票, this.cb_仓库_票, Lay.C<Label>("lb_票状态", "票状态"), this.cb_票状态, Lay.C<Label>("lb_分组", "分组"), this.cb_分组查询,
                    this.btn_查询, this.btn_打印, this.btn_评价),
                this.Query_销售单, Lay.Bar(DockStyle.Bottom, this.txt_票合计, this.dgvToolButton_销售单));
            TabControlPanel page2 = Lay.Tab(this.tabControl1, this.tab_销售明细, "销售明细");
            Lay.Fill(page2, this.dgv_全部明细,
                Lay.Bar(DockStyle.Top, this.dtp_日期_采购明细, this.chk_顾客_采购明细, this.txt_顾客_采购明细, this.btn_顾客_采购明细,
                    Lay.C<Label>("lb_拼音码2", "拼音码"), this.txt_拼音码_销售明细, Lay.C<Label>("lb_仓库2", "仓库"), this.cb_仓库_明细,
                    Lay.C<Label>("lb_赠品", "赠品"), this.cb_按赠品查询, Lay.C<Label>("lb_票状态2", "票状态"), this.cb_票明细状态,
                    Lay.C<Label>("lb_分组2", "分组"), this.cb_分组查询_销售明细, this.btn_查询_明细, this.btn_序列号, this.btn_显示图片),
                this.Query_销售明细, Lay.Bar(DockStyle.Bottom, this.txt_明细合计, this.dgvToolButton_销售明细));
            Lay.Fill(this.panel_Main, this.tabControl1);

            this.Load += this.FrmQ_销售查询_Load;
            this.Shown += this.FrmQ_销售查询_Shown;
            this.btn_供应商.Click += this.btn_供应商_Click;
            this.btn_顾客_采购明细.Click += this.btn_顾客_采购明细_Click;
            this.dgv_票.SelectionChanged += this.dgv_票_SelectionChanged;
            this.cb_分组查询.SelectedIndexChanged += this.cb_分组查询_SelectedIndexChanged;
            this.cb_分组查询_销售明细.SelectedIndexChanged += this.cb_分组查询_销售明细_SelectedIndexChanged;
            this.txt_拼音码.TextChanged += this.txt_拼音码_TextChanged;
            this.txt_拼音码_销售明细.TextChanged += this.txt_拼音码_销售明细_TextChanged;
            this.Query_销售单.MagicQuery查询事件 += this.Query_销售单_MagicQuery查询事件;
            this.Query_销售明细.MagicQuery查询事件 += this.Query_销售明细_MagicQuery查询事件;
            this.btn_查询.Click += delegate { this.Query_销售单_MagicQuery查询事件(); };
            this.btn_查询_明细.Click += delegate { this.Query_销售明细_MagicQuery查询事件(); };
            this.btn_序列号.Click += this.btn_序列号_Click;
            this.btn_打印.Click += this.btn_打印_Click;
            this.btn_评价.Click += this.btn_评价_Click;
            this.btn_显示图片.Click += this.btn_显示图片_Click;
            this.dgv_全部明细.CurrentCellChanged += this.dgv_全部明细_CurrentCellChanged;

            this.ClientSize = new System.Drawing.Size(1000, 650);
            this.Name = "FrmQ_销售查询";
            this.Text = "销售查询";
            this.lb_Caption.Text = "销售查询";
            this.panel_Main.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
