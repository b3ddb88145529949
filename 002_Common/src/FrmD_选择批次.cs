// The batch chooser the split and merge windows open (Common.FrmD_选择批次; nothing defined it): the stock rows of
// the goods in the warehouse; OK returns the chosen row's 库存ID once it holds the quantity to split or merge.
using System;
using System.Windows.Forms;
using Parameters;

namespace Common
{
    /// <summary>
    /// Callers set goods, int_仓库ID, deci_拆分数量 and, if they have one, nowLib before ShowDialog.
    /// After OK, int_库存ID holds the 库存ID of the row that was chosen.
    /// </summary>
    public class FrmD_选择批次 : Frame.FrmBaseDialog
    {
        public o_Goods goods;
        public int int_仓库ID;
        public decimal deci_拆分数量;
        public o_NowLib nowLib;
        public int int_库存ID;

        private System.ComponentModel.IContainer components = null;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgv_批次;

        public FrmD_选择批次()
        {
            InitializeComponent();
        }

        private void FrmD_选择批次_Load(object sender, EventArgs e)
        {
            lb_Caption.Text = "选择批次  " + goods.品名;
            // Lists only the rows of this goods in this warehouse whose quantity is above zero. A
            // null DataSet leaves the grid empty.
            System.Data.DataSet ds = new db_NowLib().Select_批次库存(" where 商品ID=" + goods.商品ID + " and 仓库ID=" + int_仓库ID + " and 数量 > 0");
            dgv_批次.DataSource = ds == null ? null : ds.Tables[0];
            // When the caller passes its current stock row, that row is preselected, so pressing
            // OK without clicking keeps it.
            if (nowLib != null)
                CommonFunction.Set_DgvSelectedRow(dgv_批次, "库存ID", nowLib.库存ID.ToString());
        }

        private void btn_Ok_Click(object sender, EventArgs e)
        {
            if (dgv_批次.CurrentRow == null)
            {
                MessageBox.Show("请选择批次！");
                return;
            }
            // For example, with deci_拆分数量 = 5 a row of 数量 3 is refused and the dialog stays open.
            // A row of exactly 5 passes, since only a smaller quantity is refused.
            if (Frame.DataType.decimal_from_obj(dgv_批次.CurrentRow.Cells["数量"].Value) < deci_拆分数量)
            {
                MessageBox.Show("该批次数量不足 " + deci_拆分数量.ToString("0.####"));
                return;
            }
            int_库存ID = Frame.DataType.int_from_obj(dgv_批次.CurrentRow.Cells["库存ID"].Value);
            // btn_Ok's DialogResult is None, so the dialog closes only here, after both checks
            // pass. Double-clicking a row runs the same checks.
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
            this.dgv_批次 = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.SuspendLayout();
            this.ClientSize = new System.Drawing.Size(560, 340);
            this.dgv_批次.Name = "dgv_批次";
            this.dgv_批次.Dock = DockStyle.Fill;
            this.dgv_批次.AutoGenerateColumns = false;
            this.dgv_批次.AllowUserToAddRows = false;
            this.dgv_批次.ReadOnly = true;
            this.dgv_批次.MultiSelect = false;
            this.dgv_批次.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgv_批次.Columns.AddRange(new DataGridViewColumn[] {
                LayoutHelper.Column(new DataGridViewTextBoxColumn(), "库存ID", "库存ID", 60),
                LayoutHelper.Column(new DataGridViewTextBoxColumn(), "批号", "批号", 100),
                LayoutHelper.Column(new DataGridViewTextBoxColumn(), "进价", "进价", 70),
                LayoutHelper.Column(new DataGridViewTextBoxColumn(), "数量", "数量", 70),
                LayoutHelper.Column(new DataGridViewTextBoxColumn(), "有效期", "有效期", 90),
                LayoutHelper.Column(new DataGridViewTextBoxColumn(), "入库日期", "入库日期", 90) });
            this.panel_Main.Controls.Add(this.dgv_批次);
            this.dgv_批次.BringToFront();
            this.btn_Ok.DialogResult = DialogResult.None;
            this.btn_Ok.Click += new EventHandler(this.btn_Ok_Click);
            this.dgv_批次.CellDoubleClick += delegate { btn_Ok.PerformClick(); };
            this.Load += new EventHandler(this.FrmD_选择批次_Load);
            this.Name = "FrmD_选择批次";
            this.ResumeLayout(false);
        }
    }
}
