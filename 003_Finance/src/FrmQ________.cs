/*
 * Lists one supplier's payable transaction records for a date range, marks each row's source and
 * totals its amount columns, and lets the user void a selected payment record. RefreshAll stores
 * the supplier id in _供应商ID, and the query button reuses it through Refresh_WangLai, which builds
 * the filter, binds the grid and writes the totals line. Voiding runs InvalidateRecord's checks in
 * order, calls the voiding routine that matches the record's source, invokes l on success and then
 * reloads the grid. The Boiled event adds subscribers to l and removes them from it.
 */
using Frame;
using Parameters;
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using Common;

namespace Finance
{
    public partial class FrmQ_往来记录_应付 : FrmBaseFrame
    {
        public event BoiledEventHandler Boiled
        {
            add { l += value; }
            remove { l -= value; }
        }


        #region 窗体级函数

        private void FrmQ_供应商往来记录_应付_Load(object sender, System.EventArgs e)
        {
            dgv_往来.AllowUserToAddRows = false;
            // The default range runs from one month before now up to now.
            date_日期._BeginDate = GetNow().AddMonths(-1);
            date_日期._EndDate = GetNow();
            // The greying loops below also address columns by fixed index, so changing the column
            // order affects both.
            dgv_往来.AddSpanHeader(3, 4, "期初");
            dgv_往来.AddSpanHeader(9, 9, "本期");
        }

        /// <summary>
        /// 按供应商刷新往来记录
        /// </summary>
        /// <param name="i_供应商ID">供应商ID</param>
        public void RefreshAll(int i_供应商ID)
        {
            // Later query clicks reuse this stored id.
            _供应商ID = i_供应商ID;
            Refresh_WangLai();
        }
        /// <summary>
        /// 刷新往来记录
        /// </summary>
        private void Refresh_WangLai()
        {
            // An id below 1 clears both the grid and the totals line.
            if (_供应商ID < 1)
            {
                dgv_往来.DataSource = null;
                txt_往来.Text = "";
                return;
            }

            o_Supplier 供应商明细 = (o_Supplier)QuerySupplierByID(_供应商ID.ToString());
            // A missing supplier returns without clearing, leaving the previous rows shown.
            if (供应商明细 == null)
                return;

            string[] ss = new string[5];
            ss[0] = "交易日期>='";
            ss[1] = GetBeginDate(date_日期).ToString("yyyy-MM-dd");
            ss[2] = "' and 交易日期<='";
            ss[3] = GetEndDate(date_日期).ToString("yyyy-MM-dd");
            ss[4] = "'";

            string wherestring = string.Concat(ss);
            wherestring = wherestring + " and 供应商ID=" + _供应商ID.ToString();
            wherestring = wherestring + " and 子系统='应付'";
            // Voided records are excluded, and a null 作废 counts as not voided.
            wherestring = wherestring + " and isnull(作废,0)=0";
            if (chk_仅显示应付付款记录.Checked) wherestring = wherestring + " and 类型 = '付款'";

            //从往来明细表中获取记录
            DataSet dc = Frame.Database.base_db.dbFunction.GetDataSet("select * from V_往来记录_应付 where " + wherestring);
            // The totals line is cleared here, so the text built at the end starts from empty.
            txt_往来.Text = "";
            Parameters.db_YingSF_rec 往来 = new Parameters.db_YingSF_rec();
            if (dc == null)
            {
                dgv_往来.DataSource = null;
                txt_往来.Text = "";
                return;
            }

            dgv_往来.DataSource = dc.Tables[0];

            for (int i = 0; i < dgv_往来.Rows.Count; i++)
            {
                DataGridViewRow row = dgv_往来.Rows[i];

                // Rows with no slip id have columns 3 to 7 greyed.
                if (row.Cells["入库票ID_票"].Value == null || row.Cells["入库票ID_票"].Value.ToString().Trim() == "")
                {
                    for (int j = 3; j < 8; j++)
                        row.Cells[j].Style.BackColor = Color.LightGray;
                }

                // Rows with no payment id have columns 9 to 17 greyed and get no 来源 value.
                if (row.Cells["付款记录ID"].Value == null || row.Cells["付款记录ID"].Value.ToString().Trim() == "")
                {
                    for (int j = 9; j < 18; j++)
                        row.Cells[j].Style.BackColor = Color.LightGray;
                    continue;
                }

                string 单据号 = row.Cells["付款记录ID"].Value.ToString();
                // Prepayments are labelled directly, without counting their linked slips.
                if (row.Cells["记录类型"].Value.ToString() == "预付款")
                {
                    row.Cells["来源"].Value = "预付款";
                    continue;
                }

                // One count query runs per row: a count of 1 shows that slip's number, more shows
                // the count (3 gives "3张单据"), and 0 leaves 来源 as it was.
                int 单据数 = 往来.Select_Detail数目(单据号);
                if (单据数 == 1)
                {
                    row.Cells["来源"].Value = "单据：" + 往来.Select_In票号By付款记录ID(单据号);
                }
                else if (单据数 > 1)
                {
                    row.Cells["来源"].Value = 单据数.ToString() + "张单据";
                }
            }

            // Totals are summed over the rows now in the grid, so the payments-only filter also
            // narrows them.
            decimal ys_qc = GetSumFromDgv(dgv_往来, "采购金额_票", "");
            decimal js_qc = GetSumFromDgv(dgv_往来, "欠款额_票", "");
            decimal yf_qc = GetSumFromDgv(dgv_往来, "付款额_单", "");
            decimal qc_ye = GetSumFromDgv(dgv_往来, "优惠额_单", "");


            txt_往来.Text = txt_往来.Text
                + "采购金额：" + ys_qc.ToString("N2")
                + "  欠款额：" + js_qc.ToString("N2")
                + "  付款额：" + yf_qc.ToString("N2")
                + "  优惠额：" + qc_ye.ToString("N2")
                + " 元";
        }

        private void btn_查询_Click(object sender, System.EventArgs e)
        {
            Refresh_WangLai();
        }

        private void btn_作废_Click(object sender, System.EventArgs e)
        {
            // The grid is reloaded only after a successful void.
            if (!InvalidateRecord())
                return;
            Refresh_WangLai();
        }

        /// <summary>
        /// 作废记录
        /// </summary>
        private bool InvalidateRecord()
        {
            string 单据号;
            if (dgv_往来.SelectedRows.Count < 1)
                return false;

            string 来源单据类型 = dgv_往来.SelectedRows[0].Cells["记录类型"].Value.ToString();
            // Opening and adjustment rows are refused before any lookup or rights check.
            if (来源单据类型 == "期初" || 来源单据类型 == "调整")
            {
                ShowMessage(
"此记录为" + 来源单据类型 + "往来，不能作废！");
                return false;
            }

            单据号 = dgv_往来.SelectedRows[0].Cells["付款记录ID"].Value.ToString();
            // An empty payment id stops without a message.
            if (单据号 == "")
                return false;

            Parameters.o_YingSF_rec o = (Parameters.o_YingSF_rec)QueryRecordByID(单据号);
            if (o == null)
                return false;

            if (!HasRight(GetNowOperatorRights(), "业务权限", "作废往来记录"))
            {
                ShowMessage(
"您没有作废权限！");
                return false;
            }

            // A non-empty result from this pre-check is shown to the user and blocks the void.
            string 检查结果 = (string)IsKillRecord(o);
            if (检查结果 != "")
            {
                ShowMessage(
检查结果);
                return false;
            }

            // Cancel stops here, after every check has passed but before anything is changed.
            if (MessageBox.Show("是否作废此业务？", "", MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                return false;

            string 作废结果 = "";
            // Only payments against slips and opening balances are voided; any other type leaves the result empty,
            // which the check below reads as success.
            if ((string)GetSource(o) == "应收款")
            {
                作废结果 = (string)KillRecordPayable(o);
            }
            else if ((string)GetSource(o) == "期初")
            {
                作废结果 = (string)KillRecordOpening(o);
            }

            if (作废结果.Trim() != "")
            {
                ShowMessage(
"作废失败：" + 作废结果);
                return false;
            }

            ShowMessage(
"作废成功！");
            // Subscribers are invoked only on success, before the caller reloads the grid.
            if (l != null)
                l(this);
            return true;
        }
        #endregion

        private void dgv_往来_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Header clicks have a row index of -1 and are ignored.
            if (e.RowIndex >= 0 && e.RowIndex < dgv_往来.Rows.Count)
            {
                ShowWangLaiDetail(e.RowIndex);
            }
        }
    }
}
