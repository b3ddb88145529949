/*
 * Data access for the PriceChange table, where each method builds an SQL string and hands it to
 * dbFunction for execution. Inserts and updates go through SqlBuilder, which receives column/value
 * pairs read from an o_PriceChange object. Delete and SelectByID first parse the id string to an
 * int, so only the parsed number is placed in the SQL. Select_cond and SelectByCond append the
 * caller's text after "where" exactly as given.
 */
using System;
using System.Data;
using Frame.Database;
using Frame;

namespace Parameters
{
    /// <summary>
    /// Parameters db_PriceChange 的摘要说明。
    /// </summary>
    public class db_PriceChange :base_db
    {
        /// <summary>
        /// cond must be a complete SQL predicate because it is appended as is; for example "商品ID =
        /// 5" gives "select *from PriceChange where 商品ID = 5". An empty cond leaves a bare "where".
        /// </summary>
        public DataSet Select_cond(string cond)
        {
            string sql ="select *from PriceChange where " + cond;
           return dbFunction.GetDataSet(sql);

        }


        public db_PriceChange()
        {
            // 
            //构造函数
            //
        }

        #region 添加数据(public bool Insert(o_PriceChange obj1))
        /// <summary>
        /// 添加一个新的条目。
        /// </summary>
        /// <param name="obj1">一个对应Table表的实体类。</param>
        /// <returns>成功返回 True 。失败返回 FALSE 。</returns>
        public bool Insert(o_PriceChange obj1)
        {
            // Nine columns are added here. The key column 调价记录ID is not set by either Insert; the
            // Update methods use it only in the where clause.
            SqlBuilder xx_sql = new SqlBuilder();
            xx_sql.SetTableName("PriceChange");
            xx_sql.AddField("商品ID", obj1.商品ID);
            xx_sql.AddField("操作员", obj1.操作员);
            xx_sql.AddField("日期", obj1.日期);
            xx_sql.AddField("时间", obj1.时间);
            xx_sql.AddField("当时金额", obj1.当时金额);
            xx_sql.AddField("当时数量", obj1.当时数量);
            xx_sql.AddField("调前进价", obj1.调前进价);
            xx_sql.AddField("调后进价", obj1.调后进价);
            xx_sql.AddField("备注", obj1.备注);
            string XX_SQL = xx_sql.GetSql_Insert();
            return dbFunction.ExecuteSQL(XX_SQL);
        }
        #endregion

        #region 添加数据(public bool Insert(o_PriceChange obj1, ref int autoID))
        /// <summary>
        /// 添加一个新的 PriceChange 并得到自动插入的ID。
        /// </summary>
        /// <param name="obj1">一个对应Table表的实体类。</param>
        /// <param name="autoID">返回自动插入的ID。</param>
        /// <returns>成功返回 True 。否则返回 FALSE 。</returns>
        public bool Insert(o_PriceChange obj1, ref int autoID)
        {
            // This uses the same field list as the other Insert and differs only in the ExecuteSQL
            // overload that fills autoID. If a column is added or removed, both lists must be
            // changed together.
            SqlBuilder xx_sql = new SqlBuilder();
            xx_sql.SetTableName("PriceChange");
            xx_sql.AddField("商品ID", obj1.商品ID);
            xx_sql.AddField("操作员", obj1.操作员);
            xx_sql.AddField("日期", obj1.日期);
            xx_sql.AddField("时间", obj1.时间);
            xx_sql.AddField("当时金额", obj1.当时金额);
            xx_sql.AddField("当时数量", obj1.当时数量);
            xx_sql.AddField("调前进价", obj1.调前进价);
            xx_sql.AddField("调后进价", obj1.调后进价);
            xx_sql.AddField("备注", obj1.备注);
            string XX_SQL = xx_sql.GetSql_Insert();
            return dbFunction.ExecuteSQL(XX_SQL, ref autoID);
        }

        #endregion

        #region  更新数据(public bool Update(o_PriceChange obj1))

        /// <summary>
        /// Update 表。由实体类Table决定。对于null不会更新。
        /// </summary>
        /// <param name="obj1">一个对应Table表的实体类。</param>
        /// <returns>成功返回 True 。否则返回 FALSE 。</returns>
        public bool Update(o_PriceChange obj1)
        {
            SqlBuilder xx_sql = new SqlBuilder();
            xx_sql.SetTableName("PriceChange");
            xx_sql.AddField("商品ID", obj1.商品ID);
            xx_sql.AddField("操作员", obj1.操作员);
            xx_sql.AddField("日期", obj1.日期);
            xx_sql.AddField("时间", obj1.时间);
            xx_sql.AddField("当时金额", obj1.当时金额);
            xx_sql.AddField("当时数量", obj1.当时数量);
            xx_sql.AddField("调前进价", obj1.调前进价);
            xx_sql.AddField("调后进价", obj1.调后进价);
            xx_sql.AddField("备注", obj1.备注);
            // Every one of the nine columns is written. The row is chosen by obj1.调价记录ID, so that
            // property must hold the existing record's key.
            xx_sql.SetUpdateWhere("调价记录ID", obj1.调价记录ID);
            string XX_SQL = xx_sql.GetSql_Update();
            return dbFunction.ExecuteSQL(XX_SQL);

        }

        /// <summary>
        /// fieldList is a comma-separated list of property names that also serve as column names.
        /// Each name is trimmed, and its value is read from obj1 through
        /// CommonX.ReturnPropertyResult; for example "操作员, 备注" updates only those two columns.
        /// </summary>
        public bool Update(o_PriceChange obj1, string fieldList)
        {
            SqlBuilder xx_sql = new SqlBuilder();
            xx_sql.SetTableName("PriceChange");
            string[] stringarray = fieldList.Split(',');
            for (int i = 0; i < stringarray.Length; i++)
            {
                // If AddField rejects any name, the method returns false before any SQL runs, so
                // nothing is partly updated.
                if (xx_sql.AddField(stringarray[i].Trim(), CommonX.ReturnPropertyResult(obj1, stringarray[i].Trim())) == false)
                {
                    return false;
                }
            }
            // The key always comes from obj1, whatever fieldList contains.
            xx_sql.SetUpdateWhere("调价记录ID", obj1.调价记录ID);
            string sql = xx_sql.GetSql_Update();
            return dbFunction.ExecuteSQL(sql);
        }

        #endregion
        #region 删除数据(public bool Delete(string str_调价记录ID))

        /// <summary>
        /// 删除 Table 记录。根据传入的ID参数删除。
        /// </summary>
        /// <param name="str_调价记录ID">传入的ID。</param>
        /// <returns>成功返回 True 。失败返回 FALSE 。</returns>
        public bool Delete(string str_调价记录ID)
        {
            int id;
            // Input that does not parse as an int, such as "12a", returns false and the database
            // is not called.
            if (!int.TryParse(str_调价记录ID, out id))
            {
                return false;
            }
            string sql = "";
            sql += "delete PriceChange where ";
            sql += " 调价记录ID = " + id;

            return dbFunction.ExecuteSQL(sql);
        }
        #endregion




        #region  查询表数据(public DataSet SelectAll())

        /// <summary>
        ///  得到商品ID最大的调价记录。表名为：PriceChange 。
        /// </summary>
        /// <returns></returns>
        public DataSet SelectAll()
        {
            string sql = "";
            // This does not return every row. It returns only the rows whose 商品ID equals the
            // highest 商品ID in the table; on an empty table the subquery gives NULL and no rows
            // match.
            sql = "select * from PriceChange where 商品ID=(select MAX(商品ID) from PriceChange)";

            return dbFunction.GetDataSet(sql);
        }

        #endregion

        #region 根据调价记录ID查询数据(public DataSet SelectByID(string str_调价记录ID))
        /// <summary>
        ///  根据字符串值从 PriceChange 表中获取记录，按 调价记录ID 字段 。
        /// </summary>
        /// <returns></returns>
        public DataSet SelectByID(string str_调价记录ID)
        {
            int id;
            // Unlike Delete, an unparseable id returns null here rather than false or an empty
            // DataSet, so callers must check for null.
            if (!int.TryParse(str_调价记录ID, out id))
            {
                return null;
            }
            string sql = "select * from PriceChange";
            sql += " where 调价记录ID = " + id;

            return dbFunction.GetDataSet(sql);
        }
        #endregion



        #region 根据条件查询数据(public DataSet SelectByCond(string cond))
        /// <summary>
        /// 根据传入的条件获取指定的数据。
        /// </summary>
        /// <param name="cond"></param>
        /// <returns></returns>
        public DataSet SelectByCond(string cond)
        {
            // cond is appended without any checking, the same way as in Select_cond.
            string st = "select * from PriceChange where " + cond;
            return dbFunction.GetDataSet(st);
        }
        #endregion
    }
}
