/*
 * Flags suspect supplier payables in a resumable scan, reached through one button whose text acts
 * as its state. Check_应付与统计应付2 walks _dt_供应商应付2 from the saved row index _当前数组下标2. Each ticket is
 * passed to Common.CheckData.Check_应付_By票, and failures are recorded in _dt_应付差异2 by Add_异常应付2.
 * Application.DoEvents lets a stop click clear _bl_执行2 mid-loop. Selecting a flagged row loads
 * that supplier's payable detail into a second grid.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Frame;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

namespace Finance
{
    public partial class FrmQ_查询异常应付 : FrmBaseFrame
    {
        #region 票检查
        private void btn_票检查_Click(object sender, EventArgs e)
        {
            // Lists suppliers whose code starts with 700 and shows them in an information-only
            // dialog.
            string _str_sql = "select 供应商ID,供应商名称 from db_供应商档案资料 where 供应商 like '700%'";
            DataSet _ds = Frame.Database.base_db.dbFunction.GetDataSet(_str_sql);
            if (_ds == null)
            {
                MessageBox.Show("查询数据失败");
                return;
            }
            Common.FrmD_整单提示 _frm = new Common.FrmD_整单提示();
            _frm._dt = _ds.Tables[0];
            _frm._is_询问 = false;
            _frm._str_提示 = "以下票据存在异常";
            _frm.ShowDialog();
        }
        #endregion

        #region 异常应付

        #region Check_应付与统计应付
        private void Check_应付与统计应付2()
        {
            // A positive value is a starting ticket ID for a fresh scan, so rows with lower IDs
            // are skipped.
            int iMaxCount = Convert.ToInt32(txt_供应商ID2.Text.Trim());
            decimal deci_统计应付 = 0;
            if (_dt_供应商应付2 == null)
            {
                return;
            }
            // Starts from the saved index, so a resumed scan continues where the stopped one
            // ended.
            for (int i = _当前数组下标2; i < _dt_供应商应付2.Rows.Count; i++)
            {
                // Lets the stop button's click run during the loop; it sets _bl_执行2 to false and
                // ends the loop at the next row.
                Application.DoEvents();
                if (!_bl_执行2) break;
                // Applies only while the saved index is 0, so resumed scans skip no rows. For
                // example, with a start of 500 and ticket IDs 100, 300 and 600, the first two rows
                // are skipped.
                if (iMaxCount > 0 && _当前数组下标2 < 1)
                {
                    if (Convert.ToInt32(_dt_供应商应付2.Rows[i]["票ID"]) < iMaxCount) continue;
                    progressBar2.Value = i;
                }
                lb_检索位置2.Text = "当前检索票ID：" + _dt_供应商应付2.Rows[i]["票ID"].ToString();
                // The check fills deci_统计应付 through ref, and a false result records that figure
                // next to the ticket amount.
                if (!Common.CheckData.Check_应付_By票(_dt_供应商应付2.Rows[i]["票ID"].ToString(), Convert.ToDecimal(_dt_供应商应付2.Rows[i]["票金额"]), Convert.ToDecimal(_dt_供应商应付2.Rows[i]["已付额"]), ref deci_统计应付))
                {
                    Add_异常应付2(i, deci_统计应付);
                }
                progressBar2.Value = i + 1;
                _当前数组下标2 = i;
            }
            // A finished scan sets the button to 进度核对, so its next click resets everything.
            if (progressBar2.Value == progressBar2.Maximum)
            {
                btn_控制进度条2.Text = "进度核对";
                lb_检索位置2.Text = "检索完成";
            }
        }
        #endregion

        #region Add_异常应付
        private void Add_异常应付2(int i, decimal deci_统计应付额)
        {
            DataRow _dr = _dt_应付差异2.NewRow();
            _dr["票ID"] = _dt_供应商应付2.Rows[i]["票ID"];
            _dr["统计应付额"] = deci_统计应付额;
            _dr["票金额"] = Convert.ToDecimal(_dt_供应商应付2.Rows[i]["票金额"]);
            _dr["供应商ID"] = _dt_供应商应付2.Rows[i]["供应商ID"].ToString();
            _dt_应付差异2.Rows.Add(_dr);
        }
        #endregion

        #region 执行，停止
        /// <summary>
        /// The button text cycles 检索异常记录 → 停止检索 → 开始检索 → 停止检索 and so on, then 进度核对 → 检索异常记录. Each
        /// state decides what the click does.
        /// </summary>
        private void btn_控制进度条2_Click(object sender, EventArgs e)
        {
            if (btn_控制进度条2.Text == "检索异常记录")
            {
                Star_搜素异常应付2();
                // The scan runs only if the progress bar is not already full.
                if (progressBar2.Value != progressBar2.Maximum)
                {
                    _bl_执行2 = true;
                    btn_控制进度条2.Text = "停止检索";
                    Check_应付与统计应付2();
                }
            }
            else if (btn_控制进度条2.Text == "开始检索")
            {
                _bl_执行2 = true;
                btn_控制进度条2.Text = "停止检索";
                Check_应付与统计应付2();
            }
            else if (btn_控制进度条2.Text == "进度核对")
            {
                Clear_变量2();
                btn_控制进度条2.Text = "检索异常记录";
            }
            else if (btn_控制进度条2.Text == "停止检索")
            {
                _bl_执行2 = false;
                btn_控制进度条2.Text = "开始检索";
            }


        }
        #endregion

        #region Clear_变量2
        private void Clear_变量2()
        {
            txt_供应商ID2.Enabled = true;
            dgv_往来2.DataSource = null;
            dgv_应付差异2.DataSource = null;
            _dt_供应商应付2 = null;
            _dt_应付差异2 = null;
            _当前数组下标2 = 0;
            lb_检索位置2.Text = "";
            // Set to true so the next scan is not stopped at once.
            _bl_执行2 = true;
            progressBar2.Value = 0;
        }
        #endregion

        #endregion

        #region ReFresh_供应商应付明细
        private void ReFresh_供应商应付明细2(string str_供应商ID)
        {
            // An empty supplier ID only clears the detail grid, with no query.
            if (str_供应商ID == "")
            {
                dgv_往来2.DataSource = null;
                return;
            }
            DataSet _ds = new Parameters.db_YingSF_rec().Select_供应商应付明细2(str_供应商ID);
            if (_ds == null)
            {
                dgv_往来2.DataSource = null;
            }
            else
            {
                DataTable _dt = _ds.Tables[0];
                dgv_往来2.DataSource = _dt;
            
            }
        }
        #endregion

        #region dgv_应收差异2_SelectionChanged
        private void dgv_应收差异2_SelectionChanged(object sender, EventArgs e)
        {
            // No current row, for example while the grid is being cleared, leaves the detail grid
            // unchanged.
            if (dgv_应付差异2.CurrentRow == null)
            {
                return;
            }
            string _str_供应商ID = dgv_应付差异2.CurrentRow.Cells["供应商ID"].Value.ToString();
            ReFresh_供应商应付明细2(_str_供应商ID);
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

   }
}
