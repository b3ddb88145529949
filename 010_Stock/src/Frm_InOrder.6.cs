/*
 * Fills two ticket lists on the in-order form: audited tickets, grouped by date, and completed
 * tickets. Each refresh disables its action buttons and clears its list. It then builds an SQL
 * condition fragment from a date range and the warehouse limit, and for audited tickets also from
 * the supplier and ticket number. It loads the matching orders through
 * db_Piao_In_Order.SelectByCond and os_Piao_In_Order.Mapping and adds one item per order, with the
 * order object in Tag and the supplier name in the first column. After the audited list is
 * rebuilt, its detail list is reloaded through refresh_List入库单 or cleared.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Parameters;
using Frame;
using Common;
using Stock;

namespace Stock
{
    public partial class Frm_InOrder : FrmBaseFrame
    {
        private ListView lstv_已审核;

        private DevComponents.DotNetBar.ButtonX btn_查看已审核;
        private ListView lstv_入库单_审核订单;
        private DevComponents.DotNetBar.ButtonX btn_打开入库单;
        private ListView lstv_已完成;
        private DevComponents.DotNetBar.ButtonX btn_打开已完成;
        private DevComponents.DotNetBar.ButtonX btn_查看入库单;
        private DevComponents.DotNetBar.ButtonX btn_删除已审核;
        private DevComponents.DotNetBar.ButtonX btn_新入库票;
        /// <summary>
        /// Date range used by the completed list; dtp_已审核 below is the range used by the audited
        /// list.
        /// </summary>
        private DateInterval dtp_日期;
        private Frame.MyControls.LableLine txt_供应商;
        private DevComponents.DotNetBar.ButtonX btn_完成;
        private DevComponents.DotNetBar.ButtonX btn_反完成;
        private DevComponents.DotNetBar.ButtonX btn_删除草稿入库单;
        private DevComponents.DotNetBar.ButtonX btn_反审核;
        private DevComponents.DotNetBar.Controls.TextBoxX txt_票号;
        private DateInterval dtp_已审核;

        private void refresh_List已审核()
        {
            // These buttons act on the selected ticket, and the list is about to be rebuilt, so
            // they start disabled.
            this.btn_完成.Enabled = false;
            this.btn_查看已审核.Enabled = false;
            this.btn_删除已审核.Enabled = false;
            this.btn_新入库票.Enabled = false;
            this.btn_打开入库单.Enabled = false;
            this.btn_删除草稿入库单.Enabled = false;
            this.btn_反审核.Enabled = false;
            this.lstv_已审核.Items.Clear();
            this.lstv_已审核.Groups.Clear();

            // The fragment starts empty, so every condition is appended with a leading " and ".
            string where = "";
            string[] args = new string[6];
            args[0] = where;
            args[1] = " and 日期>='";
            args[2] = this.dtp_已审核._strBeginDate;
            args[3] = "' and 日期<='";
            args[4] = this.dtp_已审核._strEndDate;
            // The time is appended to the end date so that tickets from any time on the last day
            // still fall inside the range.
            args[5] = " 23:59:59' ";
            where = string.Concat(args);

            // The supplier filter applies only when an o_Supplier has been stored in the Tag of
            // txt_供应商.
            if (this.txt_供应商.Tag != null)
                where = where + " and 供应商=" + Convert.ToString(((o_Supplier)this.txt_供应商.Tag).供应商ID);
            if (Convert.ToString(this.txt_票号.Text) != "")
            {
                // Single quotes are doubled so that a quote in the typed text stays inside the SQL
                // string literal. The same text is matched against both the ticket number and the
                // barcode.
                string 票号 = this.txt_票号.Text.Replace("'", "''");
                string[] args_1 = new string[6];
                args_1[0] = where;
                args_1[1] = " and (票号='";
                args_1[2] = 票号;
                args_1[3] = "' or 条码='";
                args_1[4] = 票号;
                args_1[5] = "')";
                where = string.Concat(args_1);
            }
            // A LimitLibID of 0 means no warehouse restriction.
            if (global_Set.LimitLibID != 0)
                where = where + " and 仓库=" + global_Set.LimitLibID.ToString();
            where = " and 状态='已审核'" + where + " order by 日期";

            Parameters.os_Piao_In_Order os_1 = new Parameters.os_Piao_In_Order();
            // No rows found: the detail list is cleared as well, so it does not keep
            // showing the lines of a ticket that is no longer listed.
            if (!os_1.Mapping(new Parameters.db_Piao_In_Order().SelectByCond(where)))
            {
                this.lstv_入库单_审核订单.Items.Clear();
                return;
            }
            // All suppliers are loaded once. Each order then filters this table by 序号 to find its
            // supplier name, and an unmatched ID leaves the name empty.
            DataSet ds1 = (DataSet)new Parameters.db_Supplier().SelectAll();
            string 当前日期 = "";
            int 旬起始日 = 0;
            int groupIndex = -1;
            for (int i = 0; i < os_1.objs.Length; i++)
            {
                Parameters.o_Piao_In_Order o = (Parameters.o_Piao_In_Order)os_1.objs[i];
                string str1 = "";
                if (ds1 != null)
                {
                    DataView dv = new DataView(ds1.Tables[0]);
                    dv.RowFilter = "序号=" + Convert.ToString(o.供应商ID);
                    if (dv.Count > 0)
                        str1 = dv[0]["名称"].ToString();
                }

                ListViewItem lvi = new System.Windows.Forms.ListViewItem(
                    new string[]{
                        str1,
                        "",
                        "票据:" + o.票号,
                        "审核人:" + o.操作员,
                        "条码张数:" + Convert.ToString(o.品种数) + "条码金额:" + o.订单金额.ToString("F2")
                    });
                lvi.Tag = os_1.objs[i];
                lvi.ImageKey = "审核";

                // Each new entry date opens a new group. Because 当前日期 starts empty, the first
                // order always creates a group, so groupIndex is at least 0 when it is used.
                string 日期 = o.录入日期.Date.ToString("yyyy-MM-dd");
                int day = o.录入日期.Date.Day;
                if (当前日期 != 日期)
                {
                    当前日期 = 日期;
                    if (day > 20)
                    {
                        // The end of the last ten-day period is the last day of the month. Going
                        // to the first of the month, adding one month and subtracting one day
                        // gives, for example, the 25th of a 31-day month a label ending in "至
                        // 31日".
                        this.lstv_已审核.Groups.Add("G" + 当前日期, 当前日期 + " 至 " + o.录入日期.Date.AddDays(1 - o.录入日期.Day).AddMonths(1).AddDays(-1).Day.ToString() + "日");
                        旬起始日 = 21;
                    }
                    else if (day > 10)
                    {
                        this.lstv_已审核.Groups.Add("G" + 当前日期, 当前日期 + " 至 20日");
                        旬起始日 = 11;
                    }
                    else
                    {
                        this.lstv_已审核.Groups.Add("G" + 当前日期, 当前日期 + " 至 10日");
                        旬起始日 = 1;
                    }
                    groupIndex++;
                }
                else if (旬起始日 == 21 && day < 21 && day >= 11)
                {
                    this.lstv_已审核.Groups.Add("G" + 当前日期, 当前日期 + " 至 20日");
                    旬起始日 = 11;
                    groupIndex++;
                }
                else if ((旬起始日 == 21 || 旬起始日 == 11) && day < 11)
                {
                    this.lstv_已审核.Groups.Add("G" + 当前日期, 当前日期 + " 至 10日");
                    旬起始日 = 1;
                    groupIndex++;
                }

                // groupIndex always points at the most recently added group, which is the group
                // for this order's date.
                lvi.Group = this.lstv_已审核.Groups[groupIndex];
                this.lstv_已审核.Items.Add(lvi);
            }

            // If a ticket is still selected, its 订单票ID reloads the detail list. Otherwise the
            // detail list is cleared.
            if (this.lstv_已审核.Items.Count >= 1 && this.lstv_已审核.SelectedItems.Count >= 1)
            {
                Parameters.o_Piao_In_Order selected = (Parameters.o_Piao_In_Order)this.lstv_已审核.SelectedItems[0].Tag;
                refresh_List入库单(selected.订单票ID, this.lstv_入库单_审核订单);
                return;
            }
            this.lstv_入库单_审核订单.Items.Clear();
        }

        private void refresh_List已完成()
        {
            this.btn_反完成.Enabled = false;
            this.btn_打开已完成.Enabled = false;
            this.btn_查看入库单.Enabled = false;
            this.lstv_已完成.Items.Clear();

            string where = "";
            string[] args = new string[6];
            args[0] = where;
            args[1] = " and 日期>='";
            args[2] = this.dtp_日期._strBeginDate;
            args[3] = "' and 日期<='";
            args[4] = this.dtp_日期._strEndDate;
            args[5] = " 23:59:59' ";
            where = string.Concat(args);

            if (global_Set.LimitLibID != 0)
                where = where + " and 仓库=" + global_Set.LimitLibID.ToString();
            where = " and 状态='完成'" + where + " order by 日期 desc";

            Parameters.os_Piao_In_Order os_1 = new Parameters.os_Piao_In_Order();
            // When no completed rows are found, the method returns with the list already empty,
            // and no detail list is touched.
            if (!os_1.Mapping(new Parameters.db_Piao_In_Order().SelectByCond(where)))
                return;
            for (int i = 0; i < os_1.objs.Length; i++)
            {
                string str1 = "";
                Parameters.o_Piao_In_Order o_1 = (Parameters.o_Piao_In_Order)os_1.objs[i];
                int 供应商 = o_1.供应商ID;
                // Unlike the audited list, the supplier is looked up once per order. A null result
                // gives an empty name.
                Parameters.o_Supplier o = (Parameters.o_Supplier)Parameters.biz_Supplier.Query_oByID(供应商.ToString());
                if (o == null)
                    str1 = "";
                else
                    str1 = o.名称;
                ListViewItem lvi = new ListViewItem(
                    new string[] {
                        str1,
                        "",
                        "票据:" + o_1.票号,
                        "完成人:" + o_1.操作员,
                        "条码张数:" + Convert.ToString(o_1.品种数) + "条码金额:" + o_1.订单金额.ToString("F2")
                    });

                lvi.Tag = os_1.objs[i];
                lvi.ImageKey = "完成";
                // Every item goes into the list view's first group, so lstv_已完成 must already have
                // at least one group defined.
                lvi.Group = this.lstv_已完成.Groups[0];
                this.lstv_已完成.Items.Add(lvi);
            }
        }
    }
}
