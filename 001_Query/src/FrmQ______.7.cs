/*
 * Draws a cost chart in a Grid++ report for the categories listed in _ColumnNames_曲线图 over the
 * range in dtp_曲线图. getCond_曲线图 builds the SQL text, and the database helper runs it.
 * convertColumnRowForDataTable pivots the result so each 日期 becomes one row, each selected 备注
 * becomes one column, and the date becomes the last column. gReport_Initialize then sizes the
 * chart and writes group labels, series labels and values from that table. Event handlers update
 * the shared fields _IsShowValue, Is_万元 and _ColumnNames_曲线图, then call ShowReport to refresh
 * grid_view.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Frame;
using Finance;
using DevComponents.DotNetBar.Controls;
using Common;
using AxgrproLib;
using grproLib;

namespace Query
{
    public partial class FrmQ_费用曲线图 : FrmBaseFrame
    {
        public FrmQ_费用曲线图()
        {
            InitializeComponent();

            // gReport is created here, before Load, so every later handler and gReport_Initialize
            // can use it.
            gReport = new GridppReport();
        }

        #region 事件 --

        private void FrmQ_费用曲线图_Load(object sender, EventArgs e)
        {
            InitWindowShow();
        }

        private void btn_查询_Click(object sender, EventArgs e)
        {
            ShowReport();
        }

        private void cb_显示数据值_CheckedChanged_1(object sender, EventArgs e)
        {
            _IsShowValue = this.cb_显示数据值.Checked;

            ShowReport();
        }
        private void btn_选择曲线_Click(object sender, EventArgs e)
        {
            FrmD_选择经营分类 objSelect = new FrmD_选择经营分类();
            // The current list goes into the dialog, and it comes back only on OK, so Cancel keeps
            // the old selection and skips the redraw.
            objSelect._ColumnNames = this._ColumnNames_曲线图;

            if (objSelect.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                this._ColumnNames_曲线图 = objSelect._ColumnNames;

                ShowReport();
            }
        }

        #endregion

        #region 方法 --

        /// <summary>
        /// Only refreshes grid_view, and the chart is rebuilt from whatever the shared fields hold
        /// at that moment.
        /// </summary>
        private void ShowReport()
        {
            //显示曲线图 --
            grid_view.Refresh();
        }

        private void gReport_Initialize()
        {
            //临时表
            DataTable dt = null;

            //柱数
            short groudCount = 0;

            //系列数
            short chartCount = 0;

            //分组标签个数
            short labelCount = 10;

            //分组标签间隔
            short labelStep = 0;

            short i = 0;

            //各个 柱系列值 （如住院费用系列，一个柱柱体就是一个柱序列 ）--
            short j = 0;
            //某 柱系列下各个 值 --
            short k = 0;

            //最大值,默认为1
            double max = 1;

            int tempmapType = mapType;

            String value;

            //图形高度
            int y = 35;

            // The template file is read only while _IsInitOk is false.
            if (!_IsInitOk)
            {
                //加载模板文件
                gReport.LoadFromFile(Frame.global_Set.ReportPath + "\\RPT_线型图.grf");
            }

            gReport.ControlByName("GRChart1").AsChart.Title = "";//标题

            gReport.ControlByName("GRChart1").AsChart.XAxisLabel = "日期";

            gReport.ControlByName("GRChart1").AsChart.YAxisLabel = "费用曲线图（元）";

            if (Is_万元)
            {
                gReport.ControlByName("GRChart1").AsChart.YAxisLabel = "费用曲线图（万元）";
            }

            // Scales against a 1024x768 window using integer arithmetic: a 768-high window gives
            // 13*(768+35)/768 = 10439/768 = 13, and a 1024-wide window gives width 26.
            gReport.ControlByName("GRChart1").Height = 13 * (this.Height + y) / 768;
            gReport.ControlByName("GRChart1").Width = 26 * this.Width / 1024;

            IGRReportHeader groudName = gReport.ReportHeaders[1];

            groudName.Height = 15 * (this.Height + y) / 768;

            // tempmapType 1, 2 or 3 picks bar, line or pie, and any other value leaves the
            // template's chart type as it was.
            switch (tempmapType)
            {
                case 1:
                    {
                        //柱状型报表
                        gReport.ControlByName("GRChart1").AsChart.ChartType = (GRChartType)grproLib.GRChartType.grctBarChart;
                    } break;
                case 2:
                    {
                        //折线型报表
                        gReport.ControlByName("GRChart1").AsChart.ChartType = (GRChartType)grproLib.GRChartType.grctLineChart;
                    } break;
                case 3:
                    {
                        //饼图报表
                        gReport.ControlByName("GRChart1").AsChart.ChartType = (GRChartType)grproLib.GRChartType.grctPieChart;
                    } break;
            }

            DataSet ds = null;

            ds = Frame.Database.base_db.dbFunction.GetDataSet(getCond_曲线图(), "", false);

            //转换成图形数据源格式 --
            dt = convertColumnRowForDataTable(ds.Tables[0], _ColumnNames_曲线图, "日期");

            if (dt != null)
            {
                //确定有几个柱 --
                groudCount = (short)dt.Rows.Count;

                //分类 --
                chartCount = (short)(dt.Columns.Count - 1);

                gReport.ControlByName("GRChart1").AsChart.GroupCount = groudCount;
                gReport.ControlByName("GRChart1").AsChart.SeriesCount = chartCount;

                gReport.ControlByName("GRChart1").AsChart.ValueVisible = _IsShowValue;

                //系列名称 --
                for (k = 0; k < chartCount; k++)
                {
                    // Columns 0..chartCount-1 are the selected categories, in the order they were
                    // listed in _ColumnNames_曲线图.
                    gReport.ControlByName("GRChart1").AsChart.set_SeriesLabel(k, dt.Columns[k].ColumnName.ToString());
                }

                if (chartCount > 1)
                {
                    gReport.ControlByName("GRChart1").AsChart.LegendVisible = true;
                }
                else
                {
                    gReport.ControlByName("GRChart1").AsChart.LegendVisible = false;
                }

                // Spreads about labelCount labels across the groups: 25 groups give 25%10=5>0, so
                // step 3 and labels at 0,3,...,24, while 20 groups give step 2 and exactly 10
                // labels.
                if (groudCount % labelCount > 0)
                {
                    labelStep = (short)(groudCount / labelCount + 1);
                }
                else
                {
                    labelStep = (short)(groudCount / labelCount);
                }

                //每个分组名称
                for (i = 0; i < groudCount; i += labelStep)
                {
                    // Index chartCount is the date column added last by
                    // convertColumnRowForDataTable.
                    value = dt.Rows[i][chartCount].ToString();

                    if (value.Trim().Length > 10)
                    {
                        value = value.Substring(0, 10);
                    }

                    gReport.ControlByName("GRChart1").AsChart.set_GroupLabel(i, value);
                }
            }

            //循环加载柱信息 --
            max = 1;

            if (Is_万元)
            {
                max = 10000;
            }

            if (dt.Rows.Count > 0)
            {
                for (i = 0; i < dt.Rows.Count; i++)
                {
                    //每个分组下的值 --
                    for (j = 0; j < chartCount; j++)
                    {
                        value = dt.Rows[i][j].ToString();

                        // Cells the pivot never filled are empty strings and count as 0. In yuan,
                        // 123456.78 is rounded to 123457.
                        gReport.ControlByName("GRChart1").AsChart.set_Value(j, i, Math.Round(Convert.ToDouble(((value == "") ? "0" : value)) / max, 0));

                        if (Is_万元)
                        {
                            // Overwrites the value just set, so in 万元 mode it keeps two decimals:
                            // 123456.78/10000 = 12.345678 becomes 12.35.
                            gReport.ControlByName("GRChart1").AsChart.set_Value(j, i, Math.Round(Convert.ToDouble(((value == "") ? "0" : value)) / max, 2));
                        }
                    }
                }
            }

            gReport.ControlByName("GRChart1").AsChart.YAxisTextFormat = "##0";//整数
        }

        /// <summary>
        /// 条件：曲线图
        /// </summary>
        /// <returns></returns>
        private String getCond_曲线图()
        {
            // "where 1=1" lets every later condition start with "and".
            String msg = "select 日期, 备注, 金额 from V_费用曲线图 where 1=1";
            String str_cond1 = " or 申请日期 is not null ";
            String str_cond2 = " or 品名 is not null ";
            String columns = "备注 in (";

            String[] tempColumnNames = _ColumnNames_曲线图.Split(',');//默认为','

            for (int i = 0; i < tempColumnNames.Length; i++)
            {
                String temp = tempColumnNames[i];
                if (!String.IsNullOrEmpty(temp.Trim()))
                {
                    // Single quotes are doubled so a category name cannot end the SQL literal
                    // early. Blank entries are skipped.
                    columns = columns + "'" + temp.Replace("'", "''") + "',";
                }
            }

            // The trailing '' closes the list even when no name was added, for example "A,B" gives
            // 备注 in ('A','B','').
            columns = columns + "'')";

            msg = msg + " and (" + columns;

            // The optional "or" terms sit inside the bracket opened before the in-list, so they
            // widen only the category match and leave the date limits as written.
            if (iscolumnsName("药剂查询", _ColumnNames_曲线图))
            {
                msg = msg + " " + str_cond1;
            }
            else
            {
                msg = msg + " " + "";
            }

            if (iscolumnsName("进销存查询", _ColumnNames_曲线图))
            {
                msg = msg + " " + str_cond2;
            }
            else
            {
                msg = msg + " " + "";
            }

            // The escaped apostrophes in the format string put literal quotes around the
            // yyyy-MM-dd text.
            msg = msg + ") and 日期 >=" + dtp_曲线图._BeginDate.ToString("\\'yyyy-MM-dd\\'");

            msg = msg + " and 日期 <=" + dtp_曲线图._EndDate.ToString("\\'yyyy-MM-dd\\'");

            return msg;
        }

        /// <summary>
        /// Builds one output row per run of adjacent source rows with the same date. The query has
        /// no ORDER BY, so rows of one date are merged only if the database returns them next to
        /// each other.
        /// </summary>
        private DataTable convertColumnRowForDataTable(DataTable sourseDataTable, String columnNames, String str_日期or月份)
        {
            String[] columnNames_u = null;
            DataTable targetDataTable = null;

            String oldColumnsName = "";
            String newColumnsName = "";
            String nextColumnsName = "";
            decimal newValue;
            DataRow newDataRow = null;

            //参数为空 --
            if (columnNames.Split(',').Length < 1)
            {
                return null;
            }
            else
            {
                columnNames_u = columnNames.Split(',');
            }

            targetDataTable = new DataTable();

            //先加新列
            for (int j = 0; j < columnNames_u.Length; j++)
            {
                String temp = columnNames_u[j];

                if (temp.Trim() == "")
                {
                    continue;
                }

                // Each non-blank name becomes a string column, and the date column is added after
                // all of them.
                targetDataTable.Columns.Add(temp);
            }

            targetDataTable.Columns.Add(str_日期or月份);

            oldColumnsName = "";
            newDataRow = null;
            targetDataTable.Rows.Clear();

            //行转列
            for (int i = 0; i < sourseDataTable.Rows.Count; i++)
            {
                String date = sourseDataTable.Rows[i]["日期"].ToString();

                // A 日期 of six or more characters is cut to its first four and next two characters
                // joined by "-", so yyyyMMdd text becomes yyyy-MM.
                if (date.Length >= 6)
                {
                    String z = date;
                    date = z.Substring(0, 4) + "-" + z.Substring(4, 2);//"yyyy-MM"
                }

                // A new row starts only when the reformatted date changes, so values for the same
                // date or month collect in one row.
                if (date != oldColumnsName)
                {
                    newDataRow = targetDataTable.NewRow();
                }

                oldColumnsName = date;

                newColumnsName = sourseDataTable.Rows[i]["备注"].ToString();

                newValue = Convert.ToDecimal(sourseDataTable.Rows[i]["金额"].ToString());

                //添加列值
                if (iscolumnsName(newColumnsName, columnNames))
                {
                    newDataRow[newColumnsName] = newValue.ToString("0.00");
                }

                // The last source row always closes the current row.
                if (i >= sourseDataTable.Rows.Count - 1)
                {
                    newDataRow[str_日期or月份] = date;

                    // The catch ignores a failed Add, such as adding the same row a second time. A
                    // row already in the table keeps receiving later values.
                    try
                    {
                        targetDataTable.Rows.Add(newDataRow);
                    }
                    catch (System.Exception)
                    {
                    }
                }
                else
                {
                    // The next row's raw 日期 text is compared with the current, possibly
                    // reformatted, date to decide whether to add the row now.
                    nextColumnsName = sourseDataTable.Rows[i + 1]["日期"].ToString();

                    if (nextColumnsName != date)
                    {
                        newDataRow[str_日期or月份] = date;

                        try
                        {
                            targetDataTable.Rows.Add(newDataRow);
                        }
                        catch (System.Exception)
                        {
                        }
                    }
                }
            }

            return targetDataTable;
        }

        #endregion

        private void btn_打印_Click(object sender, EventArgs e)
        {
            // Printing happens only after the user confirms with OK.
            if (MessageBox.Show("确定打印报表吗", "", MessageBoxButtons.OKCancel) == DialogResult.OK)
            {
                gReport.Print(false);
            }
        }

        private void cb_金额显示_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Changes made before initialisation is marked done are ignored. After that, index 0
            // means yuan and any other index switches to 万元.
            if (_IsInitOk)
            {
                Is_万元 = (this.cb_金额显示.SelectedIndex == 0)?false:true;

                ShowReport();
            }

        }
    }
}
