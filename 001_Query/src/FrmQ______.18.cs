/*
 * Shows purchase rankings by supplier and lets the user drill into one supplier's purchases,
 * either as tickets or as detail records, for a date range. The query button loads the ranking
 * grid. Selecting a ranking row reloads whichever drill-down grid the 列票 radio button selects. The
 * two cached supplier-ID fields track which supplier a drill-down grid was last loaded for, so
 * switching back to ticket view reloads only when the supplier has changed. Both drill-down views
 * write their totals into the same txt_合计票 box.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Common;

namespace Query
{
    public partial class FrmQ_采购排行榜 : Frame.FrmBaseFrame
    {
        #region Ref
        /// <summary>
        /// Loads the ranking using the filter from getCond_供应商排行. The summary shows the row count
        /// and the 净重 and 金额 column sums, each in fixed-point format. A null DataSet clears the
        /// grid and the summary.
        /// </summary>
        private void Refresh_供应商排行()
        {

            DataSet ds = new Parameters.db_Supplier().SelectByCond(getCond_供应商排行());

            if (ds != null)
            {
                dgv_供应商排行.DataSource = ds.Tables[0];
            }
            else
            {
                dgv_供应商排行.DataSource = null;
                txt_供应商排行.Text = "";
                return;
            }

            txt_供应商排行.Text = "票数:" + dgv_供应商排行.Rows.Count + "  采购数量:"+Frame.CommFun.GetSumFrom_Dgv(dgv_供应商排行, "净重", "").ToString("F")+ "  采购金额:" + Frame.CommFun.GetSumFrom_Dgv(dgv_供应商排行, "金额", "").ToString("F");
        }

        /// <summary>
        /// Uses the ticket date pickers, not the ranking pickers, together with the current row's
        /// 供应商ID. The click handler keeps the two pairs in sync.
        /// </summary>
        private void Refresh_DGV明细()
        {
            if (dgv_供应商排行.CurrentRow == null)
            {
                return;
            }

            string strCond = "";
            strCond = "日期 between '" + dtp_供应商排行_票._BeginDate.ToString("yyyy-MM-dd HH:mm:ss") + "' and '" + dtp_供应商排行_票._EndDate.ToString("yyyy-MM-dd HH:mm:ss") + "' ";
            strCond += " and 供应商ID= " + dgv_供应商排行.CurrentRow.Cells["供应商ID"].Value.ToString();


            DataSet ds = new Parameters.db_YingSF_rec().SelectPiaoDetailBy供应商(strCond);

            if (ds != null)
            {
                dgv_明细.DataSource = ds.Tables[0];
            }
            else
            {
                dgv_明细.DataSource = null;
                txt_合计票.Text = "";
                return;
            }
            txt_合计票.Text = "进厂条数:" + dgv_明细.Rows.Count + " 毛重:" + Frame.CommFun.GetSumFrom_Dgv(dgv_明细, "毛重", "").ToString("F") + " 净重:" + Frame.CommFun.GetSumFrom_Dgv(dgv_明细, "净重", "").ToString("F");
        }

        /// <summary>
        /// Builds the same date-and-supplier filter as Refresh_DGV明细 but passes it with a leading "
        /// where ". Unlike the detail view, an empty result also clears the grid and totals, so
        /// stale rows from the previous supplier are not left showing.
        /// </summary>
        private void Refresh_DGV票()
        {
            if (dgv_供应商排行.CurrentRow == null)
            {
                return;
            }

            string strCond = "";
            strCond = "日期 between '" + dtp_供应商排行_票._BeginDate.ToString("yyyy-MM-dd HH:mm:ss") + "' and '" + dtp_供应商排行_票._EndDate.ToString("yyyy-MM-dd HH:mm:ss") + "' ";
            strCond += " and 供应商ID= " + dgv_供应商排行.CurrentRow.Cells["供应商ID"].Value.ToString();

            DataSet ds = new Parameters.db_Piao_In().query_PiaoIn(" where " + strCond);

            if (ds != null && ds.Tables[0].Rows.Count > 0)
            {
                dgv_票.DataSource = ds.Tables[0];
            }
            else
            {
                dgv_票.DataSource = null;
                txt_合计票.Text = "";
                return;
            }
            txt_合计票.Text = "票数:" + dgv_票.Rows.Count + " 毛重:" + Frame.CommFun.GetSumFrom_Dgv(dgv_票, "毛重", "").ToString("F") + " 净重:" + Frame.CommFun.GetSumFrom_Dgv(dgv_票, "净重", "").ToString("F") +" 金额:" + Frame.CommFun.GetSumFrom_Dgv(dgv_票, "金额", "").ToString("F");
        }
        #endregion


        #region Treater
        /// <summary>
        /// Copies the range first, so the drill-downs run on the range the ranking was built from.
        /// The caches are cleared after the refresh, so any ID recorded while the grid rebinds is
        /// discarded. The next switch to ticket view then reloads.
        /// </summary>
        private void btn_查询_供应商排行_Click(object sender, EventArgs e)
        {
            dtp_供应商排行_票._BeginDate = dtp_供应商排行._BeginDate;
            dtp_供应商排行_票._EndDate = dtp_供应商排行._EndDate;
            Refresh_供应商排行();
            _str_供应商ID_票 = _str_供应商ID_明细 = "";
        }

        /// <summary>
        /// Records the supplier ID only for the active view, then reloads only that view.
        /// </summary>
        private void dgv_供应商排行_SelectionChanged(object sender, EventArgs e)
        {
            if (dgv_供应商排行.CurrentRow == null)
            {
                return;
            }

            if (rb_列票.Checked)
            {
                _str_供应商ID_票 = dgv_供应商排行.CurrentRow.Cells["供应商ID"].Value.ToString();
            }
            else
            {
                _str_供应商ID_明细 = dgv_供应商排行.CurrentRow.Cells["供应商ID"].Value.ToString();
            }

            if (rb_列票.Checked)
            {
                Refresh_DGV票();
            }
            else
            {
                Refresh_DGV明细();
            }
        }


        
        #endregion

      
    
 
        /// <summary>
        /// Opens the ticket dialog only for clicks on a real cell in the 票号 column. Header clicks
        /// give a negative index and are ignored.
        /// </summary>
        private void dgv_票_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (dgv_票.Rows.Count < 1)
            {
                return;
            }

            if (dgv_票.SelectedRows.Count < 1)
            {
                return;
            }

            if (e.RowIndex < 0)
            {
                return;
            }

            if (e.ColumnIndex < 0)
            {
                return;
            }

            if (dgv_票.Columns[e.ColumnIndex].Name == "票号")
            {
                set_显示票明细();
            }
           
        }

        /// <summary>
        /// Unlike a mouse-up, a double-click anywhere on the grid opens the dialog for the first
        /// selected row.
        /// </summary>
        private void dgv_票_DoubleClick(object sender, EventArgs e)
        {
            if (dgv_票.Rows.Count < 1)
            {
                return;
            }
            if (dgv_票.SelectedRows.Count < 1)
            {
                return;
            }
            set_显示票明细();
           
        }
        


        /// <summary>
        /// The grid's ID is used only to look up the ticket record. The dialog receives that
        /// record's 入库票ID, marked as a purchase ticket, and is shown modally.
        /// </summary>
        private void set_显示票明细()
        {
            string id = dgv_票.SelectedRows[0].Cells["ID"].Value.ToString();
            Finance.FrmD_PiaoDetail fpr = new Finance.FrmD_PiaoDetail();
            fpr._票ID = Parameters.biz_Piao_In.Query_oByID(id).入库票ID.ToString();
            fpr._票类型 = Finance.FrmD_PiaoDetail.PiaoType.采购票;

            fpr.ShowDialog(); 

        }


    

        /// <summary>
        /// Only the active view's grid and toolbar stay enabled. Example: after a new query the
        /// ticket cache is "", so any supplier ID differs and the tickets reload. If the supplier
        /// is unchanged, only the totals are rewritten, because the detail view may have
        /// overwritten txt_合计票.
        /// </summary>
        private void rb_列票_CheckedChanged(object sender, EventArgs e)
        {
            if (!rb_列票.Checked)
            {
                rb_列明细.Visible = true;
                dgv_票.Enabled = false;
                dgvToolButton_票.Enabled = false;
                dgv_明细.Enabled = true;
                dgvToolButton_明细.Enabled = true;
            }
            else
            {
                rb_列明细.Visible = false;
                dgv_票.Enabled = true;
                dgvToolButton_票.Enabled = true;
                dgvToolButton_明细.Enabled = false;
                dgv_明细.Enabled = false;
               

                if (_str_供应商ID_票 != dgv_供应商排行.CurrentRow.Cells["供应商ID"].Value.ToString())
                {
                    Refresh_DGV票();
                    _str_供应商ID_票 = dgv_供应商排行.CurrentRow.Cells["供应商ID"].Value.ToString();
                    return;
                }
                txt_合计票.Text = "票数:" + dgv_票.Rows.Count + " 毛重:" + Frame.CommFun.GetSumFrom_Dgv(dgv_票, "毛重", "").ToString("F") + " 净重:" + Frame.CommFun.GetSumFrom_Dgv(dgv_票, "净重", "").ToString("F") + " 金额:" + Frame.CommFun.GetSumFrom_Dgv(dgv_票, "金额", "").ToString("F");
            }
        }
    }
}
