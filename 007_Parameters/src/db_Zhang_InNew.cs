/*
 * Reads and writes rows of the ledger detail table I帐入库票明细 by building SQL text and passing it to
 * the shared executor base_db.dbFunction. Inserts and updates go through
 * Frame.Database.SqlBuilder, filled field by field from an o_Zhang_InNew object; updates are keyed
 * on 入库帐ID. Lookups and deletes build their SQL by string concatenation, and numeric IDs that
 * arrive as strings pass through SqlId first. The condition-based methods splice the caller's
 * WHERE text in unchanged. A few methods reach other tables: one copies a ticket's rows from I临时表
 * into I正式入库票明细, and two send batches that fill a temp table and then query it.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using Frame;
using Frame.Database;

namespace Parameters
{
	/// <summary>
	/// 数据访问类:db_Zhang_InNew
	/// </summary>
	public class db_Zhang_InNew:Frame.Database.base_db
	{
		/// <summary>入库帐明细的表名(读写和查询用同一张表), also the name of the table in returned DataSets</summary>
		private const string OrderTableName = "I帐入库票明细";
		/// <summary>
		/// Read queries call Get_TableViewDBName and writes call Get_TableDBName, but both return
		/// OrderTableName. The Insert and Update methods write the same name as a literal instead,
		/// so a rename must touch both places.
		/// </summary>
		private static string Get_TableDBName() { return OrderTableName; }
		private static string Get_TableViewDBName() { return OrderTableName; }
		#region  SelectBy
			
		/// <summary>
		/// 入库票ID查询
		/// </summary>
		/// <returns>DataSet</returns>
		public DataSet SelectBy_InPiaoID( string InPiaoID )
		{
			// SqlId turns InPiaoID into digits or the word NULL, so a non-numeric ID gives a valid
			// statement that matches nothing. OrderTableName is also passed below as the name of
			// the returned DataTable.
			string strSQL = "SELECT * from " + Get_TableViewDBName() + " WHERE 入库票ID=" + SqlId(InPiaoID) + " order by 入库帐ID asc";
			return Frame.Database.base_db.dbFunction.GetDataSet(strSQL,  OrderTableName, false);
		}

        /// <summary>
        /// 按 入库票ID DELETE
        /// </summary>
        /// <param name="入库票ID"></param>
        /// <returns></returns>
        public bool deleteBy_入库票ID(int 入库票ID)
        {
            // The int parameter is spliced in as plain digits, so no SqlId pass is needed. For
            // example, 57 gives "WHERE 入库票ID=57", which removes every ledger row of that ticket.
            string strSQL = "DELETE FROM " + Get_TableDBName() + " WHERE 入库票ID=" + 入库票ID ;
            return Frame.Database.base_db.dbFunction.ExecuteSQL(strSQL);
        }

        /// <summary>
        /// 新开正式入库票明细
        /// </summary>
        /// <param name="InPiaoID"></param>
        /// <param name="帐供应商ID"></param>
        /// <returns></returns>
        public bool Create_正式入库票明细(string InPiaoID,int 帐供应商ID)
        {
            // The first query only checks that I临时表 holds rows for this ticket. The copy itself is
            // done by a separate INSERT…SELECT further down.
            string strSQL = " select * from I临时表 where 入库票ID="+SqlId(InPiaoID)+"";
            Parameters.os_Zhang_InNew ds  = (Parameters.os_Zhang_InNew)Parameters.biz_Zhang_InNew.Query_osByCond(strSQL);
            if (ds != null)
            {       
                // A null result or an empty objs array falls through to return false, so no INSERT
                // is sent.
                if (ds.objs.Length >= 1)
                {
                    // The SELECT list names [供应商ID] in brackets, while the INSERT column list
                    // writes 供应商ID without them. That keeps the column list untouched by the
                    // Replace on the next line.
                    string  InsStr = " INSERT INTO [dbo].I正式入库票明细 ([入库票ID], [序号], 供应商ID, [商品ID], [数量], [副数量], [进价], [金额], [时间],[赠送标志],[国补抵扣])    SELECT [入库票ID], [序号], [供应商ID], [商品ID], [数量], [副数量], [进价], [金额],[时间],[赠送标志],[国补抵扣] FROM [dbo].I临时表 WHERE [入库票ID]="+SqlId(InPiaoID)+"";
                    // Replaces the bracketed source column with the supplier constant, so every
                    // copied row gets 帐供应商ID. For example, 42 turns the SELECT into "[序号], 42,
                    // [商品ID]…", whatever supplier each I临时表 row held.
                    InsStr = InsStr.Replace( "[供应商ID]",帐供应商ID.ToString());
                    if (Frame.Database.base_db.dbFunction.ExecuteSQL(InsStr))
                    { return true; }
                }
            }
            // Returned both when there was nothing to copy and when ExecuteSQL reported failure,
            // so callers cannot tell the two apart.
            return false;
        }

        /// <summary>
        /// 按条件删除数据
        /// </summary>
        /// <param name="cond">条件</param>
        /// <returns>true成功，false失败</returns>
        public bool DeleteByCond( string cond)
        {
   			// The caller's cond becomes the whole WHERE clause unchanged. An empty cond leaves a
   			// bare "where" and the statement fails.
   			string strSQL = "delete from " + Get_TableDBName() + "";
			strSQL = strSQL + " where " + cond;
            return Frame.Database.base_db.dbFunction.ExecuteSQL(strSQL);
        }

        /// <summary>
        /// Despite its name, cond is a ticket ID and is run through SqlId. The result lists
        /// products that occur more than once on that ticket in I正式入库票明细.
        /// </summary>
        public DataSet Select_重复录入新品(string cond)
        {
            // The first statement groups the ticket's rows by product columns into #重复录, keeping
            // groups with count(*) > 1. The second joins those rows back to V商品 for extra
            // attributes and adds constant columns (NULL 多部门名称, empty 多部门权限, 有效期 1900-1-1).
            string strSQL = " SELECT 商品ID,品名,规格,序列号,单位,副单位,零售价,进价 INTO #重复录 FROM I正式入库票明细 A"
                            + " INNER JOIN V商品 B ON A.商品ID=B.商品编号"
                            + " WHERE 入库票ID = " + SqlId(cond) + ""
                            + " GROUP BY 商品ID,品名,规格,序列号,单位,副单位,零售价,进价 , 序列号"
                            + " HAVING count(*) >1;"
			                + " Select A.*,B.序列号,B.分类编号,B.商家编码,B.条码"
			                + ",B.参考售价1,B.最低限价,B.参考售价2,B.参考售价3,B.默认进价"
			                + ",B.预警下限,B.序列号名称,B.序列号属性,NULL as 多部门名称,'' as 多部门权限,B.附加信息1,B.附加信息2,B.附加信息3,B.保质期管理,CONVERT(datetime,'1900-1-1')  as 有效期 from #重复录 A"
			                + " inner join V商品 as B on A.商品ID=B.商品编号";

            return Frame.Database.base_db.dbFunction.GetDataSet(strSQL);
        }
        /// <summary>
        /// 停用检查
        /// </summary>
        /// <param name="入库票ID"></param>
        /// <returns></returns>
        public DataSet Select_停用商品(int 入库票ID)
        {
           // The batch first copies disabled products (V商品 with 停用=1) into #temp1389, enriched
           // with brand (品牌类型=3), a three-level module chain and serial-number attributes. The
           // left joins keep products that have no brand, module or serial match.
           string  strSQL =@"
   SELECT C.*,C.品名,C.规格,C.序列号,C.单位,C.副单位,C.零售价,C.进价,C.分类编号
			,C.条码,phbrand.品牌缩写品牌名 as pinpai,C.平均价,phbrand.品牌代码,modeLarge.模块名 as 大模块名
			,modeLarge.模块编码 as 大模块编码,modeMiddle.模块名 as 中模块名,modeMiddle.模块编码 as 中模块编码,modeSmall.模块名 as 小模块名
			,modeSmall.模块编码, C.参考售价1,C.最低限价,C.参考售价2,C.参考售价3,C.默认进价,serialPro.属性字段名 as 属性4,serialPro.属性字段名2 as 属性3,serialPro.属性字段名3 as 属性2,serialPro.属性字段名4 as 属性1
			,serialPro.序列号名称,serialPro.序列号属性,serialPro.属性备注4 as 属性备注4,serialPro.属性备注3 as 属性备注3,serialPro.属性备注2 as 属性备注2,serialPro.属性备注1 as 属性备注1,0 as 保底移动平均价,CONVERT(datetime,'1900-1-1') as 有效期,C.保质期管理
					INTO #temp1389
					FROM (SELECT *
				                  FROM V商品 
				                where 
				              停用=1) C
		left join (select * from T品牌分类 where 品牌类型=3) as phbrand on C.品牌编号 =phbrand.检索卡
		
		left join T模块 as modeSmall on C.分类编号 = modeSmall.模块编码
		left join T模块 as modeMiddle on modeSmall.上级模块id =modeMiddle.模块id
		left join T模块 as modeLarge  on modeMiddle.上级模块id =modeLarge.模块id
		left join V系列属性 as serialPro on C.属性分类编号=serialPro.属性分类编号

	
	 ";
            // Appended as the batch's second statement; the trailing whitespace of the verbatim
            // string keeps it apart from the first statement. The rows returned are the 条码 values
            // in L临时表 for this ticket whose barcode belongs to a disabled product.
            strSQL += "SELECT L临时表.条码 FROM L临时表 ";
            strSQL += "INNER JOIN #temp1389 ON L临时表.条码 = #temp1389.条码 ";
            // 入库票ID is an int, so it is concatenated directly as digits.
            strSQL += "WHERE 入库票ID ="+入库票ID;
            return Frame.Database.base_db.dbFunction.GetDataSet(strSQL);
        }

        /// <summary>
        /// 数字ID格式化
        /// </summary>
        private static string SqlId(string id)
        {
            // long.TryParse with default styles accepts surrounding whitespace and a sign: " 12"
            // gives "12" and "-5" gives "-5". "abc", an empty string, null and values beyond the
            // long range all give "NULL".
            long value;
            // Returning NULL rather than throwing means "col=NULL" comparisons match no rows under
            // standard ANSI null handling, so bad IDs select or delete nothing.
            return long.TryParse(id, out value) ? value.ToString() : "NULL";
        }
		#endregion
		#region  Insert
			
		/// <summary>
		/// 插入一行数据
		/// </summary>
		/// <param name="obj1">o_Zhang_InNew结构</param>
        /// <returns>true成功，false失败</returns>
        public bool Insert(Parameters.o_Zhang_InNew obj1)
        {
			// 入库帐ID is not added to the insert; it is the key that Update and Delete use to find
			// rows. All 27 other fields are copied from obj1 whatever their values, including
			// unset ones.
			Frame.Database.SqlBuilder sqlBuilder = new Frame.Database.SqlBuilder();

            sqlBuilder.AddField("入库票ID", obj1.入库票ID);
            sqlBuilder.AddField("序号", obj1.序号);
            sqlBuilder.AddField("商品ID", obj1.商品ID);
            sqlBuilder.AddField("数量", obj1.数量);
            sqlBuilder.AddField("副数量", obj1.副数量);
            sqlBuilder.AddField("进价", obj1.进价);
            sqlBuilder.AddField("时间", obj1.时间);
            sqlBuilder.AddField("金额", obj1.金额);


            sqlBuilder.AddField("品名", obj1.品名);
            sqlBuilder.AddField("规格", obj1.规格);
            sqlBuilder.AddField("单位", obj1.单位);
            sqlBuilder.AddField("副单位", obj1.副单位);
            sqlBuilder.AddField("零售价", obj1.零售价);
            sqlBuilder.AddField("分类编号", obj1.分类编号);
            sqlBuilder.AddField("条码", obj1.条码);
            sqlBuilder.AddField("批号", obj1.批号);
            sqlBuilder.AddField("备注", obj1.备注);
            sqlBuilder.AddField("品牌", obj1.品牌);
            sqlBuilder.AddField("序列号", obj1.序列号);
            sqlBuilder.AddField("帐备注", obj1.帐备注);
            sqlBuilder.AddField("有效期", obj1.有效期);
            sqlBuilder.AddField("商家编码", obj1.商家编码);
            sqlBuilder.AddField("预警下限", obj1.预警下限);
            sqlBuilder.AddField("参考售价1", obj1.参考售价1);
            sqlBuilder.AddField("参考售价2", obj1.参考售价2);
            sqlBuilder.AddField("参考售价3", obj1.参考售价3);
            sqlBuilder.AddField("默认进价", obj1.默认进价);
            sqlBuilder.AddField("最低限价", obj1.最低限价);

            // A literal with the same value as OrderTableName.
            sqlBuilder.SetTableName("I帐入库票明细");

            // Runs through the generic ExecuteSQL, which returns only success or failure and no
            // generated key.
            string	strSQL =sqlBuilder.GetSql_Insert();
            return Frame.Database.base_db.dbFunction.ExecuteSQL(strSQL);
		}
			
        /// <summary>
        /// 插入一行数据
        /// </summary>
        /// <param name="obj1">o_Zhang_InNew结构</param>
        /// <returns>true成功，false失败</returns>
        public string GetSQL_Insert(Parameters.o_Zhang_InNew obj1)
        {
            Frame.Database.SqlBuilder sqlBuilder = new Frame.Database.SqlBuilder();

            sqlBuilder.AddField("入库票ID", obj1.入库票ID);
            sqlBuilder.AddField("序号", obj1.序号);
            sqlBuilder.AddField("商品ID", obj1.商品ID);
            sqlBuilder.AddField("数量", obj1.数量);
            sqlBuilder.AddField("副数量", obj1.副数量);
            sqlBuilder.AddField("进价", obj1.进价);
            sqlBuilder.AddField("时间", obj1.时间);
            sqlBuilder.AddField("金额", obj1.金额);

            sqlBuilder.AddField("品名", obj1.品名);
            sqlBuilder.AddField("规格", obj1.规格);
            sqlBuilder.AddField("单位", obj1.单位);
            sqlBuilder.AddField("副单位", obj1.副单位);
            sqlBuilder.AddField("零售价", obj1.零售价);
            sqlBuilder.AddField("分类编号", obj1.分类编号);
            sqlBuilder.AddField("条码", obj1.条码);
            sqlBuilder.AddField("批号", obj1.批号);
            sqlBuilder.AddField("备注", obj1.备注);
            sqlBuilder.AddField("品牌", obj1.品牌);
            sqlBuilder.AddField("序列号", obj1.序列号);
            sqlBuilder.AddField("帐备注", obj1.帐备注);
            sqlBuilder.AddField("有效期", obj1.有效期);
            sqlBuilder.AddField("商家编码", obj1.商家编码);
            sqlBuilder.AddField("预警下限", obj1.预警下限);
            sqlBuilder.AddField("参考售价1", obj1.参考售价1);
            sqlBuilder.AddField("参考售价2", obj1.参考售价2);
            sqlBuilder.AddField("参考售价3", obj1.参考售价3);
            sqlBuilder.AddField("默认进价", obj1.默认进价);
            sqlBuilder.AddField("最低限价", obj1.最低限价);

            sqlBuilder.SetTableName("I帐入库票明细");

            return sqlBuilder.GetSql_Insert();
        }

        /// <summary>
        /// 插入一行数据,返回自动编号
        /// </summary>
        /// <param name="obj1">o_Zhang_InNew结构</param>
        /// <param name="autoID">自动编号</param>
        /// <returns>true成功，false失败</returns>
        public bool Insert(Parameters.o_Zhang_InNew obj1, ref int autoID)
        {
            // The field list matches Insert(obj1). Only the execution path differs.
            Frame.Database.SqlBuilder sqlBuilder = new Frame.Database.SqlBuilder();

            sqlBuilder.AddField("入库票ID", obj1.入库票ID);
            sqlBuilder.AddField("序号", obj1.序号);
            sqlBuilder.AddField("商品ID", obj1.商品ID);
            sqlBuilder.AddField("数量", obj1.数量);
            sqlBuilder.AddField("副数量", obj1.副数量);
            sqlBuilder.AddField("进价", obj1.进价);
            sqlBuilder.AddField("时间", obj1.时间);
            sqlBuilder.AddField("金额", obj1.金额);

            sqlBuilder.AddField("品名", obj1.品名);
            sqlBuilder.AddField("规格", obj1.规格);
            sqlBuilder.AddField("单位", obj1.单位);
            sqlBuilder.AddField("副单位", obj1.副单位);
            sqlBuilder.AddField("零售价", obj1.零售价);
            sqlBuilder.AddField("分类编号", obj1.分类编号);
            sqlBuilder.AddField("条码", obj1.条码);
            sqlBuilder.AddField("批号", obj1.批号);
            sqlBuilder.AddField("备注", obj1.备注);
            sqlBuilder.AddField("品牌", obj1.品牌);
            sqlBuilder.AddField("序列号", obj1.序列号);
            sqlBuilder.AddField("帐备注", obj1.帐备注);
            sqlBuilder.AddField("有效期", obj1.有效期);
            sqlBuilder.AddField("商家编码", obj1.商家编码);
            sqlBuilder.AddField("预警下限", obj1.预警下限);
            sqlBuilder.AddField("参考售价1", obj1.参考售价1);
            sqlBuilder.AddField("参考售价2", obj1.参考售价2);
            sqlBuilder.AddField("参考售价3", obj1.参考售价3);
            sqlBuilder.AddField("默认进价", obj1.默认进价);
            sqlBuilder.AddField("最低限价", obj1.最低限价);

            sqlBuilder.SetTableName("I帐入库票明细");

            string strSQL = sqlBuilder.GetSql_Insert();
            // The cast to DBConnect reaches an ExecuteSQL overload that writes a value back into
            // autoID by ref. The cast throws InvalidCastException if dbFunction is some other
            // implementation.
            return ((DBConnect)Frame.Database.base_db.dbFunction).ExecuteSQL(strSQL, ref autoID);
        }


		#endregion
		#region  Update
			
		/// <summary>
		/// 更新一行数据
		/// </summary>
		/// <param name="obj1">o_Zhang_InNew结构</param>
        /// <returns>true成功，false失败</returns>
        public bool Update(Parameters.o_Zhang_InNew obj1)
        {
			Frame.Database.SqlBuilder sqlBuilder = new Frame.Database.SqlBuilder();
			
            // The WHERE key is set before the fields and is not among the SET columns, so 入库帐ID
            // itself is never changed by this update.
            sqlBuilder.SetUpdateWhere("入库帐ID", obj1.入库帐ID);

            sqlBuilder.AddField("入库票ID", obj1.入库票ID);
            sqlBuilder.AddField("序号", obj1.序号);
            sqlBuilder.AddField("商品ID", obj1.商品ID);
            sqlBuilder.AddField("数量", obj1.数量);
            sqlBuilder.AddField("副数量", obj1.副数量);
            sqlBuilder.AddField("进价", obj1.进价);
            sqlBuilder.AddField("时间", obj1.时间);
            sqlBuilder.AddField("金额", obj1.金额);


            sqlBuilder.AddField("品名", obj1.品名);
            sqlBuilder.AddField("规格", obj1.规格);
            sqlBuilder.AddField("单位", obj1.单位);
            sqlBuilder.AddField("副单位", obj1.副单位);
            sqlBuilder.AddField("零售价", obj1.零售价);
            sqlBuilder.AddField("分类编号", obj1.分类编号);
            sqlBuilder.AddField("条码", obj1.条码);
            sqlBuilder.AddField("批号", obj1.批号);
            sqlBuilder.AddField("备注", obj1.备注);
            sqlBuilder.AddField("品牌", obj1.品牌);
            sqlBuilder.AddField("序列号", obj1.序列号);
            sqlBuilder.AddField("帐备注", obj1.帐备注);
            sqlBuilder.AddField("有效期", obj1.有效期);
            sqlBuilder.AddField("商家编码", obj1.商家编码);
            sqlBuilder.AddField("预警下限", obj1.预警下限);
            sqlBuilder.AddField("参考售价1", obj1.参考售价1);
            sqlBuilder.AddField("参考售价2", obj1.参考售价2);
            sqlBuilder.AddField("参考售价3", obj1.参考售价3);
            sqlBuilder.AddField("默认进价", obj1.默认进价);
            sqlBuilder.AddField("最低限价", obj1.最低限价);

            sqlBuilder.SetTableName("I帐入库票明细");

			string strSQL = sqlBuilder.GetSql_Update();
            return Frame.Database.base_db.dbFunction.ExecuteSQL(strSQL);
        }
			
        /// <summary>
        /// 更新一行数据
        /// </summary>
        /// <param name="obj1">o_Zhang_InNew结构</param>
        /// <returns>true成功，false失败</returns>
        public string GetSQL_Update(Parameters.o_Zhang_InNew obj1)
        {
            Frame.Database.SqlBuilder sqlBuilder = new Frame.Database.SqlBuilder();

            sqlBuilder.SetUpdateWhere("入库帐ID", obj1.入库帐ID);
            sqlBuilder.AddField("入库票ID", obj1.入库票ID);
            sqlBuilder.AddField("序号", obj1.序号);
            sqlBuilder.AddField("商品ID", obj1.商品ID);
            sqlBuilder.AddField("数量", obj1.数量);
            sqlBuilder.AddField("副数量", obj1.副数量);
            sqlBuilder.AddField("进价", obj1.进价);
            sqlBuilder.AddField("时间", obj1.时间);
            sqlBuilder.AddField("金额", obj1.金额);
            

            sqlBuilder.AddField("品名", obj1.品名);
            sqlBuilder.AddField("规格", obj1.规格);
            sqlBuilder.AddField("单位", obj1.单位);
            sqlBuilder.AddField("副单位", obj1.副单位);
            sqlBuilder.AddField("零售价", obj1.零售价);
            sqlBuilder.AddField("分类编号", obj1.分类编号);
            sqlBuilder.AddField("条码", obj1.条码);
            sqlBuilder.AddField("批号", obj1.批号);
            sqlBuilder.AddField("备注", obj1.备注);
            sqlBuilder.AddField("品牌", obj1.品牌);
            sqlBuilder.AddField("序列号", obj1.序列号);
            sqlBuilder.AddField("帐备注", obj1.帐备注);
            sqlBuilder.AddField("有效期", obj1.有效期);
            sqlBuilder.AddField("商家编码", obj1.商家编码);
            sqlBuilder.AddField("预警下限", obj1.预警下限);
            sqlBuilder.AddField("参考售价1", obj1.参考售价1);
            sqlBuilder.AddField("参考售价2", obj1.参考售价2);
            sqlBuilder.AddField("参考售价3", obj1.参考售价3);
            sqlBuilder.AddField("默认进价", obj1.默认进价);
            sqlBuilder.AddField("最低限价", obj1.最低限价);

            sqlBuilder.SetTableName("I帐入库票明细");

            return sqlBuilder.GetSql_Update();
        }
			
        /// <summary>
        /// 根据字段列表更新一行数据
        /// </summary>
        /// <param name="obj1">o_Zhang_InNew结构</param>
        /// <param name="fieldList">字段列表</param>
        /// <returns>true成功，false失败</returns>
        public bool Update(Parameters.o_Zhang_InNew obj1, string fieldList)
        {
			string strSQL;
			Frame.Database.SqlBuilder sqlBuilder = new Frame.Database.SqlBuilder();
			
            sqlBuilder.SetUpdateWhere("入库帐ID", obj1.入库帐ID);
			string[] strField = fieldList.Split(',');
			for( int i = 0; i < strField.Length; i++)
			{
				// If AddField rejects any name, the method returns false at once, before any SQL
				// is built or executed, so no partial update is sent.
				if( sqlBuilder.AddField(strField[i].Trim(), Frame.CommonX.ReturnPropertyResult(obj1, strField[i].Trim())) == false)
				{
					return false;
				}
			}

            sqlBuilder.SetTableName("I帐入库票明细");

			strSQL = sqlBuilder.GetSql_Update();
            return Frame.Database.base_db.dbFunction.ExecuteSQL(strSQL);
        }
		#endregion	
		#region Delete
			
		/// <summary>
		/// 按簿册号删除一条数据
		/// </summary>
        /// <returns>true成功，false失败</returns>
		public  bool Delete( string str_入库帐ID)
		{
            // A non-numeric str_入库帐ID becomes "入库帐ID=NULL" through SqlId, so nothing is deleted.
            string strSQL = "delete from " + Get_TableDBName() + "";
			strSQL = strSQL + " where 入库帐ID=" + SqlId(str_入库帐ID) ;
            return Frame.Database.base_db.dbFunction.ExecuteSQL(strSQL);
        }
			
        /// <summary>
        /// 删除一条数据的SQL语句
        /// </summary>
        /// <returns>true成功，false失败</returns>
        public string GetSQL_Delete(string str_入库帐ID)
        {


                // Builds the same text as Delete but returns it to the caller for later execution.
                string strSQL = "delete from " + Get_TableDBName() + "";
			strSQL = strSQL + " where 入库帐ID=" + SqlId(str_入库帐ID) ;
            return strSQL;
		}
		#endregion
		#region  Select
			
		/// <summary>
        /// 查询全部数据
		/// </summary>
		public DataSet SelectAll()
		{
			string	strSQL;

            strSQL = "SELECT * from " + Get_TableViewDBName();
            // Sorts by the column YYY_入库帐ID rather than 入库帐ID.
            strSQL = strSQL + " order by YYY_入库帐ID asc";

            return Frame.Database.base_db.dbFunction.GetDataSet(strSQL);
		}
			
        /// <summary>
        /// 按簿册号查询
        /// </summary>
        /// <returns>DataSet</returns>
        public DataSet SelectByID(string str_入库帐ID)
        {
            string strSQL;

			// SqlId turns a non-numeric ID into "=NULL", so an empty DataSet comes back instead of
			// an error.
			strSQL = "SELECT * from " + Get_TableViewDBName() + " WHERE 入库帐ID=" + SqlId(str_入库帐ID);

            return Frame.Database.base_db.dbFunction.GetDataSet(strSQL);
        }
		
		/// <summary>
        /// 按条件查询
		/// </summary>
		public DataSet SelectByCond( string cond)
		{
			// As with DeleteByCond, the caller supplies the full WHERE body, and an empty cond
			// gives invalid SQL.
			string strSQL = "SELECT * from " + Get_TableViewDBName() + " WHERE " + cond;
            return Frame.Database.base_db.dbFunction.GetDataSet(strSQL);
		}
		#endregion		
	}
}
