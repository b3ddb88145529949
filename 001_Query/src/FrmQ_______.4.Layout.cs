// Layout of FrmQ_报损报溢查询 (loss/overflow query): its designer code, control fields and the all-lines
// refresh are missing from the sources; this builds the controls its pieces use, places them plainly in the
// base form's panel_Main and joins the refreshes to them. The columns its Load removes are named through the
// window's own string lookup, as the Load names them.
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using Frame;
using Frame.MyControls;
using Common;

namespace Query
{
    public partial class FrmQ_报损报溢查询
    {
        /// <summary>
        /// Builds the loss/overflow query window. One tab lists slips, and selecting a slip
        /// refreshes the line grid below it. The other tab lists all lines, filtered by date, slip
        /// number, mode, warehouse, barcode, name and input code. Query buttons and MagicQuery
        /// events lead to the same two refreshes.
        /// </summary>
        private string _cb_类型;
        private DevComponents.DotNetBar.TabControl tabControl1;
        private TabItem tab_单, tab_明细;
        private MagicQuery Query_票, Query_全部明细;
        private MyComboBox cb_仓库_单, cb_仓库_明细;
        private ComboBoxEx cb_查询方式_单, cb_查询方式_明细;
        private DateInterval dtp_单, dtp_明细;
        private TextBoxX txt_票号_单, txt_票号_明细, txt_条码_明细, txt_品名_明细, txt_输入码_明细;
        private TextBoxLine txt_票合计;
        private DataGridViewX dgv_票, dgv_明细, dgv_全部明细;
        /// <summary>
        /// Bound only to dgv_票, so the all-lines tab has no tool button.
        /// </summary>
        private dgvToolButton dgvToolButton2;
        private ButtonX btn_查询_单, btn_查询_明细;

        private void InitializeComponent()
        {
            this.tabControl1 = Lay.C<DevComponents.DotNetBar.TabControl>("tabControl1");
            this.tab_单 = new TabItem(); this.tab_明细 = new TabItem();
            this.Query_票 = Lay.C<MagicQuery>("Query_票"); this.Query_全部明细 = Lay.C<MagicQuery>("Query_全部明细");
            this.cb_仓库_单 = Lay.C<MyComboBox>("cb_仓库_单"); this.cb_仓库_明细 = Lay.C<MyComboBox>("cb_仓库_明细");
            this.cb_查询方式_单 = Lay.C<ComboBoxEx>("cb_查询方式_单"); this.cb_查询方式_明细 = Lay.C<ComboBoxEx>("cb_查询方式_明细");
            this.dtp_单 = Lay.C<DateInterval>("dtp_单"); this.dtp_明细 = Lay.C<DateInterval>("dtp_明细");
            this.txt_票号_单 = Lay.C<TextBoxX>("txt_票号_单"); this.txt_票号_明细 = Lay.C<TextBoxX>("txt_票号_明细");
            this.txt_条码_明细 = Lay.C<TextBoxX>("txt_条码_明细"); this.txt_品名_明细 = Lay.C<TextBoxX>("txt_品名_明细");
            this.txt_输入码_明细 = Lay.C<TextBoxX>("txt_输入码_明细");
            this.txt_票合计 = Lay.C<TextBoxLine>("txt_票合计");
            this.dgv_票 = Lay.C<DataGridViewX>("dgv_票"); this.dgv_明细 = Lay.C<DataGridViewX>("dgv_明细"); this.dgv_全部明细 = Lay.C<DataGridViewX>("dgv_全部明细");
            this.dgvToolButton2 = Lay.C<dgvToolButton>("dgvToolButton2", "工具");
            this.btn_查询_单 = Lay.C<ButtonX>("btn_查询_单", "查询"); this.btn_查询_明细 = Lay.C<ButtonX>("btn_查询_明细", "查询");
            this.panel_Main.SuspendLayout();
            this.SuspendLayout();

            Lay.Cols(this.dgv_票, "入库票ID", "日期", "票号", "仓库ID", "入库方式", "品种数", "入库金额", "操作员", "票状态", "备注");
            Lay.Cols(this.dgv_明细, "商品ID", "数量", "进价", "金额", "批号", "帐备注", LOtWGcoDQFDcQqlyISx(9352), LOtWGcoDQFDcQqlyISx(11462));
            Lay.Cols(this.dgv_全部明细, "入库票ID", "商品ID", "数量", "进价", "金额", "批号", "帐备注", LOtWGcoDQFDcQqlyISx(25660), LOtWGcoDQFDcQqlyISx(25644));
            this.Query_票.dgv_Using = this.dgv_票;
            this.Query_全部明细.dgv_Using = this.dgv_全部明细;
            this.Query_票.is横向 = this.Query_全部明细.is横向 = true;
            this.Query_票.Dock = this.Query_全部明细.Dock = DockStyle.Top;
            this.dgvToolButton2.dgv_Using = this.dgv_票;
            this.cb_仓库_单.ContentType = this.cb_仓库_明细.ContentType = EnumContentType.Libs;
            this.dtp_单.Width = this.dtp_明细.Width = 320;
            this.txt_票合计.Width = 600;

            TabControlPanel page1 = Lay.Tab(this.tabControl1, this.tab_单, "报损报溢单");
            SplitContainer split = new SplitContainer();
            split.Orientation = Orientation.Horizontal;
            Lay.Fill(split.Panel1, this.dgv_票);
            Lay.Fill(split.Panel2, this.dgv_明细);
            Lay.Fill(page1, split,
                Lay.Bar(DockStyle.Top, this.dtp_单, Lay.C<Label>("lb_票号", "票号"), this.txt_票号_单, Lay.C<Label>("lb_方式", "方式"), this.cb_查询方式_单,
                    Lay.C<Label>("lb_仓库", "仓库"), this.cb_仓库_单, this.btn_查询_单),
                this.Query_票, Lay.Bar(DockStyle.Bottom, this.txt_票合计, this.dgvToolButton2));
            TabControlPanel page2 = Lay.Tab(this.tabControl1, this.tab_明细, "报损报溢明细");
            Lay.Fill(page2, this.dgv_全部明细,
                Lay.Bar(DockStyle.Top, this.dtp_明细, Lay.C<Label>("lb_票号2", "票号"), this.txt_票号_明细, Lay.C<Label>("lb_方式2", "方式"), this.cb_查询方式_明细,
                    Lay.C<Label>("lb_仓库2", "仓库"), this.cb_仓库_明细, Lay.C<Label>("lb_条码", "条码"), this.txt_条码_明细,
                    Lay.C<Label>("lb_品名", "品名"), this.txt_品名_明细, Lay.C<Label>("lb_输入码", "输入码"), this.txt_输入码_明细, this.btn_查询_明细),
                this.Query_全部明细);
            Lay.Fill(this.panel_Main, this.tabControl1);

            this.Load += this.FrmQ_报损报溢查询_Load;
            this.btn_查询_单.Click += delegate { this.RefreshData_Piao(); };
            this.btn_查询_明细.Click += delegate { this.RefreshData_AllMingXi(); };
            this.Query_票.MagicQuery查询事件 += this.RefreshData_Piao;
            this.Query_全部明细.MagicQuery查询事件 += this.RefreshData_AllMingXi;
            this.dgv_票.SelectionChanged += delegate { this.RefreshData_MingXi(); };

            this.ClientSize = new System.Drawing.Size(1000, 650);
            this.Name = "FrmQ_报损报溢查询";
            this.Text = "报损报溢查询";
            this.lb_Caption.Text = "报损报溢查询";
            this.panel_Main.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>The lines the line tab's conditions give.</summary>
        private void RefreshData_AllMingXi()
        {
            // A new db_Zhang_In is created on every refresh, using the conditions getCond_明细
            // returns.
            System.Data.DataSet ds = new Parameters.db_Zhang_In().SelectByCond(this.getCond_明细());
            // A null DataSet clears the grid; otherwise only its first table is shown.
            this.dgv_全部明细.DataSource = ds == null ? null : ds.Tables[0];
        }
    }
}
