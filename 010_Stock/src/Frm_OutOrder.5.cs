/*
 * Rebuilds the list of approved outbound orders from the current filters. It hides the action
 * buttons, clears the list and its groups, and builds a SQL WHERE fragment from the date range,
 * the customer, the salesperson and the ticket number. That fragment is passed to
 * db_Piao_Out_Order.SelectPiaoInfoByCond. Each returned row becomes a five-column item keyed by
 * 订单票ID and is placed in a group labelled with its date and a 1-10, 11-20 or 21-to-month-end
 * period. Afterwards the detail list is either refreshed through refresh_List出库单 for the selected
 * item or cleared.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Common;
using Parameters;
namespace Stock
{
    public partial class Frm_OutOrder : Frame.FrmBaseFrame
    {
        private System.Windows.Forms.ListView lstv_已审核;
        private DevComponents.DotNetBar.ButtonX btn_查看已审核;
        private System.Windows.Forms.ListView lstv_出库单_审核订单;
        private DevComponents.DotNetBar.ButtonX btn_打开入库单;
        private DevComponents.DotNetBar.ButtonX btn_删除已审核;
        private DevComponents.DotNetBar.ButtonX btn_新入库票;
        private Frame.MyControls.LableLine txt_顾客;
        private DevComponents.DotNetBar.ButtonX btn_完成;
        private DevComponents.DotNetBar.ButtonX btn_删除草稿销售单;
        private DevComponents.DotNetBar.ButtonX btn_业务员;
        private DevComponents.DotNetBar.ButtonX btn_反审核;
        private Common.DateInterval dtp_已审核;
        private DevComponents.DotNetBar.Controls.TextBoxX txt_票号;
        #region 窗体初始化及属性设置
        /// <summary>
        /// 刷新已审核的出库单
        /// </summary>
        private void refresh_List已审核()
        {
            // Hides the seven action buttons before the rebuild; this method never makes any of
            // them visible again.
            this.btn_完成.Visible = false;
            btn_查看已审核.Visible = false;
            this.btn_删除已审核.Visible = false;
            this.btn_新入库票.Visible = false;
            btn_打开入库单.Visible = false;
            btn_删除草稿销售单.Visible = false;
            btn_反审核.Visible = false;
            lstv_已审核.Items.Clear();
            lstv_已审核.Groups.Clear();

            // strCondition is still empty when it goes into pDate[0], so the concatenated fragment
            // starts with the 状态 test and needs no leading AND.
            string strCondition = "";
            string[] pDate = new string[3];
            pDate[0] = strCondition;
            pDate[1] = "状态='已审核' ";
            // The upper bound is exclusive and one day past the chosen end date, so records
            // entered at any time on the end date itself still match.
            pDate[2] = " AND 录入日期>='" + this.dtp_已审核._strBeginDate + "' AND 录入日期<'" + this.dtp_已审核._EndDate.AddDays(1).ToString("yyyy-MM-dd") + "'";
            strCondition = string.Concat(pDate);
            if (txt_顾客.Tag != null)
            {
                // This assumes Tag on the customer box holds an o_Customer. On the salesperson
                // button it must hold an o_Employee.
                strCondition += " AND 顾客ID=" + ((Parameters.o_Customer)this.txt_顾客.Tag).顾客ID;
            }
            if (this.btn_业务员.Tag != null)
            {
                // Doubling single quotes keeps a name such as O'Neil from ending the SQL string
                // literal early.
                strCondition += " AND 经办人='" + ((Parameters.o_Employee)this.btn_业务员.Tag).姓名.Replace("'", "''") + "' ";
            }
            if (txt_票号.Text != "")
            {
                // This is a substring match, because the typed ticket number is wrapped in %
                // wildcards on both sides.
                strCondition += " AND 票号 LIKE '%'+'" + this.txt_票号.Text.Replace("'", "''") + "' + '%'";
            }

            // SelectPiaoInfoByCond appends its own ORDER BY after every filter.
            System.Data.DataSet o列表 = new Parameters.db_Piao_Out_Order().SelectPiaoInfoByCond(strCondition);
            // A null result or an empty first table is handled like no matches: only the detail
            // list is cleared.
            if (o列表 != null && o列表.Tables[0].Rows.Count != 0)
            {
                System.Collections.IEnumerator enu = o列表.Tables[0].Rows.GetEnumerator();
                string recordDate = "";
                // iPeriod holds the start day (1, 11 or 21) of the current group's period.
                int iPeriod = 0;
                // iGroup indexes the most recently added group; it starts at -1 so the first
                // Groups.Add makes it 0.
                int iGroup = -1;
                System.Data.DataRow row;
                try
                {
                    while (enu.MoveNext())
                    {
                        row = (System.Data.DataRow)enu.Current;
                        string[] strItems = new string[5];
                        strItems[0] =
                            ((row["顾客名称"].ToString() == "") ?
                          "散客" : row["顾客名称"].ToString());
                        strItems[1] = "";
                        strItems[2] = "票号:" + row["票号"].ToString();
                        strItems[3] = "业务员:" + row["经办人"].ToString();
                        strItems[4] = "¥" + row["订单金额"].ToString();

                        ListViewItem item = new ListViewItem(strItems);
                        item.Tag = row["订单票ID"];
                        item.Name = row["订单票ID"].ToString();
                        item.ImageIndex = 1;
                        System.DateTime aDate = (System.DateTime)row["录入日期"];
                        // A new group is opened each time the row's date string differs from the
                        // previous row's, so rows are grouped by calendar day in the order the
                        // query returns them.
                        if (recordDate != aDate.ToString("yyyy-MM-dd"))
                        {
                            recordDate = aDate.Date.ToString("yyyy-MM-dd");
                            int iDay = aDate.Date.Day;
                            // For example, a row dated the 25th of a 30-day month gets the label
                            // "<date> 21-30日" and sets iPeriod to 21.
                            if (iDay > 20)
                            {
                                lstv_已审核.Groups.Add(recordDate, recordDate + " 21-" +
                                    System.DateTime.DaysInMonth(aDate.Year, aDate.Month) + "日");
                                iPeriod = 21;
                            }
                            else if (iDay > 10)
                            {
                                lstv_已审核.Groups.Add(recordDate, recordDate + " 11-20日");
                                iPeriod = 11;
                            }
                            else
                            {
                                lstv_已审核.Groups.Add(recordDate, recordDate + " 1-10日");
                                iPeriod = 1;
                            }
                            iGroup++;
                        }
                        else
                        {
                            // For a row with the same date as the previous row, a new group is
                            // added only when its day falls into an earlier period than iPeriod.
                            int iDay = aDate.Date.Day;
                            if (iPeriod == 21 && iDay < 21)
                            {
                                if (iDay >= 11)
                                {
                                    lstv_已审核.Groups.Add(recordDate, recordDate + " 11-20日");
                                    iPeriod = 11;
                                }
                                else
                                {
                                    lstv_已审核.Groups.Add(recordDate, recordDate + " 1-10日");
                                    iPeriod = 1;
                                }
                                iGroup++;
                            }
                            else if (iPeriod == 11 && iDay < 11)
                            {
                                lstv_已审核.Groups.Add(recordDate, recordDate + " 1-10日");
                                iPeriod = 1;
                                iGroup++;
                            }
                        }
                        // The item always joins the group added last, which is why iGroup must
                        // stay in step with every Groups.Add call.
                        item.Group = lstv_已审核.Groups[iGroup];
                        lstv_已审核.Items.Add(item);
                    }
                }
                finally
                {
                    // The enumerator is disposed only if it implements IDisposable, and the
                    // finally block runs even when a cast above throws.
                    System.IDisposable disposable = enu as System.IDisposable;
                    if (disposable != null) disposable.Dispose();
                }
                // The detail list is reloaded for the first selected item's 订单票ID, converted to an
                // int; without a selection it is emptied.
                if (lstv_已审核.Items.Count >= 1 && lstv_已审核.SelectedItems.Count >= 1)
                {
                    refresh_List出库单(Convert.ToInt32(lstv_已审核.SelectedItems[0].Tag), this.lstv_出库单_审核订单);
                }
                else
                {
                    lstv_出库单_审核订单.Items.Clear();
                }
            }
            else
            {
                lstv_出库单_审核订单.Items.Clear();
            }
        }
        #endregion
    }
}
