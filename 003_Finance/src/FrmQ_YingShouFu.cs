/*
 * Shows receivable or payable records according to _yingSF. It builds a WHERE clause from a common
 * condition, the chosen customer or supplier, the void-record switch and the free-form query, and
 * uses it to fill the master grid from a view. It totals the master grid and greys voided rows.
 * Selecting a master row loads its detail lines by ID, and clicking the linked-ticket column opens
 * a ticket dialog. _yingSF, _oCustomer and _oSupplier are the state shared by the query, refresh
 * and picker methods.
 */
using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

using Common;
using Frame;
using Parameters;
namespace Finance
{
    public partial class FrmQ_YingShouFu : FrmBaseFrame
    {
        /// <summary>
        /// Doubles each single quote so that a name can sit inside a quoted SQL literal. For
        /// example, O'Brien becomes O''Brien. A null input returns null.
        /// </summary>
        private static string EscapeSql(string value)
        {//SQL字符串中的单引号转义
            return value == null ? null : value.Replace("'", "''");
        }

        private string getSelectCond_All()
        {//查询其他页面所需的SQL，主要用来根据前面条件过滤
            string str = getCommonSelectCond();
            // The name filter is added only when the checkbox is ticked and a customer or supplier
            // has already been picked. Otherwise every party matches.
            if (ck_顾客或供应商.Checked)
            {
                switch (_yingSF)
                {
                    case YingSF.应收:
                        if (_oCustomer != null)
                            str = str + " and 顾客名称='" + EscapeSql(_oCustomer.顾客名称) + "'";
                        break;
                    case YingSF.应付:
                        if (_oSupplier != null)
                            str = str + " and 供应商名称='" + EscapeSql(_oSupplier.名称) + "'";
                        break;
                }
            }
            if (!ck_显示作废记录.Checked) str = str + " and 是否作废记录=0";
            // The free-form query text is appended with a leading "and" only when it is non-empty,
            // so an empty query leaves the clause unchanged.
            if (Query_万能查询.getWhere() != "") str = str + " and " + Query_万能查询.getWhere();
            return str;
        }
        private void Refresh_Dgv_Main_All()
        {//刷新dgv_Main_All
            db_YingSF_rec db = new db_YingSF_rec();
            DataSet ds = null;
            // When _yingSF is neither receivable nor payable, ds stays null and the grids and
            // total text are cleared.
            if (_yingSF == YingSF.应付)
            {
                ds = Frame.Database.base_db.dbFunction.GetDataSet("select * from AllYingFu_供应商 where " + getSelectCond_All());
            }
            else if (_yingSF == YingSF.应收)
            {
                ds = Frame.Database.base_db.dbFunction.GetDataSet("select * from AllYingShou_顾客 where " + getSelectCond_All());
            }
            if (ds == null)
            {
                dgv_Main_All.DataSource = null;
                dgv_detail_All.DataSource = null;
                txt_付款_All.Text = "";
            }
            else
            {
                dgv_Main_All.DataSource = ds.Tables[0];
                // Both sums are formatted with four decimals, so a total of 12.5 shows as
                // ¥12.5000.
                txt_付款_All.Text = "¥" + CommFun.GetSumFrom_Dgv(dgv_Main_All, "总金额", "是否作废记录", "").ToString("f4") +
                    "\t付款额：¥" + CommFun.GetSumFrom_Dgv(dgv_Main_All, "付款额", "是否作废记录", "").ToString("f4") + "\t";
            }
            //设置作废单据的颜色
            SetInvalidateRecordColor(dgv_Main_All, "是否作废记录");
        }
        private void SetInvalidateRecordColor(System.Windows.Forms.DataGridView dgv, string strColumnName)
        {//设置Dgv中，作废记录的颜色
            foreach (DataGridViewRow row in dgv.Rows)
            {
                // Only rows whose cell text is exactly "1" are greyed; every other row is skipped.
                if (row.Cells[strColumnName].Value.ToString() != "1")
                {
                    continue;
                }
                row.DefaultCellStyle.ForeColor = Color.Gray;
                // The selection colour is also set, so a voided row stays grey while it is
                // highlighted.
                row.DefaultCellStyle.SelectionForeColor = Color.Gray;
            }
        }
        private void Refresh_Dgv_Detail_All()
        {//根据dgvMain_All_单据的选择，决定Dgv_detail_All_单据的内容
            if (dgv_Main_All.CurrentRow == null)
            {
                dgv_detail_All.DataSource = null;
                txt_明细.Text = "";
                return;
            }
            db_YingSF_rec_detail db = new db_YingSF_rec_detail();
            // The ID passes through Convert.ToInt32, so the condition holds only a number. For
            // example, ID 42 gives 付款记录ID=42.
            DataSet ds = db.SelectByCond("付款记录ID=" + Convert.ToInt32(dgv_Main_All.CurrentRow.Cells["ID"].Value).ToString());

            if (ds == null)
            {
                dgv_detail_All.DataSource = null;
                txt_明细.Text = "";
                return;
            }
            dgv_detail_All.DataSource = ds.Tables[0];
            // The count comes from the grid after binding. Three rows show as 3条明细.
            txt_明细.Text = dgv_detail_All.Rows.Count.ToString() + "条明细";
        }
        private void dgv_Main_All_SelectionChanged(object sender, EventArgs e)
        {
            Refresh_Dgv_Detail_All();
        }

        private void btn_单位_Click(object sender, EventArgs e)
        {//随着选择单位控件的变动而变动
            if (_yingSF == YingSF.应付)
            {
                FrmD_ChooseSupplier frm = new FrmD_ChooseSupplier();
                // The picker is opened with adding disabled, so only an existing supplier can be
                // chosen.
                frm._Allow_添加供应商 = false;
                frm.ShowDialog();
                // If the dialog returns no selection, the previous supplier and its text are kept.
                if (frm.oSupplier != null)
                {
                    _oSupplier = frm.oSupplier;
                    txt_单位.Text = _oSupplier.名称;
                }
            }
            else if (_yingSF == YingSF.应收)
            {
                FrmD_ChooseCustomer frm = new FrmD_ChooseCustomer();
                frm._Allow_添加顾客 = false;
                frm.ShowDialog();
                if (frm.oCustomer != null)
                {
                    _oCustomer = frm.oCustomer;
                    txt_单位.Text = _oCustomer.顾客名称;
                }
            }
            // The master grid is refreshed after the dialog whether or not the selection changed.
            Refresh_Dgv_Main_All();
        }

        private void btn_作废_Click(object sender, EventArgs e)
        {

        }
        private void InvalidateRecord()
        {//作废记录
        }

        private void dgv_detail_All_DoubleClick(object sender, EventArgs e)
        {
            string str_ID;
            if (dgv_detail_All.RowCount < 1)
            {
                return;
            }
            if (dgv_detail_All.Rows.Count < 1)
            {
                return;
            }
            str_ID = dgv_detail_All.Rows[0].Cells["关联票ID"].Value.ToString();
            ShowPiaoDetail(str_ID);
        }

        private void dgv_detail_All_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            string str_ID;
            if (dgv_detail_All.RowCount < 1)
            {
                return;
            }
            if (dgv_detail_All.Rows.Count < 1)
            {
                return;
            }
            // A negative row or column index means a header was clicked, so nothing happens.
            if (e.RowIndex < 0)
            {
                return;
            }
            if (e.ColumnIndex < 0)
            {
                return;
            }
            // Only a click in the 关联票ID column opens the ticket dialog.
            if (dgv_detail_All.Columns[e.ColumnIndex].Name != "关联票ID")
            {
                return;
            }
            str_ID = dgv_detail_All.Rows[0].Cells["关联票ID"].Value.ToString();
            ShowPiaoDetail(str_ID);
        }

        private void ShowPiaoDetail(string str_票号)
        {//根据制定票号显示具体的单据信息
            // With no receivable or payable mode chosen, the method returns without any message.
            if (_yingSF == YingSF.未选择)
            {
                return;
            }
            if (str_票号 == "")
            {
                MessageBox.Show("票号不能为空！");
                return;
            }
            FrmD_PiaoDetail frm = new FrmD_PiaoDetail();
            if (_yingSF == YingSF.应收)
            {
                frm._票类型 = FrmD_PiaoDetail.PiaoType.销售票;
                // The ticket number is escaped before being quoted. The scalar result is converted
                // to an Int32 and then stored as text in _票ID.
                frm._票ID = Convert.ToInt32(Frame.Database.base_db.dbFunction.GetIntValue(
"select * from 出货单 where 票号='" + EscapeSql(str_票号) + "'")).ToString();
            }
            if (_yingSF == YingSF.应付)
            {
                frm._票类型 = FrmD_PiaoDetail.PiaoType.采购票;
                frm._票ID = Convert.ToInt32(Frame.Database.base_db.dbFunction.GetIntValue(
"select * from 出货单 where 票号='" + EscapeSql(str_票号) + "'")).ToString();
            }
            frm.ShowDialog();
        }

        private void Query_万能查询_MagicQuery查询事件()
        {
            // Each query event from the free-form query control rebuilds the master grid with the
            // current filters.
            Refresh_Dgv_Main_All();
        }
        protected override void Dispose(bool disposing)
        {
            // Container components are released only on an explicit dispose, not during
            // finalization, before the base form cleans up.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
