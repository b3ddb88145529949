/*
 * Builds SQL text for the Piao_Out ticket table and its Hang_Out detail lines. It runs that text
 * through the inherited dbFunction helper and returns DataSets, scalar counts, sums, dates or
 * success flags. Most query methods take a caller-built condition fragment and splice it into a
 * fixed template, either by concatenation or by replacing tokens such as @条件. Each caller must
 * therefore match the template's shape: some expect a leading where, some a leading and, some a
 * bare predicate. Status and operation-type texts come from the two constant classes at the end,
 * and the insert and update builders share one 28-column field list.
 */
using System;
using System.Data;
using Frame;
using Frame.Database;

namespace Parameters
{
    /// <summary>
    /// Database operation class of Piao_Out 
    /// </summary>
    public class db_Piao_Out : base_db
    {
        /// <summary>
        /// 获取总行数
        /// </summary>
        public int GetCountLines()
        {
            // Counts every row of Piao_Out with no filter; GetIntValue turns the single scalar
            // into an int.
            string sql = "select count(*) from Piao_Out ";

            int intResult = dbFunction.GetIntValue(sql);

            return intResult;
        }

        /// <summary>
        /// 查询 今日开始时间 的 流水开始时间
        /// </summary>
        /// <param name="cond_日期"></param>
        /// <returns></returns>
        public DataSet Select_首次付款(string cond_日期)
        {
            // @cond here is a plain text token, not a bound parameter; it is swapped for the
            // caller's predicate, so the query yields one row holding the earliest 时间 among the
            // matching tickets.
            string _sql = "select min(时间) as 销售时间 from Piao_Out where @cond";

            // Bare 日期 in the caller's predicate is qualified by a plain text replace, so 日期 = X
            // becomes Piao_Out.日期 = X; callers pass the unqualified name, since an already
            // qualified one would be prefixed a second time.
            _sql = _sql.Replace("@cond", cond_日期.Replace("日期", "Piao_Out.日期"));

            return dbFunction.GetDataSet(_sql);
        }

        /// <summary>
        /// 按条件，进行查询。
        /// </summary>
        public DataSet SelectPiao_按收款后单据的利润(string cond)
        {
            // Keeps only tickets with positive 收银 whose status is the 销售 or 退款 constant; the
            // template ends in 'and ', so cond must be a non-empty bare predicate with no where of
            // its own.
            string _sql = "select ID as 销售票ID, 票号, 日期, 时间, 销售金额, 成本金额, 利润, 优惠额, 收银, 欠款额, 票状态 from Piao_Out"
                + " where 收银 > 0 and ( 票状态 = '" + 票状态.销售 + "' or 票状态 = '" + 票状态.退款 + "' ) and ";

            _sql = _sql + cond;

            // Ordering is appended after cond, so cond must not carry its own order by; rows run
            // newest date first, then highest ID within a date.
            _sql = _sql + " order by 日期 desc,ID desc ";

            return dbFunction.GetDataSet(_sql);
        }

        /// <summary>
        /// 查询 销售票 根据 条件
        /// </summary>
        /// <param name="cond">
        /// 条件如下：
        /// 1)原来返回所有销售票信息；（除 已删除）的
        /// 2)可以根据 "客户ID=0 and ( 票状态 = '" + 票状态.销售 + "' ) and " + cond;   过滤掉 退单
        /// </param>
        public DataSet SelectPiaoInfoByCond(string cond)
        {
            // Each lookup column is a correlated subquery on the ticket's key with a space
            // appended to the name. Both the 顾客 and 供应商 lookups key on Piao_Out.顾客ID, and 审核状态
            // takes the 状态 of the row with the highest 审核ID for this ticket.
            string _sql = @"select top 100 ID as 销售票ID" + ",票号 "
                    + ",((select 业务员姓名 from 业务员 where 业务员.业务员ID=Piao_Out.业务员) + ' ') as 业务员"
                    + ",((select 仓库名称 from 仓库 where 仓库.仓库ID=Piao_Out.仓库ID) + ' ') as 仓库"
                    + ",((select 顾客姓名 from 顾客 where ID=Piao_Out.顾客ID) + ' ') as 供应商"

                    + ",((select 顾客编码 from 顾客 where ID=Piao_Out.顾客ID) + ' ') as 顾客编码"
                    + ",((select 顾客姓名 from 顾客 where ID=Piao_Out.顾客ID) + ' ') as 顾客姓名"
                    + ",((select 顾客拼音 from 顾客 where ID=Piao_Out.顾客ID) + ' ') as 顾客拼音"
                    + ",((select 顾客地址 from 顾客 where ID=Piao_Out.顾客ID) + ' ') as 顾客地址"
                    + ",((select 顾客电话 from 顾客 where ID=Piao_Out.顾客ID) + ' ') as 顾客电话"

                    + ",((select 供应商编码 from 供应商 where ID=Piao_Out.顾客ID) + ' ') as 供应商编码"
                    + ",((select 供应商姓名 from 供应商 where ID=Piao_Out.顾客ID) + ' ') as 供应商姓名"
                    + ",((select 供应商拼音 from 供应商 where ID=Piao_Out.顾客ID) + ' ') as 供应商拼音"
                    + ",((select 供应商地址 from 供应商 where ID=Piao_Out.顾客ID) + ' ') as 供应商地址"
                    + ",((select 供应商电话 from 供应商 where ID=Piao_Out.顾客ID) + ' ') as 供应商电话"

                    + ",((select 班组姓名 from 班组 where 班组.班组ID=Piao_Out.班组ID) + ' ') as 班组"///班组 销售 方式
                    + ",((select 销售方式名称 from 销售方式 where 销售方式.销售方式ID=Piao_Out.销售方式) + ' ') as 销售方式"
                    + ",((select 付款方式名称 from 付款方式 where 付款方式.付款方式ID=Piao_Out.付款方式) + ' ') as 付款方式"
                    + ", 日期" + ", 时间" + ", 收银,欠款额,销售金额"

                    + ", 票状态"
                    + ",((select 操作员名   from 操作员 where 操作员.操作员ID=Piao_Out.操作员) + ' ') as 操作员"

                    + ",((select 操作员名   from 操作员 where 操作员.操作员ID=Piao_Out.收款员) + ' ') as 收款员"

                    + " ,(select Top 1 比重 from Ens_Person where Person=2 and  Ens_Person.Cryptonym=Piao_Out.ID) as 比重"

                    + ",((select Top 1 状态 from 审核 where 票号=Piao_Out.ID order by 审核ID desc  ) + ' ') as 审核状态"

                    + " from Piao_Out ";

            // cond is placed straight after 'from Piao_Out ', so it supplies its own where clause;
            // an empty cond lists tickets of every status.
            _sql = _sql + cond;

            // TOP is applied after this ordering, so at most the 100 newest tickets come back.
            _sql = _sql + " order by 日期 desc,ID desc ";

            return dbFunction.GetDataSet(_sql);
        }

        #region 销售单明细汇总查询SQL
        /// <summary>
        /// 销售单管理,点击统计金额按钮,按操作员：查询金额（销售查询条件参数 允许 收银 大于零 ） and 金额是 正数的查询统计
        /// </summary>
        public DataSet SelectPiao_销售单管理(string cond)
        {
            // The 销售票总金额 and 成本金额总计 subqueries are not tied to the outer row, so every returned
            // row repeats the same grand totals over all 销售/退款 tickets with positive 收银, whatever
            // cond selects; the cost total sums Hang_Out line costs through the join.
            string _sql = @"select top 100 ID as 销售票ID "
+ @"        ,(select sum(销售金额) from Piao_Out where (票状态 = '" + 票状态.销售 + "' or 票状态 = '" + 票状态.退款 + "') " + " and 收银 > 0) as 销售票总金额"
+ @"        ,(select sum(Hang_Out.成本金额) from Hang_Out inner join Piao_Out on Hang_Out.销售票ID=Piao_Out.ID where  (Piao_Out.票状态 = '" + 票状态.销售 + "' or Piao_Out.票状态 = '" + 票状态.退款 + "') and Piao_Out.收银 > 0 ) as 成本金额总计 "
+ @"        , 票号  "
+ @"        ,((select 业务员姓名 from 业务员 where 业务员.业务员ID=Piao_Out.业务员) + ' ') as 业务员  "
+ @"        ,((select 顾客姓名 from 顾客 where ID=Piao_Out.顾客ID) + '') as 供应商 "

+ @"        ,((select 顾客编码 from 顾客 where ID=Piao_Out.顾客ID) + ' ') as 顾客编码 "
+ @"        ,((select 顾客姓名 from 顾客 where ID=Piao_Out.顾客ID) + ' ') as 顾客姓名 "
+ @"        ,((select 顾客拼音 from 顾客 where ID=Piao_Out.顾客ID) + ' ') as 顾客拼音 "
+ @"        ,((select 顾客地址 from 顾客 where ID=Piao_Out.顾客ID) + ' ') as 顾客地址 "
+ @"        ,((select 顾客电话 from 顾客 where ID=Piao_Out.顾客ID) + ' ') as 顾客电话 "

+ @"        ,((select 供应商编码 from 供应商 where ID=Piao_Out.顾客ID) + ' ') as 供应商编码 "
+ @"        ,((select 供应商姓名 from 供应商 where ID=Piao_Out.顾客ID) + ' ') as 供应商姓名 "
+ @"        ,((select 供应商拼音 from 供应商 where ID=Piao_Out.顾客ID) + ' ') as 供应商拼音 "
+ @"        ,((select 供应商地址 from 供应商 where ID=Piao_Out.顾客ID) + ' ') as 供应商地址 "
+ @"        ,((select 供应商电话 from 供应商 where ID=Piao_Out.顾客ID) + ' ') as 供应商电话 "

            ///销售 方式, 销售代表
+ @"        ,((select 销售方式名称 from 销售方式 where 销售方式.销售方式ID=Piao_Out.销售方式) + ' ') as 销售方式 "
+ @"        ,((select 付款方式名称 from 付款方式 where 付款方式.付款方式ID=Piao_Out.付款方式) + ' ') as 付款方式 "
+ @"        , 销售金额 "
+ @"        , 收银 "
+ @"        , 欠款额 "
+ @"        , 日期 "
+ @"        , 时间 "
+ @"        ,(select max(操作时间) from 操作记录 where 操作类型='" + 操作类型.禁用 + "' and 监控ID=Piao_Out.ID) as 禁用时间 "
+ @"        ,(select max(操作时间) from 操作记录 where 操作类型='" + 操作类型.作废 + "' and 监控ID=Piao_Out.ID) as 作废时间 "
            //票状态
+ @"        , 票状态 "
+ @"        ,((select 操作员名   from 操作员 where 操作员.操作员ID=Piao_Out.收款员) + ' ') as 收款员 "

+ @" ,(select Top 1 比重 from Ens_Person where Person=2 and Ens_Person.Cryptonym=Piao_Out.ID) as 比重 "
+ @" from Piao_Out ";

            // cond follows 'from Piao_Out ' and brings its own where and any order by; nothing
            // else is appended here, so without an order by in cond the top 100 are whichever rows
            // the database returns first.
            _sql = _sql + cond;

            return dbFunction.GetDataSet(_sql);
        }
        #endregion

        #region 统计票帐
        /// <summary>
        /// 查询票帐，不查询汇总数据
        /// </summary>
        /// <param name="cond"></param>
        /// <returns></returns>
        public DataSet selectPiaoZhangByCond(string cond)
        {
            // Lists every matching ticket with its lookups; @条件 sits before 'order by 日期,ID', so
            // the replacement holds a where clause but no ordering, and results run oldest first.
            // 优惠点数 and 比重 come from the same Ens_Person subquery.
            string _sql = @"select ID as 销售票ID  "
              + "          , 票号 "
              + "          , ((select Top 1 业务员姓名 from 业务员 where 业务员.业务员ID = Piao_Out.业务员) & ' ') as 业务员 "
              + "          , ((select Top 1 仓库名称 from 仓库 where 仓库.仓库ID = Piao_Out.仓库ID) & ' ') as 仓库 "
              + "          , ((select Top 1 顾客编码 from 顾客 where 顾客.ID = Piao_Out.顾客ID) & ' ') as 客户 "
              + "          , ((select Top 1 班组名称 from 班组 where 班组.班组ID = Piao_Out.班组ID) & ' ') as 班组 "
              + "          , ((select Top 1 销售方式名称 from 销售方式 where 销售方式.销售方式ID = Piao_Out.销售方式) & ' ') as 销售方式 "
              + "          , ((select Top 1 付款方式名称 from 付款方式 where 付款方式.付款方式ID = Piao_Out.付款方式) & ' ') as 付款方式 "
              + "          , 日期 "
              + "          , Format( 时间,  'hh:mm' )  as 时间 "
              + "          , (select Top 1 比重 from Ens_Person where Person=2 and Ens_Person.Cryptonym=Piao_Out.ID) as 优惠点数 "
              + "          , 销售金额 "
              + "          , 收银 "
              + "          , 欠款额 "
              + "          , (select max(操作记录.操作时间) from 操作记录 where 操作类型='" + 操作类型.作废 + "' and 操作记录.监控ID = Piao_Out.ID) as 作废时间 "
              //票状态
              + "          , 票状态 "
              + "          , ((select Top 1 操作员名 from 操作员 where 操作员.操作员ID = Piao_Out.收款员) & ' ') as 收款员 "
              + "          , (select Top 1 比重 from Ens_Person where Person=2 and Ens_Person.Cryptonym=Piao_Out.ID) as 比重 "
              + " from   Piao_Out @条件  order by 日期,ID";

            _sql = _sql.Replace("@条件", cond);

            return dbFunction.GetDataSet(_sql);
        }

        /// <summary>
        /// 统计票帐
        /// </summary>
        /// <param name="str_开始时间"></param>
        /// <param name="str_结束时间"></param>
        /// <returns></returns>
        public DataSet acountPiaoZhang(string str_开始时间, string str_结束时间)
        {
            // Produces up to three rows over Hang_Out lines dated in the range: totals for 销售
            // tickets, the 销售 minus 退款 difference, and totals for 退款 tickets. The join yields one
            // row per line, so Count(销售票ID) counts lines and each Piao_Out column such as 收银 is
            // added once per line of its ticket. For example, 10 销售 lines and 2 退款 lines give 票数
            // 10, 8 and 2; UNION sets no row order, so callers should find rows by 票类型.
            string _sql = @"
SELECT  
             '" + 票状态.销售 + @"'  AS 票类型
            , Count(销售票ID)  AS 票数
            , Sum(Hang_Out.销售数量) AS 数量
            , Sum(Hang_Out.优惠额) AS 优惠额 
            , SUM(Hang_Out.销售金额) AS 销售金额 
            , Sum(Hang_Out.成本金额) AS 成本金额 
            , Sum(Hang_Out.利润) AS 利润
            , Sum(Piao_Out.收银) AS 收银
            , Sum(Piao_Out.欠款额) AS 欠款额
            , Sum(Piao_Out.本次积分) AS 本次积分
	FROM Hang_Out LEFT JOIN Piao_Out ON Hang_Out.销售票ID = Piao_Out.ID
	where Hang_Out.日期 >= '@开始时间'  and Hang_Out.日期 <= '@结束时间'
               and 票状态 = '" + 票状态.销售 + @"'
UNION
	SELECT  
							 '" + 票状态.销售 + "--" + 票状态.退款 + @"'  AS 票类型
								, ((select Count(销售票ID)  AS 票数 from Hang_Out LEFT JOIN Piao_Out ON Hang_Out.销售票ID = Piao_Out.ID
                                where Hang_Out.日期 >= '@开始时间'  and Hang_Out.日期 <= '@结束时间'
                                and 票状态 = '" + 票状态.销售 + @"') - (select Count(销售票ID)  AS 票数 from Hang_Out LEFT JOIN Piao_Out ON Hang_Out.销售票ID = Piao_Out.ID
                                where Hang_Out.日期 >= '@开始时间'  and Hang_Out.日期 <= '@结束时间'
                                and 票状态 = '" + 票状态.退款 + @"')) AS 票数
								, ((select Sum(Hang_Out.销售数量) AS 数量 from Hang_Out LEFT JOIN Piao_Out ON Hang_Out.销售票ID = Piao_Out.ID
                                where Hang_Out.日期 >= '@开始时间'  and Hang_Out.日期 <= '@结束时间'
                              and 票状态 = '" + 票状态.销售 + @"') - (select Sum(Hang_Out.销售数量) AS 数量 from Hang_Out LEFT JOIN Piao_Out ON Hang_Out.销售票ID = Piao_Out.ID
                                   where Hang_Out.日期 >= '@开始时间'  and Hang_Out.日期 <= '@结束时间'
                               and 票状态 = '" + 票状态.退款 + @"')) AS 数量
								, ((select  Sum(Hang_Out.优惠额) AS 优惠额 from Hang_Out LEFT JOIN Piao_Out ON Hang_Out.销售票ID = Piao_Out.ID
								 where Hang_Out.日期 >= '@开始时间'  and Hang_Out.日期 <= '@结束时间'
								   and 票状态 = '" + 票状态.销售 + @"') - (select Sum(Hang_Out.优惠额) AS 优惠额 from Hang_Out LEFT JOIN Piao_Out ON Hang_Out.销售票ID = Piao_Out.ID
								   where Hang_Out.日期 >= '@开始时间'  and Hang_Out.日期 <= '@结束时间'
								  and 票状态 = '" + 票状态.退款 + @"')) AS 优惠额
								, ((select  SUM(Hang_Out.销售金额) AS 销售金额 from Hang_Out LEFT JOIN Piao_Out ON Hang_Out.销售票ID = Piao_Out.ID
								 where Hang_Out.日期 >= '@开始时间'  and Hang_Out.日期 <= '@结束时间'
								   and 票状态 = '" + 票状态.销售 + @"') - (select SUM(Hang_Out.销售金额) AS 销售金额 from Hang_Out LEFT JOIN Piao_Out ON Hang_Out.销售票ID = Piao_Out.ID
								   where Hang_Out.日期 >= '@开始时间'  and Hang_Out.日期 <= '@结束时间'
								  and 票状态 = '" + 票状态.退款 + @"')) AS 销售金额 
								, ((select  Sum(Hang_Out.成本金额) AS 成本金额 from Hang_Out LEFT JOIN Piao_Out ON Hang_Out.销售票ID = Piao_Out.ID
								where Hang_Out.日期 >= '@开始时间'  and Hang_Out.日期 <= '@结束时间'
								   and 票状态 = '" + 票状态.销售 + @"') - (select Sum(Hang_Out.成本金额) AS 成本金额 from Hang_Out LEFT JOIN Piao_Out ON Hang_Out.销售票ID = Piao_Out.ID
								   where Hang_Out.日期 >= '@开始时间'  and Hang_Out.日期 <= '@结束时间'
								  and 票状态 = '" + 票状态.退款 + @"')) AS 成本金额 
								, ((select  Sum(Hang_Out.利润) AS 利润 from Hang_Out LEFT JOIN Piao_Out ON Hang_Out.销售票ID = Piao_Out.ID
									where Hang_Out.日期 >= '@开始时间'  and Hang_Out.日期 <= '@结束时间'
								   and 票状态 = '" + 票状态.销售 + @"') - (select Sum(Hang_Out.利润) AS 利润 from Hang_Out LEFT JOIN Piao_Out ON Hang_Out.销售票ID = Piao_Out.ID
								   where Hang_Out.日期 >= '@开始时间'  and Hang_Out.日期 <= '@结束时间'
								  and 票状态 = '" + 票状态.退款 + @"')) AS 利润
								, ((select  Sum(Piao_Out.收银) AS 收银 from Hang_Out LEFT JOIN Piao_Out ON Hang_Out.销售票ID = Piao_Out.ID
									where Hang_Out.日期 >= '@开始时间'  and Hang_Out.日期 <= '@结束时间'
								   and 票状态 = '" + 票状态.销售 + @"') - (select Sum(Piao_Out.收银) AS 收银 from Hang_Out LEFT JOIN Piao_Out ON Hang_Out.销售票ID = Piao_Out.ID
								   where Hang_Out.日期 >= '@开始时间'  and Hang_Out.日期 <= '@结束时间'
								  and 票状态 = '" + 票状态.退款 + @"')) AS 收银
								, ((select  Sum(Piao_Out.欠款额) AS 欠款额 from Hang_Out LEFT JOIN Piao_Out ON Hang_Out.销售票ID = Piao_Out.ID
									where Hang_Out.日期 >= '@开始时间'  and Hang_Out.日期 <= '@结束时间'
								   and 票状态 = '" + 票状态.销售 + @"') - (select Sum(Piao_Out.欠款额) AS 欠款额 from Hang_Out LEFT JOIN Piao_Out ON Hang_Out.销售票ID = Piao_Out.ID
								   where Hang_Out.日期 >= '@开始时间'  and Hang_Out.日期 <= '@结束时间'
								  and 票状态 = '" + 票状态.退款 + @"')) AS 欠款额
								, ((select  Sum(Piao_Out.本次积分) AS 本次积分 from Hang_Out LEFT JOIN Piao_Out ON Hang_Out.销售票ID = Piao_Out.ID
									where Hang_Out.日期 >= '@开始时间'  and Hang_Out.日期 <= '@结束时间'
								   and 票状态 = '" + 票状态.销售 + @"') - (select Sum(Piao_Out.本次积分) AS 本次积分 from Hang_Out LEFT JOIN Piao_Out ON Hang_Out.销售票ID = Piao_Out.ID
								   where Hang_Out.日期 >= '@开始时间'  and Hang_Out.日期 <= '@结束时间'
								 and 票状态 = '" + 票状态.退款 + @"')) AS 本次积分 
UNION 
 SELECT  
             '" + 票状态.退款 + @"'  AS 票类型
            , Count(销售票ID)  AS 票数
            , Sum(Hang_Out.销售数量) AS 数量
            , Sum(Hang_Out.优惠额) AS 优惠额 
            , SUM(Hang_Out.销售金额) AS 销售金额 
            , Sum(Hang_Out.成本金额) AS 成本金额 
            , Sum(Hang_Out.利润) AS 利润
            , Sum(Piao_Out.收银) AS 收银
            , Sum(Piao_Out.欠款额) AS 欠款额
            , Sum(Piao_Out.本次积分) AS 本次积分
	FROM Hang_Out LEFT JOIN Piao_Out ON Hang_Out.销售票ID = Piao_Out.ID
				where Hang_Out.日期 >= '@开始时间'  and Hang_Out.日期 <= '@结束时间'
				   and 票状态 = '" + 票状态.退款 + @"'";

            // The date tokens sit inside quotes in the template, so the arguments are bare date
            // strings, and every occurrence in all three selects is replaced. In the middle row a
            // SUM over no lines is null, which makes that difference null, while the Count
            // differences stay numeric.
            _sql = _sql.Replace("@开始时间", str_开始时间);
            _sql = _sql.Replace("@结束时间", str_结束时间);

            return dbFunction.GetDataSet(_sql);
        }
        #endregion

        #region 库存调整
        /// <summary>
        /// 查询库存调整表，以及相关的操作记录表
        /// </summary>
        /// <returns></returns>
        public DataSet SelectStockChangeByCond(string cond, string Having)
        {
            // Reads Hang_Out rows directly with no Piao_Out join; @条件 takes the where clause and
            // Having is concatenated after it, so Having may be empty or hold a further clause.
            // 操作类型ID holds '库存更新' when a 正常 操作记录 row of that type exists for the line, otherwise
            // null.
            string _sql = @"select 销售票ID
                                     , Hang_Out.原产地
                                     , 注册日期"
                                        + ",((select Top 1 操作员名 from 操作员 where 操作员.操作员ID=Hang_Out.业务员ID) & ' ') as 操作员,"

                                    + " Hang_Out.Active as 审核状态,"
                                    + " NUM as 序号"
                            + ",操作时间 as 调整日期"

                            + ",((select 货品名称 from Huo where Huo.ID=Hang_Out.货品ID) & ' ') as 调整的货品"
                            + ", 销售数量 as 调整的数量"
                            + ", 计价数量 as 调整的重量"

                            + ", 进价 as 进价"
                            + ", 销售价 as 销售价"

                            + ", 进价金额"
                            + ", ABS(销售金额) as 调整的金额"

                            + ", ABS(成本金额) as 成本金额"
                            + ", (Hang_Out.成本方式ID) as 成本方式"
                            + ", 备注"

                            + ", (select top 1 操作类型  from 操作记录 where 操作记录.记录删除状态='正常' and 操作类型 = '库存更新' and 监控ID=Hang_Out.ID ) as 操作类型ID "
                            + " from Hang_Out @条件" + Having;

            _sql = _sql.Replace("@条件", cond);

            return dbFunction.GetDataSet(_sql);
        }
        #endregion

        #region 商品排行
        /// <summary>
        /// 查询商品销售金额与利润  
        /// </summary>
        /// <returns></returns>
        public DataSet Select_商品排行(string str_票查询条件, string str_商品查询条件, bool is_区分供应商)
        {
            // Sums detail lines per product; the WHERE already holds a join predicate, so both
            // filter tokens must start with 'and' or be empty, e.g. a ticket filter ' and
            // Piao_Out.票状态 = X' with an empty product filter.
            string _sql = @" SELECT 货品ID
                            , 货品编码
                            , 货品名称
                            , 货品拼音
                            , 品牌名称
                            , Huo.规格型号
                            , Huo.产地
                            , SUM(Hang_Out.销售数量) AS 数量
                            , SUM(Hang_Out.计价数量) AS 重量
                            , SUM(Hang_Out.销售金额)  AS 金额
                            , SUM(Hang_Out.成本金额) AS 成本金额
                            , SUM(Hang_Out.利润) AS 利润
                     FROM (Huo inner join Hang_Out On Hang_Out.货品ID=Huo.ID) inner join Piao_Out On Hang_Out.销售票ID=Piao_Out.ID
                     WHERE Hang_Out.货品ID = Huo.ID @票查询条件 @商品查询条件
                     Group By 货品ID
                            , 货品编码
                            , 货品名称
                            , 货品拼音
                            , 品牌名称
                            , Huo.规格型号
                            , Huo.产地 ";

            // With the supplier flag the same totals are split per Hang_Out.供应商ID, so one product
            // can appear on several rows.
            if (is_区分供应商)
            {
                _sql = @" SELECT Hang_Out.供应商ID
                            , 货品ID
                            , 货品编码
                            , 货品名称
                            , 货品拼音
                            , 品牌名称
                            , Huo.规格型号
                            , Huo.产地
                            , SUM(Hang_Out.销售数量) AS 数量
                            , SUM(Hang_Out.计价数量) AS 重量
                            , SUM(Hang_Out.销售金额)  AS 金额
                            , SUM(Hang_Out.成本金额) AS 成本金额
                            , SUM(Hang_Out.利润) AS 利润
                     FROM (Huo inner join Hang_Out On Hang_Out.货品ID=Huo.ID) inner join Piao_Out On Hang_Out.销售票ID=Piao_Out.ID
                     WHERE Hang_Out.货品ID = Huo.ID @票查询条件 @商品查询条件
                     Group By Hang_Out.供应商ID
                            , 货品ID
                            , 货品编码
                            , 货品名称
                            , 货品拼音
                            , 品牌名称
                            , Huo.规格型号
                            , Huo.产地 ";
            }

            // Both filters are inserted as written, ticket filter first; either replace is a no-op
            // when its argument is empty.
            _sql = _sql.Replace("@票查询条件", str_票查询条件);
            _sql = _sql.Replace("@商品查询条件", str_商品查询条件);

            DataSet ds = dbFunction.GetDataSet(_sql);

            // A null DataSet from the query is passed straight back before any table is touched.
            if (ds == null)
            {
                return null;
            }

            //销售票合计
            DataView dv = new DataView(ds.Tables[0]);

            // Sorting is done in memory on the returned table, not in SQL: rows rank by total 数量,
            // largest first, grouped by supplier ascending first when split.
            if (is_区分供应商)
            {
                dv.Sort = "供应商ID ASC,数量 DESC";
            }
            else
            {
                dv.Sort = "数量 DESC";
            }

            // ToTable copies the rows in the view's sorted order into a new table, and this fresh
            // DataSet holds only that table, so callers read Tables[0] in ranked order.
            DataSet ds_new = new DataSet();

            ds_new.Tables.Add(dv.ToTable());

            return ds_new;
        }
        #endregion

        #region 分类排行
        /// <summary>
        /// 查询商品分类销售金额与利润  
        /// </summary>
        /// <returns></returns>
        public DataSet Select_分类排行(string cond, string str_分类编号, bool is_大分类)
        {
            string _sql = "";

            // The big-category path compares Huo.大类编号 as quoted text; the other path first queries
            // 类别 to pick between a quoted and an unquoted comparison.
            if (is_大分类) ///按大分类编号查询汇总
            {
                _sql = @"SELECT SUM(Hang_Out.销售数量) AS 数量,SUM(Hang_Out.计价数量) AS 重量,SUM(Hang_Out.销售金额) AS 销售金额,SUM(Hang_Out.成本金额) AS 成本金额,SUM(Hang_Out.利润) AS 利润 FROM (Huo INNER JOIN Hang_Out ON Hang_Out.货品ID=Huo.ID) INNER JOIN Piao_Out ON Hang_Out.销售票ID=Piao_Out.ID WHERE Huo.大类编号='@分类编号'";
            }
            else ///按小分类编号查询汇总
            {
                // The 类别 row is fetched only to choose the comparison form; none of its columns
                // are read.
                string sql_类别 = "select * from 类别 where 类别编号='@分类编号'";

                sql_类别 = sql_类别.Replace("@分类编号", str_分类编号);

                DataSet ds_类别 = dbFunction.GetDataSet(sql_类别);

                // A null result falls back to comparing Huo.类别 without quotes, as a number; any
                // non-null DataSet, even one with no rows, picks the quoted form.
                if (ds_类别 == null)
                {
                    _sql = @"SELECT SUM(Hang_Out.销售数量) AS 数量,SUM(Hang_Out.计价数量) AS 重量,SUM(Hang_Out.销售金额) AS 销售金额,SUM(Hang_Out.成本金额) AS 成本金额,SUM(Hang_Out.利润) AS 利润 FROM (Huo INNER JOIN Hang_Out ON Hang_Out.货品ID=Huo.ID) INNER JOIN Piao_Out ON Hang_Out.销售票ID=Piao_Out.ID WHERE Huo.类别=@分类编号";
                }
                else
                {
                    _sql = @"SELECT SUM(Hang_Out.销售数量) AS 数量,SUM(Hang_Out.计价数量) AS 重量,SUM(Hang_Out.销售金额) AS 销售金额,SUM(Hang_Out.成本金额) AS 成本金额,SUM(Hang_Out.利润) AS 利润 FROM (Huo INNER JOIN Hang_Out ON Hang_Out.货品ID=Huo.ID) INNER JOIN Piao_Out ON Hang_Out.销售票ID=Piao_Out.ID WHERE Huo.类别='@分类编号'";
                }
            }

            // cond follows the WHERE predicate, so it starts with 'and' or is empty; the category
            // number is substituted before cond goes in, so tokens inside cond are left alone.
            _sql = _sql + " @条件";

            _sql = _sql.Replace("@分类编号", str_分类编号);
            _sql = _sql.Replace("@条件", cond);

            return dbFunction.GetDataSet(_sql);
        }
        #endregion

        #region 计提--程序

        #region 计提销售提成
        /// <summary>
        /// 查询 所有的 台客ID，
        /// </summary>
        public DataSet SelectTiChengByCond(string cond)
        {
            string _sql = "";

            // Collects 业务员ID values of lines with positive 销售数量 whose 业务员ID matches a 顾客 row of
            // type '业务员'. The two halves differ only in ticket status and in which table's 日期 the
            // filter uses; UNION drops repeats, so each ID appears once, and the WHERE test on 顾客
            // drops lines with no matching 顾客 despite the LEFT JOIN.
            _sql = @"SELECT Hang_Out.业务员ID AS 台客ID 
                FROM (Hang_Out INNER JOIN Piao_Out ON Hang_Out.销售票ID=Piao_Out.ID) LEFT JOIN 顾客 ON Hang_Out.业务员ID=顾客.ID
                WHERE 顾客.顾客类型='业务员' AND Piao_Out.票状态='" + 票状态.销售 + @"' AND Hang_Out.销售数量>0 @销售条件
             UNION 
             SELECT Hang_Out.业务员ID AS 台客ID 
                FROM (Hang_Out INNER JOIN Piao_Out ON Hang_Out.销售票ID=Piao_Out.ID) LEFT JOIN 顾客 ON Hang_Out.业务员ID=顾客.ID
                WHERE 顾客.顾客类型='业务员' AND Piao_Out.票状态='" + 票状态.退款 + "' AND Hang_Out.销售数量>0 @票条件";

            // The same cond is qualified twice, bare 日期 becoming Hang_Out.日期 for the 销售 half and
            // Piao_Out.日期 for the 退款 half, so cond must start with 'and' and use the unqualified
            // name.
            string str_销售条件 = cond.Replace("日期", "Hang_Out.日期");

            _sql = _sql.Replace("@销售条件", str_销售条件);

            string str_票条件 = cond.Replace("日期", "Piao_Out.日期");

            _sql = _sql.Replace("@票条件", str_票条件);

            return dbFunction.GetDataSet(_sql);
        }

        #endregion
        #endregion

        #region 员工业绩
        /// <summary>
        /// 按收款后单据的利润 查询，
        /// </summary>
        public DataSet Select_按收款后单据的利润(string cond)
        {
            // Minimal per-ticket figures for positive-收银 销售 and 退款 tickets; cond replaces the
            // trailing @条件 and must be a non-empty bare predicate.
            string _sql = "select Piao_Out.ID as 销售票ID, Piao_Out.业务员, Piao_Out.销售金额, Piao_Out.成本金额, Piao_Out.利润, Piao_Out.收银 from Piao_Out"
                + " where 收银 > 0 and ( 票状态 = '" + 票状态.销售 + "' or 票状态 = '" + 票状态.退款 + "' ) and @条件";

            _sql = _sql.Replace("@条件", cond);

            return dbFunction.GetDataSet(_sql);
        }

        #region  业务员限价 

        /// <summary>
        /// 按 查询条件 查询 业务员                     
        /// </summary>
        /// <param name="cond">条件语句</param>
        public DataSet Select_业务员普通限价(string cond)
        {
            // One row per 销售 ticket with three counts of its lines: 普通限价总数 counts lines sold below
            // a positive 普通限价, while 货品总数 and 开单总数 both count all the ticket's lines under the
            // same status test. Each subquery is tied to the outer ticket by Piao_Out.ID=pi.ID.
            string _sql = @"SELECT   ID as 销售票ID"
                     + @" ,(SELECT Count(*) 
                                        FROM  Piao_Out as pi,Hang_Out as h 
                                        WHERE pi.ID=h.销售票ID 
                                           and (pi.票状态 = '" + 票状态.销售 + "' or pi.票状态 = '" + 票状态.退款 + @"')
                                           and h.普通限价>0 and h.销售价 <h.普通限价 and Piao_Out.ID=pi.ID @cond) AS 普通限价总数"

                    + @" ,(SELECT Count(*) 
                                        FROM  Piao_Out as pi,Hang_Out as h 
                                        WHERE pi.ID=h.销售票ID 
                                           and  (pi.票状态 = '" + 票状态.销售 + "' or pi.票状态 = '" + 票状态.退款 + @"') 
                                           and Piao_Out.ID=pi.ID) AS 货品总数"

                    + @" ,(SELECT Count(*) 
                                        FROM  Piao_Out as pi,Hang_Out as h 
                                        WHERE pi.ID=h.销售票ID 
                                           and (pi.票状态 = '" + 票状态.销售 + "' or pi.票状态 = '" + 票状态.退款 + @"') 
                                           and Piao_Out.ID=pi.ID) AS 开单总数"

                + " from Piao_Out "

                + @" where Piao_Out.票状态 = '" + 票状态.销售 + @"' @cond";

            // Replace fills both @cond tokens, inside the 普通限价 subquery and in the outer where, so
            // cond must begin with 'and' and be valid in both scopes.
            _sql = _sql.Replace("@cond", cond);

            return dbFunction.GetDataSet(_sql);
        }

        /// <summary>
        /// 业务员销售统计
        /// </summary>
        /// <param name="cond"></param>
        /// <returns></returns>
        public DataSet Select_业务员销售已收款(string cond)
        {
            // Groups by 业务员 and ticket ID, so each ticket yields one row; line sums come from
            // Hang_Out, while 收银 and 快递费 are Piao_Out columns summed over the joined lines, so a
            // ticket with 3 lines adds its 收银 3 times.
            string _sql = @" SELECT Piao_Out.业务员,Piao_Out.ID AS 销售票ID
                    ,Sum(Hang_Out.销售金额) AS 销售金额 
                    ,Sum(Piao_Out.收银) AS 收银 
                    ,sum(Hang_Out.成本金额) AS 成本金额
                    ,sum(Hang_Out.销售数量) as 销售数量
                    ,Sum(Piao_Out.快递费) as 快递费
	            FROM Hang_Out INNER JOIN Piao_Out ON Hang_Out.销售票ID = Piao_Out.ID
	            where  (票状态='" + 票状态.销售 + "' or 票状态='" + 票状态.退款 + @"') and @票条件
                GROUP BY Piao_Out.业务员,Piao_Out.ID ";

            // Bare 日期 is qualified with Piao_Out; cond follows 'and', so it must be a non-empty
            // predicate.
            string str_票条件 = cond.Replace("日期", "Piao_Out.日期");

            _sql = _sql.Replace("@票条件", str_票条件);

            return dbFunction.GetDataSet(_sql);
        }

        /// <summary>
        /// 业务员销售统计的SQL
        /// </summary>
        /// <param name="cond"></param>
        /// <returns></returns>
        public DataSet Select_业务员销售(string cond)
        {
            // Each figure is a correlated subquery per ticket: line sums skip Hang_Out rows whose
            // Active is '已删除', and 收银 and 快递费 are read back from the ticket itself through alias
            // p. The LEFT JOIN to 业务员 adds no columns but lets cond filter on 业务员 fields, and
            // tickets with no 业务员 match stay in.
            string _sql = @"	SELECT Piao_Out.ID AS 销售票ID, ((select sum(Hang_Out.销售金额) from Hang_Out where Hang_Out.Active <> '已删除' and Hang_Out.销售票ID=Piao_Out.ID) + ' ') AS 销售金额
                    , ((select sum(p.收银) from Piao_Out as p where p.ID=Piao_Out.ID) + ' ') AS 收银
                    , ((select sum(Hang_Out.成本金额) from Hang_Out where Hang_Out.Active <> '已删除' and Hang_Out.销售票ID=Piao_Out.ID) + ' ') AS 成本金额 
                    , ((select sum(Hang_Out.销售数量) from Hang_Out where Hang_Out.Active <> '已删除' and Hang_Out.销售票ID=Piao_Out.ID) + ' ') AS 销售数量 
                    , ((select sum(p.快递费) from Piao_Out as p where p.ID=Piao_Out.ID) + ' ') as 快递费
                    , Piao_Out.时间 as 时间 	
                FROM Piao_Out
                Left Join 业务员 on Piao_Out.业务员=业务员.业务员ID
                where  (Piao_Out.票状态='" + 票状态.销售 + "' or Piao_Out.票状态='" + 票状态.退款 + "') and @cond";

            // cond replaces @cond after 'and', so it must be a non-empty predicate.
            _sql = _sql.Replace("@cond", cond);

            return dbFunction.GetDataSet(_sql);
        }
        #endregion
        #endregion

        #region 重打印
        /// <summary>
        /// 查询销售后库存变为负数的商品
        /// </summary>
        /// <param name="piaoID"></param>
        /// <returns></returns>
        public DataSet Select负库存商品(string piaoID)
        {
            // Lists the ticket's lines whose 库存改变量 is negative and whose purchase price is not
            // positive, with product fields looked up in Huo; @供应商字段 and @副单位 are optional column
            // slots and @供应商条件 an optional filter, all filled below.
            string _sql = @" 
                select 
                        销售数量
                        , 计价数量
                        , 货品ID @供应商字段
                        , (select 货品编号 from Huo where Hang_Out.货品ID=Huo.ID) as 货品编号
                        , (select 货品名称 from Huo where Hang_Out.货品ID=Huo.ID) as 货品名称
                        , (select 规格型号 from Huo where Hang_Out.货品ID=Huo.ID) as 规格型号
                        , (select 产地 from Huo where Hang_Out.货品ID=Huo.ID) as 产地
                        , (select 拼音号 from Huo where Hang_Out.货品ID=Huo.ID) as 拼音号
                        , (select 序列号 from Huo where Hang_Out.货品ID=Huo.ID) as 序列号
                        , (select 数量 from Huo where Hang_Out.货品ID=Huo.ID) as 库存数量 @副单位
                 from Hang_Out
                 where Hang_Out.库存改变量<0 and Hang_Out.销售票ID=@piaoID and Hang_Out.进货进价 <= 0 @供应商条件 ";

            // Under the 个别计价法 costing setting the query tests Hang_Out.进价 instead of 进货进价; this
            // choice swaps the whole template, so it must come before any token is replaced.
            if (global_Set.str_成本核算 == Frame.Type_成本核算.个别计价法.ToString())
            {
                _sql = @" 
                select 
                        销售数量
                        , 计价数量
                        , 货品ID @供应商字段
                        , (select 货品编号 from Huo where Hang_Out.货品ID=Huo.ID) as 货品编号
                        , (select 货品名称 from Huo where Hang_Out.货品ID=Huo.ID) as 货品名称
                        , (select 规格型号 from Huo where Hang_Out.货品ID=Huo.ID) as 规格型号
                        , (select 产地 from Huo where Hang_Out.货品ID=Huo.ID) as 产地
                        , (select 拼音号 from Huo where Hang_Out.货品ID=Huo.ID) as 拼音号
                        , (select 序列号 from Huo where Hang_Out.货品ID=Huo.ID) as 序列号
                        , (select 数量 from Huo where Hang_Out.货品ID=Huo.ID) as 库存数量 @副单位
                 from Hang_Out
                 where Hang_Out.库存改变量<0 and Hang_Out.销售票ID=@piaoID and Hang_Out.进价 <= 0 @供应商条件 ";
            }

            string sql_副单位 = "";

            // The 库存数量2 column is added only when the setting holds exactly the text '是'.
            if (global_Set.Is_启用副单位 == "是")
            {
                sql_副单位 = ", (select 数量2 from Huo where Hang_Out.货品ID=Huo.ID) as 库存数量2";
            }

            _sql = _sql.Replace("@副单位", sql_副单位);

            // When stock is kept per supplier, the supplier ID is returned and only lines with a
            // positive 供应商ID qualify; otherwise both tokens collapse to nothing.
            if (global_Set.Is_启用库存区分供应商)
            {
                _sql = _sql.Replace("@供应商字段", ", Hang_Out.供应商ID");
                _sql = _sql.Replace("@供应商条件", " and Hang_Out.供应商ID > 0");
            }
            else
            {
                _sql = _sql.Replace("@供应商字段", "");
                _sql = _sql.Replace("@供应商条件", "");
            }

            // piaoID is placed unquoted, so it must be a numeric ticket ID.
            _sql = _sql.Replace("@piaoID", piaoID);

            return dbFunction.GetDataSet(_sql);
        }
        #endregion        

        #region 销售统计汇总
        /// <summary>
        /// 取得销售票的总金额,不区分供应商。可选 是否 计算 商品固定积分
        /// </summary>
        /// <param name="ID_销售票"></param>
        /// <param name="Is_包含特价商品金额"></param>
        /// <param name="is_不计算商品固定积分"></param>
        /// <param name="dec_实收比例"></param>
        /// <returns></returns>
        public decimal get_销售票总金额(string ID_销售票, bool Is_包含特价商品金额, bool is_不计算商品固定积分, decimal dec_实收比例)
        {
            // Sums one ticket's line amounts, also filtering on 付款比例 and on two columns named
            // after the flags. The flags become 0/1 literals: Is_包含特价商品金额 true gives 1, while
            // is_不计算商品固定积分 is inverted, true giving 0 and false giving 1.
            string _sql = "select sum(Hang_Out.销售金额) from Hang_Out Inner Join 货品 on Hang_Out.货品ID=货品.ID  where 销售票ID=@ID_销售票"
                + " and Hang_Out.付款比例=@dec_实收比例"
                + " and Is_包含特价商品金额=@Is_包含特价商品金额"
                + " and is_不计算商品固定积分=@is_不计算商品固定积分";

            _sql = _sql.Replace("@ID_销售票", ID_销售票);
            _sql = _sql.Replace("@dec_实收比例", dec_实收比例.ToString());//与本方法的操作目的有关 以实收比例计算
            _sql = _sql.Replace("@Is_包含特价商品金额", Is_包含特价商品金额 ? "1" : "0");
            _sql = _sql.Replace("@is_不计算商品固定积分", is_不计算商品固定积分 ? "0" : "1");

            return dbFunction.GetDecimalValue(_sql);
        }

        /// <summary>
        /// 取得销售票的商品固定积分总金额
        /// </summary>
        /// <param name="ID_销售票"></param>
        /// <param name="Is_包含特价商品金额"></param>
        /// <param name="dec_实收比例"></param>
        /// <returns></returns>
        public decimal get_商品固定积分_销售票(string ID_销售票, bool Is_包含特价商品金额, decimal dec_实收比例)
        {
            // Same filter as get_销售票总金额 without the 积分 flag, summing 商品固定积分 instead of 销售金额; the
            // ratio must match 付款比例 exactly, e.g. 0.5m is written as 0.5.
            string _sql = "select sum(Hang_Out.商品固定积分) from Hang_Out Inner Join 货品 on Hang_Out.货品ID=货品.ID  where 销售票ID=@ID_销售票"
                + " and Hang_Out.付款比例=@dec_实收比例"
                + " and Is_包含特价商品金额=@Is_包含特价商品金额";

            _sql = _sql.Replace("@ID_销售票", ID_销售票);
            _sql = _sql.Replace("@dec_实收比例", dec_实收比例.ToString());
            _sql = _sql.Replace("@Is_包含特价商品金额", Is_包含特价商品金额 ? "1" : "0");

            return dbFunction.GetDecimalValue(_sql);
        }
        #endregion

        #region 检查票的数据一致性
        /// <summary>
        /// 检查票的数据一致性
        /// </summary>
        /// <returns></returns>
        public string Check_票帐数据一致性(int ID_销售票)
        {
            // Returns an empty string when the ticket's stored totals match its lines and no line
            // has 货品ID <= 0, otherwise a message starting with 数据错误:. The first query puts the
            // stored 品种数, 销售金额 and 成本金额 beside the Hang_Out count and sums for the same ticket.
            string str_提示 = "数据错误:";

            string _sql = "select Piao_Out.品种数 as 票品种数, Piao_Out.销售金额 as 票销售金额, Piao_Out.成本金额 as 票成本金额, Piao_Out.优惠额"
                + ", (select count(*) from Hang_Out where Hang_Out.销售票ID=Piao_Out.ID) as 品种数"
                + ", (select sum(Hang_Out.销售金额) from Hang_Out where Hang_Out.销售票ID=Piao_Out.ID) as 销售金额"
                + ", (select sum(Hang_Out.成本金额) from Hang_Out where Hang_Out.销售票ID=Piao_Out.ID) as 成本金额"
                + " from Piao_Out where Piao_Out.ID=" + ID_销售票.ToString() + " order by Piao_Out.ID";

            DataSet ds = dbFunction.GetDataSet(_sql);

            if (ds == null)
            {
                // A failed query returns the bare prefix with no detail.
                return str_提示;
            }

            // Only the first row is read; the query filters on the single ticket ID.
            int int_票品种数 = Frame.DataType.strToInt(ds.Tables[0].Rows[0]["票品种数"].ToString());
            decimal dec_票销售金额 = Frame.DataType.strToDecimal(ds.Tables[0].Rows[0]["票销售金额"].ToString());
            decimal dec_票成本金额 = Frame.DataType.strToDecimal(ds.Tables[0].Rows[0]["票成本金额"].ToString());

            int int_品种数 = Frame.DataType.strToInt(ds.Tables[0].Rows[0]["品种数"].ToString());
            decimal dec_销售金额 = Frame.DataType.strToDecimal(ds.Tables[0].Rows[0]["销售金额"].ToString());
            decimal dec_成本金额 = Frame.DataType.strToDecimal(ds.Tables[0].Rows[0]["成本金额"].ToString());

            // Checks run in order, line count exactly, then cost, then sales, and only the first
            // mismatch is reported.
            if (int_票品种数 != int_品种数)
            {
                return str_提示 + " 票记录:" + int_票品种数.ToString() + " 明细合计:" + int_品种数.ToString() + " 品种数不一致";
            }

            // Amounts pass within 0.1: stored 100.00 against lines totalling 100.05 differs by
            // 0.05 and passes, while 100.20 differs by 0.2 and is reported.
            if (Math.Abs(dec_票成本金额 - dec_成本金额) > 0.1m)
            {
                return str_提示 + " 票记录:" + dec_票成本金额 + " 明细合计:" + dec_成本金额 + " 成本金额不一致";
            }

            if (Math.Abs(dec_票销售金额 - dec_销售金额) > 0.1m)
            {
                return str_提示 + " 票记录:" + dec_票销售金额 + " 明细合计:" + dec_销售金额 + " 销售金额不一致";
            }

            // With the totals consistent, a second query looks for lines pointing at no product
            // (货品ID <= 0); a null result or no such line counts as consistent.
            _sql = "select 货品ID, 销售金额 from Hang_Out where 货品ID <= 0 and 销售票ID=" + ID_销售票.ToString();

            ds = dbFunction.GetDataSet(_sql);

            if (ds == null)
            {
                return "";
            }

            if (ds.Tables[0].Rows.Count <= 0)
            {
                return "";
            }

            // Only the first offending line is named in the message.
            string str_货品ID = ds.Tables[0].Rows[0]["货品ID"].ToString();
            string str_销售金额 = ds.Tables[0].Rows[0]["销售金额"].ToString();

            return str_提示 + " 明细货品ID:" + str_货品ID + " 销售金额:" + str_销售金额;
        }
        #endregion

        #region 更新销售票 品种数,成本金额,销售金额
        /// <summary>
        /// 更新销售票 品种数,成本金额,销售金额
        /// </summary>
        /// <param name="int_销售票ID"></param>
        /// <returns></returns>
        public string do_更新销售票_品种数_成本金额_销售金额(int int_销售票ID)
        {
            // Loads the ticket object first so that only the three recomputed fields are written
            // back; a missing ticket is reported by its ID.
            o_Piao_Out obj = biz_Piao_Out.Query_oByID(int_销售票ID.ToString());

            if (obj == null)
            {
                return "未找到销售票,ID:" + int_销售票ID;
            }

            string s_result = "数据错误:";

            // Same comparison query as Check_票帐数据一致性, but only the detail-side values are used.
            string sql = "select Piao_Out.品种数 as 票品种数, Piao_Out.销售金额 as 票销售金额, Piao_Out.成本金额 as 票成本金额, Piao_Out.优惠额"
                + ", (select count(*) from Hang_Out where Hang_Out.销售票ID=Piao_Out.ID) as 品种数"
                + ", (select sum(Hang_Out.销售金额) from Hang_Out where Hang_Out.销售票ID=Piao_Out.ID) as 销售金额"
                + ", (select sum(Hang_Out.成本金额) from Hang_Out where Hang_Out.销售票ID=Piao_Out.ID) as 成本金额"
                + " from Piao_Out where Piao_Out.ID=" + int_销售票ID.ToString() + " order by Piao_Out.ID";

            DataSet ds = dbFunction.GetDataSet(sql);

            if (ds == null)
            {
                return s_result;
            }

            int int_品种数 = Frame.DataType.strToInt(ds.Tables[0].Rows[0]["品种数"].ToString());
            decimal dec_销售金额 = Frame.DataType.strToDecimal(ds.Tables[0].Rows[0]["销售金额"].ToString());
            decimal dec_成本金额 = Frame.DataType.strToDecimal(ds.Tables[0].Rows[0]["成本金额"].ToString());

            // 品种数 becomes the count of Hang_Out rows, and both amounts are rounded to two places
            // with To_四舍五入 before saving.
            obj.品种数 = int_品种数;
            obj.销售金额 = Frame.CommFun.To_四舍五入(dec_销售金额, 2);
            obj.成本金额 = Frame.CommFun.To_四舍五入(dec_成本金额, 2);

            // Modify takes a comma list of field names, the same shape Update(o_Piao_Out, string)
            // splits; an empty return means success, and any other return is a message.
            if (biz_Piao_Out.Modify(obj, "品种数,销售金额,成本金额"))
            {
                return "";
            }

            return "销售票[更新]失败";
        }
        #endregion

        #region 收款明细 已完成
        /// <summary>
        /// 查询 收款明细 查询销售票信息 
        /// </summary>
        /// <param name="cond"></param>
        /// <returns></returns>
        public DataSet Select_收款明细_业务员(string cond)
        {
            // One row per ticket. 往来单位 joins 顾客编码 and 顾客姓名 with '-', 时间 is shown as hours and
            // minutes, and 收银 is rounded to 2 places; @条件 takes the whole where clause.
            string _sql = @"select ID as 销售票ID,票号 ,((select Top 1 业务员姓名 from 业务员 where 业务员.业务员ID=Piao_Out.业务员) & ' ') as 业务员  ,((select  顾客编码 & '-' & 顾客姓名 from 顾客 where ID=Piao_Out.顾客ID)) as 往来单位, 日期, Format( 时间,  'hh:mm' )  as 时间,  操作员, 成本金额, 本次积分, 品种数, 利润, round(收银,2) as 收银, 欠款额, 销售金额, 票状态  from Piao_Out @条件";

            _sql = _sql.Replace("@条件", cond);

            return dbFunction.GetDataSet(_sql);
        }
        #endregion

        #region 实现业务PayPiao
        /// <summary>
        /// 付款方法
        /// </summary>
        /// <param name="str_票ID"></param>
        /// <param name="s_收款额"></param>
        /// <param name="s_优惠额"></param>
        /// <param name="s_欠款额"></param>
        /// <param name="s_收银"></param>
        /// <param name="s_付款说明"></param>
        /// <returns></returns>
        public bool Update_票的付款(string str_票ID, string s_收款额, string s_优惠额, string s_欠款额, string s_收银, string s_付款说明)
        {
            // 收款额 is increased by s_收款额, while 欠款额, 优惠额 and 收银 are overwritten, so the caller
            // passes the increment for one and new totals for the other three. The numeric strings
            // go in as written; a null 付款说明 becomes empty, and each single quote is doubled, so
            // a'b is sent as 'a''b'.
            string _sql = @"update Piao_Out set 收款额=收款额+" + s_收款额
                        + ",欠款额=" + s_欠款额
                        + ",优惠额=" + s_优惠额
                        + ",收银=" + s_收银
                        + ",付款说明='" + (s_付款说明 ?? "").Replace("'", "''") + "'"
                        + " where ID=" + str_票ID;

            return dbFunction.ExecuteSQL(_sql);
        }
        #endregion

        #region 顾客欠款查询
        /// <summary>
        /// 顾客欠款查询
        /// </summary>
        /// <param name="str_日期"></param>
        /// <param name="deci_欠款金额"></param>
        /// <returns></returns>
        public DataSet Select_顾客欠款信息(string str_日期, decimal deci_欠款金额)
        {
            // Sums outstanding 欠款额 per customer over tickets with a positive 欠款额; str_日期 follows
            // that test, so it must start with 'and' or be empty.
            string _sql = @"Select 顾客ID AS 顾客ID
				,((Select 顾客编码+'-'+顾客姓名 From 顾客 Where ID = Piao_Out.顾客ID )+' ') As 顾客姓名
				,((Select 顾客电话 From 顾客 Where ID = Piao_Out.顾客ID )+' ') As 顾客电话
				,((Select 顾客地址 From 顾客 Where ID = Piao_Out.顾客ID )+' ') As 顾客地址
				,((Select 备注 From 顾客 Where ID = Piao_Out.顾客ID )+' ') As 备注
				,Sum(欠款额) As 欠款合计
            From Piao_Out
            Where 欠款额>0 @条件
            Group By 顾客ID @欠款条件";

            _sql = _sql.Replace("@条件", str_日期);

            // The threshold is written with two decimals, so 50 becomes HAVING Sum(欠款额) >=50.00,
            // and a customer owing 49.99 in total is left out.
            _sql = _sql.Replace("@欠款条件", " HAVING Sum(欠款额) >=" + deci_欠款金额.ToString("0.00"));

            return dbFunction.GetDataSet(_sql);
        }
        #endregion

        #region 顾客上次进货时间查询
        /// <summary>
        /// 顾客上次进货时间查询
        /// </summary>
        /// <param name="cond"></param>
        /// <param name="int_多少天内没有进货"></param>
        /// <returns></returns>
        public DataSet Select_顾客上次进货时间查询(string cond, int int_多少天内没有进货)
        {
            // Counts 销售, 退款 and 代收 tickets per customer, skipping 顾客ID 0, and keeps customers
            // whose latest ticket in the window falls before the cutoff date.
            string _sql = @"select Piao_Out.顾客ID
                    , ((select 顾客编码 from 顾客 where 顾客.ID = Piao_Out.顾客ID) + '-' + (select 顾客姓名 from 顾客 where 顾客.ID = Piao_Out.顾客ID)) as 顾客
                    , (select 顾客电话 from 顾客 where 顾客.ID = Piao_Out.顾客ID) as 顾客电话
                    , (select 顾客地址 from 顾客 where 顾客.ID = Piao_Out.顾客ID) as 顾客地址
                    , (select 顾客类型 from 顾客 where 顾客.ID = Piao_Out.顾客ID) as 类型
                    , max(Piao_Out.日期) as 最后购物时间
                    , count(*) as 销售次数
                from Piao_Out
                where (票状态 = '" + 票状态.销售 + "' or 票状态 = '" + 票状态.退款 + "' or 票状态 = '" + 票状态.代收 + @"') and Piao_Out.顾客ID <> 0 @日期范围 @条件
                group by Piao_Out.顾客ID
                having max(Piao_Out.日期) < '@截止日期'";

            DateTime currentDate = DateTime.Now;

            DateTime t_当前时间 = currentDate.Date;

            ///当前时间减去间隔天数前的日期
            DateTime t_当前时间减去间隔天数 = t_当前时间.AddDays(0 - int_多少天内没有进货);

            string str_当前时间减去间隔天数 = t_当前时间减去间隔天数.ToString("yyyy-MM-dd");

            // cond is inserted before the date tokens are filled and sits after the date range, so
            // it starts with 'and' or is empty.
            _sql = _sql.Replace("@条件", cond);

            _sql = _sql.Replace("@截止日期", str_当前时间减去间隔天数);

            // The window runs from one year before today up to today, both inclusive, so customers
            // whose last ticket is older than a year do not appear at all.
            string[] strs = new string[5];

            strs[0] = " and Piao_Out.日期 <= '";
            strs[1] = DateTime.Now.Date.ToString("yyyy-MM-dd");
            strs[2] = "' and Piao_Out.日期 >= '";
            strs[3] = DateTime.Now.Date.AddYears(-1).ToString("yyyy-MM-dd");
            strs[4] = "'";

            string str_日期范围 = string.Concat(strs);

            _sql = _sql.Replace("@日期范围", str_日期范围);

            return dbFunction.GetDataSet(_sql);
        }
        #endregion

        /// <summary>
        /// 查询部分信息。在显示数据前查询的条件总数
        /// </summary>
        /// <param name="cond"></param>
        /// <returns></returns>
        public int select_count(string cond)
        {
            // No space is added before cond, so it must begin with one, e.g. ' where 票状态 = X'; an
            // empty cond counts every row.
            string _sql = "select count(*) as 总行数 from piao_out" + cond;
            return dbFunction.GetIntValue(_sql);
        }

        /// <summary>
        /// 查询票金额错误的行数
        /// </summary>
        /// <returns></returns>
        public int Select_票金额错误()
        {
            // Counts 销售 tickets with 品种数 above 0 whose stored 销售金额 differs from the sum of their
            // lines; the comparison is exact, with no 0.1 allowance as in Check_票帐数据一致性.
            string _sql = "SELECT count(*) From Piao_Out Where 票状态 = '" + 票状态.销售 + "' And 品种数 > 0"
                + " And Piao_Out.销售金额 <> (SELECT Sum(Hang_Out.销售金额) FROM Hang_Out WHERE Hang_Out.销售票ID = Piao_Out.ID)";

            return dbFunction.GetIntValue(_sql);
        }

        /// <summary>
        /// 查询空票
        /// </summary>
        /// <returns></returns>
        public int Select_空票()
        {
            // Counts tickets with no Hang_Out rows at all, whatever their status.
            string _sql = "select count(*) from Piao_Out where (select count(*) from Hang_Out where Hang_Out.销售票ID = Piao_Out.ID) = 0";

            return dbFunction.GetIntValue(_sql);
        }

        /// <summary>
        /// 查询 票 利润是否包括优惠额
        /// </summary>
        /// <param name="cond"></param>
        /// <param name="is_利润是否考虑优惠额"></param>
        public DataSet Select_票_利润是否包括优惠额(string cond, bool is_利润是否考虑优惠额)
        {
            string _sql = "";

            // With the flag off every column is returned; with it on only ID, the amounts and 销售利润
            // = 销售金额 - 成本金额 + 优惠额, e.g. 100 - 60 + 5 = 45. In both branches cond is glued on with
            // no space.
            if (is_利润是否考虑优惠额 == false)
            {
                _sql = "select * from Piao_Out" + cond;
            }
            else
            {
                _sql = "select Piao_Out.ID, (Piao_Out.销售金额- Piao_Out.成本金额 + Piao_Out.优惠额) as 销售利润, Piao_Out.销售金额 , Piao_Out.成本金额 from Piao_Out" + cond;
            }

            return dbFunction.GetDataSet(_sql);
        }

        /// <summary>
        /// 查询 销售帐明细
        /// </summary>
        /// <param name="cond"></param>
        /// <returns></returns>
        public decimal Select_销售帐明细(string cond)
        {
            // Aggregates Hang_out lines with cond glued on directly; the result comes back through
            // GetDecimalValue as one decimal.
            string _sql = @"select sum(销售金额) as 销售金额,count(销售票ID) as 票数,sum(商品固定积分) as 商品固定积分,sum(优惠额) as 优惠额,sum(成本金额) as 成本金额 from Hang_out" + cond;

            return dbFunction.GetDecimalValue(_sql);
        }

        /// <summary>
        /// 重打印
        /// </summary>
        /// <returns></returns>
        public DataSet Select_重复打印(string cond)
        {
            // Joins each ticket to its lines, their Huo product and, where present, the supplier;
            // 'Where 1=1' lets cond start with 'and' and lets an empty cond return every joined
            // row.
            string _sql = @"select * from Piao_Out 
                inner join Hang_Out on Hang_Out.销售票ID = Piao_Out.ID 
                inner join Huo on Hang_Out.货品ID = Huo.ID                
                left join 供应商 on 供应商.ID = Hang_Out.供应商ID 
                Where 1=1 " + cond;

            return dbFunction.GetDataSet(_sql);
        }

        /// <summary>
        /// 销售最早日期
        /// </summary>
        /// <returns></returns>
        public DateTime Select_最早销售日期()
        {
            // Earliest 日期 over all tickets, whatever their status.
            string _sql = @"select min(日期) from Piao_Out";

            return dbFunction.GetDateTimeValue(_sql);
        }

        /// <summary>
        /// 查询批发销售单筛选条件下的欠款合计
        /// </summary>
        public decimal Select_总欠款额(string ids)
        { 
            // ids is a comma-separated list of numeric ticket IDs such as 3,5,8, placed inside the
            // IN list as written.
            string _sql =  @"select sum(欠款额) from Piao_Out where ID in("+ids+")"; //只会 选中的ID 的欠款额 求和。            
            return dbFunction.GetDecimalValue(_sql);
        }

        #region 查询销售票信息

        /// <summary>
        /// 查询销售单管理,金额
        /// </summary>
        /// <param name="cond">条件</param>
        /// <param name="topCount">取前面多少行的数据</param>
        /// <returns></returns>
        public DataSet query_PiaoOut(string cond, int topCount = 0)
        {
            // @top becomes 'top N' or nothing; the template adds its own order by newest date then
            // highest ID, so cond carries only a where clause.
            string _sql = @"select @top ID as 销售票ID, 票号, 单据号, 日期, 时间"
                + ",((select 顾客姓名 from 顾客 where 顾客.ID=Piao_Out.顾客ID) + ' ') as 顾客姓名"
                + ",((select 业务员姓名 from 业务员 where 业务员.业务员ID=Piao_Out.业务员) + ' ') as 业务员"
                + ",((select 操作员名 from 操作员 where 操作员.操作员ID=Piao_Out.操作员) + ' ') as 操作员"
                + ",((select 操作员名 from 操作员 where 操作员.操作员ID=Piao_Out.收款员) + ' ') as 收款员"
                + ",((select 销售方式名称 from 销售方式 where 销售方式.销售方式ID=Piao_Out.销售方式) + ' ') as 销售方式"
                + ",((select 付款方式名称 from 付款方式 where 付款方式.付款方式ID=Piao_Out.付款方式) + ' ') as 付款方式"
                + ",品种数,销售金额,成本金额,利润,优惠额,收款额,收银,欠款额,本次积分,票状态,备注,付款说明"
                + " from Piao_Out @条件 order by 日期 desc,ID desc ";

            // topCount 0 means no limit; 20 yields 'select top 20 ID as 销售票ID ...'.
            _sql = _sql.Replace("@top", topCount == 0 ? "" : "top " + topCount);

            _sql = _sql.Replace("@条件", cond);

            return dbFunction.GetDataSet(_sql);
        }

        /// <summary>
        /// 查询App升序 或 降序的统计信息 或 列表信息
        /// </summary>
        /// <param name="cond"> 查询条件</param>
        /// <param name="orderType">排序方式</param> 
        /// <param name="topCount">是否查询前面部份的信息</param>
        /// <returns></returns>
        public DataSet query_PiaoOut_app(string cond, string orderType, int topCount = 0)
        {
            // Like query_PiaoOut but with fewer lookups and ordered by ID only; orderType goes
            // after 'order by ID' as written, so it is asc, desc or empty.
            string _sql = @"select @top ID as 销售票ID, 票号, 单据号, 日期, 时间"
                + ",((select 顾客姓名 from 顾客 where 顾客.ID=Piao_Out.顾客ID) + ' ') as 顾客姓名"
                + ",((select 业务员姓名 from 业务员 where 业务员.业务员ID=Piao_Out.业务员) + ' ') as 业务员"
                + ",((select 操作员名 from 操作员 where 操作员.操作员ID=Piao_Out.操作员) + ' ') as 操作员"
                + ",品种数,销售金额,成本金额,利润,优惠额,收款额,收银,欠款额,本次积分,票状态,备注,付款说明"
                + " from Piao_Out @条件 order by ID @orderType ";

            _sql = _sql.Replace("@top", topCount == 0 ? "" : "top " + topCount);

            _sql = _sql.Replace("@条件", cond);

            _sql = _sql.Replace("@orderType", orderType);

            return dbFunction.GetDataSet(_sql);
        }

        /// <summary>
        /// 日报表、月报表
        /// </summary>
        /// <param name="dt_开始日期"></param>
        /// <param name="dt_结束日期"></param>
        /// <param name="int_仓库ID">为0时不区分仓库</param>
        /// <param name="str_报表类型"></param>
        /// <returns></returns>
        public DataSet Select_日月销售报表(DateTime dt_开始日期, DateTime dt_结束日期, int int_仓库ID, string str_报表类型)
        {
            // @分组 appears three times and every copy gets the same expression, so the selected 日期
            // column, the grouping and the ordering always agree.
            string _sql = @"select @分组 as 日期
                    , count(*) as 票数
                    , sum(销售金额) as 销售金额
                    , sum(成本金额) as 成本金额
                    , sum(利润) as 利润
                    , sum(优惠额) as 优惠额
                    , sum(收银) as 收银
                    , sum(欠款额) as 欠款额
                from Piao_Out @条件
                group by @分组
                order by @分组";

            string[] strs = new string[5];

            // Dates are written as yyyy-MM-dd, so any time of day on the arguments is dropped and
            // both ends are compared inclusively.
            strs[0] = " where 日期 >= '";
            strs[1] = dt_开始日期.ToString("yyyy-MM-dd");
            strs[2] = "' and 日期 <= '";
            strs[3] = dt_结束日期.ToString("yyyy-MM-dd");
            strs[4] = "' and (票状态 = '" + 票状态.销售 + "' or 票状态 = '" + 票状态.退款 + "')";

            string cond = string.Concat(strs);

            // 仓库ID 0 leaves the warehouse filter off; any other value is appended as a number.
            if (int_仓库ID != 0)
            {
                cond = cond + " and 仓库ID=" + int_仓库ID;
            }

            if (str_报表类型 == "日报表")
            {
                _sql = _sql.Replace("@分组", "日期");
            }
            else
            {
                // Any report type other than exactly '日报表' groups by Format(日期,'yyyy-mm'), one key
                // per year and month, so all tickets of one month fold into one row.
                _sql = _sql.Replace("@分组", "Format(日期,'yyyy-mm')");
            }

            _sql = _sql.Replace("@条件", cond);

            return dbFunction.GetDataSet(_sql);
        }

        /// <summary>
        /// 销售明细汇总
        /// </summary>
        /// <param name="cond"></param>
        /// <returns></returns>
        public DataSet Select_销售明细汇总(string cond)
        {
            // One row per product with summed line figures, names taken from Huo by correlated
            // subqueries; @条件 sits after the join and before group by, so it holds the where
            // clause and can filter on either table.
            string _sql = @"select Hang_Out.货品ID
                    , (select 货品编号 from Huo where Huo.ID=Hang_Out.货品ID) as 货品编号
                    , (select 货品名称 from Huo where Huo.ID=Hang_Out.货品ID) as 货品名称
                    , sum(Hang_Out.销售数量) as 销售数量
                    , sum(Hang_Out.计价数量) as 计价数量
                    , sum(Hang_Out.销售金额) as 销售金额
                    , sum(Hang_Out.成本金额) as 成本金额
                    , sum(Hang_Out.利润) as 利润
                from Hang_Out inner join Piao_Out on Hang_Out.销售票ID=Piao_Out.ID @条件
                group by Hang_Out.货品ID";

            _sql = _sql.Replace("@条件", cond);

            return dbFunction.GetDataSet(_sql);
        }

        /// <summary>
        /// 销售明细汇总的票信息
        /// </summary>
        /// <param name="cond"></param>
        /// <returns></returns>
        public DataSet Select_销售明细汇总_票信息(string cond)
        {
            // Ticket-level totals over the same kind of where clause, returned as one summary row.
            string _sql = @"select count(*) as 票数
                    , sum(销售金额) as 销售金额
                    , sum(优惠额) as 优惠额
                    , sum(收款额) as 收款额
                    , sum(收银) as 收银
                    , sum(欠款额) as 欠款额
                    , sum(本次积分) as 本次积分
                from Piao_Out @条件";

            _sql = _sql.Replace("@条件", cond);

            return dbFunction.GetDataSet(_sql);
        }

        /// <summary>
        /// 日销售额
        /// </summary>
        /// <param name="cond"></param>
        /// <returns></returns>
        public DataSet query_日销售额(string cond)
        {
            // cond is wrapped in parentheses after where, so it must be a non-empty predicate
            // without 'where'; every status counts unless cond filters it.
            string _sql = "select sum(销售金额) as 日销售额, count(*) as 票数 from Piao_Out where (" + cond + ")";

            return dbFunction.GetDataSet(_sql);
        }

        /// <summary>
        /// 月销售额、利润
        /// </summary>
        /// <param name="cond"></param>
        /// <returns></returns>
        public DataSet query_月销售额利润(string cond)
        {
            // cond is appended after a space and carries its own where.
            string _sql = "select sum(销售金额) as 月销售额, sum(利润) as 月利润 from Piao_Out " + cond;

            return dbFunction.GetDataSet(_sql);
        }

        /// <summary>
        /// 今日来客量
        /// </summary>
        /// <param name="cond"></param>
        /// <returns></returns>
        public DataSet query_今日来客量(string cond)
        {
            // Only 销售 tickets count; the parentheses keep an 'or' inside cond from escaping the
            // status test.
            string _sql = "select count(*) as 来客量 from Piao_Out where 票状态 = '" + 票状态.销售 + "' and (" + cond + ") ";

            return dbFunction.GetDataSet(_sql);
        }

        /// <summary>
        /// 按ID查询
        /// </summary>
        /// <param name="票ID"></param>
        /// <returns></returns>
        public DataSet SelectPiaoByID(string 票ID)
        {
            string str_锁 = "";

            // On databases other than Access, the read adds the SQL Server with(nolock) hint,
            // which reads without taking shared locks; on Access the slot stays empty.
            if (global_Set.isAccessDatabase == false)
            {
                str_锁 = " with(nolock)";
            }

            // The token is glued to the table name, so the hint text carries its own leading
            // space; 票ID goes in unquoted and must be numeric.
            string _sql = @"SELECT * FROM Piao_Out@nolock WHERE ID = " + 票ID;

            _sql = _sql.Replace("@nolock", str_锁);

            return dbFunction.GetDataSet(_sql);
        }
        #endregion

        #region DAL数据访问层生成方法
        #region 插入方法
        /// <summary>
        /// 向数据表Piao_Out中插入一行数据。
        /// </summary>
        /// <param name="obj1">数据实体类</param>
        public bool Insert(o_Piao_Out obj1)
        {
            // Both Insert overloads and GetSQL_Insert add the same 28 columns in the same order
            // and leave ID out; adding a column means changing all three and both full update
            // builders.
            Frame.Database.SqlBuilder sqlBuilder = new Frame.Database.SqlBuilder();
            sqlBuilder.SetTableName("Piao_Out");

            sqlBuilder.AddField("顾客ID", obj1.顾客ID);
            sqlBuilder.AddField("班组ID", obj1.班组ID);
            sqlBuilder.AddField("强制仓库ID", obj1.强制仓库ID);
            sqlBuilder.AddField("销售方式", obj1.销售方式);
            sqlBuilder.AddField("日期", obj1.日期);
            sqlBuilder.AddField("票号", obj1.票号);
            sqlBuilder.AddField("时间", obj1.时间);
            sqlBuilder.AddField("操作员", obj1.操作员);
            sqlBuilder.AddField("业务员", obj1.业务员);
            sqlBuilder.AddField("收款员", obj1.收款员);
            sqlBuilder.AddField("品种数", obj1.品种数);
            sqlBuilder.AddField("付款方式", obj1.付款方式);
            sqlBuilder.AddField("收银", obj1.收银);
            sqlBuilder.AddField("收款额", obj1.收款额);
            sqlBuilder.AddField("欠款额", obj1.欠款额);
            sqlBuilder.AddField("优惠额", obj1.优惠额);
            sqlBuilder.AddField("销售金额", obj1.销售金额);
            sqlBuilder.AddField("成本金额", obj1.成本金额);
            sqlBuilder.AddField("利润", obj1.利润);
            sqlBuilder.AddField("票状态", obj1.票状态);
            sqlBuilder.AddField("备注", obj1.备注);
            sqlBuilder.AddField("单据号", obj1.单据号);
            sqlBuilder.AddField("订单票ID", obj1.订单票ID);
            sqlBuilder.AddField("付款说明", obj1.付款说明);
            sqlBuilder.AddField("评价", obj1.评价);
            sqlBuilder.AddField("退入仓库ID", obj1.退入仓库ID);
            sqlBuilder.AddField("仓库ID", obj1.仓库ID);
            sqlBuilder.AddField("本次积分", obj1.本次积分);

            // GetSql_Insert renders the statement from the fields added above, and the bool from
            // ExecuteSQL is returned as is.
            string sql = sqlBuilder.GetSql_Insert();

            return dbFunction.ExecuteSQL(sql);
        }

        /// <summary>
        /// 获取插入一行数据的Sql语句
        /// </summary>
        /// <param name="obj1"></param>
        /// <returns></returns>
        public string GetSQL_Insert(o_Piao_Out obj1)
        {
            // Returns the same INSERT text as Insert without running it.
            Frame.Database.SqlBuilder sqlBuilder = new Frame.Database.SqlBuilder();
            sqlBuilder.SetTableName("Piao_Out");

            sqlBuilder.AddField("顾客ID", obj1.顾客ID);
            sqlBuilder.AddField("班组ID", obj1.班组ID);
            sqlBuilder.AddField("强制仓库ID", obj1.强制仓库ID);
            sqlBuilder.AddField("销售方式", obj1.销售方式);
            sqlBuilder.AddField("日期", obj1.日期);
            sqlBuilder.AddField("票号", obj1.票号);
            sqlBuilder.AddField("时间", obj1.时间);
            sqlBuilder.AddField("操作员", obj1.操作员);
            sqlBuilder.AddField("业务员", obj1.业务员);
            sqlBuilder.AddField("收款员", obj1.收款员);
            sqlBuilder.AddField("品种数", obj1.品种数);
            sqlBuilder.AddField("付款方式", obj1.付款方式);
            sqlBuilder.AddField("收银", obj1.收银);
            sqlBuilder.AddField("收款额", obj1.收款额);
            sqlBuilder.AddField("欠款额", obj1.欠款额);
            sqlBuilder.AddField("优惠额", obj1.优惠额);
            sqlBuilder.AddField("销售金额", obj1.销售金额);
            sqlBuilder.AddField("成本金额", obj1.成本金额);
            sqlBuilder.AddField("利润", obj1.利润);
            sqlBuilder.AddField("票状态", obj1.票状态);
            sqlBuilder.AddField("备注", obj1.备注);
            sqlBuilder.AddField("单据号", obj1.单据号);
            sqlBuilder.AddField("订单票ID", obj1.订单票ID);
            sqlBuilder.AddField("付款说明", obj1.付款说明);
            sqlBuilder.AddField("评价", obj1.评价);
            sqlBuilder.AddField("退入仓库ID", obj1.退入仓库ID);
            sqlBuilder.AddField("仓库ID", obj1.仓库ID);
            sqlBuilder.AddField("本次积分", obj1.本次积分);

            return sqlBuilder.GetSql_Insert();
        }

        /// <summary>
        /// 插入,并返回插入数据后,返回的自动编号,若数据表不会返回自动编号,则返回-1
        /// </summary>
        /// <param name="obj1"></param>
        /// <param name="autoID"></param>
        /// <returns></returns>
        public bool Insert(o_Piao_Out obj1, ref int autoID)
        {
            Frame.Database.SqlBuilder sqlBuilder = new Frame.Database.SqlBuilder();
            sqlBuilder.SetTableName("Piao_Out");

            sqlBuilder.AddField("顾客ID", obj1.顾客ID);
            sqlBuilder.AddField("班组ID", obj1.班组ID);
            sqlBuilder.AddField("强制仓库ID", obj1.强制仓库ID);
            sqlBuilder.AddField("销售方式", obj1.销售方式);
            sqlBuilder.AddField("日期", obj1.日期);
            sqlBuilder.AddField("票号", obj1.票号);
            sqlBuilder.AddField("时间", obj1.时间);
            sqlBuilder.AddField("操作员", obj1.操作员);
            sqlBuilder.AddField("业务员", obj1.业务员);
            sqlBuilder.AddField("收款员", obj1.收款员);
            sqlBuilder.AddField("品种数", obj1.品种数);
            sqlBuilder.AddField("付款方式", obj1.付款方式);
            sqlBuilder.AddField("收银", obj1.收银);
            sqlBuilder.AddField("收款额", obj1.收款额);
            sqlBuilder.AddField("欠款额", obj1.欠款额);
            sqlBuilder.AddField("优惠额", obj1.优惠额);
            sqlBuilder.AddField("销售金额", obj1.销售金额);
            sqlBuilder.AddField("成本金额", obj1.成本金额);
            sqlBuilder.AddField("利润", obj1.利润);
            sqlBuilder.AddField("票状态", obj1.票状态);
            sqlBuilder.AddField("备注", obj1.备注);
            sqlBuilder.AddField("单据号", obj1.单据号);
            sqlBuilder.AddField("订单票ID", obj1.订单票ID);
            sqlBuilder.AddField("付款说明", obj1.付款说明);
            sqlBuilder.AddField("评价", obj1.评价);
            sqlBuilder.AddField("退入仓库ID", obj1.退入仓库ID);
            sqlBuilder.AddField("仓库ID", obj1.仓库ID);
            sqlBuilder.AddField("本次积分", obj1.本次积分);

            string sql = sqlBuilder.GetSql_Insert();

            // The ref overload of ExecuteSQL fills autoID with the new key.
            return dbFunction.ExecuteSQL(sql, ref autoID);
        }

        #endregion
        #region 更新方法
        /// <summary>
        /// 按单据ID更新数据表中的数据
        /// </summary>
        /// <param name="obj1"></param>
        /// <returns></returns>
        public bool Update(o_Piao_Out obj1)
        {
            // Writes all 28 columns, so every field of obj1 overwrites the stored row;
            // Update(obj1, fieldList) changes only named fields.
            Frame.Database.SqlBuilder sqlBuilder = new Frame.Database.SqlBuilder();
            sqlBuilder.SetTableName("Piao_Out");

            sqlBuilder.AddField("顾客ID", obj1.顾客ID);
            sqlBuilder.AddField("班组ID", obj1.班组ID);
            sqlBuilder.AddField("强制仓库ID", obj1.强制仓库ID);
            sqlBuilder.AddField("销售方式", obj1.销售方式);
            sqlBuilder.AddField("日期", obj1.日期);
            sqlBuilder.AddField("票号", obj1.票号);
            sqlBuilder.AddField("时间", obj1.时间);
            sqlBuilder.AddField("操作员", obj1.操作员);
            sqlBuilder.AddField("业务员", obj1.业务员);
            sqlBuilder.AddField("收款员", obj1.收款员);
            sqlBuilder.AddField("品种数", obj1.品种数);
            sqlBuilder.AddField("付款方式", obj1.付款方式);
            sqlBuilder.AddField("收银", obj1.收银);
            sqlBuilder.AddField("收款额", obj1.收款额);
            sqlBuilder.AddField("欠款额", obj1.欠款额);
            sqlBuilder.AddField("优惠额", obj1.优惠额);
            sqlBuilder.AddField("销售金额", obj1.销售金额);
            sqlBuilder.AddField("成本金额", obj1.成本金额);
            sqlBuilder.AddField("利润", obj1.利润);
            sqlBuilder.AddField("票状态", obj1.票状态);
            sqlBuilder.AddField("备注", obj1.备注);
            sqlBuilder.AddField("单据号", obj1.单据号);
            sqlBuilder.AddField("订单票ID", obj1.订单票ID);
            sqlBuilder.AddField("付款说明", obj1.付款说明);
            sqlBuilder.AddField("评价", obj1.评价);
            sqlBuilder.AddField("退入仓库ID", obj1.退入仓库ID);
            sqlBuilder.AddField("仓库ID", obj1.仓库ID);
            sqlBuilder.AddField("本次积分", obj1.本次积分);

            // The row is matched on ID using obj1.销售票ID, the name the selects give the ID column.
            sqlBuilder.SetUpdateWhere("ID", obj1.销售票ID);

            string sql = sqlBuilder.GetSql_Update();

            return dbFunction.ExecuteSQL(sql);
        }

        /// <summary>
        /// 获取按单据ID更新数据的Sql语句
        /// </summary>
        /// <param name="obj1"></param>
        /// <returns></returns>
        public string GetSQL_Update(o_Piao_Out obj1)
        {
            // Returns the same UPDATE text as Update without running it.
            Frame.Database.SqlBuilder sqlBuilder = new Frame.Database.SqlBuilder();
            sqlBuilder.SetTableName("Piao_Out");

            sqlBuilder.AddField("顾客ID", obj1.顾客ID);
            sqlBuilder.AddField("班组ID", obj1.班组ID);
            sqlBuilder.AddField("强制仓库ID", obj1.强制仓库ID);
            sqlBuilder.AddField("销售方式", obj1.销售方式);
            sqlBuilder.AddField("日期", obj1.日期);
            sqlBuilder.AddField("票号", obj1.票号);
            sqlBuilder.AddField("时间", obj1.时间);
            sqlBuilder.AddField("操作员", obj1.操作员);
            sqlBuilder.AddField("业务员", obj1.业务员);
            sqlBuilder.AddField("收款员", obj1.收款员);
            sqlBuilder.AddField("品种数", obj1.品种数);
            sqlBuilder.AddField("付款方式", obj1.付款方式);
            sqlBuilder.AddField("收银", obj1.收银);
            sqlBuilder.AddField("收款额", obj1.收款额);
            sqlBuilder.AddField("欠款额", obj1.欠款额);
            sqlBuilder.AddField("优惠额", obj1.优惠额);
            sqlBuilder.AddField("销售金额", obj1.销售金额);
            sqlBuilder.AddField("成本金额", obj1.成本金额);
            sqlBuilder.AddField("利润", obj1.利润);
            sqlBuilder.AddField("票状态", obj1.票状态);
            sqlBuilder.AddField("备注", obj1.备注);
            sqlBuilder.AddField("单据号", obj1.单据号);
            sqlBuilder.AddField("订单票ID", obj1.订单票ID);
            sqlBuilder.AddField("付款说明", obj1.付款说明);
            sqlBuilder.AddField("评价", obj1.评价);
            sqlBuilder.AddField("退入仓库ID", obj1.退入仓库ID);
            sqlBuilder.AddField("仓库ID", obj1.仓库ID);
            sqlBuilder.AddField("本次积分", obj1.本次积分);

            sqlBuilder.SetUpdateWhere("ID", obj1.销售票ID);

            return sqlBuilder.GetSql_Update();
        }

        /// <summary>
        /// 指定字段更新数据
        /// </summary>
        /// <param name="obj1"></param>
        /// <param name="fieldList"></param>
        /// <returns></returns>
        public bool Update(o_Piao_Out obj1, string fieldList)
        {
            Frame.Database.SqlBuilder sqlBuilder = new Frame.Database.SqlBuilder();
            sqlBuilder.SetTableName("Piao_Out");

            // fieldList is comma-separated, e.g. '品种数,销售金额,成本金额'; each name is trimmed, and its
            // value is read from obj1 by property name.
            string[] fs = fieldList.Split(',');

            for (int i = 0; i < fs.Length; i++)
            {
                // If AddField rejects any name, the method returns false at once and no SQL runs,
                // so one bad name leaves the row unchanged.
                if (sqlBuilder.AddField(fs[i].Trim(), Frame.CommonX.ReturnPropertyResult(obj1, fs[i].Trim())) == false)
                {
                    return false;
                }
            }

            sqlBuilder.SetUpdateWhere("ID", obj1.销售票ID);

            string sql = sqlBuilder.GetSql_Update();

            return dbFunction.ExecuteSQL(sql);
        }
        #endregion
        #region 删除方法

        /// <summary>
        /// 根据主键删除一行数据
        /// </summary>
        /// <returns></returns>
        public bool Delete(string str_销售票ID)
        {
            // str_销售票ID is appended unquoted after 'WHERE ID = ', so it must be a numeric ID; this
            // statement removes only the Piao_Out row and does not touch its Hang_Out lines.
            string _sql = "DELETE FROM ";

            _sql = _sql + "Piao_Out";

            _sql = _sql + " WHERE ID = " + str_销售票ID;

            return dbFunction.ExecuteSQL(_sql);
        }

        /// <summary>
        /// 获取删除行记录所执行的Sql语句
        /// </summary>
        /// <returns></returns>
        public string GetSQL_Delete(string str_销售票ID)
        {
            // Returns the same DELETE text as Delete without running it.
            string _sql = "DELETE FROM ";

            _sql = _sql + "Piao_Out";

            _sql = _sql + " WHERE ID = " + str_销售票ID;

            return _sql;
        }
        #endregion
        #region 按条件查询数据表的相关信息
        /// <summary>
        /// Every row and column, ordered by ID.
        /// </summary>
        public DataSet SelectAll()
        {
            string _sql = "select * from ";

            _sql = _sql + "Piao_Out";

            _sql = _sql + " order by ID";

            return dbFunction.GetDataSet(_sql);
        }

        /// <summary>
        /// ID is placed unquoted, so str_销售票ID must be numeric.
        /// </summary>
        public DataSet SelectByID(string str_销售票ID)
        {
            string _sql = @"SELECT * FROM Piao_Out";

            _sql = _sql + " WHERE ID = " + str_销售票ID;

            return dbFunction.GetDataSet(_sql);
        }

        public DataSet SelectByCond(string cond)
        {
            // where is added only for a non-empty cond, so cond here is a bare predicate, unlike
            // the methods that expect a leading where or and.
            string _sql = "select * from Piao_Out" + (cond == "" ? "" : " where " + cond);

            return dbFunction.GetDataSet(_sql);
        }

        #endregion
        #endregion
    }


    /// <summary>销售票的票状态, as the report SQL above compares them</summary>
    internal static class 票状态
    {
        /// <summary>
        /// These texts are written into SQL literals by the queries above and compared with
        /// Piao_Out.票状态, so changing one changes which stored rows match.
        /// </summary>
        public const string 销售 = "销售出库";
        public const string 退款 = "退款";
        /// <summary>
        /// Used only by the customer last-purchase query, alongside 销售 and 退款.
        /// </summary>
        public const string 代收 = "代收";
    }

    /// <summary>操作记录表的操作类型</summary>
    internal static class 操作类型
    {
        /// <summary>
        /// Compared with 操作记录.操作类型 in the 作废时间 and 禁用时间 lookups, which take the latest 操作时间 for the
        /// ticket.
        /// </summary>
        public const string 作废 = "作废";
        public const string 禁用 = "禁用";
    }
}
