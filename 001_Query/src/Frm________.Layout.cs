// Layout of Frm_近效期商品查询: its constructor, designer code and control fields are missing from the sources;
// this builds the controls its piece (Frm________.cs: customer arrears warning, customers' last purchase) uses,
// places them plainly in the base form's panel_Main and joins the handlers it defines.
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using Frame;

namespace Query
{
    public partial class Frm_近效期商品查询
    {
        private System.ComponentModel.IContainer components = null;
        private DevComponents.DotNetBar.TabControl tabControl_Main;
        private TabItem tabItem_顾客欠款, tabItem_顾客交易查询;
        /// <summary>
        /// Lay.C makes both grids read-only with whole-row selection; the last-purchase grid gets
        /// one bound column, which is made editable again after Cols.
        /// </summary>
        private DataGridViewX dgv_顾客欠款, dgv_顾客上次进货时间查询;
        /// <summary>
        /// DropDownList limits the choice to the six listed periods.
        /// </summary>
        private ComboBoxEx cb_欠款预警日期;
        /// <summary>
        /// Lay.C starts the amount box at "0" and the day box at "30".
        /// </summary>
        private TextBoxX txt_欠款金额大于, txt_多少天内没有进货, txt_顾客上次进货查询_拼音码或条码;
        private TextBoxLine txt_顾客欠款_合计, txt_合计_顾客上次进货时间查询;
        private ButtonX btn_查询_顾客欠款, btn_查询_顾客上次进货时间查询;

        public Frm_近效期商品查询()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Builds each control with Lay.C, then docks each grid to fill its tab page between a top
        /// filter bar and a bottom total bar, and wires the handlers last.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControl_Main = Lay.C<DevComponents.DotNetBar.TabControl>("tabControl_Main");
            this.tabItem_顾客欠款 = new TabItem(); this.tabItem_顾客交易查询 = new TabItem();
            this.dgv_顾客欠款 = Lay.C<DataGridViewX>("dgv_顾客欠款");
            this.dgv_顾客上次进货时间查询 = Lay.C<DataGridViewX>("dgv_顾客上次进货时间查询");
            this.cb_欠款预警日期 = Lay.C<ComboBoxEx>("cb_欠款预警日期");
            this.txt_欠款金额大于 = Lay.C<TextBoxX>("txt_欠款金额大于", "0");
            this.txt_多少天内没有进货 = Lay.C<TextBoxX>("txt_多少天内没有进货", "30");
            this.txt_顾客上次进货查询_拼音码或条码 = Lay.C<TextBoxX>("txt_顾客上次进货查询_拼音码或条码");
            this.txt_顾客欠款_合计 = Lay.C<TextBoxLine>("txt_顾客欠款_合计");
            this.txt_合计_顾客上次进货时间查询 = Lay.C<TextBoxLine>("txt_合计_顾客上次进货时间查询");
            this.btn_查询_顾客欠款 = Lay.C<ButtonX>("btn_查询_顾客欠款", "查询");
            this.btn_查询_顾客上次进货时间查询 = Lay.C<ButtonX>("btn_查询_顾客上次进货时间查询", "查询");
            this.panel_Main.SuspendLayout();
            this.SuspendLayout();

            this.cb_欠款预警日期.Items.AddRange(new object[] { "今天", "7天", "一个月", "3个月", "6个月", "一年" });
            this.cb_欠款预警日期.DropDownStyle = ComboBoxStyle.DropDownList;
            this.txt_顾客欠款_合计.Width = this.txt_合计_顾客上次进货时间查询.Width = 400;
            Lay.Cols(this.dgv_顾客上次进货时间查询, "结论out_至今未发生交易天数:至今未发生交易天数:");
            this.dgv_顾客上次进货时间查询.Columns[0].ReadOnly = false;

            TabControlPanel page1 = Lay.Tab(this.tabControl_Main, this.tabItem_顾客欠款, "顾客欠款预警");
            Lay.Fill(page1, this.dgv_顾客欠款,
                Lay.Bar(DockStyle.Top, Lay.C<Label>("lb_日期", "欠款日期早于"), this.cb_欠款预警日期, Lay.C<Label>("lb_金额", "欠款金额不少于"),
                    this.txt_欠款金额大于, this.btn_查询_顾客欠款),
                Lay.Bar(DockStyle.Bottom, Lay.C<Label>("lb_合计", "合计"), this.txt_顾客欠款_合计));
            TabControlPanel page2 = Lay.Tab(this.tabControl_Main, this.tabItem_顾客交易查询, "顾客交易查询");
            Lay.Fill(page2, this.dgv_顾客上次进货时间查询,
                Lay.Bar(DockStyle.Top, Lay.C<Label>("lb_天数", "多少天内没有进货"), this.txt_多少天内没有进货,
                    Lay.C<Label>("lb_拼音码", "拼音码或条码"), this.txt_顾客上次进货查询_拼音码或条码, this.btn_查询_顾客上次进货时间查询),
                Lay.Bar(DockStyle.Bottom, Lay.C<Label>("lb_合计2", "合计"), this.txt_合计_顾客上次进货时间查询));
            Lay.Fill(this.panel_Main, this.tabControl_Main);

            this.cb_欠款预警日期.SelectedIndexChanged += this.cb_欠款预警日期_SelectedIndexChanged;
            this.btn_查询_顾客欠款.Click += this.btn_查询_顾客欠款_Click;
            this.txt_欠款金额大于.KeyDown += this.txt_欠款金额大于_KeyDown;
            this.txt_顾客上次进货查询_拼音码或条码.KeyDown += this.txt_顾客上次进货查询_拼音码或条码_KeyDown;
            this.btn_查询_顾客上次进货时间查询.Click += this.btn_查询_顾客上次进货时间查询_Click;
            this.dgv_顾客上次进货时间查询.Sorted += this.dgv_顾客上次进货时间查询_Sorted;
            this.tabControl_Main.SelectedTabChanged += this.tabControl_Main_SelectedTabChanged;
            this.txt_多少天内没有进货.KeyDown += this.txt_多少天内没有进货_KeyDown;

            this.ClientSize = new System.Drawing.Size(1000, 650);
            this.Name = "Frm_近效期商品查询";
            this.Text = "近效期商品查询";
            this.lb_Caption.Text = "近效期商品查询";
            this.panel_Main.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
