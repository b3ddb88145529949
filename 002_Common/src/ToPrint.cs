// The print helpers Finance, Query and Stock call as Common.ToPrint (nothing defined it): each puts the rows of one
// record, slip or slip list into a Frm_PrintBase (template Report\<name>.grf beside the program) and shows it, as the
// documents' own print buttons do. Slip lists come as comma-separated IDs; each ID is read as a number.
using System;
using System.Data;
using Parameters;

namespace Common
{
    public static class ToPrint
    {
        /// <summary>The payment/receipt slip of one YingSF record.</summary>
        public static void print_收付款(o_YingSF_rec rec, printType type)
        {
            if (rec == null)
                return;
            Frm_PrintBase frm = new Frm_PrintBase("收付款单", "", type);
            Fill(frm, new db_YingSF_rec().SelectByID(rec.付款记录ID.ToString()));
            frm.set_控件赋值("单据号", rec.单据号);
            frm.ShowDialog();
        }

        /// <summary>One income/expense record.</summary>
        public static void print_收入支出打印(string 费用记录ID)
        {
            Frm_PrintBase frm = new Frm_PrintBase("收入支出单", "", printType.其他);
            Fill(frm, new db_FinanceRecord().SelectByID(ToID(费用记录ID).ToString()));
            frm.ShowDialog();
        }

        /// <summary>The lines of the listed purchase slips (入库票IDs).</summary>
        public static void print_采购清单打印(string 入库票IDs)
        {
            Frm_PrintBase frm = new Frm_PrintBase("采购清单", "", printType.其他);
            frm.fill_From_DataTable(Merge(入库票IDs, id => new db_Piao_In().selectPiaoZhangByCond(" where 入库票ID=" + id)));
            frm.ShowDialog();
        }

        /// <summary>The lines of the listed sales slips (销售票IDs).</summary>
        public static void print_销售清单打印(string 销售票IDs)
        {
            Frm_PrintBase frm = new Frm_PrintBase("销售清单", "", printType.其他);
            frm.fill_From_DataTable(Merge(销售票IDs, id => new db_Piao_Out().Select_重复打印(" and Piao_Out.ID=" + id)));
            frm.ShowDialog();
        }

        /// <summary>The lines of one sales order, each with its order's number, dates and customer.</summary>
        public static void print_销售订单打印(int 订单票ID)
        {
            Frm_PrintBase frm = new Frm_PrintBase("销售订单", "", printType.其他);
            Fill(frm, new db_Piao_Out_Order().selectPiaoZhangByCond("订单票ID=" + 订单票ID));
            frm.ShowDialog();
        }

        /// <summary>One sales slip; 类型 "销售退货" prints it as a return slip.</summary>
        public static void print_销售单(int 销售票ID, string 类型)
        {
            Frm_PrintBase frm = new Frm_PrintBase(类型 == "销售退货" ? "销售退货单" : "销售单", "", printType.其他);
            Fill(frm, new db_Piao_Out().Select_重复打印(" and Piao_Out.ID=" + 销售票ID));
            frm.ShowDialog();
        }

        private static void Fill(Frm_PrintBase frm, DataSet ds)
        {
            if (ds != null && ds.Tables.Count > 0)
                frm.fill_From_DataTable(ds.Tables[0]);
        }

        private static int ToID(string s)
        {
            int id;
            int.TryParse((s ?? "").Trim(), out id);
            return id;
        }

        /// <summary>The rows of every listed ID, one table.</summary>
        internal static DataTable Merge(string ids, Func<int, DataSet> select)
        {
            DataTable all = null;
            foreach (string s in (ids ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                DataSet ds = select(ToID(s));
                if (ds == null || ds.Tables.Count == 0)
                    continue;
                if (all == null)
                    all = ds.Tables[0].Clone();
                all.Merge(ds.Tables[0]);
            }
            return all;
        }
    }
}
