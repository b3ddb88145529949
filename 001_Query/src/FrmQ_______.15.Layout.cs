// Layout of FrmQ_销售订单查询 (sales-order query): its designer code and control fields are missing from the
// sources; this builds the controls its pieces (FrmQ_______.15.cs, .16.cs) use, places them plainly in the
// base form's panel_Main and joins the handlers they define.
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
    public partial class FrmQ_销售订单查询
    {
        /// <summary>
        /// Builds the two tabs of the sales-order window. The first shows orders above the lines of
        /// the selected order in a split, and the second lists all order lines. Each grid gets its
        /// own MagicQuery bar and tool button, and each query button calls the same handler its
        /// MagicQuery event raises.
        /// </summary>
        private bool _IsHave_进价利润查看权, _ISHave_全仓库查询权;
        private o_Customer _oCustomer;
        private DevComponents.DotNetBar.TabControl tabControl1;
        private TabItem tab_订单, tab_明细;
        private MagicQuery Query_销售单, Query_销售明细;
        private MyComboBox cb_仓库_明细;
        private ComboBoxEx cb_票状态, cb_票状态明细;
        private CheckBox chk_顾客, chk_顾客_采购明细;
        private DateInterval dtp_日期1, dtp_日期_采购明细;
        private TextBoxX txt_顾客, txt_顾客_采购明细, txt_拼音码, txt_拼音码_销售明细;
        private TextBoxLine txt_票合计, txt_明细合计;
        private DataGridViewX dgv_票, dgv_明细, dgv_全部明细;
        private dgvToolButton dgvToolButton_销售单, dgvToolButton_销售明细;
        private ButtonX btn_供应商, btn_顾客_采购明细, btn_查询, btn_查询_明细, btn_打印;

        /// <summary>
        /// Each status combo gets its own new DataTable, so the two lists are separate objects. The
        /// Text column is shown and the Value column is handed on as entered, spaces and quotes
        /// included.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControl1 = Lay.C<DevComponents.DotNetBar.TabControl>("tabControl1");
            this.tab_订单 = new TabItem(); this.tab_明细 = new TabItem();
            this.Query_销售单 = Lay.C<MagicQuery>("Query_销售单"); this.Query_销售明细 = Lay.C<MagicQuery>("Query_销售明细");
            this.cb_仓库_明细 = Lay.C<MyComboBox>("cb_仓库_明细");
            this.cb_票状态 = Lay.C<ComboBoxEx>("cb_票状态"); this.cb_票状态明细 = Lay.C<ComboBoxEx>("cb_票状态明细");
            this.chk_顾客 = Lay.C<CheckBox>("chk_顾客", "顾客"); this.chk_顾客_采购明细 = Lay.C<CheckBox>("chk_顾客_采购明细", "顾客");
            this.dtp_日期1 = Lay.C<DateInterval>("dtp_日期1"); this.dtp_日期_采购明细 = Lay.C<DateInterval>("dtp_日期_采购明细");
            this.txt_顾客 = Lay.C<TextBoxX>("txt_顾客"); this.txt_顾客_采购明细 = Lay.C<TextBoxX>("txt_顾客_采购明细");
            this.txt_拼音码 = Lay.C<TextBoxX>("txt_拼音码"); this.txt_拼音码_销售明细 = Lay.C<TextBoxX>("txt_拼音码_销售明细");
            this.txt_票合计 = Lay.C<TextBoxLine>("txt_票合计"); this.txt_明细合计 = Lay.C<TextBoxLine>("txt_明细合计");
            this.dgv_票 = Lay.C<DataGridViewX>("dgv_票"); this.dgv_明细 = Lay.C<DataGridViewX>("dgv_明细"); this.dgv_全部明细 = Lay.C<DataGridViewX>("dgv_全部明细");
            this.dgvToolButton_销售单 = Lay.C<dgvToolButton>("dgvToolButton_销售单", "工具");
            this.dgvToolButton_销售明细 = Lay.C<dgvToolButton>("dgvToolButton_销售明细", "工具");
            this.btn_供应商 = Lay.C<ButtonX>("btn_供应商", "..."); this.btn_顾客_采购明细 = Lay.C<ButtonX>("btn_顾客_采购明细", "...");
            this.btn_查询 = Lay.C<ButtonX>("btn_查询", "查询"); this.btn_查询_明细 = Lay.C<ButtonX>("btn_查询_明细", "查询");
            this.btn_打印 = Lay.C<ButtonX>("btn_打印", "打印");
            this.panel_Main.SuspendLayout();
            this.SuspendLayout();

            Lay.Cols(this.dgv_票, "主ID:订单票ID:订单票ID", "票号", "单据号", "录入日期", "交货日期", "顾客名称", "总数量:品种数:品种数", "总金额:订单金额:订单金额", "状态", "经办人", "操作员", "备注");
            Lay.Cols(this.dgv_明细, "商品ID", "条码", "品名", "规格", "单位", "数量", "售价", "折扣", "订单金额", "出库数量", "未出库数量", "库存数量", "备注");
            Lay.Cols(this.dgv_全部明细, "录入日期", "票号", "顾客名称", "商品ID", "条码", "品名", "规格", "单位", "数量", "售价", "金额", "状态");
            this.Query_销售单.dgv_Using = this.dgv_票; this.Query_销售明细.dgv_Using = this.dgv_全部明细;
            this.Query_销售单.is横向 = this.Query_销售明细.is横向 = true;
            this.Query_销售单.Dock = this.Query_销售明细.Dock = DockStyle.Top;
            this.dgvToolButton_销售单.dgv_Using = this.dgv_票; this.dgvToolButton_销售明细.dgv_Using = this.dgv_全部明细;
            this.cb_仓库_明细.Add_Space = true;
            this.cb_仓库_明细.ContentType = EnumContentType.Libs;
            foreach (ComboBoxEx cb in new[] { this.cb_票状态, this.cb_票状态明细 })
            {
                DataTable states = new DataTable();
                states.Columns.Add("Text"); states.Columns.Add("Value");
                states.Rows.Add("全部", " 作废 "); states.Rows.Add("草稿", "'草稿'"); states.Rows.Add("已审核", "'已审核'"); states.Rows.Add("完成", "'完成'");
                cb.DisplayMember = "Text"; cb.ValueMember = "Value"; cb.DataSource = states;
                cb.DropDownStyle = ComboBoxStyle.DropDownList;
            }
            this.dtp_日期1.Width = this.dtp_日期_采购明细.Width = 320;
            this.txt_顾客.ReadOnly = this.txt_顾客_采购明细.ReadOnly = true;
            this.txt_票合计.Width = this.txt_明细合计.Width = 600;

            TabControlPanel page1 = Lay.Tab(this.tabControl1, this.tab_订单, "销售订单");
            SplitContainer split = new SplitContainer();
            split.Orientation = Orientation.Horizontal;
            Lay.Fill(split.Panel1, this.dgv_票);
            Lay.Fill(split.Panel2, this.dgv_明细);
            Lay.Fill(page1, split,
                Lay.Bar(DockStyle.Top, this.dtp_日期1, this.chk_顾客, this.txt_顾客, this.btn_供应商, Lay.C<Label>("lb_拼音码", "拼音码"), this.txt_拼音码,
                    Lay.C<Label>("lb_票状态", "状态"), this.cb_票状态, this.btn_查询, this.btn_打印),
                this.Query_销售单, Lay.Bar(DockStyle.Bottom, this.txt_票合计, this.dgvToolButton_销售单));
            TabControlPanel page2 = Lay.Tab(this.tabControl1, this.tab_明细, "订单明细");
            Lay.Fill(page2, this.dgv_全部明细,
                Lay.Bar(DockStyle.Top, this.dtp_日期_采购明细, this.chk_顾客_采购明细, this.txt_顾客_采购明细, this.btn_顾客_采购明细,
                    Lay.C<Label>("lb_拼音码2", "拼音码"), this.txt_拼音码_销售明细, Lay.C<Label>("lb_仓库", "仓库"), this.cb_仓库_明细,
                    Lay.C<Label>("lb_票状态2", "状态"), this.cb_票状态明细, this.btn_查询_明细),
                this.Query_销售明细, Lay.Bar(DockStyle.Bottom, this.txt_明细合计, this.dgvToolButton_销售明细));
            Lay.Fill(this.panel_Main, this.tabControl1);

            this.Load += this.FrmQ_销售查询_Load;
            this.btn_供应商.Click += this.btn_供应商_Click;
            this.btn_顾客_采购明细.Click += this.btn_顾客_采购明细_Click;
            this.dgv_票.SelectionChanged += this.dgv_票_SelectionChanged;
            this.txt_拼音码.TextChanged += this.txt_拼音码_TextChanged;
            this.txt_拼音码_销售明细.TextChanged += this.txt_拼音码_销售明细_TextChanged;
            this.Query_销售单.MagicQuery查询事件 += this.Query_销售单_MagicQuery查询事件;
            this.Query_销售明细.MagicQuery查询事件 += this.Query_销售明细_MagicQuery查询事件;
            this.btn_查询.Click += delegate { this.Query_销售单_MagicQuery查询事件(); };
            this.btn_查询_明细.Click += delegate { this.Query_销售明细_MagicQuery查询事件(); };
            this.btn_打印.Click += this.btn_打印_Click;

            this.ClientSize = new System.Drawing.Size(1000, 650);
            this.Name = "FrmQ_销售订单查询";
            this.Text = "销售订单查询";
            this.lb_Caption.Text = "销售订单查询";
            this.panel_Main.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
