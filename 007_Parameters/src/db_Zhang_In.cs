/*
 * Reads and writes rows of the 入库帐 receiving-ledger table by building SQL text and running it
 * through dbFunction. Insert and Update add columns one by one with SqlBuilder. Delete and most
 * select methods build strings by concatenation or by filling {placeholder} tokens with
 * string.Replace, which fills every copy of a token at once. Single IDs go through ToSqlLiteral or
 * have their quotes doubled, while cond arguments are inserted as they are. Methods share no
 * state: each builds its own statement and returns what dbFunction gives back.
 */
using System;
using System.Data;
using Frame;
using Frame.Database;

namespace Parameters
{
	/// <summary>
	/// 入库帐表数据存取。
	/// </summary>
	public class db_Zhang_In : base_db 
	{

        /// <summary>
        /// 入库帐表构造函数。
        /// </summary>
        public db_Zhang_In()
		{
		}

        /// <summary>
        /// 将值转为SQL字符串常量
        /// </summary>
        private static string ToSqlLiteral(string value)
        {
            // Wraps the value in single quotes and doubles any quote inside it, so O'Neil becomes
            // 'O''Neil'. A null input returns null, which C# concatenation and Replace treat as an
            // empty string.
            return value == null ? null : "'" + value.Replace("'", "''") + "'";
        }

        /// <summary>
        /// 帐表向数据库中插入一条记录,并直接返回自增长ID
        /// </summary>
        /// <param name="obj1">要插入的数据</param>
        /// <returns>插入是否成功</returns>
        public bool Insert(o_Zhang_In obj1, ref int autoID)
        {
            // Adds the same thirteen columns as the other Insert, in the same order. 入库帐ID is not
            // added; the summary says the new ID comes back through autoID.
            SqlBuilder s1 = new SqlBuilder();
            s1.SetTableName("入库帐");
            s1.AddField("入库票ID", obj1.入库票ID);
            s1.AddField("商品ID", obj1.商品ID);
            s1.AddField("序号", obj1.序号);
            s1.AddField("时间", obj1.时间);
            s1.AddField("数量", obj1.数量);
            s1.AddField("进价", obj1.进价);
            s1.AddField("金额", obj1.金额);
            s1.AddField("批号", obj1.批号);
            s1.AddField("副数量", obj1.副数量);
            s1.AddField("序列号", obj1.序列号);
            s1.AddField("有效期", obj1.有效期);
            s1.AddField("帐备注", obj1.帐备注);
            s1.AddField("帐供应商ID", obj1.帐供应商ID);
            // autoID is passed by ref to the ExecuteSQL overload; this method does not write to
            // it.
            return dbFunction.ExecuteSQL(s1.GetSql_Insert(), ref autoID);
        }
        /// <summary>
        /// 帐表向数据库中插入一条记录
		/// </summary>
		/// <param name="obj1">要插入的数据</param>
		/// <returns>插入是否成功</returns>
		public  bool Insert(o_Zhang_In obj1)
		{
			// The field list matches the ID-returning overload, so a new column has to be added to
			// both.
			SqlBuilder s1 = new SqlBuilder();
			s1.SetTableName("入库帐");
			s1.AddField("入库票ID",obj1.入库票ID);
			s1.AddField("商品ID",obj1.商品ID);
			s1.AddField("序号",obj1.序号);
			s1.AddField("时间",obj1.时间);
			s1.AddField("数量",obj1.数量);
			s1.AddField("进价",obj1.进价);
			s1.AddField("金额",obj1.金额);
			s1.AddField("批号",obj1.批号);
			s1.AddField("副数量",obj1.副数量);
			s1.AddField("序列号",obj1.序列号);
			s1.AddField("有效期",obj1.有效期);
			s1.AddField("帐备注",obj1.帐备注);
			s1.AddField("帐供应商ID",obj1.帐供应商ID);
			return dbFunction.ExecuteSQL(s1.GetSql_Insert());
		}
		/// <summary>
		/// 入库帐表向数据库中根据表主键进行更新，更新全部字段。
		/// </summary>
		/// <param name="obj1">要更新的数据</param>
		/// <returns>是否更新成功</returns>
		public  bool Update(o_Zhang_In obj1)
		{
			// Every listed column is written, so a property left at its default on obj1 overwrites
			// the stored value.
			SqlBuilder s1 = new SqlBuilder();
			s1.SetTableName("入库帐");
			s1.AddField("入库票ID",obj1.入库票ID);
			s1.AddField("商品ID",obj1.商品ID);
			s1.AddField("序号",obj1.序号);
			s1.AddField("时间",obj1.时间);
			s1.AddField("数量",obj1.数量);
			s1.AddField("进价",obj1.进价);
			s1.AddField("金额",obj1.金额);
			s1.AddField("批号",obj1.批号);
			s1.AddField("副数量",obj1.副数量);
			s1.AddField("序列号",obj1.序列号);
			s1.AddField("有效期",obj1.有效期);
			s1.AddField("帐备注",obj1.帐备注);
			s1.AddField("帐供应商ID",obj1.帐供应商ID);
			// The row is picked by obj1.入库帐ID, which is not in the SET list.
			s1.SetUpdateWhere("入库帐ID",obj1.入库帐ID);
			return dbFunction.ExecuteSQL(s1.GetSql_Update());
		}
		/// <summary>
		/// 入库帐表向数据库中根据表主键进行更新，更新字段由fieldList决定
		/// </summary>
		/// <param name="obj1">要更新的数据</param>
		/// <param name="fieldList">表字段列表，","隔开</param>
		/// <returns>是否更新成功</returns>
		public  bool Update(o_Zhang_In obj1,string fieldList)
		{
			// Empty entries are kept, so "a,,b" gives an empty name. Names are trimmed below, so
			// "数量, 金额" becomes 数量 and 金额.
			string[] fieldArray = fieldList.Split(',');//所有字段
			SqlBuilder s1 = new SqlBuilder();
			s1.SetTableName("入库帐");

			for(int i=0; i<fieldArray.Length; i++)
			{
				// Each name is used both as the column name and, through ReturnPropertyResult, to
				// read the property of the same name on obj1. If AddField refuses any entry, false
				// is returned before any SQL runs, so no partial update is sent.
				if(!s1.AddField(fieldArray[i].Trim(),CommonX.ReturnPropertyResult(obj1,fieldArray[i].Trim())))
				{
					return false;
				}
			}
			// If fieldList also contains 入库帐ID, that column is added to the SET part as well.
			s1.SetUpdateWhere("入库帐ID",obj1.入库帐ID);
			return dbFunction.ExecuteSQL(s1.GetSql_Update());
		}
		/// <summary>
		/// 入库帐表向数据库中根据表主键进行删除一条记录。
		/// </summary>
		/// <param name="str_入库帐ID">要删除记录的表主键</param>
		/// <returns>是否删除成功</returns>
		public bool Delete(string str_入库帐ID)
		{
			string str1 = "delete from ";
			str1 += "入库帐";
			// The key is sent as a string literal, so "15" gives where 入库帐ID='15'.
			str1 += " where 入库帐ID=" + ToSqlLiteral(str_入库帐ID);
			return dbFunction.ExecuteSQL(str1);
		}
		/// <summary>
		/// 返回所有数据
		/// </summary>
		/// <returns>所有数据</returns>
		public  DataSet SelectAll()
		{
			// Returns at most 12 rows, those with the lowest 入库帐ID.
			string str1 = "select top 12 *";
            str1 += " from 入库帐";
            str1 += " order by 入库帐ID";
            return dbFunction.GetDataSet(str1);
		}
        /// <summary>
		/// 根据表主键返回一条数据
		/// </summary>
		/// <param name="str_入库帐ID">表主键</param>
		/// <returns>符合条件的记录</returns>
		public  DataSet SelectByID(string str_入库帐ID)
		{
			string str1 = "select * from 入库帐";
            // Quoted the same way as in Delete.
            str1 += " where 入库帐ID=" + ToSqlLiteral(str_入库帐ID);
			return dbFunction.GetDataSet(str1);
		}
		/// <summary>
		/// 根据条件返回数据
		/// </summary>
		/// <param name="cond">约束条件，不包括"where"</param>
		/// <returns>数据集合</returns>
		public  DataSet SelectByCond(string cond)
		{
            // cond must be a complete boolean expression without the word where. An empty cond
            // leaves the statement ending in "where ".
            string str1 = "select * from 入库帐 where " + cond;
			return dbFunction.GetDataSet(str1);
		}
	
	
		/// <summary>
		/// 根据入库票返回所有数据
		/// </summary>
		/// <param name="InPiaoID">入库票ID</param>
		/// <returns>数据</returns>
		public DataSet SelectBy_InPiaoID(string InPiaoID)
		{
			// Reads 入库账表, ordered by 入库账表ID. 1=1 is always true, so only 入库票ID filters the rows.
			string str1 = "select * from 入库账表 where 1=1 and 入库票ID=" + ToSqlLiteral(InPiaoID);
            str1 += " order by 入库账表ID";
			// Uses the GetDataSet overload that takes a table name 入库账 and false.
			return dbFunction.GetDataSet(str1,"入库账",false);

		}

		/// <summary>
		/// 根据入库票ID返回帐明细
		/// </summary>
		/// <param name="InPiaoID">入库票ID</param>
		/// <returns>数据</returns>
		public DataSet SelectZhangInfoByPiaoID(string InPiaoID)
		{
			// There is one {cond} token, and it is filled with the quoted receipt ID.
			string str1 = "select * from 入库帐 where 入库票ID={cond}";
			str1 = str1.Replace("{cond}", ToSqlLiteral(InPiaoID));
			return dbFunction.GetDataSet(str1);
		}

		/// <summary>
		/// 根据条件删除数据
		/// </summary>
		/// <param name="cond">约束条件条件，不包含where</param>
		/// <returns>是否删除成功</returns>
		public  bool DeleteByCond(string cond)
		{
			string str1 = "delete from ";
			str1 += "入库帐";
			// cond is appended as it is, and every row it matches is deleted; a cond of 1=1
			// matches the whole table.
			str1 = str1 + " where " + cond + "";
			return dbFunction.ExecuteSQL(str1);
		}
	


		/// <summary>
		///是否超过6个月
		/// </summary>
		/// <param name="dtNow"></param>
		/// <returns></returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
          public bool isOverMonthSix(DateTime dtNow)
		{
		 // dtNow is not read. Both the month and the day come from the database server's
		 // getdate(), through separate queries.
		 int intMonth = 180;
		 int intDay = 120;
		 string str = "select 月 = datepart(month, getdate())"; 
		 int month = dbFunction.GetIntValue(str);
		 // The day query runs only when the month check passes. The result is true only when month
		 // >= intMonth and day > intDay.
		 if(month >= intMonth)
		 {
		  str = "select 日 = datepart(day, getdate())"; 
		  int day=dbFunction.GetIntValue(str);
		  if(day > intDay)
		  {
		   return true;
		  }
		 }
		 return false;
        }


		/// <summary>
		/// 返回数据库中表的记录数
		/// </summary>
		/// <returns>返回表的记录总数</returns>
		public int GetAllCount()
		{
			// Counts the whole table with no filter.
			string str1 = "select count(*) from 入库帐";
			return dbFunction.GetIntValue(str1);
        }

        /// <summary>
        /// 返回最后一次入库价格
        /// </summary>
        /// <param name="int_商品ID">商品ID</param>
        /// <returns>最后一次入库价格</returns>
        public decimal Get_入库价格_最新进价(int int_商品ID)
        {
            // Takes the price from 商品.入库价格, not from ledger rows. isnull turns a NULL into 0.
            string str1 = "select isnull(入库价格,0) from 商品 where {cond} and {filter}";
            str1 = str1.Replace("{cond}", "商品.商品ID=" + int_商品ID.ToString());
            // Both tokens are filled before the query runs, so product 7 gives "商品.商品ID=7 and "
            // followed by the filter that Biz_Common returns, which has to be a valid boolean
            // expression.
            str1 = str1.Replace("{filter}", Biz_Common.get_采购入库过滤条件());
            return dbFunction.GetDecimalValue(str1);
        }


        /// <summary>
        /// 采购管理-涉及帐问题，售私方问题
        /// </summary>
        /// <param name="str_票ID">票ID</param>
        /// <param name="str_票供应商ID">票当前供应商ID</param>
        /// <returns>副表数据集</returns>
        public DataSet Select_票张供应商不符(string str_票ID, string str_票供应商ID)
        {
            // Lists the ledger lines of one receipt whose 帐供应商ID differs from the given supplier.
            // Under SQL comparison rules, rows with a NULL 帐供应商ID fail != and are left out.
            string str1 = "select 入库票ID,入库日期=时间,S.帐供应商ID"
                + " from 入库帐 S"
                + " where 入库票ID={票ID}"
                + " and S.帐供应商ID!={供应商ID}";
            str1 = str1.Replace("{票ID}", ToSqlLiteral(str_票ID));
            str1 = str1.Replace("{供应商ID}", ToSqlLiteral(str_票供应商ID));
            return dbFunction.GetDataSet(str1);
        }

        /// <summary>
        /// 采购主副表,拆,合表用
        /// </summary>
        /// <param name="str_new票ID">新票ID</param>
        /// <param name="str_Old票ID">老票ID</param>
        /// <param name="str_时间">主表时间</param>
        /// <param name="int_正负值">正负值</param>
        /// <returns>是否成功</returns>
        public bool Copy_Add_帐明细(string str_new票ID, string str_Old票ID, string str_时间, int int_正负值)
        {
            // Copies every ledger line of the old receipt into the new one, gives each copy 时间 =
            // str_时间, and multiplies 数量 and 金额 by int_正负值. With -1, 数量 5 and 金额 100 become -5 and
            // -100; with 1 they are copied unchanged. 序号 and 副数量 are not copied.
            string str1 = "insert 入库帐(入库票ID,商品ID,时间,进价,数量,"
                + "金额,批号,序列号,帐备注,有效期,帐供应商ID)"
                + " select {新票ID},商品ID,'{时间}'"
                + ",进价,数量*({正负值})"
                + ",金额*({正负值})"
                + ",批号,序列号,帐备注,有效期,帐供应商ID"
                + " from 入库帐"
                + " where 入库帐.入库票ID={老票ID}";
            str1 = str1.Replace("{新票ID}", ToSqlLiteral(str_new票ID));
            str1 = str1.Replace("{老票ID}", ToSqlLiteral(str_Old票ID));
            // The template already puts quotes around {时间}, so only the inner quotes are doubled
            // here; ToSqlLiteral would add a second pair.
            str1 = str1.Replace("{时间}", str_时间 == null ? null : str_时间.Replace("'", "''"));
            // The brackets around the token keep a negative multiplier valid, as in 数量*(-1).
            str1 = str1.Replace("{正负值}", int_正负值.ToString());

            return dbFunction.ExecuteSQL(str1);
        }

      /// <summary>
        /// 采购管理-序列号流通
        /// </summary>
        /// <param name="str_序列号">序列号</param>
        /// <returns>符合条件的记录集</returns>
        public DataSet Select_流通情况_By序列号(string str_序列号)
        {
            // The left joins keep each receiving row even when no 出库帐 row or supplier matches on
            // serial number. Each matching 出库帐 (S0) row adds one result row.
            string str1 = "select S.序列号,进价,入库日期=S.时间,入库价格=S.进价,入库数量=1"
                + ",帐备注入=S.帐备注,入库供应商=introoo.名称,售出数量=sell.数量,目前状态=状态,详细情况=入出情况"
                + ",出库帐备注=sell.帐备注,出库供应商=outroo.名称,出库日期=convert(datetime,S0.出库日期)"
                + " from 入库帐 S"
                + " left join 出库帐 S0"
                + " on S.序列号=S0.序列号"
                + " left join 供应商 introoo"
                + " on introoo.供应商ID=S.帐供应商ID"
                + " left join 供应商 outroo"
                + " on outroo.供应商ID=S0.帐供应商ID"
                + " where S.序列号='{序列号}'";
            // The template already quotes {序列号}, so only the inner quotes are doubled.
            str1 = str1.Replace("{序列号}", str_序列号 == null ? null : str_序列号.Replace("'", "''"));
            return dbFunction.GetDataSet(str1);
        }

        /// <summary>
        /// 采购、零售、调价历史等统计
        /// </summary>
        /// <param name="cond">查询条件</param>
        /// <returns>符合条件的记录集</returns>
        public DataSet Select_采购明细汇总_ByCond(string cond,int topCount=0)
        {
			// When the type index is <= 0, the quantity and amount signs are flipped, so index -1
			// with 数量 3 gives 入库数量 -3. The outbound amount is 价格*数量, for example 2.5*4 = 10. Every
			// inbound row of a product is paired with every outbound row of that product.
			string str1 = "select 供应商.名称"
                + ",入库数量=case when Bill.类型索引<=0 then -入库.数量 else 入库.数量 end,入库金额=case when Bill.类型索引<=0 then -入库.金额 else 入库.金额 end,入库帐备注=入库.帐备注,入库时间=入库.时间"
                + ",出库数量=case when S2.类型索引<=0 then -S.数量 else S.数量 end,出库金额=case when S2.类型索引<=0 then -(S.价格*S.数量) else (S.价格*S.数量) end,出库帐备注=S.帐备注,出库时间=S.时间"
                + " from 商品"
                + " left join 系统供应商 供应商"
                + " on 供应商.系统供应商ID=商品.系统供应商ID"
                + " left join 入库帐 入库"
                + " on 商品.商品ID=入库.商品ID"
                + " left join 入库票 P"
                + " on 入库.入库票ID=P.入库票ID"
                + " left join 帐类型 Bill"
                + " on P.类型索引=Bill.类型索引"
                + " left join 出库帐 S"
                + " on S.商品ID=商品.商品ID"
                + " left join 出库票 S2"
                + " on S.出库票ID=S2.出库票ID"
                + " left join 帐类型 Bill2"
                + " on S2.类型索引=Bill2.类型索引"
                + " left join 出库帐类型 OutBill"
                + " on OutBill.出库类型索引=S2.出库类型索引"
                + " left join 调价票 tPrice"
                + " on tPrice.调价票ID=S.调价票ID"
                + " left join 出库帐类型 tOutBill"
                + " on tOutBill.出库类型索引=tPrice.出库类型索引"
                + " left join 商品成本 CB"
                + " on CB.商品ID=商品.商品ID"
                + " left join 门店 Store"
                + " on CB.门店ID=Store.门店ID"
                + " left join 柜组 CG"
                + " on CB.柜组ID=CG.柜组ID"
                + " where {cond}"
                + " order by 入库.入库时间,S2.出库时间"
                + "{top}";
            // A topCount of 0 adds nothing; 50 appends " limit 50" after the order by. cond is
            // inserted as it is.
            str1 = str1.Replace("{top}", topCount == 0 ? "" : " limit " + topCount);
            str1 = str1.Replace("{cond}", cond);
			return dbFunction.GetDataSet(str1);
		}


        /// <summary>
        /// 采购、零售、调价历史等票统计
        /// </summary>
        /// <param name="cond">查询条件</param>
        /// <returns>符合条件的记录集</returns>
        public DataSet Select_采购明细汇总_票信息_ByCond(string cond ,int topCount=0)
        {
            // Joins four selects with UNION, which drops duplicate rows and matches columns by
            // position. The first select is a row of constants that is still filtered by cond and
            // {top}.
            string str1 = "select 出入库时间='',出入库类型='',金额验算=0,票ID=0,供应商.名称,入库数量=0,入库金额=0,入库帐备注='',流通数量=0"
                + " where {cond}"
                + "{top}"
                + " UNION"
                + " select 入库票.日期,入库票.帐备注,入库票.金额验算,票ID=P.入库票ID,供应商.名称,入库数量,入库金额=入库帐.金额,入库帐.帐备注,流通数量=0"
                + " from 入库票"
                + " left join 供应商"
                + " on 入库票.供应商ID=供应商.供应商ID"
                + " left join 入库帐"
                + " on 入库帐.入库票ID=入库票.入库票ID"
                + " left join 商品"
                + " on 商品.商品ID=入库帐.商品ID"
                + " left join 入库票 P"
                + " on 入库票.入库票ID=P.入库票ID"
                + " left join 帐类型 Bill"
                + " on P.类型索引=Bill.类型索引"
                + " where {cond}"
                + " UNION"
                + " select distinct 出库票.日期,出库票.帐备注,出库票.金额验算,票ID=S2.出库票ID,供应商.名称,出库数量=0,出库金额 =0,帐备注=''"
                + " from 出库票"
                + " left join 供应商"
                + " on 出库票.供应商ID=供应商.供应商ID"
                + " left join 出库帐 S"
                + " on S.出库票ID=出库票.出库票ID"
                + " left join 商品"
                + " on S.商品ID=商品.商品ID"
                + " left join 入库帐 入库"
                + " on 商品.商品ID=入库.商品ID"
                + " left join 入库票 P"
                + " on 入库.入库票ID=P.入库票ID"
                + " left join 帐类型 Bill"
                + " on P.类型索引=Bill.类型索引"
                + " left join 出库票 S2 "
                + " on S.出库票ID=S2.出库票ID"
                + " left join 帐类型 Bill2"
                + " on S2.类型索引=Bill2.类型索引"
                + " left join 出库帐类型 OutBill"
                + " on OutBill.出库类型索引=S2.出库类型索引"
                + " left join 调价票 tPrice"
                + " on tPrice.调价票ID=S.调价票ID"
                + " left join 出库帐类型 tOutBill"
                + " on tOutBill.出库类型索引=tPrice.出库类型索引"
                + " left join 商品成本 CB"
                + " on CB.商品ID=商品.商品ID"
                + " left join 门店 Store"
                + " on CB.门店ID=Store.门店ID"
                + " left join 柜组 CG"
                + " on CB.柜组ID=CG.柜组ID"
                + " where {cond}"
                + " order by 1,2"
                + " UNION"
                + " select km.日期, km.帐备注,出入库金额验算=0,票ID=km.km明细ID,km.供应商名称,入库数量=0,入库金额=0,入库帐备注=0,流通数量=0"
                + " from km明细_view km "
                + " left join 商品 on 商品.商品ID=km.商品ID"
                + " left join 系统供应商 供应商 on 供应商.系统供应商ID=商品.系统供应商ID"
                + " where {cond}"
                + " order by 1,2";
            // {cond} appears in all four WHERE clauses, so cond must only use names that are valid
            // in each of them, such as 供应商.名称 or 商品 columns.
            str1 = str1.Replace("{cond}", cond);
            str1 = str1.Replace("{top}", topCount == 0 ? "" : " limit " + topCount);
            return dbFunction.GetDataSet(str1);
        }

      


        /// <summary>
        /// 条件决定是否区分进价，是否区分供应商，同一库存中查找商品
        /// </summary>
        /// <param name="cond">查询条件</param>
        /// <param name="is区分供应商">是否区分供应商</param>
        /// <param name="is区分进价">是否区分进价</param>
        /// <returns>符合条件的记录集</returns>
        public DataSet Select_同库存商品(string cond, bool is区分供应商, bool is区分进价)
        {
            string str1 = "";
            // The customer-price function is called with customer ID 0. The order by holds
            // ",S.供应商ID" and ",S.进价" so that the flags below can remove those sort keys.
            str1 = "select 商品.商品ID,商品.商品编码,商品.商品品名,商品.调价价格,新出售价格=根据客户ID返回商品价格(商品.商品ID,0),商品.会员价 from 商品"
                + ",库存 S"
                + " where S.商品ID=商品.商品ID"
                + " and {cond}"
                + " order by 商品.商品编码 desc,S.供应商ID,S.批号 desc,商品.调价时间 desc,S.进价";

            // cond is filled before the removals run on the whole statement, so the same text
            // inside cond would be removed too.
            str1 = str1.Replace("{cond}", cond);

            if (!is区分供应商)
            {
                str1 = str1.Replace(",S.供应商ID", "");
            }
            if (!is区分进价)
            {
                str1 = str1.Replace(",S.进价", "");
            }

            return dbFunction.GetDataSet(str1);
        }

        /// <summary>
        /// 序列号调拔查询
        /// </summary>
        /// <param name="str_序列号">序列号条件</param>
        /// <returns>符合条件的记录集</returns>
        public DataSet Select_序列号流通(string str_序列号)
        {
            // Same shape as Select_流通情况_By序列号, but it joins 出库帐 as sell and reads 出库日期 straight
            // from sell.时间.
            string str1 = "select S.序列号,进价,入库日期=S.时间,入库价格=S.进价,入库数量=1"
                + ",帐备注入=S.帐备注,入库供应商=introoo.名称,售出数量=sell.数量,目前状态=状态,详细情况=入出情况"
                + ",出库帐备注=sell.帐备注,出库供应商=outroo.名称,出库日期=sell.时间"
                + " from 入库帐 S"
                + " left join 出库帐 sell"
                + " on S.序列号=sell.序列号"
                + " left join 供应商 introoo"
                + " on introoo.供应商ID=S.帐供应商ID"
                + " left join 供应商 outroo"
                + " on outroo.供应商ID=sell.帐供应商ID"
                + " where S.序列号='{序列号}'";
            // The template already quotes {序列号}, so only the inner quotes are doubled.
            str1 = str1.Replace("{序列号}", str_序列号 == null ? null : str_序列号.Replace("'", "''"));
            return dbFunction.GetDataSet(str1);
        }


    }
}
