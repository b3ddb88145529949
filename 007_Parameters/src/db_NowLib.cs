/*
 * Builds SQL text for the NowLib stock table by filling named placeholders such as {cond}, {top}
 * and {having}, or by appending caller fragments, then runs it through the shared dbFunction cast
 * to DBConnect. Each method returns a DataSet, a decimal, an int or a bool. Most condition strings
 * are pasted in verbatim, so each caller must shape its fragment to fit where that method's
 * template puts it: after "where 1 = 1", after a join condition, or right after the table name.
 * Many queries join Ware and, when no condition is given, fall back to " and Ware.最终选择 <> 1".
 * Writes use SqlBuilder with an o_NowLib, and ID strings go through ToIdLiteral before they reach
 * the SQL.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;

using Frame;
using Frame.Database;

namespace Parameters
{
    /// <summary>
    ///  数据库操作类 库存(NowLib)对象db操作
    /// </summary>
    public class db_NowLib : base_db
    {

        /// <summary>
        /// 取得库存表行数
        /// </summary>
        public int GetNowLibRows()
        {
            // The inner count takes NowLib rows with positive 数量 whose joined Ware row has 最终选择
            // other than 1. The where clause drops stock rows with no matching Ware, because a
            // null 最终选择 fails "<> 1". The union all adds one 0 row for each Config row, which
            // leaves the sum unchanged, and isnull turns a null sum into 0. Example: 3 qualifying
            // stock rows and 1 Config row give sum(3, 0) = 3.
            string str_sql = "select rows = isnull(sum(rows),0) from (select count(*) as rows from NowLib left join Ware on NowLib.仓库ID = Ware.仓库ID where Ware.最终选择 <> 1 and NowLib.数量 > 0 union all select 0 as rows from Config ) a";
            return ((DBConnect)dbFunction).GetIntValue_ThrowException(str_sql);
        }

        /// <summary>
        /// 根据过滤条件查询所有库存内容
        /// </summary>
        public DataSet GetNowLibByCond(string cond)
        {
            // Delegates to the full overload in detail mode, with no Top, no having clause and no
            // virtual-stock mode. It passes an empty cond2, so the full overload adds " and
            // Ware.最终选择 <> 1" on its own.
            return GetNowLibByCond("", cond, "", true, false, "", "");
        }

        /// <summary>
        /// 纯粹查询出所有有库存的商品和不计库存的商品
        /// </summary>
        /// <param name="cond"></param>
        /// <returns></returns>
        public DataSet Get_有库存商品及不计库存商品(string cond)
        {
            // {cond} sits right after "数量 > 0", so cond must begin with " and" or be empty. This
            // first part sums the positive-quantity rows into one row per goods and warehouse
            // pair.
            string str_sql = "SELECT NowLib.商品ID AS 商品ID, NowLib.仓库ID AS 仓库ID, SUM(NowLib.数量) AS 数量, SUM(NowLib.销售数量) AS 销售数量, MAX(NowLib.更新日期) AS 更新日期, SUM(NowLib.副数量) AS 副数量  FROM NowLib left join Ware on NowLib.仓库ID = Ware.仓库ID where 数量 > 0{cond} GROUP BY 商品ID, 仓库ID";
            // The second part adds one row per selected goods, with 仓库ID 0 and zero quantities,
            // dated by the latest 建档时间. Plain union, not union all, removes rows that come out
            // identical in both parts.
            str_sql = str_sql + " union select +Goods.商品ID as 商品ID,0  as 仓库ID,0.0 as 数量, 0 as 销售数量, max(Goods.建档时间) as 更新日期, 0.0 as 副数量 from Goods where Goods.禁止库存 = 1 or !exists (select * from Ware where Ware.禁止库存 = false)  group by Goods.商品ID";
            // The replacement runs after the second part has been appended. That part has no
            // {cond} placeholder, so the caller's filter only narrows the NowLib rows.
            str_sql = str_sql.Replace("{cond}", cond);
            return ((DBConnect)(base_db.dbFunction)).GetDataSet(str_sql);
        }

        /// <summary>
        /// 根据过滤条件查询所有库存内容
        /// </summary>
        public DataSet GetNowLibByCond(string str_top, string str_cond, string str_Having, bool is_明细查询, bool is_显示虚拟库存, string type_虚拟库存显示方式, string str_cond2)
        {
            string str_sql = "";
            string str_警告字段 = "";
            string ori_0 = "";
            // Detail mode returns joined stock, goods and supplier rows. Summary mode groups stock
            // by goods and warehouse. Placeholders left in the chosen template are filled in the
            // steps below.
            if (is_明细查询)
            {
                // This template has no {数量条件}, {警告字段} or {ori_0} placeholders. In detail mode,
                // is_显示虚拟库存 and type_虚拟库存显示方式 therefore change nothing. Goods and Party are
                // comma-joined, so rows without a matching goods or supplier are dropped.
                str_sql = "select{top} NowLib.* ,  Goods.*, Party.党团名称 as 供应商名称, NowLib.更新日期.ToShortDateString() as 更新天数, car.车牌号 as 车牌号{成本核算} from NowLib left join Ware on NowLib.仓库ID = Ware.仓库ID left join Car on NowLib.商品ID = Car.商品ID,Goods,Party where NowLib.商品ID = Goods.商品ID and NowLib.供应商ID = Party.党团ID{cond}{cond2}{having}";
            }
            else
            {
                // {成本核算} and {警告字段} appear in both the select list and the group by. The same text
                // lands in both places, which keeps every plain selected column grouped.
                str_sql = "select{top} NowLib.商品ID, NowLib.仓库ID, sum(NowLib.数量) as 数量, sum(NowLib.销售数量) as 销售数量, max(NowLib.更新日期) as 更新日期, sum(NowLib.副数量) as 副数量{成本核算}{警告字段} from NowLib left join Ware on NowLib.仓库ID = Ware.仓库ID,Goods where NowLib.商品ID = Goods.商品ID and {数量条件}{ori_0}{cond}{cond2} group by NowLib.商品ID, NowLib.仓库ID{成本核算}{警告字段}{having}";
                str_警告字段 = ",Goods.警告库存上限,Goods.警告库存下限";
                // When inserted, ori_0 limits the rows to Goods.商品ID = 0.
                ori_0 = " and Goods.商品ID = 0";
                // Each mode fills only its own placeholders. Replace does nothing once a
                // placeholder is gone, so the defaults at the end of this block apply only to
                // placeholders still present. Example: "正库存" keeps rows with 数量 > 0, selects only
                // the 警告库存下限 column and applies no ori_0. Any unrecognised mode string, or
                // is_显示虚拟库存 false, leaves everything to the defaults.
                if (is_显示虚拟库存)
                {
                    if (type_虚拟库存显示方式 == "负库存")
                    {
                        str_sql = str_sql.Replace("{数量条件}", "NowLib.数量 < 0");
                        str_sql = str_sql.Replace("{警告字段}", "");
                        str_sql = str_sql.Replace("{ori_0}", ori_0);
                    }
                    if (type_虚拟库存显示方式 == "正库存")
                    {
                        str_sql = str_sql.Replace("{数量条件}", "NowLib.数量 > 0");
                        // Removes the upper-limit column from the field text, so only 警告库存下限 is
                        // selected and grouped in this mode.
                        str_警告字段 = str_警告字段.Replace(",Goods.警告库存上限", "");
                        str_sql = str_sql.Replace("{警告字段}", str_警告字段);
                        str_sql = str_sql.Replace("{ori_0}", "");
                    }
                    if (type_虚拟库存显示方式 == "零库存")
                    {
                        str_sql = str_sql.Replace("{数量条件}", "NowLib.数量 = 0");
                        str_sql = str_sql.Replace("{警告字段}", str_警告字段);
                        str_sql = str_sql.Replace("{ori_0}", ori_0);
                    }
                }
                // "1 = 1" keeps the "where ... and" syntax valid when no quantity condition was
                // set. The other two placeholders become empty.
                str_sql = str_sql.Replace("{数量条件}", "1 = 1");
                str_sql = str_sql.Replace("{警告字段}", "");
                str_sql = str_sql.Replace("{ori_0}", "");
            }

            // Under the 个别计价法 cost method, NowLib.库存ID is added to the select list, and in summary
            // mode to the group by as well. Summary rows then split into one row per stock record,
            // not one per goods and warehouse pair.
            if (global_Set.str_成本核算 == Type_成本核算.个别计价法.ToString())
            {
                str_sql = str_sql.Replace("{成本核算}", ",NowLib.库存ID");
            }
            else
            {
                str_sql = str_sql.Replace("{成本核算}", "");
            }

            // A non-empty str_top is inserted right after "select" as " Top n". It is taken as
            // text, so it must be a number the database accepts.
            if (str_top != "")
            {
                str_sql = str_sql.Replace("{top}", " Top " + str_top);
            }
            else
            {
                str_sql = str_sql.Replace("{top}", "");
            }
            // cond, cond2 and having follow one another in that order. In summary mode the having
            // text comes after the group by, so str_Having must carry its own "having" keyword or
            // be empty.
            str_sql = str_sql.Replace("{cond}", str_cond);
            str_sql = str_sql.Replace("{having}", str_Having);
            // An empty cond2 becomes the warehouse exclusion. Any non-empty cond2 replaces that
            // default entirely, so a caller that wants both filters must include " and Ware.最终选择
            // <> 1" in its own cond2.
            str_sql = str_sql.Replace("{cond2}", str_cond2 == "" ? " and Ware.最终选择 <> 1" : str_cond2);
            return ((DBConnect)dbFunction).GetDataSet(str_sql);
        }

        /// <summary>
        /// 根据个条件查询所有库存批次内容
        /// </summary>
        public DataSet Select_批次库存(string cond)
        {
            // cond is appended right after "from NowLib ", so it must start with where, order by
            // or similar, or be empty to return every row.
            string str_sql = "select NowLib.* from NowLib " + cond;
            return ((DBConnect)dbFunction).GetDataSet(str_sql);
        }

        /// <summary>
        /// 根据条件不等于新商品的进货查询所有库存内容 按商品销售统计报表 使用时间 2010年3月21日 
        /// </summary>
        public DataSet GetNowLibMessage_ByCond(string cond)
        {
            // SalyBill is left-joined on both outbound number and sequence, so stock rows with no
            // matching outbound keep a null obj_实收金额. cond continues the last join condition and
            // must start with " and". Results come back newest 销售日期 first.
            string str_sql = "select NowLib.*,Goods.*,Party.*,InBill.*,SalyBill.实收金额 as obj_实收金额,(if(Saly.备注 = '赠予',NowLib.数量,0.0)) as dec_含赠送数量 from NowLib left join SalyBill on (NowLib.对应出库单号 = SalyBill.出库单号 and NowLib.对应出库单序号 = SalyBill.出库单序号),InBill,Goods,Party where NowLib.对应入库单号 = InBill.入库单号 and NowLib.对应入库单序号 = InBill.入库单序号 and NowLib.商品ID = Goods.商品ID and NowLib.仓库ID = Ware.仓库ID and NowLib.供应商ID = Party.党团ID" + cond + " order by NowLib.销售日期 desc";
            return ((DBConnect)dbFunction).GetDataSet(str_sql);
        }

        /// <summary>
        /// 获取分类分组
        /// </summary>
        public DataSet Select_分类分组(string str_cond)
        {
            // The template has neither where nor group by. str_cond is appended after "FROM
            // NowLib" and has to supply any filter plus "group by NowLib.商品ID", since the select
            // list mixes a plain column with sums.
            string str_sql = "SELECT NowLib.商品ID as 商品ID,sum(数量) as 数量,sum(副数量) as 副数量,sum(销售数量) as 销售数量";
            str_sql = str_sql + " FROM NowLib";
            str_sql = str_sql + str_cond;
            return ((DBConnect)dbFunction).GetDataSet(str_sql);
        }

        /// <summary>
        /// 获取仓库分组
        /// </summary>
        public DataSet Select_仓库分组(string str_cond)
        {
            // Same shape as the category grouping, keyed on 仓库ID. str_cond has to end with a group
            // by on NowLib.仓库ID.
            string str_sql = "SELECT NowLib.仓库ID as 仓库ID,sum(数量) as 数量,sum(副数量) as 副数量,sum(销售数量) as 销售数量";
            str_sql = str_sql + " FROM NowLib";
            str_sql = str_sql + str_cond;
            return ((DBConnect)dbFunction).GetDataSet(str_sql);
        }

        /// <summary>
        /// 库存的盘点，盘点盈亏功能需要的商品列表 信息
        /// </summary>
        public DataSet Get_商品资料列表(string str_商品属性条件, string str_库存条件, string str_仓库条件,
            bool is_显示虚拟库存, string type_虚拟库存显示方式, bool is_显示不计算库存的商品, string top)
        {
            // Every placeholder is replaced before the query runs. Having always follows the group
            // by, and {数量条件} defaults to "1 = 1" so the having clause stays valid.
            string str_sql = "select{top} NowLib.仓库ID as 仓库ID,NowLib.商品ID as 商品ID,Party.党团名称 as 供应商名称,sum(NowLib.数量) as 数量{警告字段} from NowLib,Goods,Party,Ware where NowLib.仓库ID = Ware.仓库ID and NowLib.商品ID = Goods.商品ID and NowLib.供应商ID = Party.党团ID{库存过滤}{商品属性条件}{仓库条件}{最终选择}{库存汇总条件}{ori_0}{虚拟库存条件} group by NowLib.仓库ID,NowLib.商品ID,Party.党团名称{警告字段} Having {数量条件}";
            string str_警告字段 = ",Goods.警告库存上限,Goods.警告库存下限";
            string ori_0 = " and Goods.商品ID = 0";
            // A non-empty top is inserted as " Top n" right after select.
            if (top != "")
            {
                str_sql = str_sql.Replace("{top}", " Top " + top);
            }
            else
            {
                str_sql = str_sql.Replace("{top}", "");
            }

            // Each mode sets a row-level filter ({虚拟库存条件}) and a group-level having test ({数量条件}).
            // Example: "负库存" keeps rows with 数量 < 0 and groups whose sum is below 0. It omits the
            // warning columns and adds ori_0.
            if (is_显示虚拟库存)
            {
                if (type_虚拟库存显示方式 == "负库存")
                {
                    str_sql = str_sql.Replace("{数量条件}", "sum(NowLib.数量) < 0");
                    str_sql = str_sql.Replace("{虚拟库存条件}", " and NowLib.数量 < 0");
                    str_sql = str_sql.Replace("{警告字段}", "");
                    str_sql = str_sql.Replace("{ori_0}", ori_0);
                }
                if (type_虚拟库存显示方式 == "正库存")
                {
                    str_sql = str_sql.Replace("{数量条件}", "sum(NowLib.数量) > 0");
                    str_警告字段 = str_警告字段.Replace(",Goods.警告库存上限", "");
                    str_sql = str_sql.Replace("{警告字段}", str_警告字段);
                    str_sql = str_sql.Replace("{ori_0}", "");
                    str_sql = str_sql.Replace("{虚拟库存条件}", " and NowLib.数量 > 0");
                }
                if (type_虚拟库存显示方式 == "零库存")
                {
                    str_sql = str_sql.Replace("{数量条件}", "sum(NowLib.数量) = 0");
                    str_sql = str_sql.Replace("{警告字段}", str_警告字段);
                    str_sql = str_sql.Replace("{ori_0}", ori_0);
                    str_sql = str_sql.Replace("{虚拟库存条件}", " and NowLib.数量 = 0");
                }
            }
            // Defaults for whatever the mode branches left unfilled: an always-true having test,
            // no warning columns, no ori_0 and no row-level virtual filter.
            str_sql = str_sql.Replace("{数量条件}", "1 = 1");
            str_sql = str_sql.Replace("{警告字段}", "");
            str_sql = str_sql.Replace("{ori_0}", "");
            str_sql = str_sql.Replace("{虚拟库存条件}", "");

            // "有库存" drops rows with zero quantity. Every other value puts the warehouse exclusion
            // in this slot instead. The same exclusion can then appear several times in the where
            // clause, which is harmless because the conditions are ANDed.
            if (str_库存条件 == "有库存")
            {
                str_sql = str_sql.Replace("{库存过滤}", " and NowLib.数量 <> 0");
            }
            else
            {
                str_sql = str_sql.Replace("{库存过滤}", " and Ware.最终选择 <> 1");
            }
            str_sql = str_sql.Replace("{商品属性条件}", str_商品属性条件);
            // Trim treats a whitespace-only condition as empty and swaps in the warehouse
            // exclusion. A null str_仓库条件 throws NullReferenceException here.
            if (str_仓库条件.Trim() == "")
            {
                str_仓库条件 = " and Ware.最终选择 <> 1";
            }
            str_sql = str_sql.Replace("{仓库条件}", str_仓库条件);
            // The warehouse exclusion is always applied, whatever the caller passed in str_仓库条件.
            str_sql = str_sql.Replace("{最终选择}", " and Ware.最终选择 <> 1 ");
            // "无库存" and "负数库存" add row-level quantity filters. Other values, "有库存" among them,
            // fall through to the warehouse exclusion.
            if (str_库存条件 == "无库存")
            {
                str_sql = str_sql.Replace("{库存汇总条件}", " and NowLib.数量 = 0");
            }
            else if (str_库存条件 == "负数库存")
            {
                str_sql = str_sql.Replace("{库存汇总条件}", " and NowLib.数量 < 0");
            }
            else
            {
                str_sql = str_sql.Replace("{库存汇总条件}", " and Ware.最终选择 <> 1");
            }

            return ((DBConnect)dbFunction).GetDataSet(str_sql);
        }

        /// <summary>
        /// 库存的盘点，盘点盈亏功能需要的当前库存列表 信息
        /// </summary>
        public DataSet Get_当前库存列表(string str_库存属性条件, string str_库存条件, bool is_显示虚拟库存, string type_虚拟库存显示方式)
        {
            // {库存条件} sits after the group by, so it receives a whole Having clause or nothing. The
            // where clause always contains "and {数量条件}", which defaults to "1 = 1".
            string str_sql = "select NowLib.仓库ID as 仓库ID,NowLib.商品ID as 商品ID,Party.党团名称 as 供应商名称,sum(NowLib.数量) as 数量{警告字段} from NowLib,Goods,Party,Ware where NowLib.仓库ID = Ware.仓库ID and NowLib.商品ID = Goods.商品ID and NowLib.供应商ID = Party.党团ID and {数量条件}{ori_0}{库存属性条件} group by NowLib.仓库ID,NowLib.商品ID,Party.党团名称{警告字段}{库存条件}";
            string str_警告字段 = ",Goods.警告库存上限,Goods.警告库存下限";
            string ori_0 = " and Goods.商品ID = 0";
            // Unlike the other list methods, "负库存" and "零库存" both keep rows with 数量 <= 0 and both
            // apply ori_0. They differ only in whether the warning columns are selected. "正库存"
            // keeps both warning columns here.
            if (is_显示虚拟库存)
            {
                if (type_虚拟库存显示方式 == "负库存")
                {
                    str_sql = str_sql.Replace("{数量条件}", "NowLib.数量 <= 0");
                    str_sql = str_sql.Replace("{警告字段}", "");
                    str_sql = str_sql.Replace("{ori_0}", ori_0);
                }
                if (type_虚拟库存显示方式 == "正库存")
                {
                    str_sql = str_sql.Replace("{数量条件}", "NowLib.数量 > 0");
                    str_sql = str_sql.Replace("{警告字段}", str_警告字段);
                    str_sql = str_sql.Replace("{ori_0}", "");
                }
                if (type_虚拟库存显示方式 == "零库存")
                {
                    str_sql = str_sql.Replace("{数量条件}", "NowLib.数量 <= 0");
                    str_sql = str_sql.Replace("{警告字段}", str_警告字段);
                    str_sql = str_sql.Replace("{ori_0}", ori_0);
                }
            }
            str_sql = str_sql.Replace("{数量条件}", "1 = 1");
            str_sql = str_sql.Replace("{警告字段}", "");
            str_sql = str_sql.Replace("{ori_0}", "");
            str_sql = str_sql.Replace("{库存属性条件}", str_库存属性条件);

            // The stock condition becomes a having test on the grouped sum. Example: rows of +5
            // and -5 in one group sum to 0 and pass "无库存".
            if (str_库存条件 == "无库存")
            {
                str_sql = str_sql.Replace("{库存条件}", " Having sum(NowLib.数量) = 0");
            }
            else if (str_库存条件 == "负数库存")
            {
                str_sql = str_sql.Replace("{库存条件}", " Having sum(NowLib.数量) < 0");
            }
            else
            {
                str_sql = str_sql.Replace("{库存条件}", "");
            }

            return ((DBConnect)dbFunction).GetDataSet(str_sql);
        }

        /// <summary>
        /// 根据条件查询库存数量，根据条件得到总库存数
        /// </summary>
        public decimal QueryLib_ShuLiang(string strCond)
        {
            // strCond follows "where 1 = 1", so it must start with " and" or be empty. isnull
            // returns 0.0 when no rows match.
            string sqlStr = "select isnull(SUM(NowLib.数量), 0.0) as 数量总和 from NowLib left join Ware on NowLib.仓库ID = Ware.仓库ID where 1 = 1" + strCond;
            return ((DBConnect)dbFunction).GetDecimalValue(sqlStr);
        }

        /// <summary>
        /// 库存表的负库存内容
        /// </summary>
        public decimal QueryLib_FuShuLiang(string strCond)
        {
            // Only rows with negative quantity are summed, so the result is zero or below.
            // Example: matching rows of -2 and -3 give -5.
            string sqlStr = "select isnull(SUM(NowLib.数量), 0.0) as 数量总和 from NowLib left join Ware on NowLib.仓库ID = Ware.仓库ID where 数量 < 0" + strCond;
            return ((DBConnect)dbFunction).GetDecimalValue(sqlStr);
        }

        /// <summary>
        /// 分库日统计进销存
        /// </summary>
        public DataSet Select_分库详细统计_日(string strCond)
        {
            // The caller's strCond comes first and the purchase-inbound fragment from Biz_Common
            // follows. Both continue the where clause after "1 = 1", so each must start with "
            // and" or be empty.
            string sqlStr = "select NowLib.仓库ID as 仓库ID,NowLib.权限 as 权限,NowLib.商品ID as 商品ID,NowLib.批号 as 批号,SUM(NowLib.销售数量) AS 销售数量,SUM(NowLib.副销售数量) AS 副销售数量,SUM(NowLib.数量) AS 库存数量,SUM(NowLib.副数量) AS 副库存数量,NowLib.进价 as 进价,CAST(NowLib.入库日期 AS Date) AS 入库日期,NowLib.销售日期 as 销售日期,NowLib.更新日期.ToShortDateString() as 更新日期 FROM NowLib left join Ware on NowLib.仓库ID = Ware.仓库ID where 1 = 1 {cond}{采购入库过滤条件} group by NowLib.仓库ID, NowLib.权限, NowLib.商品ID, NowLib.批号, NowLib.进价, NowLib.入库日期, NowLib.更新日期.ToShortDateString(), NowLib.销售日期";
            sqlStr = sqlStr.Replace("{cond}", strCond);
            sqlStr = sqlStr.Replace("{采购入库过滤条件}", Biz_Common.get_采购入库过滤条件());
            return ((DBConnect)dbFunction).GetDataSet(sqlStr);
        }

        /// <summary>
        /// 分库月统计进销存
        /// </summary>
        public DataSet Select_分库详细统计_月(string strCond)
        {
            // The monthly detail groups by warehouse, goods, batch and purchase price, and orders
            // by 商品ID descending.
            string sqlStr = "select NowLib.仓库ID as 仓库ID,NowLib.商品ID as 商品ID,NowLib.销售数量 as 销售数量,NowLib.副销售数量 as 副销售数量,NowLib.批号 as 批号,NowLib.进价 as 进价,sum(NowLib.数量) as 库存数量,sum(NowLib.副数量) as 副库存数量,NowLib.权限 as 权限,NowLib.进货总额 as 进货总额 from NowLib left join Ware on NowLib.仓库ID = Ware.仓库ID where 1 = 1{cond}{采购入库过滤条件} group by NowLib.仓库ID, NowLib.商品ID, NowLib.批号, NowLib.进价 ORDER BY 商品ID DESC";
            sqlStr = sqlStr.Replace("{cond}", strCond);
            sqlStr = sqlStr.Replace("{采购入库过滤条件}", Biz_Common.get_采购入库过滤条件());
            return ((DBConnect)dbFunction).GetDataSet(sqlStr);
        }

        /// <summary>
        /// 汇总统计日
        /// </summary>
        public DataSet Select_汇总统计_日(string strCond)
        {
            // Sums sales and stock per goods and 权限 value across all selected warehouses. It uses
            // the same condition chaining as the detail queries.
            string sqlStr = "select NowLib.商品ID as 商品ID, SUM(NowLib.销售数量) as 销售数量, SUM(NowLib.副销售数量) as 副销售数量, SUM(NowLib.数量) as 库存数量, SUM(NowLib.副数量) as 副库存数量, NowLib.权限 as 权限 from NowLib left join Ware on NowLib.仓库ID = Ware.仓库ID where 1 = 1{cond}{采购入库过滤条件} group by NowLib.商品ID, NowLib.权限";
            sqlStr = sqlStr.Replace("{cond}", strCond);
            sqlStr = sqlStr.Replace("{采购入库过滤条件}", Biz_Common.get_采购入库过滤条件());
            return ((DBConnect)dbFunction).GetDataSet(sqlStr);
        }

        /// <summary>
        /// 汇总统计月
        /// </summary>
        public DataSet Select_汇总统计_月(string strCond)
        {
            // Same as the daily summary, except that rows come back ordered by 商品ID.
            string sqlStr = "select NowLib.商品ID as 商品ID, SUM(NowLib.销售数量) as 销售数量, SUM(NowLib.副销售数量) as 副销售数量, SUM(NowLib.数量) as 库存数量, SUM(NowLib.副数量) as 副库存数量, NowLib.权限 as 权限 from NowLib left join Ware on NowLib.仓库ID = Ware.仓库ID where 1 = 1{cond}{采购入库过滤条件} group by NowLib.商品ID, NowLib.权限 order by NowLib.商品ID";
            sqlStr = sqlStr.Replace("{cond}", strCond);
            sqlStr = sqlStr.Replace("{采购入库过滤条件}", Biz_Common.get_采购入库过滤条件());
            return ((DBConnect)dbFunction).GetDataSet(sqlStr);
        }

        /// <summary>
        /// 前台收款统计日
        /// </summary>
        public DataSet Query_前台收款统计_日(string strCond, string cond2)
        {
            string sqlStr = "";
            // The first part sums stock-side figures with discount and debt fixed at 0.0. The
            // second part does the reverse from SalyBill. The caller receives up to two rows and
            // combines their columns. Plain union merges the two rows if they come out identical.
            sqlStr = "select SUM(NowLib.销售数量 * NowLib.进价) as 进货成本金额,SUM(NowLib.销售数量) as 销售数量, SUM(NowLib.副销售数量) as 副销售数量, SUM(NowLib.销售成本) as 销售成本, 0.0 as 优惠金额, 0.0 as 欠款金额";
            sqlStr = sqlStr + " from NowLib left join Ware on NowLib.仓库ID = Ware.仓库ID where 1 = 1 " + strCond;
            sqlStr += " union";
            // ABS makes every difference count as positive. Example: 折后金额 100 with 实收金额 90 adds 10
            // to 优惠金额. 实收金额 90 against 应收金额 100 adds 10 to 欠款金额.
            sqlStr += " select 0.0 as 进货成本金额,0.0 as 销售数量, 0.0 as 副销售数量, 0.0 as 销售成本,sum(ABS(SalyBill.折后金额-SalyBill.实收金额)) as 优惠金额,sum(ABS(SalyBill.实收金额-SalyBill.应收金额)) as 欠款金额";
            // cond2 follows "where " directly, so it must be a complete, non-empty condition
            // without a leading "and".
            sqlStr = sqlStr + " from SalyBill where " + cond2;
            return ((DBConnect)dbFunction).GetDataSet(sqlStr);
        }

        /// <summary>
        /// 前台收款统计月
        /// </summary>
        /// <param name="strCond"></param>
        /// <param name="cond2"></param>
        /// <returns></returns>
        public DataSet Query_前台收款统计_月(string strCond, string cond2)
        {
            string sqlStr = "";
            sqlStr = "select SUM(NowLib.销售数量 * NowLib.进价) as 进货成本金额,SUM(NowLib.销售数量) as 销售数量, SUM(NowLib.副销售数量) as 副销售数量, SUM(NowLib.销售成本) as 销售成本, 0.0 as 优惠金额, 0.0 as 欠款金额";
            // strCond follows "where 1 = 1" with no space, so it must begin with " and".
            sqlStr = sqlStr + " from NowLib left join Ware on NowLib.仓库ID = Ware.仓库ID where 1 = 1" + strCond;
            sqlStr += " union";
            sqlStr += " select 0.0 as 进货成本金额,0.0 as 销售数量, 0.0 as 副销售数量,0.0 as 销售成本,sum(ABS(SalyBill.折后金额-SalyBill.实收金额)) as 优惠金额,sum(ABS(SalyBill.实收金额-SalyBill.应收金额)) as 欠款金额";
            sqlStr += " from SalyBill where " + cond2;
            sqlStr += " group by SUM(SalyBill.折后金额-SalyBill.实收金额), SUM(SalyBill.实收金额-SalyBill.应收金额)";
            return ((DBConnect)dbFunction).GetDataSet(sqlStr);
        }

        /// <summary>
        /// 前后台收款统计日
        /// </summary>
        public DataSet Query_前后台收款统计_日(string strCond, bool bl_前台优惠欠款统计, string cond2)
        {
            // Three union parts: stock figures from NowLib, a zero-only part from InBill aliased
            // j_InBill, and discount and debt sums from SalyBill. The InBill part returns one
            // all-zero row per matching bill, and union merges those rows into one.
            string sqlStr = "select SUM(NowLib.销售数量 * NowLib.进价) as 进货成本金额,SUM(NowLib.销售数量) as 销售数量, SUM(NowLib.副销售数量) as 副销售数量, SUM(NowLib.销售成本) as 销售成本, 0.0 as 优惠金额, 0.0 as 欠款金额 from NowLib left join Ware on NowLib.仓库ID = Ware.仓库ID where 1 = 1{销售条件} union select 0.0 as 进货成本金额,0.0 as 销售数量, 0.0 as 副销售数量,0.0 as 销售成本,0.0 as 优惠金额,0.0 as 欠款金额 from InBill j_InBill left join Ware j_Ware on j_InBill.仓库ID = j_Ware.仓库ID where 1 = 1 {newCond} union select 0.0 as 进货成本金额,0.0 as 销售数量, 0.0 as 副销售数量 ,0.0 as 销售成本,SUM(折后金额-实收金额) as 优惠金额,sum(实收金额-应收金额) as 欠款金额 from SalyBill LEFT JOIN  Ware ON Ware.仓库ID = SalyBill.仓库ID  where {cond2}{优惠欠款}";
            // When bl_前台优惠欠款统计 is true, this extra part is added. It puts the sum of 销售数量 × 销售金额
            // into the 销售成本 column.
            string str_优惠欠款 = " union select 0.0 as 进货成本金额,0.0 as 销售数量, 0.0 as 副销售数量,SUM(NowLib.销售数量 * NowLib.销售金额) AS 销售成本, 0.0 as 优惠金额,0.0 as 欠款金额 FROM NowLib LEFT JOIN  Ware ON Ware.仓库ID = NowLib.仓库ID WHERE 1 = 1{销售条件}";
            sqlStr = sqlStr.Replace("{cond2}", cond2);
            if (bl_前台优惠欠款统计)
            {
                sqlStr = sqlStr.Replace("{优惠欠款}", str_优惠欠款);
            }
            else
            {
                sqlStr = sqlStr.Replace("{优惠欠款}", "");
            }
            // strCond is written against InBill and rewritten by plain text replacement, once for
            // the j_InBill alias and once as SalyBill for the NowLib parts. Example: " and
            // InBill.仓库ID = 3" becomes " and j_InBill.仓库ID = 3" and " and SalyBill.仓库ID = 3".
            // Every occurrence of the text InBill is replaced, including inside longer names.
            string newCond = strCond.Replace("InBill", "j_InBill");
            string str_销售条件 = strCond.Replace("InBill", "SalyBill");
            sqlStr = sqlStr.Replace("{newCond}", newCond);
            // This runs after {优惠欠款} has been inserted, so the optional fourth part gets its
            // {销售条件} placeholder filled as well. Doing it in the other order would leave the
            // placeholder in the SQL.
            sqlStr = sqlStr.Replace("{销售条件}", str_销售条件);
            return ((DBConnect)dbFunction).GetDataSet(sqlStr);
        }

        /// <summary>
        /// 前后台收款统计月
        /// </summary>
        public DataSet Query_前后台收款统计_月(string strCond, bool bl_前台优惠欠款统计, string cond2)
        {
            // The monthly variant differs from the daily one in its SalyBill part: it wraps both
            // differences in ABS and does not join Ware.
            string sqlStr = "select SUM(NowLib.销售数量 * NowLib.进价) as 进货成本金额,SUM(NowLib.销售数量) as 销售数量, SUM(NowLib.副销售数量) as 副销售数量,SUM(NowLib.销售成本) as 销售成本, 0.0 as 优惠金额, 0.0 as 欠款金额 from NowLib left join Ware on NowLib.仓库ID = Ware.仓库ID where 1 = 1{销售条件} union select 0.0 as 进货成本金额,0.0 as 销售数量, 0.0 as 副销售数量,0.0 as 销售成本,0.0 as 优惠金额,0.0 as 欠款金额 from InBill j_InBill left join Ware j_Ware on j_InBill.仓库ID = j_Ware.仓库ID where 1=1 {newCond} union select 0.0 as 进货成本金额,0.0 as 销售数量, 0.0 as 副销售数量,0.0 as 销售成本,SUM(ABS(折后金额-实收金额)) as 优惠金额,sum(ABS(实收金额-应收金额)) as 欠款金额 from SalyBill where {cond2}{优惠欠款}";
            string str_优惠欠款 = " union select 0.0 as 进货成本金额,0.0 as 销售数量, 0.0 as 副销售数量,SUM(NowLib.销售数量 * NowLib.销售金额) AS 销售成本, 0.0 as 优惠金额,0.0 as 欠款金额 FROM NowLib LEFT JOIN  Ware ON Ware.仓库ID = NowLib.仓库ID WHERE 1 = 1{销售条件}";
            sqlStr = sqlStr.Replace("{cond2}", cond2);
            if (bl_前台优惠欠款统计)
            {
                sqlStr = sqlStr.Replace("{优惠欠款}", str_优惠欠款);
            }
            else
            {
                sqlStr = sqlStr.Replace("{优惠欠款}", "");
            }
            string newCond = strCond.Replace("InBill", "j_InBill");
            string str_销售条件 = strCond.Replace("InBill", "SalyBill");
            sqlStr = sqlStr.Replace("{newCond}", newCond);
            sqlStr = sqlStr.Replace("{销售条件}", str_销售条件);
            return ((DBConnect)dbFunction).GetDataSet(sqlStr);
        }

        /// <summary>
        /// 后台收付款统计日
        /// </summary>
        public DataSet Query_后台收付款统计_日(string strCond, string cond2)
        {
            string sqlStr = "";
            sqlStr = "select SUM(NowLib.销售数量 * NowLib.进价) as 进货成本金额,SUM(NowLib.销售数量) as 销售数量, SUM(NowLib.副销售数量) as 副销售数量, SUM(NowLib.销售成本) as 销售成本, 0.0 as 优惠金额, 0.0 as 欠款金额";
            // strCond follows "where 1 = 1 " and must start with "and". The InBill part below only
            // contributes zeros.
            sqlStr = sqlStr + " from NowLib left join Ware on NowLib.仓库ID = Ware.仓库ID where 1 = 1 " + strCond;
            sqlStr += " union";
            sqlStr += " select 0.0 as 进货成本金额,0.0 as 销售数量, 0.0 as 副销售数量, 0.0 as 销售成本, 0.0 as 优惠金额,0.0 as 欠款金额";
            // InBill is not aliased here, but its Ware join is aliased j_Ware. cond2 follows
            // "where 1 = 1 " and must start with "and" and refer to those names.
            sqlStr = sqlStr + " from InBill left join Ware j_Ware on InBill.仓库ID = j_Ware.仓库ID where 1 = 1 " + cond2;
            return ((DBConnect)dbFunction).GetDataSet(sqlStr);
        }

        /// <summary>
        /// 后台收付款统计月
        /// </summary>
        public DataSet Query_后台收付款统计_月(string strCond, string cond2)
        {
            string sqlStr = "";
            sqlStr = "select SUM(NowLib.销售数量 * NowLib.进价) as 进货成本金额,SUM(NowLib.销售数量) as 销售数量, SUM(NowLib.副销售数量) as 副销售数量,SUM(NowLib.销售成本) as 销售成本, 0.0 as 优惠金额, 0.0 as 欠款金额";
            // Same query as the daily back-office version, with identical condition rules for
            // strCond and cond2.
            sqlStr = sqlStr + " from NowLib left join Ware on NowLib.仓库ID = Ware.仓库ID where 1 = 1 " + strCond;
            sqlStr += " union";
            sqlStr += " select 0.0 as 进货成本金额,0.0 as 销售数量, 0.0 as 副销售数量,0.0 as 销售成本, 0.0 as 优惠金额,0.0 as 欠款金额";
            sqlStr = sqlStr + " from InBill left join Ware j_Ware on InBill.仓库ID = j_Ware.仓库ID where 1 = 1 " + cond2;
            return ((DBConnect)dbFunction).GetDataSet(sqlStr);
        }

        /// <summary>
        /// 查询净利润
        /// </summary>
        /// <param name="strcond"></param>
        /// <param name="str_按月或按日"></param>
        /// <returns></returns>
        public DataSet Query_净利润(string strcond, string str_按月或按日)
        {
            // Each IIF counts a column only for rows of the named Type. Example: a '销售利润' row with
            // 其它成本支出 8 and 它它支出 2 adds 8 to 其它支出, 2 to 它它支出 and 10 to 其它开支. 利润 adds 开单人个人提成 back
            // only for rows whose BOOL_EXT_B4 is true. strcond follows the last solicitCommission
            // join condition, so it continues that ON clause unless it opens with where.
            string sqlStr = @"SELECT{日期字段} SUM(盈亏结算单明细.销售成本) AS 主营业务销售成本 
                ,SUM(IIF(Type='销售利润', 盈亏结算单明细.其它成本支出,0)) + SUM(IIF(Type='服务提成', 盈亏结算单明细.其它成本支出,0))+ SUM(IIF(Type='个人搬运', 盈亏结算单明细.其它成本支出,0)) + SUM(IIF(Type='代理提成', 盈亏结算单明细.其它成本支出,0)) AS 其它支出
                , SUM(IIF(Type='销售利润', 盈亏结算单明细.它它支出,0)) + SUM(IIF(Type='服务提成', 盈亏结算单明细.它它支出,0))AS 它它支出
                ,SUM(盈亏结算单明细.其它成本支出) - SUM(it.其它佣金) AS 其它绩效
                ,SUM(IIF(Type='销售利润', 盈亏结算单明细.其它成本支出 + 盈亏结算单明细.它它支出,0)) + SUM(IIF(Type='服务提成', 盈亏结算单明细.其它成本支出 + 盈亏结算单明细.它它支出,0))AS 其它开支
                ,SUM(盈亏结算单明细.服务提成) AS 服务费用
                ,SUM(盈亏结算单明细.开单人个人提成) + SUM(盈亏结算单明细.商家个人提成) AS 开单人个人提成
                ,SUM(盈亏结算单明细.金额) + SUM(IIF(盈亏结算单明细.BOOL_EXT_B4=TRUE,盈亏结算单明细.开单人个人提成,0)) AS 利润
                ,SUM(盈亏结算单明细.开单人个人提成) AS 个人提成 
                ,SUM(盈亏结算单明细.花篮提成) AS 花篮提成 
                ,SUM(盈亏结算单明细.车事通提成) AS 车事通提成 
                ,SUM(盈亏结算单明细.商家个人提成) AS 商家个人提成
                ,SUM(盈亏结算单明细.收入合计) +SUM(IIF(Type='代理收入',盈亏结算单明细.其它收入,0)) AS 主营业务销售收入
                ,SUM(IIF(Type='代理收入',盈亏结算单明细.其它收入,0)) AS 代理收入
                ,SUM(盈亏结算单明细.其它收入) AS 其它收入
                ,SUM(IIF(Type='销售利润',盈亏结算单明细.其它收入,0))+ SUM(IIF(Type='服务提成',盈亏结算单明细.其它收入,0))AS 其它费用
                ,SUM(盈亏结算单明细.商品运费) AS 商品费用
                ,SUM(盈亏结算单明细.BOOL_EXT_B2 = TRUE) AS 提成商品成本
                ,sum(盈亏结算单明细.可提成利润) as 可提成利润
                FROM 盈亏结算单明细 left join Goods ON 盈亏结算单明细.商品ID = Goods.商品ID 
                left join solicitCommission it on 盈亏结算单明细.开单人ID = it.user_id 
                and 盈亏结算单明细.销售日期 >= it.Date_Begin AND 盈亏结算单明细.销售日期 <= it.Date_End {cond}{采购入库过滤条件}{日期条件}{日期分组}{日期排序}";
            sqlStr = sqlStr.Replace("{cond}", strcond);
            sqlStr = sqlStr.Replace("{采购入库过滤条件}", Biz_Common.get_采购入库过滤条件());
            // "月" returns one total row with no date column. Any other value returns one row per
            // sale date.
            if (str_按月或按日 == "月")
            {
                sqlStr = sqlStr.Replace("{日期字段}", " ");
                sqlStr = sqlStr.Replace("{日期分组}", " ");
                sqlStr = sqlStr.Replace("{日期条件}", " ");
                sqlStr = sqlStr.Replace("{日期排序}", " ");
            }
            else
            {
                // Day mode drops rows with no 销售日期, then adds a date column and groups and orders
                // by the date part of 销售日期.
                sqlStr = sqlStr.Replace("{日期条件}", " and 盈亏结算单明细.销售日期 is not null");
                sqlStr = sqlStr.Replace("{日期排序}", " ORDER BY CAST(盈亏结算单明细.销售日期 AS Date)");
                sqlStr = sqlStr.Replace("{日期字段}", " CAST(盈亏结算单明细.销售日期 AS Date) AS 日期,");
                sqlStr = sqlStr.Replace("{日期分组}", " GROUP BY CAST(盈亏结算单明细.销售日期 AS Date)");
            }

            return ((DBConnect)dbFunction).GetDataSet(sqlStr);
        }

        /// <summary>
        /// 计算本商品剩余库存
        /// </summary>
        /// <param name="strCond"></param>
        /// <returns></returns>
        public decimal SelectByCond_库存数量(string strCond)
        {
            // strCond follows "where " and must be a full condition. Only the first row's 数量 is
            // read, not a sum. Example: matching rows of 5 and 3 return whichever the database
            // lists first.
            string sqlStr = "select NowLib.* from NowLib where " + strCond;
            decimal kushu = 0;
            System.Data.DataSet dbst = (System.Data.DataSet)((DBConnect)dbFunction).GetDataSet(sqlStr);
            // A null DataSet, or a result with no rows, returns 0.
            if (dbst == null)
            {
                kushu = new decimal(0);
            }
            else
            {
                if (dbst.Tables[0] == null)
                {
                    return kushu;
                }
                // new int() is 0, so this tests for an empty result.
                if (dbst.Tables[0].Rows.Count <= new int())
                {
                    return kushu;
                }
                else
                {
                    kushu = DataType.decimal_from_obj(dbst.Tables[0].Rows[0]["数量"]);
                }
            }
            return kushu;
        }

        /// <summary>
        /// 计算本商品剩余辅库存
        /// </summary>
        /// <param name="strCond"></param>
        /// <returns></returns>
        public decimal SelectByCond_库存副数量(string strCond)
        {
            // 副数量 is aliased as 数量 so the row is read through the same "数量" column name. The
            // empty-result and first-row rules are the same as for SelectByCond_库存数量.
            string sqlStr = "select NowLib.副数量 as 数量 from NowLib where " + strCond;
            decimal kushu = 0;
            System.Data.DataSet dbst = (System.Data.DataSet)((DBConnect)dbFunction).GetDataSet(sqlStr);
            if (dbst == null)
            {
                kushu = new decimal(0);
            }
            else
            {
                if (dbst.Tables[0] == null)
                {
                    return kushu;
                }
                if (dbst.Tables[0].Rows.Count <= new int())
                {
                    return kushu;
                }
                else
                {
                    kushu = DataType.decimal_from_obj(dbst.Tables[0].Rows[0]["数量"]);
                }
            }
            return kushu;
        }

        /// <summary>
        /// 自定义信息操作
        /// </summary>
        /// <param name="cond">过滤条件</param>
        /// <returns></returns>
        public DataSet SelectInfByCond(string cond)
        {
            string str_sql = "select NowLib.* from NowLib " + cond;
            return ((DBConnect)dbFunction).GetDataSet(str_sql);
        }

        /// <summary>
        /// 自定义信息操作总和
        /// </summary>
        /// <param name="cond">过滤条件</param>
        /// <returns></returns>
        public DataSet SelectSumInfByCond(string cond)
        {
            // cond is appended with no leading space, so it must start with a space. Without a
            // group by it returns one row of totals.
            string str_sql = "select sum(NowLib.副数量) as 副数量, sum(NowLib.数量) as 数量 from NowLib";
            str_sql += cond;
            return ((DBConnect)dbFunction).GetDataSet(str_sql);
        }

        public DataSet Select商品库存(string cond, int topCount = 0)
        {
            // topCount 0 means no limit. 库存总价 is 数量 × Goods.商品売价, for example 4 × 2.5 = 10. NowLib
            // and Goods are comma-joined with no where, so cond must supply the join condition on
            // 商品ID.
            string str_sql = "select{top} NowLib.*,Goods.*, (nowLib.数量 * Goods.商品売价) as 库存总价  from NowLib,Goods " + cond;
            str_sql = str_sql.Replace("{top}", topCount == 0 ? "" : " Top " + topCount.ToString());
            return ((DBConnect)dbFunction).GetDataSet(str_sql);
        }

        /// <summary>
        /// 按条件查询商品库存
        /// </summary>
        /// <param name="cond">过滤条件</param>
        /// <returns></returns>
        public DataSet Select_商品库存(string cond)
        {
            // As in Select商品库存, cond has to add the 商品ID join between NowLib and Goods itself.
            string str_sql = "select NowLib.*,Goods.* from NowLib,Goods " + cond;
            return ((DBConnect)dbFunction).GetDataSet(str_sql);
        }

        /// <summary>
        /// 合算所有的商品账面库存总值并返回账面库存总值
        /// </summary>
        /// <returns></returns>
        public decimal Select商品库存总值()
        {
            // Rows with negative quantity reduce the total. Example: 10 × 3 and -2 × 3 give 24.
            string str_sql = "SELECT SUM(NowLib.进价 * NowLib.数量) AS 账面库存总值 FROM NowLib";
            return ((DBConnect)dbFunction).GetDecimalValue(str_sql);
        }

        /// <summary>
        /// 按过滤条件统计库存商品的商品数量
        /// </summary>
        /// <param name="cond">过滤条件</param>
        /// <returns></returns>
        public DataSet GetGoodsCountByCond(string cond)
        {
            // cond must supply the group by NowLib.商品ID, because the select list mixes 商品ID with a
            // sum.
            string str_sql = "SELECT NowLib.商品ID, SUM(NowLib.数量) AS 库存总数 FROM NowLib";
            str_sql = str_sql + cond;
            return ((DBConnect)dbFunction).GetDataSet(str_sql);
        }

        /// <summary>
        /// 统计最近30天有销售的商品数量及最近7天的销售天数
        /// </summary>
        /// <returns></returns>
        public DataSet Get_商品销售数量()
        {
            // Dates are formatted yyyy-MM-dd from local DateTime.Now and placed between # marks,
            // which is Access date-literal syntax.
            string str_Date_7tian = DateTime.Now.AddDays(-7).ToString("yyyy-MM-dd");
            string str_Date_30tian = DateTime.Now.AddDays(-30).ToString("yyyy-MM-dd");
            string str_CurrentDate = DateTime.Now.ToString("yyyy-MM-dd");
            string str_sql = "";

            // 连续天数 counts the distinct sale dates of each goods from 7 days ago through today,
            // both ends included. The main filter keeps sales strictly after the date 30 days ago.
            // Sums come from NowLib rows joined to each SalyBill row of the same goods.
            str_sql = "SELECT NowLib.商品ID AS 商品ID,sum(NowLib.销售数量) AS 销售数量,(SELECT count(*) FROM (SELECT DISTINCT CAST(出库日期 AS DATE) AS 日期, 商品ID FROM SalyBill WHERE #{Date_7tian}# <= CAST(出库日期 AS DATE) and CAST(出库日期 AS DATE) <= #{Date_End}#) AS A WHERE A.商品ID = NowLib.商品ID) AS 连续天数,sum(NowLib.副销售数量) AS 副销售数量,sum(NowLib.销售成本) AS 销售成本,sum(NowLib.进货总额) AS 进货总额,sum(NowLib.数量) AS 数量,sum(NowLib.副数量) AS 副数量 FROM SalyBill LEFT JOIN NowLib ON SalyBill.商品ID=nowlib.商品ID WHERE #{Date_30tian}# < CAST(SalyBill.出库日期 AS DATE) GROUP BY NowLib.商品ID";
            str_sql = str_sql.Replace("{Date_7tian}", str_Date_7tian);
            str_sql = str_sql.Replace("{Date_30tian}", str_Date_30tian);
            str_sql = str_sql.Replace("{Date_End}", str_CurrentDate);
            return ((DBConnect)dbFunction).GetDataSet(str_sql);
        }

        /// <summary>
        /// 动态查询配货的商品库存
        /// </summary>
        /// <param name="str_销售天数">传入的销售天数</param>
        /// <param name="cond">过滤条件</param>
        /// <param name="str_库存条件">库存条件</param>
        /// <param name="str_可销天数">可销天数</param>
        /// <returns></returns>
        public DataSet Get_智能采购计划(string str_销售天数, string cond, string str_库存条件, string str_可销天数)
        {
            // 平均销售 is 销售总数 / 销售天数, with iif returning 0 when the day count is 0. 需采购数量 is that
            // average × 可销天数 − 库存总数. Example: 30 sold over 10 days, 7 sellable days and 12 in
            // stock give 3 × 7 − 12 = 9. Both day strings are inserted as SQL text, so they must
            // be numeric literals. cond follows "where " directly and must be a full condition.
            string str_sql = "select A.商品ID, A.库存总数, A.销售总数, A.销售天数, A.进价, iif(A.销售天数 = 0, 0, A.销售总数 / A.销售天数) as 平均销售, iif(A.销售天数 = 0, 0, A.销售总数 / A.销售天数){可销天数} - A.库存总数 as 需采购数量, Goods.警告库存上限 as 智能采购上限, Goods.警告库存下限 as 智能采购下限 from (select NowLib.商品ID as 商品ID, sum(NowLib.数量) as 库存总数, sum(NowLib.销售数量) as 销售总数, {销售天数} as 销售天数, max(NowLib.进价) as 进价 from NowLib left join Ware on NowLib.仓库ID = Ware.仓库ID where {cond}{库存条件} group by NowLib.商品ID) A left join Goods on A.商品ID = Goods.商品ID";
            str_sql = str_sql.Replace("{可销天数}", " * " + str_可销天数);
            str_sql = str_sql.Replace("{销售天数}", str_销售天数);
            str_sql = str_sql.Replace("{cond}", cond);
            // An empty 库存条件 becomes the warehouse exclusion. A non-empty one replaces it.
            str_sql = str_sql.Replace("{库存条件}", str_库存条件 == "" ? " and Ware.最终选择 <> 1" : str_库存条件);
            return ((DBConnect)dbFunction).GetDataSet(str_sql);
        }

        /// <summary>
        /// 取得商品销售趋势，指定天数
        /// </summary>
        /// <returns></returns>
        public DataSet Get_商品销售数量(int Day_N)
        {
            DateTime Date;
            string changDate;
            Date = DateTime.Now;
            changDate = Date.ToString("yyyy-MM-dd");
            // The window runs from Day_N days before today to today, as date-only strings compared
            // inclusively. Example: Day_N 7 covers eight calendar dates.
            Date = DateTime.Now.AddDays(-Day_N);
            String BeginDate = Date.ToString("yyyy-MM-dd");
            string str_sql = "select NowLib.商品ID as 商品ID,sum(销售数量) as 销售总数 From SalyBill left join NowLib on NowLib.商品ID = SalyBill.商品ID";
            str_sql = str_sql + " where 出库日期>=#{Date_Begin}# and 出库日期<=#{Date_End}#";
            str_sql = str_sql + " group by NowLib.商品ID";
            str_sql = str_sql.Replace("{Date_Begin}", BeginDate);
            str_sql = str_sql.Replace("{Date_End}", changDate);
            return ((DBConnect)dbFunction).GetDataSet(str_sql);
        }

        /// <summary>
        /// 取得商品进价，从指定起始日期到现在的
        /// </summary>
        /// <returns></returns>
        public DataSet Get_商品进价(int Day_N, string cond)
        {
            string changEnd_Date;
            string changDate;
            DateTime Date;
            Date = DateTime.Now;
            changEnd_Date = Date.ToString("yyyy-MM-dd");
            // Converts the day count into begin and end date strings and delegates to the
            // date-range overload.
            Date = DateTime.Now.AddDays(-Day_N);
            changDate = Date.ToString("yyyy-MM-dd");
            return Get_商品进价(changDate, changEnd_Date, cond);
        }

        /// <summary>
        /// 取得商品日期段进价
        /// </summary>
        /// <returns></returns>
        public DataSet Get_商品进价(string Date_Begion, string Date_End, string cond)
        {
            // 开始进价 and 结束进价 are the minimum and maximum 进价 over the joined rows, not the first and
            // last price by date.
            string str_sql = "select NowLib.商品ID as 商品ID , min(进价) as 开始进价 , max(进价) as 结束进价 From Nowlib left join InBill on NowLib.商品ID = InBill.商品ID left join Ware on NowLib.仓库ID = Ware.仓库ID";
            str_sql = str_sql + " where InBill.更新日期 >=#{Date_Begin}# and InBill.更新日期 <=#{Date_End}#{cond}";
            str_sql = str_sql + " group by NowLib.商品ID";
            str_sql = str_sql.Replace("{Date_Begin}", Date_Begion);
            str_sql = str_sql.Replace("{Date_End}", Date_End);
            // An empty cond becomes the warehouse exclusion. Otherwise cond follows the date range
            // and must start with " and".
            str_sql = str_sql.Replace("{cond}", cond == "" ? " and Ware.最终选择 <> 1" : cond);
            return ((DBConnect)dbFunction).GetDataSet(str_sql);
        }

        /// <summary>
        /// 根据商品ID查询该商品所有仓库的总库存
        /// </summary>
        public decimal SelectByID_库存数量(string str_商品Id)
        {
            // ToIdLiteral lets only an integer into the SQL. The sum covers every warehouse of
            // that goods.
            string str_sql = "select sum(NowLib.数量) as 数量 from NowLib where 商品ID=" + ToIdLiteral(str_商品Id);
            return ((DBConnect)dbFunction).GetDecimalValue(str_sql);
        }

        /// <summary>
        /// 根据商品ID和仓库ID查询库存量
        /// </summary>
        /// <param name="int_商品ID">商品Id</param>
        /// <param name="int_仓库ID">仓库Id,0表示不限定仓库,选所有仓库</param>
        /// <returns></returns>
        public decimal SelectByID_库存数量(int int_商品ID, int int_仓库ID)
        {
            // {仓库ID} appears twice. A warehouse of 0 makes "0 = 0" true, so all warehouses are
            // counted. Example: 3 gives "(3 = 0 or NowLib.仓库ID=3)".
            string str_sql = "select sum(NowLib.数量) as 数量 from NowLib where 商品ID={商品ID} and ({仓库ID} = 0 or NowLib.仓库ID={仓库ID})";
            str_sql = str_sql.Replace("{商品ID}", int_商品ID.ToString());
            str_sql = str_sql.Replace("{仓库ID}", int_仓库ID.ToString());
            return ((DBConnect)dbFunction).GetDecimalValue(str_sql);
        }

        /// <summary>
        /// 更新平均进价
        /// </summary>
        /// <param name="str_商品ID"></param>
        /// <param name="deci_进价"></param>
        /// <returns></returns>
        public bool Update_平均进价(string str_商品ID, decimal deci_进价)
        {
            // Every NowLib row of this goods gets the same 进价. The value is written with two
            // decimals, so 12.345 becomes 12.35.
            string str_sql = "UPDATE NowLib set 进价=" + deci_进价.ToString("0.00") + " WHERE  商品ID = " + ToIdLiteral(str_商品ID);
            return ((DBConnect)dbFunction).ExecuteSQL(str_sql);
        }

        /// <summary>
        /// 查询库存中商品、批号相同的重复批次数据
        /// </summary>
        /// <param name="bl_进价区分">true:进价区分</param>
        /// <param name="bl_供应商区分">true:供应商区分</param>
        /// <returns></returns>
        public DataSet Query_库存批次重复(bool bl_进价区分, bool bl_供应商区分)
        {
            // The self-join pairs each record A with every later record B (larger 库存ID) that has
            // the same goods and batch. Example: three such records 1, 2 and 3 give the pairs
            // (1,2), (1,3) and (2,3). The flags add equality on price or supplier, and add that
            // column to the output.
            string str_sql = "select B.库存ID as 重复ID ,A.库存ID,A.商品ID, A.仓库ID, A.批号{进价字段}{供应商字段} from NowLib AS A, NowLib AS B where A.库存ID<B.库存ID and A.商品ID = B.商品ID and A.批号 = B.批号{进价条件}{供应商条件} group by B.库存ID,A.库存ID,A.商品ID, A.仓库ID, A.批号{进价字段}{供应商字段} order by A.商品ID";
            if (bl_进价区分)
            {
                str_sql = str_sql.Replace("{进价条件}", " and A.进价 = B.进价");
                str_sql = str_sql.Replace("{进价字段}", ", A.进价");
            }
            else
            {
                str_sql = str_sql.Replace("{进价条件}", "");
                str_sql = str_sql.Replace("{进价字段}", "");
            }
            if (bl_供应商区分)
            {
                str_sql = str_sql.Replace("{供应商条件}", " and A.供应商ID = B.供应商ID");
                str_sql = str_sql.Replace("{供应商字段}", ", A.供应商ID");
            }
            else
            {
                str_sql = str_sql.Replace("{供应商条件}", "");
                str_sql = str_sql.Replace("{供应商字段}", "");
            }
            return ((DBConnect)dbFunction).GetDataSet(str_sql);
        }

        /// <summary>
        /// 更新全部商品的平均进价
        /// </summary>
        /// <returns></returns>
        public bool Update_All_平均进价()
        {
            string str_sql;
            str_sql = "";
            if (global_Set.isAccessDatabase)
            {
                // 获取每个商品在所有仓库的平均进货价格
                str_sql = "update NowLib c set c.进价 = (SELECT iif((sum(a.数量) <=0 or a.数量 =0),sum(b.数量 * b.进价)/SUM(b.数量),0) as 进价 FROM NowLib AS a, NowLib AS b WHERE a.商品ID = c.商品ID AND a.商品ID = b.商品ID)";
            }
            else
            {
                // The non-Access form uses bracketed names and UPDATE ... FROM. It computes a
                // quantity-weighted average per goods and warehouse pair over rows with 库存ID > 0,
                // then writes it to every row of that pair. Example: 10 at 2 and 30 at 4 give (20
                // + 120) / 40 = 3.5.
                str_sql = "\r\nupdate NowLib set 进价 = t_now.进价 \r\nfrom NowLib \r\ninner join (select \r\n_l.[商品ID],\r\n_l.[仓库ID],\r\nsum(_l.[数量] * _l.[进价]) / sum(_l.[数量]) as [进价]\r\n from [NowLib] as _l left join [Ware] as _w on (_l.[仓库ID] = _w.[仓库ID]) \r\nwhere (_l.[库存ID] > 0) group by _l.[商品ID],_l.[仓库ID]) as t_now on t_now.商品ID = NowLib.商品ID and t_now.仓库ID = NowLib.仓库ID";
            }
            return ((DBConnect)dbFunction).ExecuteSQL(str_sql);
        }

        /// <summary>
        /// 更新全部商品的平均进价，在库存序列号表中，刷新单位成本的记录
        /// </summary>
        /// <returns></returns>
        public bool Update_库存序列号表中的进价为平均进价()
        {
            string str_sql;
            str_sql = "";
            if (global_Set.isAccessDatabase)
            {
                // Both database branches run the same text. The price is weighted by 数量 × 副数量 and
                // written to BianMa.NumberC_N1 for rows whose Parent_ID equals the goods ID.
                // Example: (2, 5, 10) and (1, 10, 16) give (100 + 160) / 20 = 13.
                str_sql = "update BianMa c set c.NumberC_N1 = (SELECT (sum(a.数量 * a.副数量 * a.进价) / sum(a.数量 * a.副数量)) as 进价 FROM NowLib AS a WHERE a.商品ID = c.Parent_ID)";
            }
            else
            {
                str_sql = "update BianMa c set c.NumberC_N1 = (SELECT (SUM(a.数量 * a.副数量 * a.进价) / SUM(a.数量 * a.副数量)) as 进价 FROM NowLib AS a WHERE a.商品ID = c.Parent_ID)";
            }
            return ((DBConnect)dbFunction).ExecuteSQL(str_sql);
        }

        /// <summary>
        /// 通过商家编码查询商品，因为有的商品的商家编码一样，故使用多个仓库来查询
        /// </summary>
        /// <param name="str_商家编码"></param>
        /// <returns></returns>
        public DataSet Get_库存商品数量_商家编码(string str_商家编码)
        {
            // A null code becomes an empty string, and single quotes are doubled inside the
            // literal. Grouping by 商品ID returns one row per goods that shares the code.
            string str_sql = "select 商家编码,sum(NowLib.数量) as 商品数量 from NowLib,Goods where NowLib.商品ID = Goods.商品ID and 商家编码 = '" + (str_商家编码 ?? "").Replace("'", "''") + "' GROUP BY NowLib.商品ID , 商家编码";

            return ((DBConnect)dbFunction).GetDataSet(str_sql);
        }

        /// <summary>
        /// 按条件查询库存序列号管理表
        /// </summary>
        /// <param name="cond"></param>
        /// <returns></returns>
        public DataSet get_序列号管理(string cond)
        {
            // cond is appended directly after "NowLib", so it must start with a space.
            string str_sql = "select * from NowLib" + cond;
            return ((DBConnect)dbFunction).GetDataSet(str_sql);
        }

        /// <summary>
        /// 传入商品id，如果此库存不存在返回0否则返回真实库存
        /// </summary>
        /// <param name="str_商品ID"></param>
        /// <returns></returns>
        public decimal Query_该商品是否有库存或库存为0(string str_商品ID)
        {
            // isnull makes a goods with no stock rows return 0.0, the same result as one whose
            // rows sum to zero.
            string str_sql = "select isnull(sum(NowLib.数量),0.0) as 数量 from NowLib where 商品ID = " + ToIdLiteral(str_商品ID);
            return (((DBConnect)dbFunction).GetDecimalValue(str_sql));
        }

        /// <summary>
        /// 传入商品id，如果此库存不存在返回0否则返回真实库存
        /// </summary>
        /// <param name="str_商品ID"></param>
        /// <param name="仓库ID"></param>
        /// <returns></returns>
        public decimal Query_该商品是否有库存或库存为0(string str_商品ID, int 仓库ID)
        {
            string str_sql = "select isnull(sum(NowLib.数量),0.0) as 数量 from NowLib where 商品ID = " + ToIdLiteral(str_商品ID);
            // A warehouse of 0 keeps every warehouse. Any other value adds an equality filter on
            // 仓库ID.
            if (仓库ID != 0)
            {
                str_sql = str_sql + " and 仓库ID = " + 仓库ID;
            }
            return (((DBConnect)dbFunction).GetDecimalValue(str_sql));
        }

        /// <summary>
        /// 查询滞销品
        /// </summary>
        /// <param name="str_商品条件"></param>
        /// <param name="str_销售条件"></param>
        /// <returns></returns>
        public DataSet Query_滞销品(string str_商品条件, string str_销售条件)
        {
            // For each stock record, 数量 is its quantity minus the total of the 出库明细 rows that
            // point at that 库存ID, with isnull treating none as 0. Example: stock 10 with outbound
            // 4 and 3 gives 3. str_商品条件 follows the goods join condition and must start with "
            // and".
            string str_sql = "select NowLib.库存ID,NowLib.库存ID as 库存序号, NowLib.仓库ID, NowLib.商品ID, sum(NowLib.数量) - isnull((select Sum(出库明细.数量) from 出库明细 where 出库明细.库存ID = NowLib.库存ID),0) as 数量,NowLib.批号, NowLib.有效期, NowLib.进价,NowLib.权限,NowLib.INT_EXT_N1,NowLib.INT_EXT_N2,NowLib.INT_EXT_N3,NowLib.INT_EXT_N4,NowLib.INT_EXT_N5,NowLib.INT_EXT_N6,NowLib.INT_EXT_N7,NowLib.INT_EXT_N8,NowLib.INT_EXT_N9,NowLib.INT_EXT_N10,NowLib.DT_EXT_T1,NowLib.DT_EXT_T2,NowLib.DT_EXT_T3,NowLib.DT_EXT_T4,NowLib.DT_EXT_T5,NowLib.DT_EXT_T6,NowLib.DT_EXT_T7,NowLib.DT_EXT_T8,NowLib.DT_EXT_T9,NowLib.DT_EXT_T10,NowLib.REA_EXT_R1,NowLib.REA_EXT_R2,NowLib.REA_EXT_R3,NowLib.REA_EXT_R4,NowLib.REA_EXT_R5,NowLib.REA_EXT_R6,NowLib.REA_EXT_R7,NowLib.REA_EXT_R8,NowLib.REA_EXT_R9,NowLib.REA_EXT_R10,NowLib.STR_EXT_S1,NowLib.STR_EXT_S2,NowLib.STR_EXT_S3,NowLib.STR_EXT_S4,NowLib.STR_EXT_S5,NowLib.STR_EXT_S6,NowLib.STR_EXT_S7,NowLib.STR_EXT_S8,NowLib.STR_EXT_S9,NowLib.STR_EXT_S10 "
                            + " From NowLib,Goods"
                            + " where NowLib.商品ID = Goods.商品ID" + str_商品条件
                            + " group by NowLib.库存ID,NowLib.库存ID,NowLib.仓库ID,NowLib.商品ID,NowLib.批号,NowLib.有效期,NowLib.进价,NowLib.权限,NowLib.INT_EXT_N1,NowLib.INT_EXT_N2,NowLib.INT_EXT_N3,NowLib.INT_EXT_N4,NowLib.INT_EXT_N5,NowLib.INT_EXT_N6,NowLib.INT_EXT_N7,NowLib.INT_EXT_N8,NowLib.INT_EXT_N9,NowLib.INT_EXT_N10,NowLib.DT_EXT_T1,NowLib.DT_EXT_T2,NowLib.DT_EXT_T3,NowLib.DT_EXT_T4,NowLib.DT_EXT_T5,NowLib.DT_EXT_T6,NowLib.DT_EXT_T7,NowLib.DT_EXT_T8,NowLib.DT_EXT_T9,NowLib.DT_EXT_T10,NowLib.REA_EXT_R1,NowLib.REA_EXT_R2,NowLib.REA_EXT_R3,NowLib.REA_EXT_R4,NowLib.REA_EXT_R5,NowLib.REA_EXT_R6,NowLib.REA_EXT_R7,NowLib.REA_EXT_R8,NowLib.REA_EXT_R9,NowLib.REA_EXT_R10,NowLib.STR_EXT_S1,NowLib.STR_EXT_S2,NowLib.STR_EXT_S3,NowLib.STR_EXT_S4,NowLib.STR_EXT_S5,NowLib.STR_EXT_S6,NowLib.STR_EXT_S7,NowLib.STR_EXT_S8,NowLib.STR_EXT_S9,NowLib.STR_EXT_S10 ";
            // str_销售条件 goes inside the having parentheses after "数量 > 0", so it must start with "
            // and" or " or", or be empty.
            str_sql = str_sql + " having (数量 > 0 ";
            str_sql = str_sql + str_销售条件;
            str_sql = str_sql + ")";

            return ((DBConnect)dbFunction).GetDataSet(str_sql);
        }

        /// <summary>
        /// 查询库存
        /// </summary>
        /// <param name="cond">条件</param>
        /// <param name="topCount">显示top数量</param>
        /// <returns></returns>
        public DataSet nowLib_Query(string cond, int topCount = 0)
        {
            string str_sql = "select{top} NowLib.*,Goods.*,Goods.商品名称 as 商品,NowLib.更新日期.ToShortDateString() as 最近更新日期, car.车牌号 as 车牌号  from NowLib left join Car on NowLib.商品ID = Car.商品ID ,Goods where NowLib.商品ID = Goods.商品ID{cond}";
            // topCount 0 means no Top. The left join on Car keeps stock rows without a car, with a
            // null 车牌号. cond follows the goods join condition and must start with " and".
            str_sql = str_sql.Replace("{top}", topCount == 0 ? "" : " Top " + topCount.ToString());
            str_sql = str_sql.Replace("{cond}", cond);
            return ((DBConnect)dbFunction).GetDataSet(str_sql);
        }

        /// <summary>
        /// 新增库存记录
        /// </summary>
        public bool Insert(o_NowLib obj1)
        {
            // 库存ID is not among the inserted fields. The overload below reports the new record's
            // auto number through autoID.
            SqlBuilder sqlBuilder = new SqlBuilder();
            sqlBuilder.SetTableName("NowLib");
            sqlBuilder.AddField("商品ID", obj1.商品ID);
            sqlBuilder.AddField("仓库ID", obj1.仓库ID);
            sqlBuilder.AddField("批号", obj1.批号);
            sqlBuilder.AddField("进价", obj1.进价);
            sqlBuilder.AddField("数量", obj1.数量);
            sqlBuilder.AddField("入库日期", obj1.入库日期);
            sqlBuilder.AddField("销完日期", obj1.销完日期);
            sqlBuilder.AddField("备注", obj1.备注);
            sqlBuilder.AddField("副数量", obj1.副数量);
            sqlBuilder.AddField("序列号", obj1.序列号);
            sqlBuilder.AddField("有效期", obj1.有效期);
            sqlBuilder.AddField("供应商ID", obj1.供应商ID);
            string str_sql = sqlBuilder.GetSql_Insert();
            return ((DBConnect)dbFunction).ExecuteSQL(str_sql);
        }

        /// <summary>
        /// 新增库存记录并返回自动编号
        /// </summary>
        public bool Insert(o_NowLib obj1, ref int autoID)
        {
            SqlBuilder sqlBuilder = new SqlBuilder();
            sqlBuilder.SetTableName("NowLib");
            sqlBuilder.AddField("商品ID", obj1.商品ID);
            sqlBuilder.AddField("仓库ID", obj1.仓库ID);
            sqlBuilder.AddField("批号", obj1.批号);
            sqlBuilder.AddField("进价", obj1.进价);
            sqlBuilder.AddField("数量", obj1.数量);
            sqlBuilder.AddField("入库日期", obj1.入库日期);
            sqlBuilder.AddField("销完日期", obj1.销完日期);
            sqlBuilder.AddField("备注", obj1.备注);
            sqlBuilder.AddField("副数量", obj1.副数量);
            sqlBuilder.AddField("序列号", obj1.序列号);
            sqlBuilder.AddField("有效期", obj1.有效期);
            sqlBuilder.AddField("供应商ID", obj1.供应商ID);
            string str_sql = sqlBuilder.GetSql_Insert();
            // autoID is passed by reference to ExecuteSQL, which is how the new record's number
            // reaches the caller.
            return ((DBConnect)dbFunction).ExecuteSQL(str_sql, ref autoID);
        }

        /// <summary>
        /// 修改库存记录
        /// </summary>
        public bool Update(o_NowLib obj1)
        {
            SqlBuilder sqlBuilder = new SqlBuilder();
            sqlBuilder.SetTableName("NowLib");
            sqlBuilder.AddField("商品ID", obj1.商品ID);
            sqlBuilder.AddField("仓库ID", obj1.仓库ID);
            sqlBuilder.AddField("批号", obj1.批号);
            sqlBuilder.AddField("进价", obj1.进价);
            sqlBuilder.AddField("数量", obj1.数量);
            sqlBuilder.AddField("入库日期", obj1.入库日期);
            sqlBuilder.AddField("销完日期", obj1.销完日期);
            sqlBuilder.AddField("备注", obj1.备注);
            sqlBuilder.AddField("副数量", obj1.副数量);
            sqlBuilder.AddField("序列号", obj1.序列号);
            sqlBuilder.AddField("有效期", obj1.有效期);
            sqlBuilder.AddField("供应商ID", obj1.供应商ID);
            // Every field listed above is rewritten on the row whose 库存ID matches obj1.库存ID.
            sqlBuilder.SetUpdateWhere("库存ID", obj1.库存ID);
            string str_sql = sqlBuilder.GetSql_Update();
            return ((DBConnect)dbFunction).ExecuteSQL(str_sql);
        }

        /// <summary>
        /// 按字段列表修改库存记录
        /// </summary>
        /// <param name="obj1">库存对象</param>
        /// <param name="fieldList">逗号分隔的字段列表</param>
        public bool Update(o_NowLib obj1, string fieldList)
        {
            SqlBuilder sqlBuilder = new SqlBuilder();
            sqlBuilder.SetTableName("NowLib");
            // Each comma-separated, trimmed name is used both as the column name and as the
            // o_NowLib property read through CommonX.ReturnPropertyResult. Example: "数量, 进价"
            // updates only those two columns. The first AddField that returns false ends the
            // method with false, before any SQL runs.
            string[] fields = fieldList.Split(new char[] { ',' });
            for (int i = 0; i < fields.Length; i++)
            {
                if (!sqlBuilder.AddField(fields[i].Trim(), CommonX.ReturnPropertyResult(obj1, fields[i].Trim())))
                {
                    return false;
                }
            }
            sqlBuilder.SetUpdateWhere("库存ID", obj1.库存ID);
            string str_sql = sqlBuilder.GetSql_Update();
            return ((DBConnect)dbFunction).ExecuteSQL(str_sql);
        }

        /// <summary>
        /// 删除库存记录
        /// </summary>
        public bool Delete(string str_库存ID)
        {
            string str_sql = "delete from ";
            str_sql = str_sql + "NowLib";
            // ToIdLiteral turns the ID text into an integer literal, so non-numeric input throws
            // before the delete runs.
            str_sql = str_sql + " where 库存ID = " + ToIdLiteral(str_库存ID);
            return ((DBConnect)dbFunction).ExecuteSQL(str_sql);
        }

        /// <summary>
        /// 查询所有库存记录
        /// </summary>
        public DataSet SelectAll()
        {
            string str_sql = "select * from ";
            str_sql = str_sql + "NowLib";
            str_sql = str_sql + " order by 库存ID";
            return ((DBConnect)dbFunction).GetDataSet(str_sql);
        }

        /// <summary>
        /// 根据库存ID查询库存记录
        /// </summary>
        public DataSet SelectByID(string str_库存ID)
        {
            string str_sql = "select * from NowLib";
            str_sql = str_sql + " where 库存ID = " + ToIdLiteral(str_库存ID);
            return ((DBConnect)dbFunction).GetDataSet(str_sql);
        }

        /// <summary>
        /// 将ID字符串转换为整数文本
        /// </summary>
        private static string ToIdLiteral(string str_ID)
        {
            // Trims the text, parses it with NumberStyles.Integer and invariant culture, and
            // writes it back as plain digits. Example: " 007 " becomes "7" and "-3" stays "-3".
            // Non-numeric text throws FormatException, values beyond the int range throw
            // OverflowException, and null throws NullReferenceException at Trim.
            return int.Parse(str_ID.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// 根据条件查询库存记录
        /// </summary>
        public DataSet SelectByCond(string cond)
        {
            // cond follows "NowLib " and must start with where or order by. An empty cond returns
            // every row.
            string str_sql = "select * from NowLib " + cond;
            return ((DBConnect)dbFunction).GetDataSet(str_sql);
        }
    }
}
