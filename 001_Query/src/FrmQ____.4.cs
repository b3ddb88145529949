/*
 * Builds the daily-report chart and reacts to tab changes on this form. gReport_Initialize loads
 * the report template and picks the chart type from the shape combo box. It then fills a single
 * net-profit series from the first table returned by get_净利润, with one group per row. The tab
 * handler stores the selected report type in CurrentReportType and calls Refresh_报表分页. Dispose
 * releases the designer components before the base form.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Frame;
using Common;
using DevComponents.DotNetBar;
using grproLib;
using Query;

namespace Query
{
    /// <summary>
    /// 财务损益查询
    /// </summary>
    public partial class FrmQ_日报表 : FrmBaseFrame
    {
        void gReport_Initialize()
        {
            gReport.LoadFromFile(Frame.global_Set.ReportPath + @"\Rp_R_日报表.grf");
            gReport.ControlByName("普通图").AsChart.Title = "净利润";
            gReport.ControlByName("普通图").AsChart.XAxisLabel = "日期";
            // Any shape text other than the two cases leaves the chart type as set in the loaded
            // template.
            switch (cb_形状.Text)
            {
                case "线ᝀ⥏꙰":
                    gReport.ControlByName("普通图").AsChart.ChartType = GRChartType.grctCurveLineChart;
                    break;
                case "柱"://柱状
                    gReport.ControlByName("普通图").AsChart.ChartType = GRChartType.grctBarChart;
                    break;
                default:
                    break;
            }
            gReport.ControlByName("普通图").AsChart.YAxisLabel = "价格";
            DataSet doc = get_净利润();
            short nCol4;
            short nGroupCount = 0;
            short count = 0;
            string strValue = "";
            string strNum = "";
            short nCat = 0;
            short i = 0;
            if (doc != null)
            {
                DataTable tlb = doc.Tables[0];
                tlb.Columns.Add("列1");
                tlb.Columns.Add("列2");
                tlb.Columns.Add("列3");
                tlb.Columns.Add("列4");
                tlb.Columns.Add("列5");
                if (tlb == null)
                {
                    return;
                }
                // Each row becomes one category group, and there is exactly one series, so the
                // legend is hidden below. The row count is cast to short, so it must fit in that
                // range.
                nGroupCount = (short)tlb.Rows.Count;
                count = 1;
                gReport.ControlByName("普通图").AsChart.GroupCount = nGroupCount;
                gReport.ControlByName("普通图").AsChart.SeriesCount = count;
                gReport.ControlByName("普通图").AsChart.ValueVisible = true;
                for (i = 0; i < count; i++)
                {
                    gReport.ControlByName("普通图").AsChart.set_SeriesLabel(i, "净利润");
                }
                if (count <= 1)
                {
                    gReport.ControlByName("普通图").AsChart.LegendVisible = false;
                }
                nCat = 0;
                while (nCat < nGroupCount)
                {
                    // Category labels are taken from the 标签 column in row order, so group index
                    // nCat lines up with the value index nCol4 used below.
                    strValue = tlb.Rows[nCat]["标签"].ToString();
                    gReport.ControlByName("普通图").AsChart[nCat] = strValue;
                    nCat += 1;
                }

                if (tlb.Rows.Count > 0)
                {
                    for (nCol4 = 0; nCol4 < tlb.Rows.Count; nCol4++)
                    {
                        strNum = tlb.Rows[nCol4]["净利润"].ToString();
                        // An empty 净利润 cell is plotted as 0, and other values are rounded to two
                        // decimals, so 3.14159 becomes 3.14.
                        gReport.ControlByName("普通图").AsChart.set_Value((short)0, nCol4, Math.Round(Convert.ToDouble(strNum != "" ? strNum : "0"), 2));
                    }
                    gReport.ControlByName("普通图").AsChart.XAxisTextFormat = "%x";
                }
            }
        }
        private void tab_Main_SelectedTabChanged(object sender, DevComponents.DotNetBar.TabStripTabChangedEventArgs e)
        {
            // Both checks compare the selected tab's text, so any other tab leaves
            // CurrentReportType unchanged and triggers no refresh.
            if (tab_Main.SelectedTab.ToString() == "R_日报表")
            {
                CurrentReportType = "R_日报表";
                Refresh_报表分页();
            }
            if (tab_Main.SelectedTab.ToString() == "YE_余额表")
            {
                CurrentReportType = "YE_余额表";
                Refresh_报表分页();
            }
        }
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on the explicit disposing path, not when finalizing.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
