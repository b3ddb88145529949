/*
 * Shows one invoice's detail lines in a read-only grid. The caller sets _票类型 and _票ID before
 * showing the dialog. On Shown, it queries the detail table by that ID, passing true for purchase
 * invoices and false for sales ones. It then binds the first returned table, or shows a notice and
 * closes when no rows come back.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Parameters;

namespace Finance
{
    public partial class FrmD_PiaoDetail : Frame.FrmBaseDialog
    {
        public FrmD_PiaoDetail()
        {
            InitializeComponent();

            // Only the designer columns appear; they bind by DataPropertyName.
            dgv_明细.AutoGenerateColumns = false;
            _票ID = "";
        }

        private void FrmD_PiaoDetail_Shown(object sender, EventArgs e)
        {
            DataSet _ds = null;

            string _str = "";
            if (_票类型 == FrmD_PiaoDetail.PiaoType.销售票)
            {
                // A null ID counts as empty, and single quotes are doubled for the SQL literal, so
                // O'1 becomes O''1.
                _ds = new db_YingSF_rec().SelectPiaoDetail(@"select * from 发票详情表 where 发票ID='" + (_票ID ?? "").Replace("'", "''") + "'", false);
                _str = @"没有关联明细，请在销售查询或采购查询中进行整单查看。";
            }
            else if (_票类型 == FrmD_PiaoDetail.PiaoType.采购票)
            {
                _ds = new db_YingSF_rec().SelectPiaoDetail(@"select * from 发票详情表 where 发票ID='" + (_票ID ?? "").Replace("'", "''") + "'", true);
                _str = @"没有关联明细，请在销售查询或采购查询中进行整单查看。";
            }

            // Both a null result and an empty first table close the dialog without binding.
            if (_ds == null || _ds.Tables[0].Rows.Count <= 0)
            {
                MessageBox.Show(_str, "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
                this.Close();
                return;
            }

            dgv_明细.DataSource = _ds.Tables[0];
        }
    }
}
