/*
 * Runs a pausable scan of the current stock rows that checks each product's stored quantity and
 * amount against computed totals, and serial-number counts where serials are enabled, and collects
 * rows that do not match into a grid. The control button's text works as a state machine: "检查"
 * prepares the tables and progress bar through Star_搜素异常库存, then Check_库存与统计库存 walks the rows.
 * Check_库存与统计库存 calls Application.DoEvents on each row, so a "暂停" click can clear _bl_执行 during
 * the loop. _当前数组下标 keeps the position so a later "重新开始" click continues from there. Selecting a
 * difference row loads that product's details and re-runs the query.
 */
using System;
using System.Windows.Forms;
using Frame;
using System.Data;
using Parameters;
using Common;

namespace Query
{
    /// <summary>
    /// 单品流通表
    /// </summary>
    public partial class FrmQ_单品流通表 : Frame.FrmBaseFrame
    {
        /// <summary> 
        /// 搜索异常库存
        /// </summary> 
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
 private void Star_搜素异常库存()
        {
            // Empty text or a positive ID goes on to the scan; a non-empty value of zero or less
            // only shows the message; text that is not a number makes Convert.ToInt32 throw
            // FormatException.
            if (txt_商品ID.Text.Trim() != "" && Convert.ToInt32(txt_商品ID.Text.Trim()) <= 0)
            {
                MessageBox.Show("请输入需要导出的 商品ID, 如果不清楚ID请输入0");
            }
            else
            {
                // The box is locked so that the start ID read again by Check_库存与统计库存 on every
                // resume stays the same during the scan.
                txt_商品ID.Enabled = false;

                //获取帐套中需要检查的库存数据
                _dt_单品库存 = (DataTable)CheckData.Get_当前商品库存();
                if (_dt_单品库存 == null)
                    return;

                pl_库存不平.Visible = true;

                progressBar.Minimum = 0;
                // Maximum equals the row count, so a progress value equal to Maximum is what marks
                // the scan as finished.
                progressBar.Maximum = _dt_单品库存.Rows.Count;
                progressBar.Step = 1;

                //创建导出表
                _dt_单品库存差异 = new DataTable();
                _dt_单品库存差异.Columns.Add("单品效期");
                _dt_单品库存差异.Columns.Add("商品ID");
                _dt_单品库存差异.Columns.Add("商品货号");
                _dt_单品库存差异.Columns.Add("商品条码");
                _dt_单品库存差异.Columns.Add("批号");
                // The four amount columns and the serial-count column are typed decimal so that
                // they take the values compared in Add_库存有差异; "允许差异" holds a text list of the
                // fields that differ.
                _dt_单品库存差异.Columns.Add("库存数量", Type.GetType("System.Decimal"));
                _dt_单品库存差异.Columns.Add("统计数量", Type.GetType("System.Decimal"));
                _dt_单品库存差异.Columns.Add("库存金额", Type.GetType("System.Decimal"));
                _dt_单品库存差异.Columns.Add("统计金额", Type.GetType("System.Decimal"));
                _dt_单品库存差异.Columns.Add("序列号数量", Type.GetType("System.Decimal"));
                _dt_单品库存差异.Columns.Add("允许差异");

                // The grid is bound to the empty table here, so rows added later by Add_库存有差异 show
                // up without rebinding.
                dgv_库存差异.DataSource = _dt_单品库存差异;
            }
        }

        /// <summary> 
        /// 检查库存与统计库存
        /// </summary> 
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
 private void Check_库存与统计库存()
        {
            int CheckCount = Convert.ToInt32(txt_商品ID.Text.Trim());
            decimal decCount = (decimal)0;
            decimal decMoney = (decimal)0;
            decimal decSerial = (decimal)0;

            if (_dt_单品库存 == null)
                return;

            // The loop starts at the stored index rather than zero, so a resumed scan continues
            // where the paused one stopped.
            for (int i = _当前数组下标; i < _dt_单品库存.Rows.Count; i++)
            {
                // This pumps pending UI messages, letting a pause click set _bl_执行 to false, which
                // the next line then acts on.
                Application.DoEvents();
                if (!_bl_执行)
                    break;

                // On the first pass only, rows whose 商品ID is below the entered ID are skipped. For
                // example, with 500 entered, rows for IDs 120 and 480 are passed over and the bar
                // jumps to each row's index.
                if (CheckCount > 0 && _当前数组下标 < 1)
                {
                    if (Convert.ToInt32(_dt_单品库存.Rows[i]["商品ID"]) < CheckCount)
                        continue;
                    progressBar.Value = i;
                }

                lb_检索位置.Text = "检索中 " + _dt_单品库存.Rows[i]["商品ID"].ToString();

                bool is_序列号异常 = false;
                bool is_库存异常 = false;
                Parameters.o_Goods goods = Parameters.biz_Goods.Query_oByID(_dt_单品库存.Rows[i]["商品ID"].ToString());

                if (goods.启用序列号 == 1)
                {//序列号与库存数量
                    // decSerial is passed by ref and receives the serial count found for this
                    // product.
                    if (!Common.CheckData.Check_商品序列号数(_dt_单品库存.Rows[i]["商品ID"].ToString(), Convert.ToDecimal(_dt_单品库存.Rows[i]["数量"]), ref decSerial))
                        is_序列号异常 = true;
                }

                //库存数量 是否与统计数量相同
                if (!Common.CheckData.Check_库存与统计库存(_dt_单品库存.Rows[i]["商品ID"].ToString(), Convert.ToDecimal(_dt_单品库存.Rows[i]["数量"]), Convert.ToDecimal(_dt_单品库存.Rows[i]["金额"]), ref decCount, ref decMoney))
                    is_库存异常 = true;

                // A row is recorded when either the serial check or the stock-versus-statistics
                // check fails.
                if (is_序列号异常 || is_库存异常)
                    Add_库存有差异(i, decCount, decMoney, decSerial, goods.启用序列号);

                progressBar.Value = i + 1;
                _当前数组下标 = i;
            }

            // After a pause the loop breaks before the bar is full, so the button stays on its
            // current text.
            if (progressBar.Value == progressBar.Maximum)
            {
                btn_控制进度条.Text = "搜索完毕";
                chk_查询异常库存.Enabled = true;
            }
        }

        /// <summary>
        /// 增加库存不等值记录
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
 private void Add_库存有差异(int i,decimal deci_统计数量, decimal deci_统计金额, decimal deci_序列号数量,int is_启用序列号)
        {
            string str = "";
            //新的结果集记录
            DataRow newdr = _dt_单品库存差异.NewRow();
            newdr["单品效期"] = _dt_单品库存.Rows[i]["单品效期"];
            newdr["商品ID"] = _dt_单品库存.Rows[i]["商品ID"];
            newdr["商品货号"] = _dt_单品库存.Rows[i]["商品货号"];
            newdr["批号"] = _dt_单品库存.Rows[i]["批号"];
            newdr["商品条码"] = _dt_单品库存.Rows[i]["商品条码"];
            newdr["库存数量"] = _dt_单品库存.Rows[i]["数量"];
            newdr["统计数量"] = deci_统计数量;
            newdr["库存金额"] = _dt_单品库存.Rows[i]["金额"];
            newdr["统计金额"] = deci_统计金额;
            newdr["序列号数量"] = deci_序列号数量;

            // Each mismatched field name is appended with a trailing comma. For example, stock
            // quantity 10 against computed 8 with equal amounts gives "库存数量,".
            if (Convert.ToDecimal(newdr["库存数量"]) != deci_统计数量)
            {//1.数量
                str += "库存数量,";
            }

            if (is_启用序列号 == 1)
            {//序列号情况
                // The serial comparison is made only for products with 启用序列号 equal to 1.
                if (Convert.ToDecimal(newdr["库存数量"]) != deci_序列号数量)
                {//2.序列号数量
                    str += "序列号数量,";                   
                }
            }

            if (Convert.ToDecimal(newdr["库存金额"]) != deci_统计金额)
            {//3.金额
                str += "库存金额,";
            }
            newdr["允许差异"] = str;
            _dt_单品库存差异.Rows.Add(newdr);
        }

       private void btn_控制进度条_Click(object sender, EventArgs e)
        {
            // Clicks move the button through "检查" → "暂停" → "重新开始" → "暂停" …, ending at "搜索完毕" once
            // the loop fills the bar.
            if (btn_控制进度条.Text == "检查")
            {
                Star_搜素异常库存();
                if (progressBar.Value != progressBar.Maximum)
                {
                    _bl_执行 = true;
                    chk_查询异常库存.Enabled = false;
                    btn_控制进度条.Text = "暂停";
                    Check_库存与统计库存();
                }
            }
            else if (btn_控制进度条.Text == "暂停")
            {
                // Clearing the flag does not stop the loop at once; the running loop sees it on
                // its next iteration after DoEvents.
                _bl_执行 = false;
                chk_查询异常库存.Enabled = true;
                btn_控制进度条.Text = "重新开始";
            }
            else if (btn_控制进度条.Text == "重新开始")
            {
                _bl_执行 = true;
                btn_控制进度条.Text = "暂停";
                chk_查询异常库存.Enabled = false;
                Check_库存与统计库存();
            }
            else if (btn_控制进度条.Text == "搜索完毕")
            {
                MessageBox.Show("程序处理已经完成...");
            }
        }

        private void dgv_库存差异_SelectionChanged(object sender, EventArgs e)
        {
            if (dgv_库存差异.CurrentRow != null)
            {
                // The condition is built from the selected row's 商品ID, and the product found fills
                // the detail boxes.
                _oGoods = Parameters.biz_Goods.Query_oByCond(" where 商品ID=" + dgv_库存差异.CurrentRow.Cells["商品ID"].Value.ToString());
                if (_oGoods != null)
                {
                    txt_商品.Text = _oGoods.品名;
                    txt_单位.Text = _oGoods.单位;
                    txt_副单位.Text = _oGoods.副单位;
                    txt_规格.Text = _oGoods.规格;
                    txt_品牌.Text = _oGoods.品牌;
                    txt_条码.Text = _oGoods.条码;
                    // The batch-number box is unchecked before the query runs, and the click below
                    // loads the selected product's records.
                    chk_批号.Checked = false;
                }
                btn_查询.PerformClick();
            }
        }
        /// <summary>
        /// 查询异常库存勾选时显示库存不平面板并启用进度条
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chk_查询异常库存_CheckedChanged(object sender, EventArgs e)
        {
            // The difference panel and the progress controls are shown and enabled together,
            // following the checkbox.
            if (chk_查询异常库存.Checked)
            {
                pl_库存不平.Visible = true;
                pl_进度条.Enabled = true;
            }
            else
            {
                pl_库存不平.Visible = false;
                pl_进度条.Enabled = false;
            }           
        }

        private void txt_商品ID_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the ID box acts like a click on the control button, so it starts, pauses or
            // resumes the scan depending on the button's current text.
            if (e.KeyCode == Keys.Enter)
                btn_控制进度条.PerformClick();     
        }

        private void dgv_单品库存变化_Sorted(object sender, EventArgs e)
        {
            // After the user sorts the grid, the stock quantities are refreshed for the new row
            // order.
            refresh_dgv库存数量();
        }
    }
}
