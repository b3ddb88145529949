/*
 * Looks up customers who owe money and customers who have gone some number of days without buying,
 * and shows each result in its own grid with a count summary. The debt query builds a date cutoff
 * from the warning-period combo box and a minimum amount. It reruns when the combo changes, when
 * its button is clicked, or when Enter is pressed on a valid amount. The inactivity query filters
 * by pinyin code or barcode and then fills a days-since-last-purchase column on the client; that
 * column is refilled after sorting and when the tab is shown.
 */
namespace Query
{
  using Common;
  using DevComponents.DotNetBar;
  using Frame;
  using Parameters;
  using System;
  using System.Data;
  using System.Windows.Forms;

  public partial class Frm_近效期商品查询 : FrmBaseFrame
  {
    private void Query_顾客欠款()
    {
      // Each period option moves the cutoff back from today's date, so "7天" gives the date seven
      // days before today. Any other text leaves the cutoff at today, so sales up to today count.
      DateTime time1 = DateTime.Now.Date;
      if (this.cb_欠款预警日期.Text == "7天")
      {
        DateTime date = DateTime.Now.Date;
        time1 = date.AddDays(-7.0);
      }
      if (this.cb_欠款预警日期.Text == "一个月")
      {
        DateTime date = DateTime.Now.Date;
        time1 = date.AddMonths(-1);
      }
      if (this.cb_欠款预警日期.Text == "3个月")
      {
        DateTime date = DateTime.Now.Date;
        time1 = date.AddMonths(-3);
      }
      if (this.cb_欠款预警日期.Text == "6个月")
      {
        DateTime date = DateTime.Now.Date;
        time1 = date.AddMonths(-6);
      }
      if (this.cb_欠款预警日期.Text == "一年")
      {
        DateTime date = DateTime.Now.Date;
        time1 = date.AddMonths(-12);
      }
      // Only sales dated on or before the cutoff reach the debt query, passed as a fragment that
      // starts with "and".
      string str = " and Piao_Out.日期 <= '" + time1.ToString("yyyy-MM-dd") + "'";
      decimal num = Convert.ToDecimal(this.txt_欠款金额大于.Text);
      DataSet dataSet = new db_Piao_Out().Select_顾客欠款信息(str, num);
      if (dataSet == null)
      {
        this.dgv_顾客欠款.DataSource = null;
        this.txt_顾客欠款_合计.Text = "";
      }
      else
      {
        this.dgv_顾客欠款.DataSource = dataSet.Tables[0];
        // The summary shows the row count, then the sum of the grid's 欠款合计 column formatted to two
        // decimals.
        this.txt_顾客欠款_合计.Text = "：" + dataSet.Tables[0].Rows.Count.ToString() + "个";
        this.txt_顾客欠款_合计.Text = this.txt_顾客欠款_合计.Text + "，金额：" + CommFun.GetSumFrom_Dgv(this.dgv_顾客欠款, "欠款合计", "").ToString("0.00") + "元";
      }
    }

    private void cb_欠款预警日期_SelectedIndexChanged(object sender, EventArgs e)
    {
      this.Query_顾客欠款();
    }

    private void btn_查询_顾客欠款_Click(object sender, EventArgs e)
    {
      this.Query_顾客欠款();
    }

    private void txt_欠款金额大于_KeyDown(object sender, KeyEventArgs e)
    {
      // Enter runs the query only when the amount text parses as a decimal.
      if (e.KeyCode != Keys.Return || !decimal.TryParse(this.txt_欠款金额大于.Text, out decimal _))
        return;
      this.Query_顾客欠款();
    }

    private void txt_顾客上次进货查询_拼音码或条码_KeyDown(object sender, KeyEventArgs e)
    {
      if (e.KeyCode != Keys.Return)
        return;
      this.Query_顾客上次进货时间查询();
    }

    private void btn_查询_顾客上次进货时间查询_Click(object sender, EventArgs e)
    {
      this.Query_顾客上次进货时间查询();
    }

    private void Query_顾客上次进货时间查询()
    {
      // Backslashes and single quotes are doubled before the keyword goes inside quotes, and an
      // empty keyword adds no customer filter. Pinyin code matches anywhere as a substring, while
      // barcode must match exactly.
      string keyword = (this.txt_顾客上次进货查询_拼音码或条码.Text ?? "").Replace("\\", "\\\\").Replace("'", "''");
      string sqlString = keyword == "" ? "" : " and Piao_Out.顾客ID in (select 顾客ID from tb_Customer where 拼音码 like '%" + keyword + "%' or 条码 = '" + keyword + "')";
      DataSet dataSet = new db_Piao_Out().Select_顾客上次进货时间查询(sqlString, Convert.ToInt32(this.txt_多少天内没有进货.Text));
      if (dataSet == null)
      {
        this.dgv_顾客上次进货时间查询.DataSource = null;
        this.txt_合计_顾客上次进货时间查询.Text = "";
      }
      else
      {
        this.dgv_顾客上次进货时间查询.DataSource = dataSet.Tables[0];
        this.txt_合计_顾客上次进货时间查询.Text = "：" + dataSet.Tables[0].Rows.Count.ToString() + "个";
        this.computer_至今未发生交易天数();
      }
    }

    private void dgv_顾客上次进货时间查询_Sorted(object sender, EventArgs e)
    {
      this.computer_至今未发生交易天数();
    }

    private void computer_至今未发生交易天数()
    {
      if (this.dgv_顾客上次进货时间查询.DataSource == null || this.dgv_顾客上次进货时间查询.Rows.Count < 1)
        return;
      for (int index = 0; index < this.dgv_顾客上次进货时间查询.Rows.Count; ++index)
      {
        DateTime time2 = (DateTime) this.dgv_顾客上次进货时间查询.Rows[index].Cells["最后购物时间"].Value;
        DateTime time1 = DateTime.Now;
        // Taking Date on both sides counts calendar days, so a purchase at any hour yesterday
        // gives 1.
        TimeSpan timeSpan = time1.Date - time2.Date;
        this.dgv_顾客上次进货时间查询.Rows[index].Cells["结论out_至今未发生交易天数"].Value = timeSpan.Days;
      }
    }

    private void tabControl_Main_SelectedTabChanged(object sender, TabStripTabChangedEventArgs e)
    {
      // The column is refilled only when the customer tab is selected, the grid has rows, and the
      // first row's days value is not positive, such as 0 or empty.
      if (this.tabControl_Main.SelectedTab != this.tabItem_顾客交易查询 || this.dgv_顾客上次进货时间查询.DataSource == null || this.dgv_顾客上次进货时间查询.Rows.Count < 1 || Convert.ToInt32(this.dgv_顾客上次进货时间查询.Rows[0].Cells["结论out_至今未发生交易天数"].Value) > 0)
        return;
      this.computer_至今未发生交易天数();
    }

    private void txt_多少天内没有进货_KeyDown(object sender, KeyEventArgs e)
    {
      if (e.KeyCode != Keys.Return)
        return;
      this.btn_查询_顾客上次进货时间查询.PerformClick();
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && this.components != null)
        this.components.Dispose();
      base.Dispose(disposing);
    }
  }
}
