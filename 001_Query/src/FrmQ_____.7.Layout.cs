// Layout of FrmQ_调库查询 (transfer query): its designer code, control fields and the all-lines refresh are
// missing from the sources; this builds the controls its piece (FrmQ_____.7.cs) uses, places them plainly in
// the base form's panel_Main and joins the refreshes to them.
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors;
using Frame;
using Frame.MyControls;
using Common;

namespace Query
{
    public partial class FrmQ_调库查询
    {
        private bool _IsHave_进价利润查看权;
        private DevComponents.DotNetBar.TabControl tabControl1;
        private TabItem tab_调库单, tab_调库明细;
        private MagicQuery Query_调库单, Query_调库明细;
        private MyComboBox cb_从仓库, cb_到仓库, cb_从仓库_调库明细, cb_到仓库_调库明细;
        private ComboBoxEx cb_票状态, cb_票状态_调库明细;
        private ComboItem ci_全部, ci_已出库, ci_已入库, ci_全部_调库明细, ci_已出库_调库明细, ci_已入库_调库明细;
        private CheckBox chk_从仓库, chk_到仓库, chk_从仓库_调库明细, chk_到仓库_调库明细;
        private Label lb_票状态, lb_票状态_调库明细;
        private DateInterval dtp_日期_调库单, dtp_日期_调库明细;
        private TextBoxX txt_拼音码_明细;
        private TextBoxLine txt_票合计;
        private DataGridViewX dgv_票, dgv_明细, dgv_全部明细;
        private dgvToolButton dgvToolButton_调库单;
        private ButtonX btn_查询, btn_查询_调库明细;

        /// <summary>
        /// Creates every control before SuspendLayout, then lays out two tabs. The first tab has
        /// the slip grid above the line grid in a horizontal split. The second tab has the
        /// all-lines grid. On each tab, the 查询 button and the MagicQuery event call the same
        /// refresh. Changing the selected slip row refreshes the line grid through
        /// RefreshData_MingXi.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControl1 = Lay.C<DevComponents.DotNetBar.TabControl>("tabControl1");
            this.tab_调库单 = new TabItem(); this.tab_调库明细 = new TabItem();
            this.Query_调库单 = Lay.C<MagicQuery>("Query_调库单");
            this.Query_调库明细 = Lay.C<MagicQuery>("Query_调库明细");
            this.cb_从仓库 = Lay.C<MyComboBox>("cb_从仓库"); this.cb_到仓库 = Lay.C<MyComboBox>("cb_到仓库");
            this.cb_从仓库_调库明细 = Lay.C<MyComboBox>("cb_从仓库_调库明细"); this.cb_到仓库_调库明细 = Lay.C<MyComboBox>("cb_到仓库_调库明细");
            this.cb_票状态 = Lay.C<ComboBoxEx>("cb_票状态"); this.cb_票状态_调库明细 = Lay.C<ComboBoxEx>("cb_票状态_调库明细");
            this.ci_全部 = new ComboItem { Text = "全部" }; this.ci_全部_调库明细 = new ComboItem { Text = "全部" };
            this.ci_已出库 = new ComboItem { Text = "已出库" }; this.ci_已出库_调库明细 = new ComboItem { Text = "已出库" };
            this.ci_已入库 = new ComboItem { Text = "已入库" }; this.ci_已入库_调库明细 = new ComboItem { Text = "已入库" };
            this.chk_从仓库 = Lay.C<CheckBox>("chk_从仓库", "从仓库"); this.chk_到仓库 = Lay.C<CheckBox>("chk_到仓库", "到仓库");
            this.chk_从仓库_调库明细 = Lay.C<CheckBox>("chk_从仓库_调库明细", "从仓库"); this.chk_到仓库_调库明细 = Lay.C<CheckBox>("chk_到仓库_调库明细", "到仓库");
            this.lb_票状态 = Lay.C<Label>("lb_票状态", "票状态"); this.lb_票状态_调库明细 = Lay.C<Label>("lb_票状态_调库明细", "票状态");
            this.dtp_日期_调库单 = Lay.C<DateInterval>("dtp_日期_调库单"); this.dtp_日期_调库明细 = Lay.C<DateInterval>("dtp_日期_调库明细");
            this.txt_拼音码_明细 = Lay.C<TextBoxX>("txt_拼音码_明细");
            this.txt_票合计 = Lay.C<TextBoxLine>("txt_票合计");
            this.dgv_票 = Lay.C<DataGridViewX>("dgv_票"); this.dgv_明细 = Lay.C<DataGridViewX>("dgv_明细"); this.dgv_全部明细 = Lay.C<DataGridViewX>("dgv_全部明细");
            this.dgvToolButton_调库单 = Lay.C<dgvToolButton>("dgvToolButton_调库单", "工具");
            this.btn_查询 = Lay.C<ButtonX>("btn_查询", "查询"); this.btn_查询_调库明细 = Lay.C<ButtonX>("btn_查询_调库明细", "查询");
            this.panel_Main.SuspendLayout();
            this.SuspendLayout();

            Lay.Cols(this.dgv_票, "调库票ID", "日期", "票号", "从仓库ID", "到仓库ID", "品种数", "调库金额", "利润", "票状态", "操作员", "时间", "备注");
            Lay.Cols(this.dgv_明细, "商品ID", "数量", "进价", "金额", "利润", "操作员", "操作时间", "备注");
            Lay.Cols(this.dgv_全部明细, "日期", "票号", "商品ID", "数量", "进价", "金额", "利润", "操作员", "操作时间", "备注");
            this.Query_调库单.dgv_Using = this.dgv_票;
            this.Query_调库明细.dgv_Using = this.dgv_全部明细;
            this.Query_调库单.is横向 = this.Query_调库明细.is横向 = true;
            this.Query_调库单.Dock = this.Query_调库明细.Dock = DockStyle.Top;
            this.dgvToolButton_调库单.dgv_Using = this.dgv_票;
            foreach (MyComboBox cb in new[] { this.cb_从仓库, this.cb_到仓库, this.cb_从仓库_调库明细, this.cb_到仓库_调库明细 })
                cb.ContentType = EnumContentType.Libs;
            this.cb_票状态.Items.AddRange(new object[] { this.ci_全部, this.ci_已出库, this.ci_已入库 });
            this.cb_票状态_调库明细.Items.AddRange(new object[] { this.ci_全部_调库明细, this.ci_已出库_调库明细, this.ci_已入库_调库明细 });
            this.cb_票状态.DropDownStyle = this.cb_票状态_调库明细.DropDownStyle = ComboBoxStyle.DropDownList;
            this.dtp_日期_调库单.Width = this.dtp_日期_调库明细.Width = 320;
            this.txt_票合计.Width = 600;

            TabControlPanel page1 = Lay.Tab(this.tabControl1, this.tab_调库单, "调库单");
            SplitContainer split = new SplitContainer();
            split.Orientation = Orientation.Horizontal;
            Lay.Fill(split.Panel1, this.dgv_票);
            Lay.Fill(split.Panel2, this.dgv_明细);
            Lay.Fill(page1, split,
                Lay.Bar(DockStyle.Top, this.dtp_日期_调库单, this.chk_从仓库, this.cb_从仓库, this.chk_到仓库, this.cb_到仓库, this.lb_票状态, this.cb_票状态, this.btn_查询),
                this.Query_调库单, Lay.Bar(DockStyle.Bottom, this.txt_票合计, this.dgvToolButton_调库单));
            TabControlPanel page2 = Lay.Tab(this.tabControl1, this.tab_调库明细, "调库明细");
            Lay.Fill(page2, this.dgv_全部明细,
                Lay.Bar(DockStyle.Top, this.dtp_日期_调库明细, this.chk_从仓库_调库明细, this.cb_从仓库_调库明细, this.chk_到仓库_调库明细, this.cb_到仓库_调库明细,
                    this.lb_票状态_调库明细, this.cb_票状态_调库明细, Lay.C<Label>("lb_拼音码", "拼音码"), this.txt_拼音码_明细, this.btn_查询_调库明细),
                this.Query_调库明细);
            Lay.Fill(this.panel_Main, this.tabControl1);

            this.Load += this.FrmQ_调库查询_Load;
            this.btn_查询.Click += delegate { this.RefreshData_Piao(); };
            this.btn_查询_调库明细.Click += delegate { this.RefreshData_AllMingXi(); };
            this.Query_调库单.MagicQuery查询事件 += this.RefreshData_Piao;
            this.Query_调库明细.MagicQuery查询事件 += this.RefreshData_AllMingXi;
            this.dgv_票.SelectionChanged += delegate { this.RefreshData_MingXi(); };

            this.ClientSize = new System.Drawing.Size(1000, 650);
            this.Name = "FrmQ_调库查询";
            this.Text = "调库查询";
            this.lb_Caption.Text = "调库查询";
            this.panel_Main.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>The transfer lines of the slips the line tab's conditions give.</summary>
        private void RefreshData_AllMingXi()
        {
            // Starting the filter with " where 1=1" lets getMingXiCond append clauses that each
            // begin with a conjunction. If it returns an empty string, every row is selected.
            System.Data.DataSet dataSet = new Parameters.db_Zhang_To().SelectByCond(" where 1=1" + this.getMingXiCond());
            // A null DataSet clears the grid. Otherwise only the first table is shown.
            this.dgv_全部明细.DataSource = dataSet == null ? null : dataSet.Tables[0];
        }
    }
}
