/*
 * Part of the goods purchase and sales report form. In goods-statistics mode, picking a row in the
 * goods list queries that item's stock movements, shows them in the main grid and builds a
 * one-line totals summary. It then starts a background balance calculation over the same rows. The
 * refresh method copies its inputs into form fields before starting the worker, the worker's
 * handlers read them, and the completion handler rebinds the grid.
 */
using System;
using System.Data;
using Parameters;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar;
using System.Linq;
using System.ComponentModel;
using Frame;
using Common;


namespace Query
{
    public partial class FrmQ_商品进销情况报表 : FrmBaseFrame
    {
        #region event

        /// <summary>
        /// 计算
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgv_商品列表_CurrentCellChanged(object sender, EventArgs e)
        {
            // Selection changes do nothing unless goods-statistics mode is checked.
            if (!rb_商品统计.Checked) { return; }

            string sql = "";
            if (dgv_商品列表.CurrentRow == null) { return; }
            // Single quotes in the ID are doubled before the query, so O'Neil becomes O''Neil.
            sql = dgv_商品列表.CurrentRow.Cells["dgv_商品列表列_ID"].Value.ToString().Replace("'", "''");
            DataSet ds = new db_Goods().Select_单品进销(sql);
            // The grid and totals are cleared before the result checks, so a null or empty result
            // leaves them blank instead of showing the previous item.
            dgv_Main.DataSource = null;
            txt_合计.Text = "";
            if (ds == null) { return; }
            if (ds.Tables[0].Rows.Count <= 0) { return; }
            dgv_Main.DataSource = ds.Tables[0];
            _dt = ds.Tables[0];

            decimal ss, cc, dd, yy, ff, ee, gg;
            // Totals are read from the first row only; the other rows are not summed.
            ss = DataType.decimal_from_obj(ds.Tables[0].Rows[0]["ss"]);

            cc = DataType.decimal_from_obj(ds.Tables[0].Rows[0]["cc"]);
            dd = DataType.decimal_from_obj(ds.Tables[0].Rows[0]["dd"]);

            ee = DataType.decimal_from_obj(ds.Tables[0].Rows[0]["ee"]);
            ff = DataType.decimal_from_obj(ds.Tables[0].Rows[0]["ff"]);
            yy = DataType.decimal_from_obj(ds.Tables[0].Rows[0]["yy"]);
            gg = DataType.decimal_from_obj(ds.Tables[0].Rows[0]["gg"]);

            txt_合计.Text = "合计";
            // The "N" format adds group separators and two decimals in the current culture, e.g.
            // 1234.5 becomes "1,234.50" under en-US.
            txt_合计.Text = txt_合计.Text + " 期初:" + yy.ToString("N");
            txt_合计.Text = txt_合计.Text + " 销售:" + ss.ToString("N");

            txt_合计.Text = txt_合计.Text + " 出库:" + cc.ToString("N");
            txt_合计.Text = txt_合计.Text + " 退货:" + dd.ToString("N");

            txt_合计.Text = txt_合计.Text + " 采购:" + ff.ToString("N");
            txt_合计.Text = txt_合计.Text + " 入库:" + ee.ToString("N");

            txt_合计.Text = txt_合计.Text + " 结余:" + gg.ToString("N");

            refresh_dgv结余库存_后台执行(true);
        }

        /// <summary>
        /// 查询不计算
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_查询商品_Click(object sender, EventArgs e)
        {
            refresh_商品列表();

        }
        #endregion

        private void btn_计算结余数据_Click(object sender, EventArgs e)
        {
            string msg = "";

            if (MessageBox.Show(msg, "提问", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
            {
                refresh_dgv结余库存_后台执行(true);
            }
            else
            {
                refresh_dgv结余库存_后台执行(true);
            }
        }


        /*计算结余库存数据*/
        private void refresh_dgv结余库存_后台执行(bool Is_计算全部行)
        {
            // Only one calculation runs at a time; a request made while busy shows a message and
            // is dropped.
            if (backWork_计算结余数据.IsBusy) { MessageBox.Show("正在计算中"); return; }
            if (_dt == null) { return; }
            if (_dt.Rows.Count < 1) { return; }
            // These fields are set before RunWorkerAsync because DoWork and its helpers read them
            // from the worker thread.
            _dtStart_开始查询 = DateTime.Now;
            _Is_计算全部行 = Is_计算全部行;
            _s_查询行数 = "";
            // _s_查询行数 stays empty unless the combo text is "全部".
            if (cb_显示行数.Text.Trim() == "全部")
            {
                _s_查询行数 = cb_显示行数.Text;
            }
            // Clone copies only the columns of _dt, giving an empty table with the same schema.
            _dt_临时数据 = _dt.Clone();
            backWork_计算结余数据.RunWorkerAsync();
        }

        private void backWork_计算结余数据_DoWork(object sender, DoWorkEventArgs e)
        {
            progressBar.Visible = true;
            lb_正在计算.Visible = true;
            // The range is 1 to the row count plus one, e.g. 50 rows gives 1..51.
            progressBar.Maximum = _dt.Rows.Count + 1;
            progressBar.Value = progressBar.Minimum = 1;
            do_计算结余数据(_Is_计算全部行);
        }

        private void backWork_计算结余数据_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // The reported value is used as the bar value, so it must lie inside that range.
            progressBar.Value = e.ProgressPercentage;
            DateTime now = DateTime.Now;
            // Elapsed time is measured from _dtStart_开始循环, not from _dtStart_开始查询.
            TimeSpan elapsed = now.Subtract(_dtStart_开始循环);
            lb_正在计算.Text = "已用时:" + elapsed.TotalSeconds.ToString("0.0") + "秒";
        }

        private void backWork_计算结余数据_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            progressBar.Visible = false;
            lb_正在计算.Visible = false;
            // The result table replaces _dt and becomes the grid's data source.
            _dt = _dt_临时数据.Clone();
            dgv_Main.DataSource = _dt;
        }
    }
}
