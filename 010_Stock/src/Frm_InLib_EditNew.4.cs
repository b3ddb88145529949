/*
 * Static helpers for the partial form class that take loosely typed object arguments, cast them to
 * their concrete types, and read or write one member or forward one call. They set fields on an
 * o_Piao_In record, read o_Goods and o_NowLib values, wrap DataGridView, mouse, drop-down and
 * string operations, query goods types, print a grid and open a goods-selection window. No helper
 * keeps state between calls. NoInlining keeps each helper as its own call.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Frame;
using Parameters;
using Common;

namespace Stock
{
    public partial class Frm_InLib_EditNew : FrmBaseSizeFrame
    {
        /// <summary>
        /// Each setter casts to o_Piao_In, so an argument of another type throws
        /// InvalidCastException, and a null record throws NullReferenceException when the member is
        /// assigned.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPiaoInTime(object piao, DateTime value)
        {
            ((o_Piao_In)piao).时间 = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPiaoInVarietyCount(object piao, int value)
        {
            ((o_Piao_In)piao).品种数 = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPiaoInAmount(object piao, decimal value)
        {
            ((o_Piao_In)piao).入库金额 = value;
        }

        /// <summary>
        /// The value is cast to string, so a null value is stored as null, but a non-string throws
        /// InvalidCastException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPiaoInMode(object piao, object value)
        {
            ((o_Piao_In)piao).入库方式 = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPiaoInBillNo(object piao, object value)
        {
            ((o_Piao_In)piao).单据号 = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPiaoInNewGoodsFlag(object piao, int value)
        {
            ((o_Piao_In)piao).新商品标志 = value;
        }

        /// <summary>
        /// The result of biz_GoodsType.QueryAll is returned as object, so callers must cast it back
        /// before using it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object QueryAllGoodsTypes()
        {
            return biz_GoodsType.QueryAll();
        }

        /// <summary>
        /// The x and y offsets are relative to the given control, not to the screen.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ShowDropDown(object dropDown, object control, int x, int y)
        {
            ((ToolStripDropDown)dropDown).Show((Control)control, x, y);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static MouseButtons GetMouseButton(object args)
        {
            return ((MouseEventArgs)args).Button;
        }

        /// <summary>
        /// Rows and columns both derive from DataGridViewBand, so this accepts either one.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDefaultCellStyle(object band)
        {
            return ((DataGridViewBand)band).DefaultCellStyle;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCellStyleFormat(object style)
        {
            return ((DataGridViewCellStyle)style).Format;
        }

        /// <summary>
        /// FormattedValue is the edited text before it is committed. A caller can check it here and
        /// cancel the edit before the cell value changes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetValidatingFormattedValue(object args)
        {
            return ((DataGridViewCellValidatingEventArgs)args).FormattedValue;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetValidatingColumnIndex(object args)
        {
            return ((DataGridViewCellValidatingEventArgs)args).ColumnIndex;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsBandReadOnly(object band)
        {
            return ((DataGridViewBand)band).ReadOnly;
        }

        /// <summary>
        /// A null text throws NullReferenceException after the cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetStringLength(object text)
        {
            return ((string)text).Length;
        }

        /// <summary>
        /// startIndex must be from 0 to the text length. For example, "12" with index 1 and value
        /// "0" gives "102", and index 3 throws ArgumentOutOfRangeException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object InsertString(object text, int startIndex, object value)
        {
            return ((string)text).Insert(startIndex, (string)value);
        }

        /// <summary>
        /// Parsing follows the current culture. Non-numeric text throws FormatException, null
        /// throws ArgumentNullException, and out-of-range text throws OverflowException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static decimal ParseDecimal(object text)
        {
            return decimal.Parse((string)text);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PrintPriceLabels(object grid, bool flag)
        {
            // The grid's contents are copied into a DataTable through CommFun.Get_DataTable before
            // the print form is filled.
            Common.Frm_PrintBase frm_Print = new Common.Frm_PrintBase("价签", "", Common.printType.其他);
            frm_Print.fill_From_DataTable(Frame.CommFun.Get_DataTable((DataGridView)grid));
            // ShowDialog is modal, so this method returns only after the print window closes.
            frm_Print.ShowDialog();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSelectGoodsWindow()
        {
            // The window comes back as object. SetSelectGoodsType expects it to be an
            // FrmD_SelectGoodsX.
            return Common.CommonBiz.GetWindows_SelectGoods();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSelectGoodsType(object window, enum_选择商品类型 type)
        {
            ((FrmD_SelectGoodsX)window).set_窗口功能类型(type);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetGoodsCategoryNo(object goods)
        {
            return ((o_Goods)goods).分类编号;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetGoodsSubUnit(object goods)
        {
            return ((o_Goods)goods).副单位;
        }

        /// <summary>
        /// The o_NowLib getters cast in the same way as the o_Goods ones. Decimal and DateTime
        /// values are returned directly, while other members come back as object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static decimal GetNowLibPurchasePrice(object nowLib)
        {
            return ((o_NowLib)nowLib).进价;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetNowLibBatchNo(object nowLib)
        {
            return ((o_NowLib)nowLib).批号;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetGoodsBrand(object goods)
        {
            return ((o_Goods)goods).品牌;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DateTime GetNowLibExpiry(object nowLib)
        {
            return ((o_NowLib)nowLib).有效期;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static decimal GetGoodsWarnLowerLimit(object goods)
        {
            return ((o_Goods)goods).预警下限;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static decimal GetGoodsReferencePrice(object goods)
        {
            return ((o_Goods)goods).参考售价;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static decimal GetGoodsReferencePrice2(object goods)
        {
            return ((o_Goods)goods).参考价2;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static decimal GetGoodsReferencePrice3(object goods)
        {
            return ((o_Goods)goods).参考价3;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static decimal GetGoodsMinPrice(object goods)
        {
            return ((o_Goods)goods).最低限价;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetGoodsMerchantCode(object goods)
        {
            return ((o_Goods)goods).商家编码;
        }
    }
}
