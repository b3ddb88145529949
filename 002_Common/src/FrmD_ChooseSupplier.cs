// The supplier chooser the purchase documents, queries and payments open as Common.FrmD_ChooseSupplier (nothing
// defined it), built as FrmD_ChooseCustomer is: a name/pinyin search over the suppliers, OK returns oSupplier, and when
// _Allow_添加供应商 is set a new supplier can be entered with FrmD_InputSupplier and is chosen at once.
using System;
using System.Windows.Forms;
using Parameters;

namespace Common
{
    /// <summary>
    /// Modal chooser: after ShowDialog returns OK the caller reads oSupplier, taken from the chosen
    /// row or from a supplier just entered through FrmD_InputSupplier.
    /// </summary>
    public class FrmD_ChooseSupplier : Frame.FrmBaseDialog
    {
        public o_Supplier oSupplier;
        /// <summary>
        /// Only the Load handler reads this, to show or hide the new-supplier button; set it before
        /// ShowDialog.
        /// </summary>
        public bool _Allow_添加供应商 = true;
        /// <summary>Search text to start with (the supplier's input code typed in the calling window).</summary>
        public string sPIM = "";

        private System.ComponentModel.IContainer components = null;
        private Label lb_查询;
        private DevComponents.DotNetBar.Controls.TextBoxX txt_查询;
        private DevComponents.DotNetBar.ButtonX btn_新增供应商;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgv_Main;

        public FrmD_ChooseSupplier()
        {
            InitializeComponent();
        }

        /// <summary>Condition for the search text: suppliers whose name or pinyin code contain it; not stopped ones.</summary>
        public static string Get_查询条件(string text)
        {
            // Stopped suppliers never appear, and blank search text keeps only this part, listing
            // every supplier in use.
            string cond = "(已停用 is null or 已停用 = 0)";
            // Null becomes empty, and each single quote is doubled so the text stays a literal
            // inside the like patterns.
            text = (text ?? "").Trim().Replace("'", "''");
            if (text != "")
                cond += " and (名称 like '%" + text + "%' or 拼音码 like '%" + text + "%')";
            return cond;
        }

        private void RefreshData()
        {
            // Called from Load and on every TextChanged, so typing re-queries the suppliers on
            // each keystroke.
            System.Data.DataSet ds = new db_Supplier().SelectByCond(Get_查询条件(txt_查询.Text));
            dgv_Main.DataSource = ds == null ? null : ds.Tables[0];
        }

        private void FrmD_ChooseSupplier_Load(object sender, EventArgs e)
        {
            btn_新增供应商.Visible = _Allow_添加供应商;
            txt_查询.Text = sPIM;
            RefreshData();
            txt_查询.Select();
        }

        private void btn_Ok_Click(object sender, EventArgs e)
        {
            if (dgv_Main.CurrentRow == null)
            {
                MessageBox.Show("请选择供应商!");
                return;
            }
            // The row's 供应商ID re-fetches the whole supplier; if nothing is found the window stays
            // open, since btn_Ok's DialogResult is None.
            oSupplier = biz_Supplier.Query_oByID(dgv_Main.CurrentRow.Cells["供应商ID"].Value.ToString());
            if (oSupplier == null)
                return;
            this.DialogResult = DialogResult.OK;
        }

        private void btn_新增供应商_Click(object sender, EventArgs e)
        {
            FrmD_InputSupplier f = new FrmD_InputSupplier();
            // Passes "新增" as the operator type, where the customer chooser passes "1".
            f._strOperatorType = "新增";
            if (f.ShowDialog() != DialogResult.OK || f._oSupplier == null)
                return;
            // A supplier saved in the input dialog closes this chooser with OK straight away.
            oSupplier = f._oSupplier;
            this.DialogResult = DialogResult.OK;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lb_查询 = new Label();
            this.txt_查询 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btn_新增供应商 = new DevComponents.DotNetBar.ButtonX();
            this.dgv_Main = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.SuspendLayout();
            this.lb_Caption.Text = "选择供应商";
            this.ClientSize = new System.Drawing.Size(640, 460);
            Panel top = LayoutHelper.Add(this.panel_Main, new Panel(), "panel_查询", 0, 0, 640, 34);
            top.Dock = DockStyle.Top;
            LayoutHelper.Caption(top, this.lb_查询, "lb_查询", "名称/拼音", 4, 6, 100);
            LayoutHelper.Add(top, this.txt_查询, "txt_查询", 108, 6, 200);
            LayoutHelper.Add(top, this.btn_新增供应商, "btn_新增供应商", 316, 4, 90, 26).Text = "新增供应商";
            this.dgv_Main.Name = "dgv_Main";
            this.dgv_Main.Dock = DockStyle.Fill;
            this.dgv_Main.AutoGenerateColumns = false;
            this.dgv_Main.AllowUserToAddRows = false;
            this.dgv_Main.ReadOnly = true;
            this.dgv_Main.MultiSelect = false;
            this.dgv_Main.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgv_Main.Columns.AddRange(new DataGridViewColumn[] {
                LayoutHelper.Column(new DataGridViewTextBoxColumn(), "供应商ID", "供应商ID", 50, false),
                LayoutHelper.Column(new DataGridViewTextBoxColumn(), "名称", "名称", 160),
                LayoutHelper.Column(new DataGridViewTextBoxColumn(), "拼音码", "拼音码", 80),
                LayoutHelper.Column(new DataGridViewTextBoxColumn(), "联系人", "联系人", 80),
                LayoutHelper.Column(new DataGridViewTextBoxColumn(), "联系电话", "联系电话", 100),
                LayoutHelper.Column(new DataGridViewTextBoxColumn(), "应付额", "应付额", 80) });
            this.panel_Main.Controls.Add(this.dgv_Main);
            this.dgv_Main.BringToFront();
            this.btn_Ok.DialogResult = DialogResult.None;
            this.btn_Ok.Click += new EventHandler(this.btn_Ok_Click);
            this.btn_新增供应商.Click += new EventHandler(this.btn_新增供应商_Click);
            this.txt_查询.TextChanged += delegate { RefreshData(); };
            this.dgv_Main.CellDoubleClick += delegate { btn_Ok.PerformClick(); };
            this.Load += new EventHandler(this.FrmD_ChooseSupplier_Load);
            this.Name = "FrmD_ChooseSupplier";
            this.ResumeLayout(false);
        }
    }
}
