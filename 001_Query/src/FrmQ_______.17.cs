/*
 * Gathers one-line static pass-throughs, each forwarding its arguments to a single call on a grid
 * cell, exception, form, message box, data object or helper class and returning that result
 * unchanged. They keep no state and need no call order; none checks its arguments, so a null cell,
 * exception or form fails at the forwarded access.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;

using Common;
using Frame;
using Parameters;

namespace Query
{
    public partial class FrmQ_销售订单查询 : Frame.FrmBaseFrame
    {
        internal static object GetCellValue(DataGridViewCell cell)
        {
            // Value can be null for an empty cell, so callers must handle that.
            return cell.Value;
        }

        internal static object SelectZhangInfoByPiaoID(db_Zhang_Out_Order db, string piaoId)
        {
            return db.SelectZhangInfoByPiaoID(piaoId);
        }

        internal static string GetExceptionMessage(Exception ex)
        {
            return ex.Message;
        }

        internal static DialogResult ShowMessage(string text)
        {
            return MessageBox.Show(text);
        }

        internal static object SelectPiaoZhangByCond(db_Piao_Out_Order db, string cond, int type)
        {
            return db.selectPiaoZhangByCond(cond, type);
        }

        internal static string ConcatAll(object[] parts)
        {
            // Null elements become empty text, so {"a", null, 5} gives "a5"; a null array itself
            // throws.
            return string.Concat(parts);
        }

        internal static DialogResult ShowFormDialog(Form form)
        {
            // Blocks until the form closes, then returns the result it closed with.
            return form.ShowDialog();
        }

        internal static object GetCustomerName(o_Customer customer)
        {
            return customer.顾客名称;
        }

        internal static object FilterSpecialChars(string text)
        {
            return CommonBiz.To_过滤特殊字符(text);
        }

        internal static string ConcatPair(object first, object second)
        {
            return string.Concat(first, second);
        }

        internal static object QueryOrdersByCond(string cond)
        {
            return biz_Piao_Out_Order.Query_oByCond(cond);
        }

        internal static DialogResult ShowMessageBox(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(text, caption, buttons, icon);
        }

        internal static void PrintSalesOrder(int orderId)
        {
            // Any result from the print call is discarded.
            ToPrint.print_销售订单打印(orderId);
        }
    }
}
