/*
 * Static helpers that take untyped object arguments, cast them to a fixed entity, list or string
 * type, and then read or set one field, forward the value to a query method, or remove a list
 * entry. Because the casts are direct, an argument of another type throws InvalidCastException
 * instead of returning a default.
 */
using System;
using System.Collections;
using Parameters;

namespace Stock
{
    public partial class Frm_OutLib_Edit : Frame.FrmBaseSizeFrame
    {
        /// <summary>
        /// The value must be a string; DateTime.Parse then reads it using the current culture and
        /// throws FormatException if the text is not a date.
        /// </summary>
        internal static DateTime ParseDate(object value) =>
            DateTime.Parse((string)value);

        /// <summary>
        /// Writes into the passed object itself, so whoever holds the same reference sees the new
        /// 有效期.
        /// </summary>
        internal static void SetExpiryDate(object item, DateTime value)
        {
            ((o_Zhang_Out) item).有效期 = value;
        }

        internal static int GetSerialGoodsId(object item) =>
            ((o_NowLib_serial) item).商品ID;

        internal static object GetGoodsPinyin(object item) =>
            ((o_Goods) item).拼音码;

        internal static object GetGoodsMerchantCode(object item) =>
            ((o_Goods) item).商家编码;

        internal static object GetGoodsName(object item) =>
            ((o_Goods) item).品名;

        internal static object GetGoodsSpec(object item) =>
            ((o_Goods) item).规格;

        internal static object GetGoodsUnit(object item) =>
            ((o_Goods) item).单位;

        internal static object GetGoodsSubUnit(object item) =>
            ((o_Goods) item).副单位;

        internal static object GetGoodsBrand(object item) =>
            ((o_Goods) item).品牌;

        internal static object GetGoodsRemark(object item) =>
            ((o_Goods) item).商品备注;

        internal static object GetGoodsBarcode(object item) =>
            ((o_Goods) item).条码;

        internal static object GetGoodsCategoryCode(object item) =>
            ((o_Goods) item).分类编号;

        /// <summary>
        /// A null condition is passed on as null; only a non-string value throws here.
        /// </summary>
        internal static object QueryGoodsTypes(object condition) =>
            biz_GoodsType.Query_oByCond((string) condition);

        internal static object GetGoodsTypeName(object item) =>
            ((o_GoodsType) item).名称;

        internal static decimal GetNowLibCost(object item) =>
            ((o_NowLib) item).进价;

        internal static object GetNowLibBatch(object item) =>
            ((o_NowLib) item).批号;

        internal static object GetSerialNumber(object item) =>
            ((o_NowLib_serial) item).序列号;

        internal static int GetNowLibWarehouseId(object item) =>
            ((o_NowLib) item).仓库ID;

        internal static DateTime GetNowLibExpiry(object item) =>
            ((o_NowLib) item).有效期;

        /// <summary>
        /// DateTime equality compares ticks only, so two values at the same tick but with different
        /// Kind count as equal here.
        /// </summary>
        internal static bool DatesDiffer(DateTime first, DateTime second) =>
            !(first == second);

        internal static object QueryLibById(object id) =>
            biz_Lib.Query_oByID((string) id);

        internal static object GetLibName(object item) =>
            ((o_Lib) item).仓库名称;

        internal static int GetNowLibSupplierId(object item) =>
            ((o_NowLib) item).供应商ID;

        /// <summary>
        /// Later entries shift down by one, so callers removing several indexes should go from
        /// highest to lowest; an out-of-range index throws ArgumentOutOfRangeException.
        /// </summary>
        internal static void RemoveAtIndex(object list, int index)
        {
            ((ArrayList) list).RemoveAt(index);
        }

        internal static int GetPiaoVarietyCount(object item) =>
            ((o_Piao_Out) item).品种数;
    }
}
