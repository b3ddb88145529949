/*
 * Lists the sales orders already fully turned into slips in a read-only grid. On Load it filters
 * db_Piao_Out_Order.SelectPiaoInfoByCond on 状态 '已完成'. It also filters on _oCustomer and _oEmployee
 * when the caller sets them before showing the dialog.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Parameters;

namespace Stock
{
    // The sales orders already turned into slips (state 已完成), for the chosen customer and salesman.
    public class FrmD_已全部转化的销售订单 : Frame.FrmBaseDialog
    {
        /// <summary>
        /// Set these before the dialog is shown; each one left null drops its filter.
        /// </summary>
        public o_Customer _oCustomer;
        public o_Employee _oEmployee;
        private DataGridView dgv_订单;

        public FrmD_已全部转化的销售订单()
        {
            this.dgv_订单 = new DataGridView();
            this.dgv_订单.Dock = DockStyle.Fill;
            this.dgv_订单.ReadOnly = true;
            this.dgv_订单.AllowUserToAddRows = false;
            this.Controls.Add(this.dgv_订单);
            this.dgv_订单.BringToFront();
            this.Text = "已全部转化的销售订单";
            this.Load += new EventHandler(FrmD_已全部转化的销售订单_Load);
        }

        private void FrmD_已全部转化的销售订单_Load(object sender, EventArgs e)
        {
            string cond = "状态='已完成'";
            if (_oCustomer != null) cond += " and 顾客ID=" + _oCustomer.顾客ID;
            // Quotes in the name are doubled so it stays a valid SQL literal; the customer ID
            // above goes in unquoted.
            if (_oEmployee != null) cond += " and 经办人='" + _oEmployee.姓名.Replace("'", "''") + "'";
            DataSet ds = new db_Piao_Out_Order().SelectPiaoInfoByCond(cond);
            // A null result leaves the grid empty.
            if (ds != null) dgv_订单.DataSource = ds.Tables[0];
        }
    }
}
