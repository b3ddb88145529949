/*
 * Scans a table of customer receivables row by row, compares each customer's stored receivable
 * with a figure recomputed by Common.CheckData.Check_应收_By票, and collects the mismatches in a
 * difference table. One button drives the scan, and its caption is the state: start, pause, resume
 * and restart. The loop yields to the UI through Application.DoEvents, so a pause click can clear
 * _bl_执行2 mid-scan, and _当前数组下标2 remembers where to pick up again. Selecting a mismatch loads that
 * customer's receivable detail into a second grid.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Common;
namespace Finance
{
    //异常应收的查询
    public partial class FrmQ_查询异常应收 : Frame.FrmBaseFrame
    {
        #region 异常应收
        //检查出所有差异
        private void Check_应付与统计应付2()
        {
            int i_起始顾客 = 0;
            // If the text is not a valid number, i_起始顾客 stays 0 and no rows are skipped.
            int.TryParse(txt_顾客ID2.Text.Trim(), out i_起始顾客);
            decimal deci_统计应付 = 0;

            if (_dt_顾客应收2 == null)
            {
                return;
            }
            int i = 0;
            // Starts from the saved index, so a resumed scan picks up at the row where it stopped.
            for (i = _当前数组下标2; i < _dt_顾客应收2.Rows.Count; i++)
            {
                // Lets pending clicks run, so pressing pause can set _bl_执行2 to false and the next
                // pass breaks out.
                Application.DoEvents();
                if (_bl_执行2 == true)//暂停操作
                {
                    // Rows with a customer ID below the entered start ID are skipped only while
                    // the saved index is still 0; for example, a start of 100 skips IDs 5 and 40.
                    if (i_起始顾客 > 0 && _当前数组下标2 < 1)
                    {
                        if (Convert.ToInt32(_dt_顾客应收2.Rows[i]["顾客ID"]) < i_起始顾客)
                        {
                            continue;
                        }
                        // Moves the bar to the current row so it jumps past the skipped rows.
                        progressBar2.Value = i;
                    }
                    lb_检索位置2.Text = "检索位置：" + _dt_顾客应收2.Rows[i]["顾客ID"].ToString();
                    //检查顾客的所有应收与统计应收是否相同
                    if (Common.CheckData.Check_应收_By票(_dt_顾客应收2.Rows[i]["顾客ID"].ToString(), Frame.DataType.decimal_from_obj(_dt_顾客应收2.Rows[i]["应收额"]), Frame.DataType.decimal_from_obj(_dt_顾客应收2.Rows[i]["期初欠款额"]), ref deci_统计应付) == false)
                    {
                        // deci_统计应付 holds the recomputed figure, filled in through the ref
                        // argument.
                        Add_异常应付2(i, deci_统计应付);
                    }
                    progressBar2.Value = i + 1;
                    // Records the last processed row so a pause and resume continue from here.
                    _当前数组下标2 = i;
                }
                else
                {
                    break;
                }
            }
            // A full bar marks the scan as finished, so the button switches to its restart state.
            if (progressBar2.Value == progressBar2.Maximum)
            {
                btn_控制进度条2.Text = "重新开始";
                lb_检索位置2.Text = "检索完成";
            }
        }
        //加入异常应付
        private void Add_异常应付2(int i, decimal deci_统计应付额)
        {
            // 统计应收 takes the recomputed amount and 应收账款 the stored one, and the customer ID is
            // written to both Name and 顾客ID.
            DataRow dr = _dt_应收差异2.NewRow();
            dr["统计应收"] = deci_统计应付额;
            dr["应收账款"] = _dt_顾客应收2.Rows[i]["应收额"];
            dr["Name"] = _dt_顾客应收2.Rows[i]["顾客ID"];
            dr["客名"] = _dt_顾客应收2.Rows[i]["顾客名称"];
            dr["顾客ID"] = _dt_顾客应收2.Rows[i]["顾客ID"];
            dr["差异金额"] = _dt_顾客应收2.Rows[i]["应收额"];
            _dt_应收差异2.Rows.Add(dr);
        }
        private void btn_控制进度条2_Click(object sender, EventArgs e)
        {
            // These branches compare against the exact caption strings set in this method, so a
            // caption change must be made in both places.
            if (btn_控制进度条2.Text == "开始进度")
            {
                Star_搜素异常应付2();
                // If the bar is already full after preparation, no scan is run.
                if (progressBar2.Value != progressBar2.Maximum)
                {
                    _bl_执行2 = true;
                    btn_控制进度条2.Text = "暂停进度";
                    Check_应付与统计应付2();
                }
            }
            else if (btn_控制进度条2.Text == "暂停进度")
            {
                btn_控制进度条2.Text = "继续进度";
                // The running loop sees this on its next pass and stops, keeping its index for a
                // resume.
                _bl_执行2 = false;
            }
            else if (btn_控制进度条2.Text == "继续进度")
            {
                _bl_执行2 = true;
                btn_控制进度条2.Text = "暂停进度";
                Check_应付与统计应付2();
            }
            else if (btn_控制进度条2.Text == "重新开始")
            {
                Clear_变量2();
                btn_控制进度条2.Text = "开始进度";
            }
        }
        //清空变量
        private void Clear_变量2()
        {
            txt_顾客ID2.Enabled = true;
            dgv_往来2.DataSource = null;
            dgv_应收差异2.DataSource = null;
            lb_检索位置2.Text = "";
            progressBar2.Value = 0;
            _当前数组下标2 = 0;
            _dt_顾客应收2 = null;
            _dt_应收差异2 = null;
            // Reset to true so a scan started afterwards is not treated as paused.
            _bl_执行2 = true;
        }
        //刷新顾客应收
        private void ReFresh_顾客应收明细2(string str_顾客ID)
        {
            // An empty ID comes from having no current row, and it leaves the detail grid as it
            // was.
            if (str_顾客ID=="")
            {
                return;
            }
            DataSet ds = new Parameters.db_YingSF_rec().Select_顾客应收明细2(str_顾客ID);
            DataTable dt_Y_SKRecord2 = null;
            if (ds != null)
            {
                dt_Y_SKRecord2 = (DataTable)ds.Tables[0];
            }
            else
            {
                dgv_往来2.DataSource = null;
                return;
            }
            // Also clears dgv_往来 before binding the new detail to dgv_往来2.
            dgv_往来.DataSource = null;
            dgv_往来2.DataSource = dt_Y_SKRecord2;
        }

        //差异明细
        private void dgv_应收差异2_SelectionChanged_1(object sender, EventArgs e)
        {
            string str_顾客ID = dgv_应收差异2.CurrentRow == null ? "" : Frame.DataType.string_from_obj(dgv_应收差异2.CurrentRow.Cells["顾客ID"].Value);
            ReFresh_顾客应收明细2(str_顾客ID);

        }
        #endregion
        #region 应明
        //检查票
        private void btn_票检查_Click(object sender, EventArgs e)
        {
            // Acts only while a scan is running, that is, while the caption reads 暂停进度.
            if (btn_控制进度条2.Text != "暂停进度")
            {
                return;
            }

            string str_ID = "";//获取需要检查的ID


            DataSet ds = new Parameters.db_YingSF_rec().Select_顾客应收明细2(str_ID);

            // A null result is reported to the user as no row selected.
            if (ds == null)
            {
                
                MessageBox.Show(
"请选中需要检查的行！");
                return;
            }
            Common.FrmD_整单提示 frm = new Common.FrmD_整单提示();//检查结果

            // Shows the first returned table as an informational result list rather than a
            // question.
            frm._is_询问 = false;
            frm._str_提示 = "检查结果";
            frm._dt = (DataTable)ds.Tables[0];
            frm.ShowDialog();
        }
        #endregion
    }
}
