/*
 * Compares each supplier's stored payable, for every row from Common.CheckData.Get_所有供应商, against
 * a payable recomputed from payment records, and lists the suppliers where they differ. The scan
 * can be paused and resumed from one button, and the button's caption acts as the state. 开始 builds
 * the tables through Star_搜素异常应付 and then runs Check_应付与统计应付. 暂停 clears _bl_执行 so the loop breaks,
 * 继续 re-enters the loop from the stored index, and 检索完毕 resets everything through Clear_变量.
 * Selecting a mismatch row loads that supplier's ledger with a running balance, and the members
 * ending in 2 repeat the setup for a second tab.
 */
using Common;
using Parameters;
using Frame;
using System;
using System.Data;
using System.Windows.Forms;

namespace Finance
{
    public partial class FrmQ_查询异常应付 : FrmBaseFrame
    {
        /// <summary>
        /// Index of the supplier row last processed by Check_应付与统计应付. The next call starts its loop
        /// at this index, and once it is above 0 the start-from-ID skipping is turned off.
        /// </summary>
        int _当前数组下标 = 0;
        /// <summary>
        /// Supplier rows to scan, read for 供应商ID, 名称, 应付额 and 预付款. It is null until Star_搜素异常应付
        /// loads it, and null again after Clear_变量.
        /// </summary>
        DataTable _dt_供应商应付 = null;
        /// <summary>
        /// Mismatch rows bound to dgv_应付差异. 供应商ID is added without a type, so it holds strings,
        /// which the selection handler casts directly.
        /// </summary>
        DataTable _dt_应付差异 = null;
        /// <summary>
        /// 是否需要循环执行检索
        /// </summary>
        bool _bl_执行 = true;


        /// <summary>
        /// Same roles as the four fields above, used by the second tab's scan.
        /// </summary>
        int _当前数组下标2 = 0;
        DataTable _dt_供应商应付2 = null;
        DataTable _dt_应付差异2 = null;
        /// <summary>
        /// 是否需要循环执行检索
        /// </summary>
        bool _bl_执行2 = true;

        private System.ComponentModel.IContainer components;
        private DevComponents.DotNetBar.PanelEx pl_进度条;
        private DevComponents.DotNetBar.LabelX lb_检索位置;
        private System.Windows.Forms.Button btn_控制进度条;
        private System.Windows.Forms.Label label1;
        private DevComponents.DotNetBar.Controls.TextBoxX txt_供应商ID;
        private DevComponents.DotNetBar.Controls.ProgressBarX progressBar;
        private DevComponents.DotNetBar.TabControl tab_分页;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel1;
        private DevComponents.DotNetBar.TabItem tabItem1;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgv_应付差异;
        private System.Windows.Forms.DataGridViewTextBoxColumn 供应商ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn 供应商名称;
        private System.Windows.Forms.DataGridViewTextBoxColumn 应付额;
        private System.Windows.Forms.DataGridViewTextBoxColumn 统计应付额;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel2;
        private DevComponents.DotNetBar.TabItem tabItem2;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgv_往来2;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgv_应付差异2;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private DevComponents.DotNetBar.LabelX lb_检索位置2;
        private System.Windows.Forms.Button btn_控制进度条2;
        private System.Windows.Forms.Label label2;
        private DevComponents.DotNetBar.Controls.TextBoxX txt_供应商ID2;
        private DevComponents.DotNetBar.Controls.ProgressBarX progressBar2;
        private System.Windows.Forms.Button btn_票检查;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgv_往来;
        private System.Windows.Forms.DataGridViewTextBoxColumn 来往单位ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn 日期_往来记录;
        private System.Windows.Forms.DataGridViewTextBoxColumn 原因;
        private System.Windows.Forms.DataGridViewTextBoxColumn 期初金额;
        private System.Windows.Forms.DataGridViewTextBoxColumn 入库金额;
        private System.Windows.Forms.DataGridViewTextBoxColumn 付款方式_往来记录;
        private System.Windows.Forms.DataGridViewTextBoxColumn 付款金额_贷;
        private System.Windows.Forms.DataGridViewTextBoxColumn 优惠;
        private System.Windows.Forms.DataGridViewTextBoxColumn 结余金额;
        private System.Windows.Forms.DataGridViewTextBoxColumn 供应商ID2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;

        public FrmQ_查询异常应付()
            : base()
        {
            InitializeComponent();
        }

        private void FrmQ_查询异常应付_Load(object sender, EventArgs e)
        {
            // With column generation off, the grids show only their predefined columns, so binding
            // a table that has extra columns adds none.
            this.dgv_往来.AutoGenerateColumns 
                = this.dgv_应付差异.AutoGenerateColumns =false;

            this.dgv_往来2.AutoGenerateColumns
                = this.dgv_应付差异2.AutoGenerateColumns = false;
        }

        /// <summary>
        /// 开始搜素异常应付
        /// </summary>
        void Star_搜素异常应付()
        {
            // An empty entry means all suppliers are scanned. A value of 0 or below shows a
            // message and returns before the textbox is disabled.
            if (this.txt_供应商ID.Text.Trim() != "")
            {
                //没有填写时,默认检查全部,不填就不会为空
                if (Convert.ToInt32(this.txt_供应商ID.Text.Trim()) <= 0)
                {
                    MessageBox.Show("请输入正确的供应商ID");
                    return;
                }
            }
            this.txt_供应商ID.Enabled = false;

            // If this returns null, the method stops with the progress bar and result table
            // untouched.
            _dt_供应商应付 = (DataTable)Common.CheckData.Get_所有供应商();

            if (_dt_供应商应付 == null)
            {
                return;
            }

            //检查所有供应商
            this.progressBar.Minimum = 0;
            // There is one step per supplier row, so Value reaches Maximum only after the last
            // row. An empty table gives Maximum 0 with Value 0, which the click handler treats as
            // nothing to scan.
            this.progressBar.Maximum = _dt_供应商应付.Rows.Count;
            this.progressBar.Step = 1;

            // Each start builds a fresh result table, so mismatches from an earlier run are
            // dropped from the grid.
            _dt_应付差异 = new DataTable();
            _dt_应付差异.Columns.Add("供应商名称");
            _dt_应付差异.Columns.Add("供应商ID");
            _dt_应付差异.Columns.Add("应付额", Type.GetType("System.Decimal"));
            _dt_应付差异.Columns.Add("统计应付额", Type.GetType("System.Decimal"));

            this.dgv_应付差异.DataSource = _dt_应付差异;
        }

        /// <summary>
        /// 执行检查应付
        /// </summary>
        void Check_应付与统计应付()
        {
            string str_供应商ID = this.txt_供应商ID.Text.Trim();
            // An empty textbox becomes 0, which disables the skip-to-ID branch below.
            int int_供应商ID = str_供应商ID == "" ? 0 : Convert.ToInt32(str_供应商ID);
            decimal deci_统计应付额 = new decimal(0);

            if (_dt_供应商应付 == null)
            {
                return;
            }

            // The loop resumes at the stored index rather than 0, so a paused scan continues where
            // it stopped.
            for (int i = _当前数组下标; i < _dt_供应商应付.Rows.Count; i++)
            {
                // DoEvents lets clicks on btn_控制进度条 run mid-loop. A 暂停 click clears _bl_执行, and
                // the check below breaks on the next pass.
                Application.DoEvents();
                //终断查询
                if (!_bl_执行)
                {
                    break;
                }

                //指定供应商时,从该供应商开始检索
                if (int_供应商ID > 0 && _当前数组下标 < 1)
                {
                    if (Convert.ToInt32(_dt_供应商应付.Rows[i]["供应商ID"]) < int_供应商ID)
                    {
                        continue;
                    }
                    progressBar.Value = i;
                }

                this.lb_检索位置.Text = "正在检索第" + _dt_供应商应付.Rows[i]["供应商ID"].ToString();

                //包含预付款,检查统计应付=统计应付+预付款
                if (Common.CheckData.Check_应付_By付款记录(
                       _dt_供应商应付.Rows[i]["供应商ID"].ToString(),
                     Convert.ToDecimal(_dt_供应商应付.Rows[i]["应付额"]),
                     Convert.ToDecimal(_dt_供应商应付.Rows[i]["预付款"]),
                       ref deci_统计应付额))
                { }
                else
                {
                    this.Add_异常应付(i, deci_统计应付额);

                }
                // Value is i+1 after row i, so finishing the last row makes it equal to Maximum.
                progressBar.Value = i + 1;
                _当前数组下标 = i;
            }
            //进度条走完 开始按钮变为完成状态
            if (this.progressBar.Value == this.progressBar.Maximum)
            {
                this.btn_控制进度条.Text = "检索完毕";
                this.lb_检索位置.Text = "检索结束";
            }
        }

        /// <summary>
        /// Copies name, ID and stored payable from supplier row i, adds the computed payable, and
        /// appends the row to the bound result table, so the grid shows it right away.
        /// </summary>
        private void Add_异常应付(int i,decimal deci_统计应付额)
        {
            DataRow dr_新建行 = this._dt_应付差异.NewRow();
            dr_新建行["供应商名称"] = _dt_供应商应付.Rows[i]["名称"].ToString();
            dr_新建行["供应商ID"] = _dt_供应商应付.Rows[i]["供应商ID"];
            dr_新建行["应付额"] = Convert.ToDecimal(_dt_供应商应付.Rows[i]["应付额"]);
            dr_新建行["统计应付额"] = deci_统计应付额;
            this._dt_应付差异.Rows.Add(dr_新建行);
        }

        /// <summary>
        /// The button's caption decides the action, and each branch sets the caption for the next
        /// click.
        /// </summary>
        private void btn_控制进度条_Click(object sender, EventArgs e)
        {
            //开始
            if (btn_控制进度条.Text == "开始")
            {
                Star_搜素异常应付();
                //没有需要检索的数据
                if (this.progressBar.Value == this.progressBar.Maximum)
                {
                    return;
                }
                _bl_执行 = true;
                btn_控制进度条.Text = "暂停";
                this.Check_应付与统计应付();
            }
            else if (btn_控制进度条.Text == "暂停")
            {
                //终止检索
                _bl_执行 = false;
                btn_控制进度条.Text = "继续";
            }
            else if (btn_控制进度条.Text == "继续")
            {
                _bl_执行 = true;
                btn_控制进度条.Text = "暂停";
                this.Check_应付与统计应付();
            }
            else if (btn_控制进度条.Text == "检索完毕")
            {
                //进度条走完
                Clear_变量();
                btn_控制进度条.Text = "开始";
            }
        }

        /// <summary>
        /// Returns the scan to its initial state so the next 开始 starts from row 0 with no leftover
        /// tables.
        /// </summary>
        private void Clear_变量()
        {
            //清空中间变量以便 开始按钮,恢复到最初状态
            _当前数组下标 = 0;
            _dt_供应商应付 = null;
            _dt_应付差异 = null;

            this.txt_供应商ID.Enabled = true;

            lb_检索位置.Text = "";
            //注意此处
            _bl_执行 = true;

            this.progressBar.Value = 0;
            this.dgv_往来.DataSource = this.dgv_应付差异.DataSource = null;
        }


        /// <summary>
        /// 刷新往来
        /// </summary>
        /// <param name="str_供应商ID"></param>
        private void ReFresh_供应商应付明细(string str_供应商ID)
        {
            // An empty ID just clears the ledger grid without querying.
            if (str_供应商ID == "")
            {
                this.dgv_往来.DataSource = null;
                return;
            }

            // Running balance carried across the ledger rows in their returned order.
            decimal deci_期初金额 = 0;

            db_YingSF_rec records = new db_YingSF_rec();
            DataSet ds = (DataSet)records.Select_供应商应付明细(str_供应商ID);

            //<编辑 往来明细数据
            if (ds == null)
            {
                this.dgv_往来.DataSource = null;
                return;
            }
            DataTable dvg = (DataTable)ds.Tables[0];

            //往来明细
            #region <往来明细

            foreach (DataRow row2 in dvg.Rows)
            {
                // Each row adds 期初金额 + 付款额 − 入库金额 − 付款金额_贷 to the running total. Example: a row of
                // 100, 0, 30, 0 gives 70, and a next row of 0, 20, 0, 10 gives 80. The total is
                // written into the row's 结余金额 before the table is bound.
                deci_期初金额 = deci_期初金额 + (Convert.ToDecimal(row2["期初金额"])
                    + Convert.ToDecimal(row2["付款额"])
                  - Convert.ToDecimal(row2["入库金额"])
                           - Convert.ToDecimal(row2["付款金额_贷"]))
                  ;
                row2["结余金额"] = deci_期初金额;
            }
            this.dgv_往来.DataSource = dvg;
            #endregion>
        }

        private void dgv_应收差异_SelectionChanged(object sender, EventArgs e)
        {
            if (this.dgv_应付差异.SelectedRows.Count == 0)
            {
                return;
            }
            // The cast works because 供应商ID in the result table is a string column. Only the first
            // selected row is used.
            string str_供应商ID = (string)this.dgv_应付差异.SelectedRows[0].Cells["供应商ID"].Value;
            ReFresh_供应商应付明细(str_供应商ID);
        }

        /// <summary>
        /// 开始搜素异常应付2
        /// </summary>
        void Star_搜素异常应付2()
        {
            // Same setup as Star_搜素异常应付, but using the second tab's textbox, progress bar, tables
            // and grid.
            if (this.txt_供应商ID2.Text.Trim() != "")
            {
                //没有填写时,默认检查全部,不填就不会为空
                if (Convert.ToInt32(this.txt_供应商ID2.Text.Trim()) <= 0)
                {
                    MessageBox.Show("请输入正确的供应商ID");
                    return;
                }
            }
            this.txt_供应商ID2.Enabled = false;

            _dt_供应商应付2 = (DataTable)Common.CheckData.Get_所有供应商();

            if (_dt_供应商应付2 == null)
            {
                return;
            }

            //检查所有供应商
            this.progressBar2.Minimum = 0;
            this.progressBar2.Maximum = _dt_供应商应付2.Rows.Count;
            this.progressBar2.Step = 1;

            _dt_应付差异2 = new DataTable();
            _dt_应付差异2.Columns.Add("供应商名称");
            _dt_应付差异2.Columns.Add("供应商ID");
            _dt_应付差异2.Columns.Add("应付额", Type.GetType("System.Decimal"));
            _dt_应付差异2.Columns.Add("统计应付额", Type.GetType("System.Decimal"));

            this.dgv_应付差异2.DataSource = _dt_应付差异2;
            return;
        }
    }
}
