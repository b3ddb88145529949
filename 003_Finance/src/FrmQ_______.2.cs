/*
 * Scans every customer for receivables whose recorded balance disagrees with the balance
 * recomputed from payment records, and lists the mismatches in a grid. The start method validates
 * the optional starting customer ID, loads all customers, sizes the progress bar and binds an
 * empty result table. The check loop then walks the customers from the stored index. A single
 * button advances through the labels 开始, 停止, 启动 and 重新开始, and its current label decides which step
 * runs next. Selecting a result row loads that customer's detail rows with a running balance, and
 * a second set of fields and controls repeats the setup for the second tab.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using Frame;
using Parameters;
using Common;

namespace Finance
{
    public partial class FrmQ_查询异常应收 : FrmBaseFrame
    {
        public FrmQ_查询异常应收()
        {
            InitializeComponent();          
            // Both run flags start true so the first scan on either tab is not stopped before it
            // begins.
            _bl_执行 = true;
            _bl_执行2 = true;
        }

        private void FrmQ_查询异常应收_Load(object sender, EventArgs e)
        {
                 
            // Virtual mode is turned off so the grids draw straight from their bound DataTable.
            dgv_往来.VirtualMode = false;
            dgv_往来2.VirtualMode = false;
            dgv_应收差异.VirtualMode = false;
            dgv_应收差异2.VirtualMode = false;

            tabControl1.SelectedTab=tabItem1;
             
        }

        //查询异常往来
        private void Star_搜素异常应付()
        {
            // A non-empty ID must parse to a positive number; text such as "abc" or "0" stops the
            // setup here.
            if (this.txt_顾客ID.Text.Trim() != "" && Frame.DataType.strToInt(this.txt_顾客ID.Text.Trim()) <= 0)
            {
                MessageBox.Show("不明确的错误，请查看会计科目设置！");
                return;
            }

            // The starting ID is locked for the whole scan and is unlocked again only by Clear_变量.
            this.txt_顾客ID.Enabled = false;

            this._dt_顾客应收 = (DataTable)Common.CheckData.Get_全部顾客();

            if (_dt_顾客应收 == null)
            {
                return;
            }

            this.progressBar.Minimum = 0;
            // One progress step per customer row, so Maximum equals the number of rows to check.
            this.progressBar.Maximum = this._dt_顾客应收.Rows.Count;
            this.progressBar.Step = 1;

            this._dt_应收差异 = new DataTable();
            this._dt_应收差异.Columns.Add("顾客姓名");
            this._dt_应收差异.Columns.Add("顾客ID");
            this._dt_应收差异.Columns.Add("应收次数");
            this._dt_应收差异.Columns.Add("余额", typeof(decimal));
            this._dt_应收差异.Columns.Add("统计余额", typeof(decimal));

            this.dgv_应收差异.DataSource = this._dt_应收差异;
        }

        //应收与往来对照
        private void Check_应付与统计应付()
        {
            int int_起始顾客ID = Frame.DataType.strToInt(this.txt_顾客ID.Text.Trim());
            decimal deci_统计应付额 = 0;

            if (this._dt_顾客应收 == null)
            {
                return;
            }

            for (int i = this._当前数组下标; i < this._dt_顾客应收.Rows.Count; i++)
            {
                // DoEvents lets a 停止 click run during the loop; that click clears _bl_执行, and the
                // loop then breaks on the next check.
                Application.DoEvents();

                if (!this._bl_执行)//是否执行
                {
                    break;
                }

                // Rows below the starting ID are skipped only on a fresh scan, while the stored
                // index is still 0. With start ID 100, every row whose ID is below 100 is passed
                // over without moving the bar, and the bar then jumps to the first row it checks.
                if (int_起始顾客ID > 0 && this._当前数组下标 < 1)
                {
                    if (Frame.DataType.int_from_obj(this._dt_顾客应收.Rows[i]["顾客ID"]) < int_起始顾客ID)
                    {
                        continue;
                    }
                    this.progressBar.Value = i;
                }

                this.lb_检索位置.Text = "当前搜索位置：" + this._dt_顾客应收.Rows[i]["顾客ID"].ToString();

                // deci_统计应付额 is filled by reference with the recomputed balance, and a false
                // result marks the customer as a mismatch.
                bool ok = Common.CheckData.Check_应收_By收款记录(this._dt_顾客应收.Rows[i]["顾客ID"].ToString(), Frame.DataType.decimal_from_obj(this._dt_顾客应收.Rows[i]["应收额"]), Frame.DataType.decimal_from_obj(this._dt_顾客应收.Rows[i]["期初应收额"]), ref deci_统计应付额);

                if (!ok)
                {
                    this.Add_异常应付(i, deci_统计应付额);
                }

                this.progressBar.Value = i + 1;
                // The index is saved so that a 启动 click resumes the loop from this row.
                this._当前数组下标 = i;
            }

            // The label turns to 重新开始 only when the bar is full, so a stopped scan keeps its 启动
            // label.
            if (this.progressBar.Value == this.progressBar.Maximum)
            {
                this.btn_控制进度条.Text = "重新开始";
                this.lb_检索位置.Text = "搜索完成";
            }
        }

        //添加异常应额
        private void Add_异常应付(int i, decimal deci_统计应付额)
        {
            DataRow dr = _dt_应收差异.NewRow();

            dr["顾客姓名"] = _dt_顾客应收.Rows[i]["顾客名称"];
          
            dr["顾客ID"] = _dt_顾客应收.Rows[i]["顾客ID"];

            // Copies the row's 期初应收额 value into the 应收次数 column.
            dr["应收次数"] = _dt_顾客应收.Rows[i]["期初应收额"];
          
            dr["余额"] = _dt_顾客应收.Rows[i]["应收额"];
            
            dr["统计余额"] = deci_统计应付额;

            _dt_应收差异.Rows.Add(dr);
        }

        private void btn_控制进度条_Click(object sender, EventArgs e)
        {
            if (this.btn_控制进度条.Text == "开始")
            {
                Star_搜素异常应付();
                // When there are no customers, Maximum and Value are both 0, so no scan starts and
                // the label stays 开始.
                if (this.progressBar.Value == this.progressBar.Maximum)
                {
                    return;
                }
                _bl_执行 = true;
                this.btn_控制进度条.Text = "停止";
                Check_应付与统计应付();
            }
            else if (this.btn_控制进度条.Text == "停止")
            {
                _bl_执行 = false;
                this.btn_控制进度条.Text = "启动";
                return;
            }
            else if (this.btn_控制进度条.Text == "启动")
            {
                _bl_执行 = true;
                this.btn_控制进度条.Text = "停止";
                Check_应付与统计应付();
            }
            else if (this.btn_控制进度条.Text == "重新开始")
            {
                // Resets the index, tables and controls so that the next 开始 click begins a new
                // scan.
                Clear_变量();
                this.btn_控制进度条.Text = "开始";
            }
        }

        private void Clear_变量()
        {
            this._当前数组下标 = 0;
            this._dt_顾客应收 = null;
            this._dt_应收差异 = null;
            this._bl_执行 = true;
            this.progressBar.Value = 0;
            this.txt_顾客ID.Enabled = true;
            this.dgv_应收差异.DataSource = null;
            this.dgv_往来.DataSource = null;
            this.lb_检索位置.Text = "" ;
        }     
     
        private void dgv_应收差异_SelectionChanged(object sender, EventArgs e)
        {
            string str_顾客ID = "";
            if (this.dgv_应收差异.CurrentRow != null)
            {
                // The cell holds text because the 顾客ID column was added without a type.
                str_顾客ID = (string)this.dgv_应收差异.CurrentRow.Cells["顾客ID"].Value;
            }
             ReFresh_顾客应收明细(str_顾客ID);
        }

        private void ReFresh_顾客应收明细(string str_顾客ID)
        {
            DataSet ds;
            DataTable dt;
            // An empty ID, from no current row, clears the detail grid.
            if (str_顾客ID != "")
            {
                Parameters.db_YingSF_rec sql = new db_YingSF_rec();
                ds = sql.Select_顾客应收明细(str_顾客ID);

            }
            else
            {
                this.dgv_往来.DataSource = null;
                return;
            }
          

            if (ds == null)
            {
                this.dgv_往来.DataSource = null;
                return;
            }

            dt = ds.Tables[0];

            decimal deci_余额 = 0;

            // Each row's balance is the running total of 应收款 + 其它借款 − 折扣 − 实收款. For rows (100, 0,
            // 0, 30) and then (50, 0, 10, 0), 新余额 is 70 and then 110. The returned table must
            // already contain a 新余额 column.
            foreach (DataRow dr in dt.Rows)
            {
                deci_余额 = deci_余额 + (Frame.DataType.decimal_from_obj(dr["应收款"]) + Frame.DataType.decimal_from_obj(dr["其它借款"]) - Frame.DataType.decimal_from_obj(dr["折扣"]) - Frame.DataType.decimal_from_obj(dr["实收款"]));
                dr["新余额"] = deci_余额;
            }
            this.dgv_往来.DataSource = dt;
        }

        //查询异常往来
        private void Star_搜素异常应付2()
        {
            if (this.txt_顾客ID2.Text.Trim() != "" && Frame.DataType.strToInt(this.txt_顾客ID2.Text.Trim()) <= 0)
            {
                MessageBox.Show("不明确的错误，请查看会计科目设置！");
                return;
            }

            this.txt_顾客ID2.Enabled = false;

            // Uses the same customer query as the first tab, but fills its own fields, so the two
            // scans do not share state.
            this._dt_顾客应收2 = (DataTable)Common.CheckData.Get_全部顾客();

            if (_dt_顾客应收2 == null)
            {
                return;
            }

            this.progressBar2.Minimum = 0;
            this.progressBar2.Maximum = this._dt_顾客应收2.Rows.Count;
            this.progressBar2.Step = 1;

            this._dt_应收差异2 = new DataTable();
            this._dt_应收差异2.Columns.Add("顾客姓名");
            this._dt_应收差异2.Columns.Add("顾客ID");
            this._dt_应收差异2.Columns.Add("应收次数");
            this._dt_应收差异2.Columns.Add("余额", typeof(decimal));
            this._dt_应收差异2.Columns.Add("统计余额", typeof(decimal));

            this.dgv_应收差异2.DataSource = this._dt_应收差异2;
        }
    }
}
