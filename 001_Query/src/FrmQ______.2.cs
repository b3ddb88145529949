/*
 * Fills the commission tabs of the salesperson report. When a row is picked in the
 * sales-commission or collection-commission grid, it builds a where-string from the shared date
 * picker and that row's salesperson id, asks a data object for a DataSet, binds its first table to
 * a detail grid and writes a count-and-totals line into a text box. Which sales refresh runs
 * depends on _Type_提成方式. Buttons and double-clicks open modal dialogs for the chosen record, and a
 * help panel hides itself when it loses focus.
 */
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using Finance;
using Frame;
using Parameters;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Common;
using RightManage;

namespace Query
{
    public partial class FrmQ_业务员报表 : FrmBaseFrame
    {
        #region 销售票/收的提成
        /// <summary>
        /// Loads the chosen salesperson's sales tickets for the 按收款后单据的利润 mode, where both the sale
        /// date and the collection date must fall in the picked range. With no current row or a
        /// null id it returns at once and leaves the grid as it was.
        /// </summary>
        void Refresh销售票_按收款后单据的利润()
        {
            if (dgv_销售提成.CurrentRow == null)
                return;
            if (dgv_销售提成.CurrentRow.Cells["业务员编号"].Value == null)
                return;

            {
                // 得到 清单 有关的 票 的 详细销售商品信息
                db_Piao_Out p = new db_Piao_Out();
                // The pieces are joined with string.Concat. Single quotes in the id are doubled so
                // the value stays inside its quoted literal, so O'Neil becomes O''Neil. Both date
                // bounds are inclusive and formatted as yyyy-MM-dd.
                string[] str_sql_销售票id_where = new string[] { 
                " @销售日期 >= '", dtp_日期1._BeginDate.ToString("yyyy-MM-dd"),
                "' and @销售日期 <= '", dtp_日期1._EndDate.ToString("yyyy-MM-dd"),
                "' and @收付款日期 between '", dtp_日期1._BeginDate.ToString("yyyy-MM-dd"),
                "' and '", dtp_日期1._EndDate.ToString("yyyy-MM-dd"),
                "' and @业务员编号='", dgv_销售提成.CurrentRow.Cells["业务员编号"].Value.ToString().Replace("'", "''"),
                "'",
                };

                DataSet ds_piao = (DataSet)p.Select_业务员销售(string.Concat(str_sql_销售票id_where));

                // A null result clears the grid and the summary, so rows from the salesperson
                // shown before do not linger.
                if (ds_piao == null)
                {
                    dgv_销售票.DataSource = null;
                    txt_销售票.Text = "";
                    return;
                }

                dgv_销售票.DataSource = ds_piao.Tables[0];
            }

            // The row count comes from the grid and each total from GetSumFrom_Dgv. The "0.##"
            // format drops trailing zeros, so 12.50 shows as 12.5 and 3.00 as 3.
            txt_销售票.Text = "共" + dgv_销售票.RowCount + "笔 "
                + "数量总计" + Frame.CommFun.GetSumFrom_Dgv(dgv_销售票, "数量", "").ToString("0.##")
                + " 实收" + Frame.CommFun.GetSumFrom_Dgv(dgv_销售票, "实收", "").ToString("0.##")
                + " 成本" + Frame.CommFun.GetSumFrom_Dgv(dgv_销售票, "进货价格合计", "").ToString("0.##")
                + " 盈亏" + Frame.CommFun.GetSumFrom_Dgv(dgv_销售票, "盈亏", "").ToString("0.##") + "";

            // For the ci_按总金额 choice the commission total is left off the summary. The check
            // compares the selected item by reference.
            if (cb_提成计算方式.SelectedItem == ci_按总金额)
                return;

            txt_销售票.Text = txt_销售票.Text
                + " 提成" + Frame.CommFun.GetSumFrom_Dgv(dgv_销售票, "提成", "").ToString("0.##") + "";
        }
        /// <summary>
        /// Reuses the getCond_销售票 condition, so the detail grid and the ticket grid share one
        /// filter.
        /// </summary>
        string getCond_销售明细()
        {
            return getCond_销售票();
        }
        void Refresh_销售明细()
        {
            if (dgv_销售提成.CurrentRow == null)
                return;
            if (dgv_销售提成.CurrentRow.Cells["业务员编号"].Value == null)
                return;

            // Uses the same null handling as the ticket refresh: a null DataSet clears the grid
            // and its summary.
            db_YingSF_rec p = new db_YingSF_rec();
            DataSet ds_piao = (DataSet)p.SelectPiaoDetail(
                getCond_销售明细(), false);

            if (ds_piao == null)
            {
                dgv_销售明细.DataSource = null;
                txt_销售明细.Text = "";
                return;
            }

            dgv_销售明细.DataSource = ds_piao.Tables[0];

            txt_销售明细.Text = "共" + dgv_销售明细.RowCount + "笔 "
                + "数量总计" + Frame.CommFun.GetSumFrom_Dgv(dgv_销售明细, "数量", "").ToString("0.##")
                + " 实收总计" + Frame.CommFun.GetSumFrom_Dgv(dgv_销售明细, "实收", "").ToString("0.##") + "";
        }
        #endregion

        #region 收款提成
        /// <summary>
        /// Matches only 明细 records in the 收款 direction whose collection date lies in the range and
        /// whose 提成业务员编号 equals the current row's. It reads CurrentRow without checks, so callers
        /// must first make sure a current row with a non-null id exists, as Refresh_收款明细 does.
        /// </summary>
        string getCond_收款明细()
        {
            {
                string wherestr =
                    " @票类型='明细' and @收款或付款='收款' "
                    + " and @收付款日期 between '" + dtp_日期1._BeginDate.ToString("yyyy-MM-dd") + "'"
                            + " and '" + dtp_日期1._EndDate.ToString("yyyy-MM-dd") + "'"
                    + " and @提成业务员编号='" + dgv_收款提成.CurrentRow.Cells["提成业务员编号"].Value.ToString().Replace("'", "''") + "'";
                return wherestr;
            }
        }
        void Refresh_收款明细()
        {
            if (dgv_收款提成.CurrentRow == null)
                return;
            if (dgv_收款提成.CurrentRow.Cells["提成业务员编号"].Value == null)
                return;

            db_Piao_Out p = new db_Piao_Out();
            DataSet ds_piao
                = (DataSet)p.Select_收款明细_业务员(getCond_收款明细());

            if (ds_piao == null)
            {
                dgv_收款明细.DataSource = null;
                txt_收款明细.Text = "";
                return;
            }

            dgv_收款明细.DataSource = ds_piao.Tables[0];

            txt_收款明细.Text = "共" + dgv_收款明细.RowCount + "笔 "
                + "收款总计" + Frame.CommFun.GetSumFrom_Dgv(dgv_收款明细, "收款金额", "").ToString("0.##")
                + " 提成总计" + Frame.CommFun.GetSumFrom_Dgv(dgv_收款明细, "提成金额", "").ToString("0.##") + "";
        }
        #endregion

        // 明细
        private void btn_收款明细_Click(object sender, EventArgs e)
        {
            if (dgv_收款明细.CurrentRow == null)
                return;
            if (dgv_收款明细.CurrentRow.Cells["付款记录ID"].Value == null)
                return;

            string str来源单据类型 = dgv_收款明细.SelectedRows[0].Cells["来源单据类型"].Value.ToString();
            // 期初 and 导入 records have no source document, so a message is shown in place of the
            // dialog.
            if (str来源单据类型.Trim() == "期初" || str来源单据类型.Trim() == "导入")
            {
                MessageBox.Show(str来源单据类型 + " 没有明细");
                return;
            }

            // The dialog gets the direction and the payment record id as strings and is then shown
            // modally.
            FrmD_YingSF_PiaoDetail frm = new FrmD_YingSF_PiaoDetail();
            {
                frm._收款或付款 = dgv_收款明细.CurrentRow.Cells["收款或付款"].Value.ToString();
                frm._付款记录ID = dgv_收款明细.CurrentRow.Cells["付款记录ID"].Value.ToString();
            }
            frm.ShowDialog();
        }

        // 销售票
        private void btn_销售票_Click(object sender, EventArgs e)
        {
            if (dgv_销售票.CurrentRow == null)
                return;
            if (dgv_销售票.CurrentRow.Cells["id"].Value == null)
                return;

            string str_id = dgv_销售票.CurrentRow.Cells["id"].Value.ToString();
            // An id that is blank after trimming means there is nothing to open.
            if (str_id.Trim() == "")
                return;

            FrmD_PiaoDetail frmDialog = new FrmD_PiaoDetail();
            {
                frmDialog._票类型 = FrmD_PiaoDetail.PiaoType.销售票;
                frmDialog._票ID = str_id;
            }
            frmDialog.ShowDialog();
        }

        #region 鼠标
        private void dgv_Main_SelectionChanged(object sender, EventArgs e)
        {
            // The three listed modes share the ticket and detail refreshes. 按收款后单据的利润 runs its own
            // query and leaves the detail grid as it is. Any other value does nothing.
            switch (_Type_提成方式)
            {
                case Type_提成计算.按总金额:
                case Type_提成计算.按优惠后利润:
                case Type_提成计算.按商品普通限价:
                    Refresh_销售票();
                    Refresh_销售明细();
                    break;
                case Type_提成计算.按收款后单据的利润:
                    Refresh销售票_按收款后单据的利润();
                    break;
            }
        }
        private void dgv_销售票_DoubleClick(object sender, EventArgs e)
        {
            // Double-clicks reuse the button handlers through PerformClick, so the same guards
            // apply.
            btn_销售票明细.PerformClick();
        }
        private void dgv_收款明细_DoubleClick(object sender, EventArgs e)
        {
            btn_收款明细的明细.PerformClick();
        }
        private void dgv_收款提成_SelectionChanged(object sender, EventArgs e)
        {
            Refresh_收款明细();
        }
        #endregion

        #region 帮助
        private void btn_计算公式说明_Click(object sender, EventArgs e)
        {
            // Focusing the panel lets its Leave event hide it again once focus moves elsewhere.
            this.panel_公式说明.Visible = true; this.panel_公式说明.Focus();
        }
        private void panel_公式说明_Leave(object sender, EventArgs e)
        {
            panel_公式说明.Visible = false;
        }
        #endregion

        // 销售提成里 加粗 字体
        void Dgv_加粗字体(DataGridViewEx dgv_Main, string str_列名)
        {
            // Every column except 业务员名称 and 实际计算名称 goes back to regular black text. After that
            // only the named column is bold red, and its selection colour is red too, so it stays
            // red when selected.
            for (int i = 0; i < dgv_Main.Columns.Count; i++)
            {
                if (dgv_Main.Columns[i].Name == "业务员名称")
                    continue;
                if (dgv_Main.Columns[i].Name == "实际计算名称")
                    continue;

                dgv_Main.Columns[i].DefaultCellStyle.Font = new Font(dgv_Main.Font, FontStyle.Regular);
                dgv_Main.Columns[i].DefaultCellStyle.ForeColor = Color.Black;
                dgv_Main.Columns[i].DefaultCellStyle.SelectionForeColor = Color.Black;
            }

            dgv_Main.Columns[str_列名].DefaultCellStyle.Font = new Font(dgv_Main.Font, FontStyle.Bold);
            dgv_Main.Columns[str_列名].DefaultCellStyle.ForeColor = Color.Red;
            dgv_Main.Columns[str_列名].DefaultCellStyle.SelectionForeColor = Color.Red;
        }

        private void bnt_关闭帮助_Click(object sender, EventArgs e)
        {
            this.panel_公式说明.Visible = false;
            return;
        }
    }
}
