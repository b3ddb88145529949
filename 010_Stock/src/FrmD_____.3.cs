/*
 * Shows the warehouse list in a grid when the dialog loads and, on OK, looks up the current row's
 * ID through biz_Lib.Query_oByID, storing the result in _o_Lib; with no current row, _o_Lib keeps
 * its old value.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Parameters;
using Frame;
using DevComponents.DotNetBar;
  

namespace Stock
{
    public partial class FrmD_选择仓库 : FrmBaseDialog
    {
        public o_Lib _o_Lib;
        public FrmD_选择仓库()
        {
            InitializeComponent();           
        }
        private void FrmD_选择仓库_Load(object sender, EventArgs e)
        {     
            // Keeps the grid to its designer columns, which bind by DataPropertyName.
            dgv_仓库.AutoGenerateColumns = false;
            RefreshData();
        }
        //刷新
        private void RefreshData()
        {
            DataSet ds = new db_Lib().SelectAll();
            if (ds == null)
            {
                dgv_仓库.Rows.Clear();
            }
            else
            {
                dgv_仓库.DataSource = ds.Tables[0];
            }
        }
        //确定
        private void btn_Ok_Click(object sender, EventArgs e)
        {
 
            // Runs once; each break is an early exit.
            while (true)
            {
                if (dgv_仓库.CurrentRow == null)
                {
                    break;
                }
                // The ID column is hidden but still holds the bound value.
                string stk_ID = dgv_仓库.CurrentRow.Cells["仓库ID"].Value.ToString();
                _o_Lib = biz_Lib.Query_oByID(stk_ID);

                break;
            }          

        }
    }
}
