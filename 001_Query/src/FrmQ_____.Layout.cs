// Layout of FrmQ_采购查询 (purchase query): its designer code and control fields are missing from the sources;
// this builds the controls its pieces (FrmQ_____.cs, Q_____.cs) use, places them plainly in the base form's
// panel_Main and joins the handlers they define.
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using Frame;
using Frame.MyControls;
using Common;
using Parameters;

namespace Query
{
    public partial class FrmQ_采购查询
    {
        private bool _IsHave_进价利润查看权, _ISHave_全仓库查询权;
        private int _flowType;
        private o_Supplier _oSupplier_采购单, _oSupplier_采购明细;
        private DevComponents.DotNetBar.TabControl tabControl1;
        private TabItem tab_采购单, tab_采购明细;
        private MagicQuery Query_采购单, Query_采购明细;
        private MyComboBox cb_仓库, cb_仓库_明细;
        private ComboBoxEx cb_分组查询, cb_分组查询_采购明细, cb_票状态, cb_明细票状态;
        private CheckBoxX chk_供应商, cb_供应商_采购明细;
        private DateInterval dtp_日期_采购单, dtp_日期_采购明细;
        private TextBoxX txt_供应商, txt_供应商_采购明细, txt_拼音码, txt_拼音码明细;
        private TextBoxLine txt_票合计, txt_明细合计;
        private DataGridViewX dgv_票, dgv_明细, dgv_全部明细;
        private dgvToolButton dgvToolButton_采购查询, dgvToolButton_采购明细;
        private ButtonX btn_供应商, btn_供应商_采购明细, btn_查询, btn_查询_采购明细, btn_序列号, btn_打印, btn_评价;

        /// <summary>
        /// AutoGenerateColumns is off, so the grids show only the columns listed here, plus 供应商ID
        /// and 评价 appended to dgv_票. For each warehouse box, Add_Space and ContentType run before
        /// the cast. The cast then renames row 0 of its DataSource to 所有, so DataSource must
        /// already be a DataTable at that point. Both 查询 buttons call the same handler as their
        /// tab's MagicQuery event.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControl1 = Lay.C<DevComponents.DotNetBar.TabControl>("tabControl1");
            this.tab_采购单 = new TabItem(); this.tab_采购明细 = new TabItem();
            this.Query_采购单 = Lay.C<MagicQuery>("Query_采购单");
            this.Query_采购明细 = Lay.C<MagicQuery>("Query_采购明细");
            this.cb_仓库 = Lay.C<MyComboBox>("cb_仓库");
            this.cb_仓库_明细 = Lay.C<MyComboBox>("cb_仓库_明细");
            this.cb_分组查询 = Lay.C<ComboBoxEx>("cb_分组查询");
            this.cb_分组查询_采购明细 = Lay.C<ComboBoxEx>("cb_分组查询_采购明细");
            this.cb_票状态 = Lay.C<ComboBoxEx>("cb_票状态");
            this.cb_明细票状态 = Lay.C<ComboBoxEx>("cb_明细票状态");
            this.chk_供应商 = Lay.C<CheckBoxX>("chk_供应商", "供应商");
            this.cb_供应商_采购明细 = Lay.C<CheckBoxX>("cb_供应商_采购明细", "供应商");
            this.dtp_日期_采购单 = Lay.C<DateInterval>("dtp_日期_采购单");
            this.dtp_日期_采购明细 = Lay.C<DateInterval>("dtp_日期_采购明细");
            this.txt_供应商 = Lay.C<TextBoxX>("txt_供应商");
            this.txt_供应商_采购明细 = Lay.C<TextBoxX>("txt_供应商_采购明细");
            this.txt_拼音码 = Lay.C<TextBoxX>("txt_拼音码");
            this.txt_拼音码明细 = Lay.C<TextBoxX>("txt_拼音码明细");
            this.txt_票合计 = Lay.C<TextBoxLine>("txt_票合计");
            this.txt_明细合计 = Lay.C<TextBoxLine>("txt_明细合计");
            this.dgv_票 = Lay.C<DataGridViewX>("dgv_票");
            this.dgv_明细 = Lay.C<DataGridViewX>("dgv_明细");
            this.dgv_全部明细 = Lay.C<DataGridViewX>("dgv_全部明细");
            this.dgvToolButton_采购查询 = Lay.C<dgvToolButton>("dgvToolButton_采购查询", "工具");
            this.dgvToolButton_采购明细 = Lay.C<dgvToolButton>("dgvToolButton_采购明细", "工具");
            this.btn_供应商 = Lay.C<ButtonX>("btn_供应商", "...");
            this.btn_供应商_采购明细 = Lay.C<ButtonX>("btn_供应商_采购明细", "...");
            this.btn_查询 = Lay.C<ButtonX>("btn_查询", "查询");
            this.btn_查询_采购明细 = Lay.C<ButtonX>("btn_查询_采购明细", "查询");
            this.btn_序列号 = Lay.C<ButtonX>("btn_序列号", "序列号");
            this.btn_打印 = Lay.C<ButtonX>("btn_打印", "打印");
            this.btn_评价 = Lay.C<ButtonX>("btn_评价", "评价");
            this.供应商ID = new DataGridViewTextBoxColumn();
            this.评价 = new DataGridViewTextBoxColumn();
            this.panel_Main.SuspendLayout();
            this.SuspendLayout();

            this.供应商ID.Name = this.供应商ID.DataPropertyName = this.供应商ID.HeaderText = "供应商ID";
            this.评价.Name = this.评价.DataPropertyName = this.评价.HeaderText = "评价";
            Lay.Cols(this.dgv_票, "入库票ID", "日期", "票号", "供应商名称", "品种数", "入库金额", "金额:金额:入库金额", "付款方式", "付款额", "操作员", "采购员", "票状态");
            this.dgv_票.Columns.AddRange(new DataGridViewColumn[] { this.供应商ID, this.评价 });
            Lay.Cols(this.dgv_明细, "入库帐ID", "商品ID", "序号", "时间", "数量", "进价", "金额", "利润", "批号", "序列号", "有效期", "帐备注", "收货员");
            Lay.Cols(this.dgv_全部明细, "日期", "票号", "供应商名称", "条码", "品名", "规格", "单位", "数量", "单价:单价:进价", "金额", "毛利", "序列号", "票状态", "单据状态");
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
                ((System.Data.DataTable)cb.DataSource).Rows[0][0] = "所有";
            }
            foreach (ComboBoxEx cb in new[] { this.cb_分组查询, this.cb_分组查询_采购明细 })
                cb.Items.AddRange(new object[] { "按日期", "按明细", "按供应商" });
            foreach (ComboBoxEx cb in new[] { this.cb_票状态, this.cb_明细票状态 })
            {
                cb.Items.AddRange(new object[] { "全部", "采购入库", "草稿" });
                cb.DropDownStyle = ComboBoxStyle.DropDownList;
            }
            this.dtp_日期_采购单.Width = this.dtp_日期_采购明细.Width = 320;
            this.txt_供应商.ReadOnly = this.txt_供应商_采购明细.ReadOnly = true;
            this.txt_票合计.Width = this.txt_明细合计.Width = 600;

            TabControlPanel page1 = Lay.Tab(this.tabControl1, this.tab_采购单, "采购单");
            SplitContainer split = new SplitContainer();
            split.Orientation = Orientation.Horizontal;
            Lay.Fill(split.Panel1, this.dgv_票);
            Lay.Fill(split.Panel2, this.dgv_明细);
            Lay.Fill(page1, split,
                Lay.Bar(DockStyle.Top, this.dtp_日期_采购单, this.chk_供应商, this.txt_供应商, this.btn_供应商, Lay.C<Label>("lb_拼音码", "拼音码"), this.txt_拼音码,
                    Lay.C<Label>("lb_仓库", "仓库"), this.cb_仓库, Lay.C<Label>("lb_票状态", "票状态"), this.cb_票状态, Lay.C<Label>("lb_分组", "分组"), this.cb_分组查询,
                    this.btn_查询, this.btn_打印, this.btn_评价),
                this.Query_采购单, Lay.Bar(DockStyle.Bottom, this.txt_票合计, this.dgvToolButton_采购查询));
            TabControlPanel page2 = Lay.Tab(this.tabControl1, this.tab_采购明细, "采购明细");
            Lay.Fill(page2, this.dgv_全部明细,
                Lay.Bar(DockStyle.Top, this.dtp_日期_采购明细, this.cb_供应商_采购明细, this.txt_供应商_采购明细, this.btn_供应商_采购明细,
                    Lay.C<Label>("lb_拼音码明细", "拼音码"), this.txt_拼音码明细, Lay.C<Label>("lb_仓库明细", "仓库"), this.cb_仓库_明细,
                    Lay.C<Label>("lb_明细票状态", "票状态"), this.cb_明细票状态, Lay.C<Label>("lb_分组明细", "分组"), this.cb_分组查询_采购明细,
                    this.btn_查询_采购明细, this.btn_序列号),
                this.Query_采购明细, Lay.Bar(DockStyle.Bottom, this.txt_明细合计, this.dgvToolButton_采购明细));
            Lay.Fill(this.panel_Main, this.tabControl1);

            this.Load += this.FrmQ_采购查询_Load;
            this.btn_供应商.Click += this.btn_供应商_Click;
            this.btn_供应商_采购明细.Click += this.btn_供应商_采购明细_Click;
            this.dgv_票.SelectionChanged += this.dgv_票_SelectionChanged;
            this.cb_分组查询.SelectedIndexChanged += this.cb_分组查询_SelectedIndexChanged;
            this.cb_分组查询_采购明细.SelectedIndexChanged += this.cb_分组查询_采购明细_SelectedIndexChanged;
            this.txt_拼音码.TextChanged += this.txt_拼音码_TextChanged;
            this.txt_拼音码明细.TextChanged += this.txt_拼音码_明细_TextChanged;
            this.Query_采购单.MagicQuery查询事件 += this.Query_采购单_MagicQuery查询事件;
            this.Query_采购明细.MagicQuery查询事件 += this.Query_采购明细_MagicQuery查询事件;
            this.btn_查询.Click += delegate { this.Query_采购单_MagicQuery查询事件(); };
            this.btn_查询_采购明细.Click += delegate { this.Query_采购明细_MagicQuery查询事件(); };
            this.btn_序列号.Click += this.btn_序列号_Click;
            this.btn_打印.Click += this.btn_打印_Click;
            this.btn_评价.Click += this.btn_评价_Click;

            this.ClientSize = new System.Drawing.Size(1000, 650);
            this.Name = "FrmQ_采购查询";
            this.Text = "采购查询";
            this.lb_Caption.Text = "采购查询";
            this.panel_Main.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
