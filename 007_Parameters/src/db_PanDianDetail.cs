/*
 * Builds and runs SQL for the db_PanDianDetail stocktake-detail table and for related stock
 * reports, through the dbFunction connection inherited from base_db. The insert and update methods
 * copy the same eight columns of an o_PanDianDetail into a SqlBuilder, and updates are keyed on
 * 盘点明细ID. Each GetSQL_ method returns the same text as its executing twin without running it.
 * Deletes and selects paste their arguments straight into the command text, so string arguments
 * must already be valid SQL fragments. No state is kept between calls, and each method builds a
 * new command.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Frame;
using Frame.Database;
namespace Parameters
{
    /// <summary>
    /// 数据库功能：DB_PanDianDetail表的操作类
    /// </summary>
    public class db_PanDianDetail : base_db
    {
        public db_PanDianDetail()
            : base()
        {
        }

        /// <summary>
        /// 插入
        /// </summary>
        /// <param name="obj1">o_PanDianDetail类型的记录</param>
        /// <returns></returns>
        public Boolean Insert(o_PanDianDetail obj1)
        {
            // The identity column 盘点明细ID is not added here, so the database must assign it, and
            // the row is linked to its batch only through 盘点批ID.
            SqlBuilder sqlBuilder = new SqlBuilder();
            sqlBuilder.SetTableName(" db_PanDianDetail ");
            sqlBuilder.AddField("盘点批ID", (object)obj1.盘点批ID);
            sqlBuilder.AddField("商品ID", (object)obj1.商品ID);
            sqlBuilder.AddField("批号", (object)obj1.批号);
            sqlBuilder.AddField("库存数量", (object)obj1.库存数量);
            sqlBuilder.AddField("盘点数量", (object)obj1.盘点数量);
            sqlBuilder.AddField("差异数量", (object)obj1.差异数量);
            sqlBuilder.AddField("操作员", (object)obj1.操作员);
            sqlBuilder.AddField("供应商ID", (object)obj1.供应商ID);
            // The builder returns an object, which is cast to the SQL text passed to the shared
            // connection.
            string sql = (string)sqlBuilder.GetSql_Insert();
            return dbFunction.ExecuteSQL(sql);
        }

        /// <summary>
        /// 取插入语句
        /// </summary>
        /// <param name="obj1">o_PanDianDetail类型的记录</param>
        /// <returns></returns>
        public string GetSQL_Insert(o_PanDianDetail obj1)
        {
            SqlBuilder sqlBuilder = new SqlBuilder();
            sqlBuilder.SetTableName(" db_PanDianDetail ");
            sqlBuilder.AddField("盘点批ID", (object)obj1.盘点批ID);
            sqlBuilder.AddField("商品ID", (object)obj1.商品ID);
            sqlBuilder.AddField("批号", (object)obj1.批号);
            sqlBuilder.AddField("库存数量", (object)obj1.库存数量);
            sqlBuilder.AddField("盘点数量", (object)obj1.盘点数量);
            sqlBuilder.AddField("差异数量", (object)obj1.差异数量);
            sqlBuilder.AddField("操作员", (object)obj1.操作员);
            sqlBuilder.AddField("供应商ID", (object)obj1.供应商ID);
            // This column list must stay in step with Insert so that the deferred statement
            // matches the one run directly.
            return (string)sqlBuilder.GetSql_Insert();
        }

        /// <summary>
        /// 插入
        /// </summary>
        /// <param name="obj1">o_PanDianDetail类型的记录</param>
        /// <param name="autoID"></param>
        /// <returns></returns>
        public Boolean Insert(o_PanDianDetail obj1, ref int autoID)
        {
            SqlBuilder sqlBuilder = new SqlBuilder();
            sqlBuilder.SetTableName(" db_PanDianDetail ");
            sqlBuilder.AddField("盘点批ID", (object)obj1.盘点批ID);
            sqlBuilder.AddField("商品ID", (object)obj1.商品ID);
            sqlBuilder.AddField("批号", (object)obj1.批号);
            sqlBuilder.AddField("库存数量", (object)obj1.库存数量);
            sqlBuilder.AddField("盘点数量", (object)obj1.盘点数量);
            sqlBuilder.AddField("差异数量", (object)obj1.差异数量);
            sqlBuilder.AddField("操作员", (object)obj1.操作员);
            sqlBuilder.AddField("供应商ID", (object)obj1.供应商ID);
            string sql = (string)sqlBuilder.GetSql_Insert();
            // This overload needs the concrete DBConnect type because it passes autoID by
            // reference, which lets the connection write a value back into the caller's variable.
            return ((DBConnect)dbFunction).ExecuteSQL(sql, ref autoID);
        }

        /// <summary>
        /// 更新
        /// </summary>
        /// <param name="obj1">o_PanDianDetail类型的记录</param>
        /// <returns></returns>
        public Boolean Update(o_PanDianDetail obj1)
        {
            SqlBuilder sqlBuilder = new SqlBuilder();
            sqlBuilder.SetTableName(" db_PanDianDetail ");
            sqlBuilder.AddField("盘点批ID", (object)obj1.盘点批ID);
            sqlBuilder.AddField("商品ID", (object)obj1.商品ID);
            sqlBuilder.AddField("批号", (object)obj1.批号);
            sqlBuilder.AddField("库存数量", (object)obj1.库存数量);
            sqlBuilder.AddField("盘点数量", (object)obj1.盘点数量);
            sqlBuilder.AddField("差异数量", (object)obj1.差异数量);
            sqlBuilder.AddField("操作员", (object)obj1.操作员);
            sqlBuilder.AddField("供应商ID", (object)obj1.供应商ID);
            // The key column is only the WHERE target and is not in the SET list, so an update
            // cannot move a row to another ID.
            sqlBuilder.SetUpdateWhere("盘点明细ID", (object)obj1.盘点明细ID);
            string sql = (string)sqlBuilder.GetSql_Update();
            return ((DBConnect)dbFunction).ExecuteSQL(sql);
        }
        
        /// <summary>
        /// 取更新语句
        /// </summary>
        /// <param name="obj1">o_PanDianDetail类型的记录</param>
        /// <returns></returns>
        public string GetSQL_Update(o_PanDianDetail obj1)
        {
            // This uses the same column list and key as Update, so text run later writes exactly
            // what Update would write.
            SqlBuilder sqlBuilder = new SqlBuilder();
            sqlBuilder.SetTableName(" db_PanDianDetail ");
            sqlBuilder.AddField("盘点批ID", (object)obj1.盘点批ID);
            sqlBuilder.AddField("商品ID", (object)obj1.商品ID);
            sqlBuilder.AddField("批号", (object)obj1.批号);
            sqlBuilder.AddField("库存数量", (object)obj1.库存数量);
            sqlBuilder.AddField("盘点数量", (object)obj1.盘点数量);
            sqlBuilder.AddField("差异数量", (object)obj1.差异数量);
            sqlBuilder.AddField("操作员", (object)obj1.操作员);
            sqlBuilder.AddField("供应商ID", (object)obj1.供应商ID);
            sqlBuilder.SetUpdateWhere("盘点明细ID", (object)obj1.盘点明细ID);
            return (string)sqlBuilder.GetSql_Update();
        }

        /// <summary>
        /// 更新指定字段列表
        /// </summary>
        /// <param name="obj1">o_PanDianDetail类型的记录</param>
        /// <param name="fieldList"></param>
        /// <returns></returns>
        public Boolean Update(o_PanDianDetail obj1, String fieldList)
        {
            SqlBuilder sqlBuilder = new SqlBuilder();
            string[] fields;

            sqlBuilder.SetTableName(" db_PanDianDetail ");
            // For example, "盘点数量, 差异数量" splits into two names, and the second keeps its leading
            // space until the Trim below removes it.
            fields = fieldList.Split(',');
            for (int k = 0; k < fields.Length; k++)
            {
                String str = fields[k].Trim();
                // Each value is read from the property of obj1 whose name matches the column. If
                // AddField rejects a name, the method returns false before any SQL is run, so a
                // bad list changes nothing.
                if (!sqlBuilder.AddField(str, CommonX.ReturnPropertyResult(obj1, str)))
                {
                    return false;
                }
            }
            // The key comes from obj1 even when 盘点明细ID is not in the list.
            sqlBuilder.SetUpdateWhere("盘点明细ID", (object)obj1.盘点明细ID);
            string sql = (string)sqlBuilder.GetSql_Update();
            return dbFunction.ExecuteSQL(sql);
        }

        /// <summary>
        /// 根据[str_盘点明细ID]删除记录
        /// </summary>
        /// <param name="str_盘点明细ID">条件字符串</param>
        /// <returns></returns>
        public Boolean Delete(String str_盘点明细ID)
        {
            String Cmd;

            Cmd = "delete from db_PanDianDetail ";
            // The ID text is appended without quotes, so it must be a numeric literal. For
            // example, "15" gives "where 盘点明细ID = 15".
            Cmd = Cmd + " where 盘点明细ID = " + str_盘点明细ID;

            return ((Frame.Database.DBConnect)(dbFunction)).ExecuteSQL(Cmd);
        }

        /// <summary>
        /// 取删除语句
        /// </summary>
        /// <param name="str_盘点明细ID">条件字符串</param>
        /// <returns></returns>
        public string GetSQL_Delete(String str_盘点明细ID)
        {
            // This builds the same statement as Delete apart from spacing, for callers that run it
            // later.
            String Cmd = "delete from db_PanDianDetail ";
            Cmd = Cmd + " where 盘点明细ID =" + str_盘点明细ID;
            return Cmd;
        }

        /// <summary>
        /// 根据[无]选择记录
        /// </summary>
        /// <returns>DataSet</returns>
        public DataSet SelectAll()
        {
            String Cmd;

            Cmd = "select ";

            // Product columns come from db_Trade_Spxx b. rtrim gives 商品编号 without trailing
            // padding, and the products' 商家ID joins to db_TradeInfo for the store number.
            Cmd = Cmd + @" a.*, b.商家ID, c.店号, rtrim(b.商品ID) as 商品编号 ";
            Cmd = Cmd + @"  , b.助记码,b.商品名称,convert(varchar(30),b.产地) as 产地,convert(varchar(30),b.品牌) as 品牌 ";
            Cmd = Cmd + @"  ,rtrim(s.商品性质) as 商品性质, case when b.是否进口= 1 then '是' else '否' end as 是否进口";
            Cmd = Cmd + @"  ,b.最小规格, b.包装单位, b.件装数量, b.进价, b.零价, b.售价 ";
            Cmd = Cmd + @"  , case when b.状态 = 0 then '可用' else '禁用' end as 商品状态";
            // A CASE with no ELSE gives NULL when stock is zero. Otherwise the difference is
            // recomputed at retail price. For example, stock 10, counted 8 and a NULL 差异数量 give
            // (0+8-10)*零价, so a price of 5 yields -10.
            Cmd = Cmd + @"  , case when 库存数量 <> 0 then (isnull(差异数量,0) + isnull(盘点数量,0) - 库存数量)*b.零价 end  as 差异金额";
            // Here a per-unit value is derived from the function's sale-price total divided by
            // stock. nullif turns zero stock into NULL, so the result is NULL rather than a
            // division error. For example, a total of 100, stock 10 and a difference of -2 give
            // -20.
            Cmd = Cmd + @"  , e.销售价零折金额,e.销售价零折金额/nullif(convert(int,isnull(库存数量,0)),0)*(isnull(差异数量,0) + isnull(盘点数量,0) - 库存数量) as 差异金额3";
            
            Cmd = Cmd + @" from ";
            // Every join is a LEFT join, so detail rows whose product is missing from the other
            // sources are still returned, with NULL product columns.
            Cmd = Cmd + @" db_PanDianDetail a left join db_Trade_Spxx b ";
            Cmd = Cmd + @"on a.商品ID = b.商品ID ";
            Cmd = Cmd + @"left join db_TradeInfo c ";
            Cmd = Cmd + @"on b.商家ID = c.ID ";
            Cmd = Cmd + @"left join db_Trade_Spxx_lb s ";
            Cmd = Cmd + @"on b.商品ID = s.商品ID ";
            Cmd = Cmd + @"left join ( ";
            // Rows priced at zero add nothing. The sum is grouped per trimmed product ID, which
            // lets it match a.商品ID in the join below.
            Cmd = Cmd + "  select rtrim(商品ID) as 商品ID, Sum(case when 售价=0 then 0  else 库存数量*售价 end) as 销售价零折金额 ";
            Cmd = Cmd + @"  from fn_customerOff_ProductStock('2044-12-31') ";
            Cmd = Cmd + @"  where 商品性质=730  ";
            Cmd = Cmd + @"  group by 商品ID ";
            Cmd = Cmd + @"  ) e  on a.商品ID = e.商品ID ";

            // The query has no WHERE clause, so the whole detail table is returned.
            return ((DBConnect)dbFunction).GetDataSet(Cmd);
        }

        /// <summary>
        /// 根据[str_盘点明细ID]选择记录
        /// </summary>
        /// <param name="str_盘点明细ID">条件字符串</param>
        /// <returns>DataSet</returns>
        public DataSet SelectByID(String str_盘点明细ID)
        {
            // The ID is pasted without quotes, as in Delete, so it must be numeric text.
            String Cmd= "select * from db_PanDianDetail where 盘点明细ID = "+str_盘点明细ID;

            return ((DBConnect)dbFunction).GetDataSet(Cmd);
        }

		/// <summary>
        /// 根据[cond]选择记录
        /// </summary>
        /// <param name="cond">条件字符串</param>
        /// <returns>DataSet</returns>
        public DataSet SelectByCond(String cond)
        {
            // cond follows "where" directly, so it must be a complete, non-empty predicate.
            String Cmd="select * from db_PanDianDetail where "+cond;

            return ((DBConnect)dbFunction).GetDataSet(Cmd);
        }

        /// <summary>
        /// 获取盘点单详细信息记录
        /// </summary>
        /// <param name="cond">条件字符串</param>
        /// <returns></returns>
        public DataSet GetPiDetailByCond(String cond)
        {
            // Book stock is 0 when liShou is 0. Otherwise it is receipts minus returns, plus and
            // minus adjustments, minus sales and store gains and losses. cond goes inside "in
            // (...)", so it must be a comma-separated list of batch IDs.
            string Cmd = "select " +
  " case when liShou=0 then 0 else (isnull(商品数量表.入库数量,0)-isnull(商品数量表.退货数量,0)+isnull(商品数量表.冲调数量,0)-isnull(商品数量表.减调数量,0)-isnull(商品数量表.销售数量,0)-isnull(门店损益数量,0)) end as 库存数量," +
   " 盘点单明细ID as 盘点明细ID,盘点单ID as 盘点批ID,商品商品ID as 商品ID,商品助记码 as 助记码,商品名称加规格 as 商品名称,商品编码 as 商品编号,商品单位,进价金额,商品零售价 as  零价,商品当前售价 as 售价,pdd.实盘数量 as 盘点数量,商品数量表.批次号,商品过期日期 as 生产日期 " +
  " from" +
   " (select " +
    "  case " +
                " when  case when showOutOfData = 1 then (productStorehouse.入库数量-productStorehouse.退货数量+productStorehouse.调拨数量-productStorehouse.配送数量-productStorehouse.终端销售数量) " +
                "  else 0 end >0 " +
                "    /*有批号的继续往下推算*/ " +
              " then case when isnull(商品批次号,'1') = '1' then productStorehouse.报损数量 " +
                        "  else case when productStorehouse.入库数量-productStorehouse.退货数量+productStorehouse.调拨数量-productStorehouse.配送数量-productStorehouse.终端销售数量-productStorehouse.报损数量=0 then productStorehouse.报损数量 " +
                        "   else case when 0<=productStorehouse.报损数量/(productStorehouse.入库数量-productStorehouse.退货数量+productStorehouse.调拨数量-productStorehouse.配送数量-productStorehouse.终端销售数量-productStorehouse.报损数量) " +
                        "               and productStorehouse.报损数量/(productStorehouse.入库数量-productStorehouse.退货数量+productStorehouse.调拨数量-productStorehouse.配送数量-productStorehouse.终端销售数量-productStorehouse.报损数量)<1 " +
                        "   then productStorehouse.报损数量 " +
                        "   else case when productStorehouse.报损数量/(productStorehouse.入库数量-productStorehouse.退货数量+productStorehouse.调拨数量-productStorehouse.配送数量-productStorehouse.终端销售数量-productStorehouse.报损数量)>=1 " +
                        "   then productStorehouse.入库数量-productStorehouse.退货数量+productStorehouse.调拨数量-productStorehouse.配送数量-productStorehouse.终端销售数量 " +
                        "   else productStorehouse.报损数量 " +
                        "   end " +
                        "   end " +
                        "   end " +
                        "   end " +
                       " else productStorehouse.报损数量 end as 报损数量,productStorehouse.盘点单ID,productStorehouse.商品商品ID,productStorehouse.入库数量,productStorehouse.批次号,productStorehouse.退货数量,productStorehouse.冲调数量," +
                       "productStorehouse.减调数量,productStorehouse.销售数量,productStorehouse.门店损益数量,productStorehouse.商品编码,productStorehouse.商品助记码,productStorehouse.商品名称加规格,productStorehouse.商品单位,productStorehouse.商品数量,productStorehouse.商品进价,productStorehouse.商品零售价, " +
                         " productStorehouse.商品当前售价,productStorehouse.仓位起始,productStorehouse.仓位结束,productStorehouse.仓位个数,productStorehouse.调拨数量,productStorehouse.配送数量,productStorehouse.商品过期日期,productStorehouse.盘点单明细ID from " +
                         "(select *  from fn_PanDianItem('2012-08-28',1,'22@130@15@16@','@',1)) as productStorehouse " +
                         ") as 商品数量表 where pdd.盘点批ID in (" + cond + ")  ";

            return ((DBConnect)dbFunction).GetDataSet(Cmd);
        }

        /// <summary>
        /// 获取商品列表
        /// </summary>
        /// <param name="cond">商品编码列表</param>
        /// <returns></returns>
        public DataSet Get_商品列表(String cond)
        {
            string Cmd="";

            // Each price is cast to four places and then to two, so a decimal input is rounded
            // twice. For example, 1.00499 becomes 1.0050 and then 1.01, where a single cast would
            // give 1.00. 零价 falls back to the current price when the retail price is 0.
            Cmd = @" select 
                     rtrim(商品编码) as 商品编号
                     ,商品助记码 as 助记码
                     ,商品名称加规格 as 商品名称
                     ,convert(varchar(30),商品数量表.商品产地) as 产地
                     ,convert(varchar(30),商品数量表.商品品牌) as 品牌
                     --,其它信息.商品性质
                     ,case when 其它信息.是否进口 = 1 then '是' else '否' end as 是否进口
                     ,其它信息.最小规格
                     ,商品过期日期 as 过期日期
                     ,商品单位 as 包装单位
                     ,商品数量表.件装数量
                     ,cast(cast(商品数量表.商品进价 as decimal(15,4))   as decimal(15,2))  as 进价
                     ,case when 商品零售价=0 then cast(cast(商品当前售价 as decimal(15,4)) as decimal(15,2))  else cast(cast(商品零售价 as decimal(15,4)) as decimal(15,2)) end  as 零价
                     ,cast(cast(商品当前售价 as decimal(15,4)) as decimal(15,2)) as 售价
                     ,cast(cast(case when 商品零售价=0 then cast(商品当前售价 as decimal(15,4))  else cast(商品零售价 as decimal(15,4)) end * (case when showOutOfData = 1 then (入库数量-退货数量+调拨数量-配送数量-终端销售数量-报损数量-税点冲回-毛利冲回) 
                     else 0 end) as decimal(15,4)) as decimal(15,2)) as 库存位置阀值零价
                     ,cast(cast(商品数量表.商品进价 as decimal(15,4)) * (case when showOutOfData = 1 then (入库数量-退货数量+调拨数量-配送数量-终端销售数量-报损数量-税点冲回-毛利冲回) 
                     else 0 end) as decimal(15,4)) as 库存位置阀值进价
                     ,case when showOutOfData = 1 then (入库数量-退货数量+调拨数量-配送数量-终端销售数量-报损数量-税点冲回-毛利冲回) 
                     else 0 end as 库存数量
                     , 商家编号,门店号
                    from (
                    select 盘点单ID,商品商品ID,商品编码,商品助记码,商品名称加规格,convert(varchar(30),商品产地) as 商品产地,convert(varchar(30),商品品牌) as 商品品牌,商品单位
                                            ,case when showOutOfData = 1 then (入库数量-退货数量+调拨数量-配送数量-终端销售数量-报损数量-税点冲回-毛利冲回) 
                    else 0 end as 商品数量,商品进价,商品零售价,商品当前售价,商品件装数量 as 件装数量,
                    rtrim(companyCd) as 商家编号,rtrim(stoteID) as 门店号
                     from fn_PanDianItem_DefWeiFa(GETDATE(),1,'22@130@46@47@1066@118@115@56@7@72@110@87@89@94@90@63@111@112@113@114@1093@1517@1767@2121@1142@2361@154@55@2362@2363@1100@2365@1113@1104@1737@2379@1168@146@3188@2632@2366@2698@2601@48@3187@2860@2857@2871@2859@3293@3162@3250@3516@3551@3526@2090@2085@2086@2069@2067@2084@2066@2081@2107@2076@2060@2094@2096@2073@2071@2061@2079@2087@2065@2072@2070@2068@2077@2095@2100@2062@2088@3540@2086@2069@2067@2084@2066@2081@2107@2076@2060@2094@2096@2073@2071@2061@2079@2087@2065@2072@2070@2068@2077@2095@2100@2062@2088@3540@2060@2061@2062@2065@2066@2067@2068@2069@2070@2071@2072@2073@2076@2077@2079@2081@2084@2085@2086@2087@2088@2094@2095@2096@2100@2107@2147@2149@2155@2160@2184@2213@2361@2362@1100@2365@2414@2426@2445@2467@2477@2478@2601@2613@2616@2632@2636@2668@2684@2696@2698@2716@1707@2419@2616@2724@2151@2608@2696@2541@2540@2603@2720@2420@2552@2777@2771@2830@2868@2804@', '@',1)) as ab
                    where 商品编码 in (" + cond + @")) 
                     as 商品数量表 left join (select 商品ID,是否进口,最小规格 from db_Trade_Spxx ) 
                     as 其它信息 on 商品数量表.商品商品ID=其它信息.商品ID ";

            return ((DBConnect)dbFunction).GetDataSet(Cmd);
        }

		/// <summary>
        /// 根据[cond]删除记录
        /// </summary>
        /// <param name="cond">条件字符串</param>
        /// <returns></returns>
        public Boolean DeleteByCond(String cond)
        {
            String Cmd;

            Cmd = "delete from  db_PanDianDetail";
            // cond must be a full, non-empty predicate. Every matching detail row is removed in
            // one statement.
            Cmd = Cmd + @" where " + cond;

            return dbFunction.ExecuteSQL(Cmd);
        }
        /// <summary>
        /// 根据盘点批ID获得盘点List
        /// </summary>
        /// <param name="PanDianPiID"></param>
        /// <returns></returns>
        public DataSet GetPiDetailByPanDianPiID(int PanDianPiID,string PanDianType)
        {

            String strCmd;
            strCmd = "";
            // Ordinary and inspection stocktakes read detail rows directly, while the location
            // type reads from a table function. If the type matches none of the three constants,
            // the command text stays empty.
            if (PanDianType == o_PanDian.PanDian)
            {
                strCmd = "select * from db_PanDianDetail pdd ";
                strCmd = strCmd + "where pdd.盘点批ID in (" + PanDianPiID + ") ";
            }
            // The branches are separate ifs, not else-ifs, so if two constants were equal the
            // later branch would overwrite the command.
            if (PanDianType == o_PanDian.HuoWei)
            {
                strCmd = "select * from fn_huowei_bypandian(" + PanDianPiID.ToString() + ") ";
            }
            if (PanDianType == o_PanDian.XunJian)
            {
                strCmd = "select * from db_PanDianDetail pdd ";
                strCmd = strCmd + "where pdd.盘点批ID in (" + PanDianPiID + ") ";
            }
            return ((DBConnect)dbFunction).GetDataSet(strCmd);
        }
        /// <summary>
        /// 查询差异数量和差异金额
        /// </summary>
        /// <param name="int_盘点ID"></param>
        /// <returns></returns>
        public DataSet retrun_差异数量_差异金额(int int_盘点ID)
        {
            // [盘点ID] is a placeholder for the text replacement below, while [盘点批ID] is a real
            // bracketed column name that the replacement leaves alone.
            string strCmd = "SELECT sum(差异数量) as 差异数量,SUM(差异金额) as 差异金额 FROM  (SELECT 差异数量,差异数量 * 商品零售价 as 差异金额 FROM 盘点详细信息 WHERE [盘点批ID]=[盘点ID]) a";
            // For example, 42 gives "WHERE [盘点批ID]=42". If no rows match, both sums come back as
            // NULL in a single row.
            strCmd = strCmd.Replace("[盘点ID]", int_盘点ID.ToString());
            return ((DBConnect)dbFunction).GetDataSet(strCmd);
        }
       
        /// <summary>
        /// 查询差异数量不正确的商品
        /// </summary>
        /// <param name="PanDianPiID"></param>
        /// <returns></returns>
        public DataSet query_差异数量不正确(int PanDianPiID)
        {
            // This lists rows whose stored difference does not equal counted minus stock. For
            // example, counted 8, stock 10 and stored -1 are listed with 统计数量 -2. Rows with NULL
            // in any of these columns are not listed.
            string strCmd = "select 商品编码,商品名称加规格 ,(实盘数量 -库存数量) as 统计数量,差异数量 from 盘点详细信息 where 差异数量 <>(实盘数量-库存数量) and 盘点批ID =" + PanDianPiID;
            return ((DBConnect)dbFunction).GetDataSet(strCmd);
        }
        /// <summary>
        /// 删除盘点中的商品
        /// </summary>
        /// <param name="panDianID"></param>
        /// <returns></returns>
        public Boolean delete_panDianDetail(int panDianID)
        {
            // This removes every detail row of the batch at once and leaves the batch record
            // itself untouched.
            string strCmd = "delete from db_PanDianDetail where 盘点批ID=" + panDianID + "";
            return ((DBConnect)dbFunction).ExecuteSQL(strCmd);
        }
        /// <summary>
        /// 查询盘点通道
        /// </summary>
        /// <returns></returns>
        public DataSet query_PanDian_Detail(string cond)
        {
            // cond must be a full predicate. The newest 操作时间 comes first.
            string strCmd = "SELECT * FROM db_PanDianDetail  WHERE  " + cond + " order by 操作时间 desc ";
            return ((DBConnect)dbFunction).GetDataSet(strCmd);
        }
        

        /// <summary>
        /// 更新盘点数量，盘点数量累加
        /// </summary>
        /// <param name="panDeianDetail"></param>
        /// <returns></returns>
        public Boolean update_累加盘点数量(o_PanDianDetail panDeianDetail)
        {
            // The incoming count is added on top of the stored count, with NULL read as 0, and the
            // same amount is added to the difference. For example, stored 5 and -3 with an input
            // of 2 become 7 and -1. A NULL 差异数量 stays NULL, because only 盘点数量 is wrapped in
            // isnull.
            string Cmd = "update db_PanDianDetail set " + "盘点数量" + "=isnull(" + "盘点数量" + ",0)+" + panDeianDetail.盘点数量 + "," +
                         "差异数量" + @"=差异数量+" + panDeianDetail.盘点数量;
            // Single quotes in the operator name are doubled so the name stays inside the literal,
            // for example a'b becomes 'a''b'. A null operator converts to an empty string.
            Cmd = Cmd + ",[操作时间] = getdate(), 操作员 = '" + Convert.ToString((object)panDeianDetail.操作员).Replace("'", "''");
            // The leading quote closes the 操作员 literal opened above. The row is chosen by 盘点明细ID,
            // so the object must carry an existing ID.
            Cmd = Cmd + "' where 盘点明细ID = " + panDeianDetail.盘点明细ID;

            return ((DBConnect)dbFunction).ExecuteSQL(Cmd);
        }

    }
}
