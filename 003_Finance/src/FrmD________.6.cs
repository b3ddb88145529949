/*
 * Modal dialog that binds yingSFArray.objs to a read-only grid and, on OK, returns the selected
 * row's hidden ID in 付款记录ID; yingSFArray must be set before the form loads.
 */
using Frame;
using Parameters;
using System;
using System.Windows.Forms;

namespace Finance
{
    public partial class FrmD_往来记录_定位 : FrmBaseDialog
    {
        public os_YingSF_rec yingSFArray;
        /// <summary>
        /// 返回的款项ID
        /// </summary>
        public string 付款记录ID;

        public FrmD_往来记录_定位()
        {
            InitializeComponent();
        }

        private void FrmD_往来记录_定位_Load(object sender, EventArgs e)
        {
            // Columns come from the designer and are bound by DataPropertyName, so auto-generation
            // is turned off.
            dgv_明细.AutoGenerateColumns = false;
            dgv_明细.DataSource = yingSFArray.objs;
        }

        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void btn_Ok_Click(object sender, EventArgs e)
        {
            if (dgv_明细.CurrentRow != null)
            {
                // Looks up the hidden column by its Name "付款记录ID", not by its field name.
                付款记录ID = dgv_明细.CurrentRow.Cells["付款记录ID"].Value.ToString();
                this.DialogResult = DialogResult.OK;
                this.Close();
                return;
            }
            // With no current row, the dialog stays open.
            this.DialogResult = DialogResult.None;
        }
    }
}
