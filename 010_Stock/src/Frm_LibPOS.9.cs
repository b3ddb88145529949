/*
 * Static helpers that take their arguments as object, cast each one to its concrete type, and then
 * read one member, write one member, or call one method. The types involved are the sale-out bill
 * (o_Piao_Out), WinForms controls and fonts, DataGridView parts, the select-goods window, stock
 * and employee records, and the receivable/sales helpers aliased as KC and XS. A wrong runtime
 * type fails at the cast with InvalidCastException. A null target fails on the member access that
 * follows.
 */
using System;
using System.Drawing;
using System.Data;

using System.Windows.Forms;

using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

using Parameters;
using RightManage;
using Common;
using Frame;

using KC = Parameters.XiaoShou.销售出库;
using XS = Parameters.db_YingSF_rec;

namespace Stock
{
    public partial class Frm_LibPOS : FrmBaseFrame
    {
        /// <summary>
        /// Casting the value with (string) lets a null through unchanged, but a boxed non-string
        /// value throws. The other setters whose value parameter is typed object behave the same
        /// way.
        /// </summary>
        internal static void SetPiaoRemark(object piao, object value)
        {
            ((o_Piao_Out)piao).备注 = (string)value;
        }

        internal static void SetPiaoSalesman(object piao, object value)
        {
            ((o_Piao_Out)piao).业务员 = (string)value;
        }

        /// <summary>
        /// Returns the current operator name held in global_Set. It is read each time this is
        /// called, so a later change to that setting is picked up.
        /// </summary>
        internal static object GetNowOperatorName()
        {
            return global_Set.sNowOperatorName;
        }

        internal static void SetPiaoOperator(object piao, object value)
        {
            ((o_Piao_Out)piao).操作员 = (string)value;
        }

        /// <summary>
        /// The value is typed int, so no unboxing is needed and any integer is stored as given.
        /// </summary>
        internal static void SetPiaoCustomerId(object piao, int value)
        {
            ((o_Piao_Out)piao).顾客ID = value;
        }

        internal static void SetPiaoTime(object piao, DateTime value)
        {
            ((o_Piao_Out)piao).时间 = value;
        }

        internal static void SetPiaoVarietyCount(object piao, int value)
        {
            ((o_Piao_Out)piao).品种数 = value;
        }

        internal static void SetPiaoSaleAmount(object piao, decimal value)
        {
            ((o_Piao_Out)piao).销售金额 = value;
        }

        internal static void SetPiaoCostAmount(object piao, decimal value)
        {
            ((o_Piao_Out)piao).成本金额 = value;
        }

        internal static void SetPiaoSaleMode(object piao, object value)
        {
            ((o_Piao_Out)piao).销售方式 = (string)value;
        }

        internal static void SetPiaoProfit(object piao, decimal value)
        {
            ((o_Piao_Out)piao).利润 = value;
        }

        internal static void SetPiaoState(object piao, object value)
        {
            ((o_Piao_Out)piao).票状态 = (string)value;
        }

        internal static void SetPiaoForcedStoreId(object piao, int value)
        {
            ((o_Piao_Out)piao).强制仓库ID = value;
        }

        internal static void SetPiaoStoreId(object piao, int value)
        {
            ((o_Piao_Out)piao).仓库ID = value;
        }

        /// <summary>
        /// Control.Scale multiplies the control's location and size, and those of its children, by
        /// the factor. For example, (1.5, 1.5) turns a 100-pixel-wide control into one 150 pixels
        /// wide.
        /// </summary>
        internal static void ScaleControl(object control, SizeF factor)
        {
            ((Control)control).Scale(factor);
        }

        internal static object GetControlFont(object control)
        {
            return ((Control)control).Font;
        }

        internal static object GetFontName(object font)
        {
            return ((Font)font).Name;
        }

        internal static float GetFontSize(object font)
        {
            return ((Font)font).Size;
        }

        internal static int GetColumnHeadersHeight(object grid)
        {
            return ((DataGridView)grid).ColumnHeadersHeight;
        }

        internal static int GetRowHeight(object row)
        {
            return ((DataGridViewRow)row).Height;
        }

        /// <summary>
        /// RowIndex is -1 when the event comes from a column header cell, so callers that index
        /// rows with it must check for that first.
        /// </summary>
        internal static int GetCellRowIndex(object args)
        {
            return ((DataGridViewCellEventArgs)args).RowIndex;
        }

        /// <summary>
        /// ColumnIndex is -1 when the event comes from a row header cell.
        /// </summary>
        internal static int GetCellColumnIndex(object args)
        {
            return ((DataGridViewCellEventArgs)args).ColumnIndex;
        }

        internal static object GetColumnName(object column)
        {
            return ((DataGridViewColumn)column).Name;
        }

        /// <summary>
        /// int.Parse turns "42" into 42. It throws on null, on non-numeric text such as "4a", and
        /// on values outside the Int32 range.
        /// </summary>
        internal static int ParseInt(object text)
        {
            return int.Parse((string)text);
        }

        /// <summary>
        /// Delegates to the XS instance passed in, which decides whether the bill with this id is
        /// is_移动支付销售票.
        /// </summary>
        internal static bool IsMobilePaySaleBill(object rec, int billId)
        {
            return ((XS)rec).is_移动支付销售票(billId);
        }

        internal static int GetPiaoTeamId(object piao)
        {
            return ((o_Piao_Out)piao).班组ID;
        }

        /// <summary>
        /// Passes the bill number straight to KC.Auditing_Trans_销售反审核 and returns its result
        /// without inspecting it.
        /// </summary>
        internal static object AuditingTransSaleReverse(object billNo)
        {
            return KC.Auditing_Trans_销售反审核((string)billNo);
        }

        internal static void SelectControl(object control)
        {
            ((Control)control).Select();
        }

        internal static object GetSelectGoodsWindow()
        {
            return CommonBiz.GetWindows_SelectGoods();
        }

        /// <summary>
        /// The value is cast explicitly to Common.enum_选择商品类型 before it is handed to set_窗口功能类型.
        /// </summary>
        internal static void SetSelectGoodsFunctionType(object window, enum_选择商品类型 value)
        {
            ((FrmD_SelectGoodsX)window).set_窗口功能类型((Common.enum_选择商品类型)value);
        }

        internal static void SetSelectGoodsCustomerId(object window, int value)
        {
            ((FrmD_SelectGoodsX)window).set_顾客ID((int)value);
        }

        internal static void SetSelectGoodsStoreId(object window, int value)
        {
            ((FrmD_SelectGoodsX)window).set_仓库ID((int)value);
        }

        internal static int GetNowLibStockId(object nowLib)
        {
            return ((o_NowLib)nowLib).库存ID;
        }

        internal static object GetEmployeeName(object employee)
        {
            return ((o_Employee)employee).姓名;
        }
    }
}
