/*
 * Data access for the ZhangInOrder table, whose rows are keyed by 订单帐ID and grouped by 订单票ID.
 * Reads and deletes are built as SQL text and run through the inherited dbFunction connection.
 * Inserts and updates go through SqlBuilder with a fixed set of five columns. Numeric ID arguments
 * pass through ToIdLiteral before they are spliced into SQL, so a malformed ID throws before any
 * query runs, while cond arguments are appended as given. Each GetSQL_ method builds the same
 * statement as its executing counterpart and returns the text instead of running it.
 */
using System;
using System.Data;
using System.Globalization;
using Frame.Database;
using Parameters;

namespace Parameters
{
    public class db_Zhang_In_Order : base_db
    {
        /// <summary>
        /// 带条件删除
        /// </summary>
        /// <param name="cond"></param>
        /// <returns></returns>
        public bool DeleteByCond(string cond)
        {
            string sql = "DELETE FROM ZhangInOrder";
            // cond is placed directly after WHERE, so it must be a complete predicate, and every
            // row it matches is deleted.
            sql += " WHERE " + cond;
            return dbFunction.ExecuteSQL(sql);
        }
        public DataSet SelectBy_InPiaoID(string InPiaoID, string cond)
        {
            Frame.Database.DBConnect db = dbFunction;
            string sql;
            // The ZhangInOrder and InPiao ticket IDs are both compared to the same parsed value.
            // cond sits between that filter and ORDER BY, so it must begin with its own connector,
            // such as " AND ...". The inner joins drop rows whose ticket or supplier row is
            // missing.
            sql = "SELECT dbo.ZhangInOrder.*, dbo.InPiao.日期, dbo.InPiao.时间,"
                + " dbo.supplier.简称 AS 供应商"
                + " FROM dbo.ZhangInOrder INNER JOIN dbo.InPiao ON dbo.ZhangInOrder.订单票ID = dbo.InPiao.订单票ID"
                + " INNER JOIN dbo.supplier ON dbo.InPiao.供应商ID = dbo.supplier.供应商ID"
                + " WHERE (dbo.ZhangInOrder.[订单票ID] = " + ToIdLiteral(InPiaoID)
                + ") AND dbo.InPiao.[订单票ID] = " + ToIdLiteral(InPiaoID)
                + cond
                + " ORDER BY InPiao.订单票ID, ZhangInOrder.订单帐ID";
            // The ticket lookup runs after the SQL text is built, so an ID that ToIdLiteral
            // rejects throws before this call. A null result leaves the statement unchanged.
            o_Piao_In_Order o_01 = biz_Piao_In_Order.Query_oByID(InPiaoID);
            if (o_01 != null)
            {
                if (o_01.仓库ID == 0)
                {
                    // When the ticket's 仓库ID is 0, each occurrence of the exact text " AND
                    // InPiao.仓库ID=" is removed from the statement, and that text can only have
                    // come from cond.
                    sql = sql.Replace(" AND InPiao.仓库ID=", "");
                }
            }
            return db.GetDataSet(sql, "ZhangInOrder", false);
        }
        public DataSet SelectBy_InPiaoID2(string InPiaoID, string cond)
        {
            string sql;
            // This uses the same double ticket filter, but the inner join with 商品 puts the product
            // name first and drops rows whose 商品ID has no product. With no ORDER BY, row order is
            // left to the database.
            sql = "SELECT dbo.商品.商品名称, dbo.ZhangInOrder.* "
                + " FROM dbo.ZhangInOrder INNER JOIN dbo.商品 ON dbo.ZhangInOrder.商品ID = dbo.商品.商品ID"
                + " WHERE (dbo.ZhangInOrder.[订单票ID] = " + ToIdLiteral(InPiaoID)
                + ") AND dbo.ZhangInOrder.[订单票ID] = " + ToIdLiteral(InPiaoID)
                + cond;

            return dbFunction.GetDataSet(sql, "ZhangInOrder", false);
        }
        /// <summary>
        /// 查询帐表
        /// </summary>
        /// <param name="p"></param>
        /// <returns></returns>
        public DataSet SelectZhangInfoByPiaoID(string p)
        {
            string str = "SELECT * FROM dbo.ZhangInOrder WHERE 订单票ID={0}";
            // The {0} placeholder is filled by plain string replacement, not by a command
            // parameter, so p = " 15" produces 订单票ID=15.
            str = str.Replace("{0}", ToIdLiteral(p));
            return dbFunction.GetDataSet(str);
        }
        public DataSet GetPiaoIDs(string Name, string Type)
        {
            // Returns each distinct ticket (订单票ID, NO, 日期) that holds a product with exactly the
            // given name. The 订单票ID > 0 filter excludes tickets with zero or negative IDs.
            string strSelect = "SELECT distinct  dbo.InPiao.订单票ID, dbo.InPiao.NO, dbo.InPiao.日期 "
            + " FROM         dbo.商品 INNER JOIN "
            + " dbo.ZhangInOrder ON dbo.商品.商品ID = dbo.ZhangInOrder.商品ID INNER JOIN "
            + " dbo.InPiao ON dbo.ZhangInOrder.订单票ID = dbo.InPiao.订单票ID "
            + "WHERE (dbo.InPiao.[订单票ID] > 0) "
            + " AND (dbo.商品.商品名称='{0}')";
            // Type adds at most one extra filter. "全部退货" matches any type containing 进货, "进货" and
            // "退货" match exactly, and any other value adds no type filter.
            if (Type == "全部退货")
            {
                strSelect += "AND (dbo.InPiao.类型 like '%进货%')";
            }
            if (Type == "进货")
            {
                strSelect += "AND (dbo.InPiao.类型='进货')";
            }
            if (Type == "退货")
            {
                strSelect += "AND (dbo.InPiao.类型='退货')";
            }
            // Doubling single quotes keeps the name inside its SQL string literal, so O'Neil
            // becomes 'O''Neil'. A null name makes Replace remove the placeholder, and the query
            // then compares 商品名称 with an empty string.
            string safeName = Name == null ? null : Name.Replace("'", "''");
            strSelect = strSelect.Replace("{0}", safeName);
            return dbFunction.GetDataSet(strSelect);
        }
        
        /// <summary>
        /// 查询重复商品
        /// </summary>
        /// <param name="订单票ID"></param>
        /// <returns></returns>
        public DataSet Select_重复商品(int 订单票ID)
        {
            string strSQL = "SELECT * FROM ZhangInOrder WHERE (订单票ID = @订单票ID) ";
            // The @订单票ID marker is swapped for the integer's text rather than bound as a
            // parameter. The query returns every row of the ticket and does no grouping by 商品ID
            // itself.
            strSQL = strSQL.Replace("@订单票ID", 订单票ID.ToString());
            return dbFunction.GetDataSet(strSQL);
        }
        


        /// <summary>
        /// 实例化类对象
        /// </summary>
        public db_Zhang_In_Order()
        {
        }
        /// <summary>
        /// 插入新记录
        /// </summary>
        /// <param name="obj1">对象实例</param>
        /// <returns></returns>
        public bool Insert(o_Zhang_In_Order obj1)
        {
            // Only these five columns are written, and 订单帐ID is not supplied here.
            SqlBuilder sqlbld = new SqlBuilder();
            sqlbld.SetTableName("ZhangInOrder");
            sqlbld.AddField("订单票ID", obj1.订单票ID);
            sqlbld.AddField("商品ID", obj1.商品ID);
            sqlbld.AddField("数量", obj1.数量);
            sqlbld.AddField("进价", obj1.进价);
            sqlbld.AddField("帐备注", obj1.帐备注);
        
            string sql_1 = sqlbld.GetSql_Insert();
            return dbFunction.ExecuteSQL(sql_1);
        }
        public string GetSQL_Insert(o_Zhang_In_Order obj1)
        {
            SqlBuilder sqlbld = new SqlBuilder();
            sqlbld.SetTableName("ZhangInOrder");
            sqlbld.AddField("订单票ID", obj1.订单票ID);
            sqlbld.AddField("商品ID", obj1.商品ID);
            sqlbld.AddField("数量", obj1.数量);
            sqlbld.AddField("进价", obj1.进价);
            sqlbld.AddField("帐备注", obj1.帐备注);

            string sql_1 = sqlbld.GetSql_Insert();
            return sql_1;
        }

        /// <summary>
        /// 插入新记录并返回自动编号
        /// </summary>
        /// <param name="obj1">对象实例</param>
        /// <param name="autoID">返回自动编号</param>
        /// <returns></returns>
        public bool Insert(o_Zhang_In_Order obj1, ref int autoID)
        {
            SqlBuilder sqlbld = new SqlBuilder();
            sqlbld.SetTableName("ZhangInOrder");
            sqlbld.AddField("订单票ID", obj1.订单票ID);
            sqlbld.AddField("商品ID", obj1.商品ID);
            sqlbld.AddField("数量", obj1.数量);
            sqlbld.AddField("进价", obj1.进价);
            sqlbld.AddField("帐备注", obj1.帐备注);
        
            string sql_1 = sqlbld.GetSql_Insert();
            // autoID is passed by reference to the ExecuteSQL overload, and this method neither
            // reads nor sets it itself.
            return dbFunction.ExecuteSQL(sql_1, ref autoID);
        }
        /// <summary>
        /// 修改记录
        /// </summary>
        /// <param name="obj1">对象实例</param>
        /// <returns></returns>
        public bool Update(o_Zhang_In_Order obj1)
        {
            SqlBuilder sqlbld = new SqlBuilder();
            sqlbld.SetTableName("ZhangInOrder");
            sqlbld.AddField("订单票ID", obj1.订单票ID);
            sqlbld.AddField("商品ID", obj1.商品ID);
            sqlbld.AddField("数量", obj1.数量);
            sqlbld.AddField("进价", obj1.进价);
            sqlbld.AddField("帐备注", obj1.帐备注);
            
            // All five columns are overwritten, including 订单票ID, on the row whose 订单帐ID matches.
            // The key itself is used only in the WHERE clause.
            sqlbld.SetUpdateWhere("订单帐ID", obj1.订单帐ID);
            string sql_1 = sqlbld.GetSql_Update();
            return dbFunction.ExecuteSQL(sql_1);
        }
        /// <summary>
        /// 返回修改记录语句
        /// </summary>
        /// <param name="obj1">对象实例</param>
        /// <returns></returns>
        public string GetSQL_Update(o_Zhang_In_Order obj1)
        {
            SqlBuilder sqlbld = new SqlBuilder();
            sqlbld.SetTableName("ZhangInOrder");
            sqlbld.AddField("订单票ID", obj1.订单票ID);
            sqlbld.AddField("商品ID", obj1.商品ID);
            sqlbld.AddField("数量", obj1.数量);
            sqlbld.AddField("进价", obj1.进价);
            sqlbld.AddField("帐备注", obj1.帐备注);
            
            sqlbld.SetUpdateWhere("订单帐ID", obj1.订单帐ID);
            return sqlbld.GetSql_Update();
        }
        /// <summary>
        /// 修改指定的字段
        /// </summary>
        /// <param name="obj1">实例对象</param>
        /// <param name="fieldList">字段列表，如：Name,Count</param>
        /// <returns></returns>
        public bool Update(o_Zhang_In_Order obj1, string fieldList)
        {
            
            SqlBuilder sqlbld = new SqlBuilder();
            sqlbld.SetTableName("ZhangInOrder");
            // Each comma-separated name is trimmed, and its value is read from obj1 through
            // Frame.CommonX.ReturnPropertyResult. For example, "数量, 进价" updates just those two
            // columns. If AddField rejects any name, the method returns false before any SQL is
            // executed, and the fields accepted earlier are discarded.
            string[] ary = fieldList.Split(new char[] { ',' });
            for (int i1 = 0; i1 < ary.Length; i1++)
            {
                if (!sqlbld.AddField(ary[i1].Trim(), Frame.CommonX.ReturnPropertyResult(obj1, ary[i1].Trim())))
                {
                    return false;
                }
            }
            sqlbld.SetUpdateWhere("订单帐ID", obj1.订单帐ID);
            string sql_1 = sqlbld.GetSql_Update();
            return dbFunction.ExecuteSQL(sql_1);
        }
        /// <summary>
        /// 根据订单帐ID删除记录
        /// </summary>
        /// <param name="str_订单帐ID">订单帐ID</param>
        /// <returns></returns>
        public bool Delete(string str_订单帐ID)
        {
              string strDelete = "DELETE FROM ZhangInOrder";
                // ToIdLiteral normalizes the ID, so "+08" becomes 8 and only rows with that
                // numeric key are deleted.
                strDelete += " WHERE 订单帐ID=" + ToIdLiteral(str_订单帐ID);
                return dbFunction.ExecuteSQL(strDelete);
        }
        /// <summary>
        /// 返回删除记录语句
        /// </summary>
        /// <param name="str_订单帐ID">订单帐ID</param>
        /// <returns></returns>
        public string GetSQL_Delete(string str_订单帐ID)
        {
              string strDelete = "DELETE FROM ZhangInOrder";
                // This builds the same text as Delete, including the ToIdLiteral check, so a bad
                // ID throws here rather than when the returned statement is run.
                strDelete += " WHERE 订单帐ID=" + ToIdLiteral(str_订单帐ID);
                return strDelete;
        }

        /// <summary>
        /// 查询所有记录方法。
        /// </summary>
        /// <returns></returns>
        public DataSet SelectAll()
        {
            string str_sql = "SELECT * FROM ZhangInOrder";
            // Descending 订单帐ID order lists the highest keys first.
            str_sql += " ORDER BY 订单帐ID DESC";
                return dbFunction.GetDataSet(str_sql);
        }
        /// <summary>
        /// 根据订单帐ID查询该记录
        /// </summary>
        /// <param name="str_订单帐ID">订单帐ID</param>
        /// <returns></returns>
        public DataSet SelectByID(string str_订单帐ID)
        {
            // A non-numeric ID throws from ToIdLiteral instead of returning an empty DataSet.
            string str_sql = "SELECT * FROM ZhangInOrder WHERE 订单帐ID=" + ToIdLiteral(str_订单帐ID);
            return dbFunction.GetDataSet(str_sql);
        }

        private static string ToIdLiteral(string id)
        {
            // Parsing with NumberStyles.Integer in the invariant culture allows surrounding
            // whitespace and a leading sign, then prints the long back out, so only digits and an
            // optional minus sign reach the SQL. Null throws ArgumentNullException, non-numeric
            // text throws FormatException, and values outside the long range throw
            // OverflowException.
            return long.Parse(id, NumberStyles.Integer, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// 根据条件查询该记录
        /// </summary>
        /// <param name="cond"></param>
        /// <returns></returns>
        public DataSet SelectByCond(string cond)
        {
            // cond follows WHERE unchanged, so it must be a full predicate, and an empty cond
            // leaves a bare WHERE.
            string str_sql = "SELECT * FROM ZhangInOrder WHERE " + cond;
            return dbFunction.GetDataSet(str_sql);
        }




    }

}
