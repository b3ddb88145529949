/*
 * Static helpers shared by the business layer: they strip quotes from text, load embedded images,
 * reach the goods-selection window through the globally registered interaction object, resolve
 * income and expense finance category IDs by system key, list other goods that share a name, and
 * round sale prices by the global settings. The methods do not call one another, but several read
 * global_Set, so its interaction reference and pricing strings must be set before those methods
 * run.
 */
using System;

using Frame;

using Parameters;
using System.Data;

namespace Common
{
    /// <summary>
    /// 公共的业务方法
    /// 
    /// </summary>
    public static class CommonBiz
    {
        /// <summary>
        /// 过滤特征字符
        /// </summary>
        /// <param name="TextStr"></param>
        /// <returns></returns>
        public static string To_过滤特殊字符(string TextStr)
        {
            // Both quote kinds are removed outright rather than escaped, so the text can no longer
            // close a quoted literal; a null input throws on the first Replace.
            TextStr = TextStr.Replace("'", "");    //将'替换为空
            TextStr = TextStr.Replace("\"", "");    //将"替换为空
            return TextStr;
        }

        /// <summary>
        /// 获取图片资源
        /// </summary>
        /// <param name="sName"></param>
        /// <returns></returns>
        public static System.Drawing.Image GetImageResource(string sName)
        {
            // ResourceManager.GetObject returns null for an unknown name, so callers get null in
            // that case; a resource that is not an image makes the cast throw.
            return (System.Drawing.Image)Common.Properties.Resources.ResourceManager.GetObject(sName);
        }

        /// <summary>
        /// 获取“选择商品”窗体
        /// </summary>
        /// <returns></returns>
        public static FrmD_SelectGoodsX GetWindows_SelectGoods()
        {
            // The window comes from whatever object is stored in global_Set.IInteraction; it must
            // implement IInterAction and return an FrmD_SelectGoodsX, or the casts throw.
            return (FrmD_SelectGoodsX)((IInterAction)global_Set.IInteraction).GetWindows_SelectGoods();
        }

        /// <summary>
        /// 刷新 选择商品树
        /// </summary>
        public static void RefreshTree_SelectGoods()
        {
            ((IInterAction)global_Set.IInteraction).RefreshTree_SelectGoods();
        }

        /// <summary>
        /// 获取经营分类ID,require:Parameters.o_Finance_JingYing
        /// </summary>
        /// <param name="type_JingYing"></param>
        /// <returns></returns>
        public static int get_经营分类ID(Type_JingYing type_JingYing)
        {
            // Only these two types map to a category; every other value falls through to -1.
            if (type_JingYing == Type_JingYing.收入_销售收入)
            {
                Parameters.o_Finance_JingYing oo = null;
                // Looks up the finance category by its system key (系统字段) rather than a fixed ID: the row
                // Parameters' Biz_Finance also books customer payments under.
                oo = Parameters.biz_Finance_JingYing.Query_oByCond("系统字段 = '顾客'");
                return oo.经营分类ID;
            }
            else if (type_JingYing == Type_JingYing.支出_采购支出)
            {
                var oo = (Parameters.o_Finance_JingYing)Parameters.biz_Finance_JingYing.Query_oByCond("系统字段 = '供应商'");
                return oo.经营分类ID;
            }
            return -1;
        }

        /// <summary>
        /// 获取同名商品
        /// </summary>
        /// <param name="str_商品品名"></param>
        /// <param name="int_当前商品ID"></param>
        /// <returns></returns>
        public static o_Goods[] Get_同名商品(string str_商品品名, int int_当前商品ID)
        {
            o_Goods[] oo_b = null;
            System.Data.DataSet dts_全部商品 = null;

            db_Goods db_oo = new db_Goods();
            // A null name is treated as empty, and single quotes are doubled inside the SQL
            // literal, so O'K is sent as O''K.
            dts_全部商品 = db_oo.Query_商品及分类("商品.[品名]='" + (str_商品品名 ?? "").Replace("'", "''") + "'");
            // A single matching row is taken to be the product itself, so only the placeholder
            // with ID 0 is returned.
            if (dts_全部商品 == null || dts_全部商品.Tables[0].Rows.Count == 1)
            {
                oo_b = new o_Goods[1];
                oo_b[0] = new o_Goods();
                oo_b[0].商品ID = 0;
                oo_b[0].品名 = (string)"全部(显示无明细的合计)";
                return oo_b;
            }
            else
            {
                System.Data.DataTable dt = dts_全部商品.Tables[0];
                int i;
                int j;
                int iGoodsID;
                string strCode, strTsm, strPm, strkkc;
                // There is one slot per row; skipping the current product leaves one slot free for
                // the trailing placeholder.
                oo_b = new o_Goods[dt.Rows.Count];

                j = 0;
                for (i = 0; i < dt.Rows.Count; i++)
                {
                    iGoodsID = DataType.int_from_obj(dt.Rows[i]["商品_ID"]);
                    strPm = (string)DataType.string_from_obj(dt.Rows[i]["品名"]);
                    strkkc = (string)DataType.string_from_obj(dt.Rows[i]["库存量"]);
                    strTsm = (string)DataType.string_from_obj(dt.Rows[i]["条形码"]);
                    strCode = (string)DataType.string_from_obj(dt.Rows[i]["商品编码"]);

                    if (int_当前商品ID == iGoodsID)
                    {
                        continue;
                    }

                    oo_b[j] = new o_Goods();
                    oo_b[j].商品ID = iGoodsID;
                    // The display text joins name, stock, code and barcode with semicolons, e.g.
                    // "Tea;5;T01;123".
                    oo_b[j].品名 = (string)(strPm + ";" + strkkc + ";" + strCode + ";" + strTsm);
                    j++;
                }

                // The last slot is always overwritten with the ID-0 "all" placeholder, whatever
                // the loop stored there.
                oo_b[dt.Rows.Count - 1] = new o_Goods();
                oo_b[dt.Rows.Count - 1].商品ID = 0;
                oo_b[dt.Rows.Count - 1].品名 = (string)"全部(显示无明细的合计)";
            }

            return oo_b;
        }

        /// <summary>
        /// 售价按规则四舍五入
        /// </summary>
        /// <param name="deci_价格"></param>
        /// <returns></returns>
        public static decimal Deal_售价按规则四舍五入(decimal deci_价格)
        {
            string strTmpRule;
            int i_取整到哪位;

            strTmpRule = global_Set.str_售价取整单位;

            // Any unrecognised rule string keeps 0, the same as "元".
            i_取整到哪位 = 0;

            if (strTmpRule == "分")
            {
                i_取整到哪位 = 2;
            }
            else if (strTmpRule == "角")
            {
                i_取整到哪位 = 1;
            }
            else if (strTmpRule == "元")
            {
                i_取整到哪位 = 0;
            }
            else if (strTmpRule == "四舍")
            {
                // "四舍" passes -1; how that value and the carry rule in global_Set.str_售价进位规则 are
                // applied is decided by CommFun.To_四舍五入.
                i_取整到哪位 = -1;
            }

            // For example, with the rule "角" the price is passed on with 1 as the digit count.
            return CommFun.To_四舍五入(deci_价格, i_取整到哪位, global_Set.str_售价进位规则);
        }
    }
}
