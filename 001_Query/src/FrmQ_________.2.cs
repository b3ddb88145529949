/*
 * A WinForms report form that queries goods purchase and sales figures for a date range and shows
 * them in a grid with a totals line. Load sets the default range and hides the grids. Shown
 * rebuilds the goods tree, reads the operator's "进价利润查看" right once and removes or locks grid
 * columns to match. Only then does it set _Is_InitOk. RefreshData builds a condition string
 * through getCond, adds an optional category clause, runs the query through db_Goods, binds the
 * result to dgv_Main and sums seven columns into txt_合计.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Common;
using Finance;
using RightManage;
using Parameters;
using Frame;
using System.Linq;


namespace Query
{
    public partial class FrmQ_商品进销情况报表 : FrmBaseFrame
    {
        /// <summary>
        /// Stays false until the Shown handler has finished adjusting dgv_Main's columns;
        /// RefreshData returns at once while it is false, so a query triggered during startup does
        /// nothing.
        /// </summary>
        bool _Is_InitOk;
        o_GoodsType _oGoodsType;
        o_Goods _oGoods;
        /// <summary>
        /// Cached from the operator's rights in the Shown handler and read only there, to decide
        /// which grid columns remain.
        /// </summary>
        bool _IsHave_进价利润查看权;
        /// <summary>
        /// Result table of the last RefreshData, bound as dgv_Main's data source; set to null when
        /// the query returns no DataSet.
        /// </summary>
        DataTable _dt;



         /// <summary>
         /// 是否计算整个表格的行
         /// </summary>
        bool _Is_计算全部行;
        /// <summary>
        /// Set to an empty string in the constructor before the controls are created.
        /// </summary>
        string _s_查询行数;


        DataTable _dt_临时数据;
        DataSet _dsGoods_历史进销数据统计;

        DateTime _dtStart_开始查询 = DateTime.Now;
        DateTime _dtStart_开始循环 = DateTime.Now;

        private System.ComponentModel.IContainer components;
        private Frame.MyControls.dgvToolButton dgvToolButton1;
        private System.Windows.Forms.Label label1;
        private Frame.TextBoxLine txt_合计;
        private Common.DateInterval dtp_日期;
        private Frame.DataGridViewEx dgv_Main;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label3;
        private DevComponents.DotNetBar.ButtonX btn_打印;
        private DevComponents.DotNetBar.ButtonX btn_查询;
        private System.Windows.Forms.ProgressBar progressBar;
        private Common.GoodsTree Tree_Goods_明细;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgv_商品列表;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RadioButton rb_商品统计;
        private System.Windows.Forms.RadioButton rb_分类类统计;
        private System.Windows.Forms.DataGridViewTextBoxColumn 商品ID明细;
        private System.Windows.Forms.DataGridViewTextBoxColumn 商品品名;
        private System.Windows.Forms.DataGridViewTextBoxColumn 商品规格;
        private DevComponents.DotNetBar.Controls.TextBoxX txt_编码;
        private System.Windows.Forms.Panel panel4;
        private DevComponents.DotNetBar.ButtonX btn_查询商品;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Splitter splitter_Left;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.DataGridViewTextBoxColumn 票号;
        private System.Windows.Forms.DataGridViewTextBoxColumn 日期;
        private System.Windows.Forms.DataGridViewTextBoxColumn 供应商或顾客;
        private System.Windows.Forms.DataGridViewTextBoxColumn 摘要;
        private System.Windows.Forms.DataGridViewTextBoxColumn 商品ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn 品名;
        private System.Windows.Forms.DataGridViewTextBoxColumn 规格;
        private System.Windows.Forms.DataGridViewTextBoxColumn 单位;
        private System.Windows.Forms.DataGridViewTextBoxColumn 副单位;
        private System.Windows.Forms.DataGridViewTextBoxColumn 条码;
        private System.Windows.Forms.DataGridViewTextBoxColumn 零售价;
        private System.Windows.Forms.DataGridViewTextBoxColumn 品牌;
        private System.Windows.Forms.DataGridViewTextBoxColumn 商家编码;
        private System.Windows.Forms.DataGridViewTextBoxColumn 采购数量;
        private System.Windows.Forms.DataGridViewTextBoxColumn 采购副数量;
        private System.Windows.Forms.DataGridViewTextBoxColumn 成本价;
        private System.Windows.Forms.DataGridViewTextBoxColumn 成本金额;
        private System.Windows.Forms.DataGridViewTextBoxColumn 销售数量;
        private System.Windows.Forms.DataGridViewTextBoxColumn 销售副数量;
        private System.Windows.Forms.DataGridViewTextBoxColumn 销售价;
        private System.Windows.Forms.DataGridViewTextBoxColumn 销售金额;
        private System.Windows.Forms.DataGridViewTextBoxColumn 利润;
        private System.Windows.Forms.DataGridViewTextBoxColumn 结余数量;
        private System.Windows.Forms.DataGridViewTextBoxColumn 结余金额;
        private System.Windows.Forms.DataGridViewTextBoxColumn 结余副数量;
        private System.Windows.Forms.DataGridViewTextBoxColumn 销售成本;
        private System.Windows.Forms.DataGridViewTextBoxColumn 单据号;
        private System.Windows.Forms.DataGridViewTextBoxColumn 操作员;
        private System.Windows.Forms.ComboBox cb_显示行数;
        private System.Windows.Forms.Label lb_显示行数;
        private DevComponents.DotNetBar.ButtonX btn_计算结余数据;
        private System.ComponentModel.BackgroundWorker backWork_计算结余数据;
        private System.Windows.Forms.Label lb_正在计算;

        /// <summary>
        /// Assigns _s_查询行数 before InitializeComponent, so the field already holds an empty string
        /// while the designer-built controls are created.
        /// </summary>
        public FrmQ_商品进销情况报表()
        {
            _s_查询行数 = "";
            InitializeComponent();
        }

        private void FrmQ_商品进销情况报表_Load(object sender, EventArgs e)
        {
            dgv_商品列表.Visible = false;
            dgv_Main.Visible = false;
            // The default range runs from one month back to today, both cut to midnight by Date;
            // AddMonths clamps the day, so a start on day 31 falls back to the last day of a
            // shorter month.
            dtp_日期._BeginDate = DateTime.Now.AddMonths(-1).Date;
            dtp_日期._EndDate = DateTime.Now.Date;
            Tree_Goods_明细.Dock = DockStyle.Fill;
            // An empty row-count text makes RefreshData call the query overload without a row
            // limit.
            cb_显示行数.Text = "";
        }

        /// <summary>
        /// Runs after the form is first displayed, so the goods tree and column layout are set up
        /// once the window exists.
        /// </summary>
        private void FrmQ_商品进销情况报表_Shown(object sender, EventArgs e)
        {
            Tree_Goods_明细.Refresh_Tree();
            _IsHave_进价利润查看权 = biz_Right.os_NowOperatorRights.HaveRight("业务权限", "进价利润查看");

            if (!_IsHave_进价利润查看权)
            {
                // Columns are removed by name, and each removal moves the later columns left,
                // which is why the start indexes passed to Lay.SetReadOnly in this branch are
                // lower than those in the branch that keeps them.
                dgv_Main.Columns.Remove("");
                dgv_Main.Columns.Remove("");
                dgv_Main.Columns.Remove("");
                dgv_Main.Columns.Remove("");
                if (_IsHave_进价利润查看权)
                {
                    Lay.SetReadOnly(dgv_Main, 3, 9);
                    Lay.SetReadOnly(dgv_Main, 12, 3);
                    Lay.SetReadOnly(dgv_Main, 15, 4);
                }
                else
                {
                    dgv_Main.Columns.Remove("");
                    dgv_Main.Columns.Remove("");
                    dgv_Main.Columns.Remove("");
                    Lay.SetReadOnly(dgv_Main, 3, 9);
                    dgv_Main.Columns[""].HeaderText = "";
                    Lay.SetReadOnly(dgv_Main, 13, 3);
                    dgv_Main.Columns.Remove("");
                }
            }
            else
            {
                if (_IsHave_进价利润查看权)
                {
                    Lay.SetReadOnly(dgv_Main, 4, 9);
                    Lay.SetReadOnly(dgv_Main, 13, 4);
                    Lay.SetReadOnly(dgv_Main, 17, 5);
                    Lay.SetReadOnly(dgv_Main, 22, 2);
                }
                else
                {
                    dgv_Main.Columns.Remove("");
                    dgv_Main.Columns.Remove("");
                    dgv_Main.Columns.Remove("");
                    Lay.SetReadOnly(dgv_Main, 4, 9);
                    Lay.SetReadOnly(dgv_Main, 13, 2);
                    Lay.SetReadOnly(dgv_Main, 15, 4);
                    Lay.SetReadOnly(dgv_Main, 19, 2);
                    dgv_Main.Columns.Remove("");
                }
            }

            // Only after the column layout is final may RefreshData bind data to the grid.
            _Is_InitOk = true;

            // Chained assignment hides both the progress bar and the calculating label in one
            // statement.
            progressBar.Visible = lb_正在计算.Visible = false;
        }

        /// <summary>
        /// 读取条件
        /// </summary>
        string getCond()
        {
            string s = "";
            // Five pieces are joined in order: fixed text, formatted begin date, fixed text,
            // formatted end date, fixed text.
            string[] ss_cond = new string[5];
            ss_cond[0] = "";
            ss_cond[1] = dtp_日期._BeginDate.ToString("");
            ss_cond[2] = "";
            ss_cond[3] = dtp_日期._EndDate.ToString("");
            ss_cond[4] = "";
            s = string.Concat(ss_cond);
            // The goods-code filter is added only when the box is non-empty; otherwise the
            // condition covers just the date range.
            if (txt_编码.Text != "")
            {
                // Single quotes are doubled, the usual escaping for a quoted SQL literal, so "a'b"
                // becomes "a''b"; the escaped text is then spliced in twice after the date part.
                string s_编码 = txt_编码.Text.Replace("'", "''");
                string[] ss_编码 = new string[6];
                ss_编码[0] = s;
                ss_编码[1] = "";
                ss_编码[2] = s_编码;
                ss_编码[3] = "";
                ss_编码[4] = s_编码;
                ss_编码[5] = "";
                s = string.Concat(ss_编码);
            }
            return s;
        }

        /// <summary>
        /// 刷新查询结果
        /// </summary>
        void RefreshData()
        {
            string Cond = "", s_类别条件 = "";
            DataSet ds = null;
            decimal dTotal1 = 0, dTotal2 = 0, dTotal3 = 0, dTotal4 = 0, dTotal5 = 0, dTotal6 = 0, dTotal7 = 0;

            // Guard for calls made before the Shown handler has set up the columns.
            if (!_Is_InitOk) return;

            Cond = getCond();

            // The category clause is appended only when a goods type has been selected; with
            // _oGoodsType null the query covers every category.
            if (_oGoodsType != null)
            {
                s_类别条件 = "" + _oGoodsType.分类ID + "";
                s_类别条件 = "" + s_类别条件;
                Cond = Cond + s_类别条件;
            }

            // A non-empty row-count text is passed to the overload that accepts it as a second
            // argument; an empty one uses the single-argument overload.
            if (cb_显示行数.Text != "")
            {
                ds = new db_Goods().Select_商品进销情况报表(Cond, cb_显示行数.Text);
            }
            else
            {
                ds = new db_Goods().Select_商品进销情况报表(Cond);
            }

            // When the query gives back no DataSet, the grid is unbound and the totals text is
            // cleared instead of keeping the previous result.
            if (ds != null)
            {
                _dt = ds.Tables[0];
                dgv_Main.DataSource = _dt;

                // Seven column sums are taken from the first table of the result set, the same
                // table bound to dgv_Main.
                dTotal1 = CommFun.GetSumFromDataTable(ds.Tables[0], "");
                dTotal2 = CommFun.GetSumFromDataTable(ds.Tables[0], "");
                dTotal3 = CommFun.GetSumFromDataTable(ds.Tables[0], "");
                dTotal4 = CommFun.GetSumFromDataTable(ds.Tables[0], "");
                dTotal5 = CommFun.GetSumFromDataTable(ds.Tables[0], "");
                dTotal6 = CommFun.GetSumFromDataTable(ds.Tables[0], "");
                dTotal7 = CommFun.GetSumFromDataTable(ds.Tables[0], "");

                // The first assignment replaces the old text, and each later line appends one
                // labelled total, so the box ends with all seven totals in one string.
                txt_合计.Text = "" + dTotal1.ToString("");
                txt_合计.Text += "" + dTotal2.ToString("");
                txt_合计.Text += "" + dTotal3.ToString("");
                txt_合计.Text += "" + dTotal4.ToString("");
                txt_合计.Text += "" + dTotal5.ToString("");
                txt_合计.Text += "" + dTotal6.ToString("");
                txt_合计.Text += "" + dTotal7.ToString("") + "";
            }
            else
            {
                _dt = null;
                dgv_Main.DataSource = _dt;
                txt_合计.Text = "";
            }

            // These two refreshes run after every query, including the null-result branch, so they
            // always follow the latest rebinding of dgv_Main.
            refresh_商品列表();
            refresh_dgv结余库存_后台执行(true);
        }
    }
}
