/*
 * Reads and writes rows of the 费用记录 table by building SQL text and running it through the
 * inherited dbFunction object. Inserts and full updates each use a new SqlBuilder with the same
 * fourteen columns, and a partial update takes its columns from a caller-supplied list. Each
 * GetSQL_ method builds the same statement as its executing partner but only returns the text, so
 * a caller can run it later or together with other statements. Deletes and ID lookups turn the ID
 * string into an integer before putting it into the where clause.
 */
namespace Parameters
{
    using System;
    using System.Data;

    using Frame;
    using Frame.Database;

    public class db_FinanceRecord : base_db
    {
        /// <summary>
        /// The caller's cond is appended directly after the table name and its trailing space, so
        /// it must carry its own keyword, for example "where 金额 &gt; 100 order by 日期". A topCount
        /// of 0, the default, is meant to apply no row limit.
        /// </summary>
        public DataSet SelectFinanceRecordByCond(string cond, int topCount = 0)
        {
            string sql = "select * from 费用记录 ";
            sql = sql.Replace("Select", (topCount == 0 ? "" : " TOP " + topCount));
            sql += cond;
            return dbFunction.GetDataSet(sql);
        }

        /// <summary>
        /// 查询财务流水明细表 
        /// </summary>
        /// <returns></returns>
        public DataSet SelectByCond_资金流动表(String cond)
        {
            string sql = "sel_资金流动表";
            sql = sql.Replace(" ", cond);
            return dbFunction.GetDataSet(sql);
        }

        public db_FinanceRecord()
        {

        }
        #region Insert
        /// <summary>
        /// Uses the same fourteen columns as GetSQL_Insert, the autoID overload and both full
        /// updates, so a new column has to be added to all five. 费用记录ID is never set here, so its
        /// value is left to the database.
        /// </summary>
        public bool Insert(o_FinanceRecord obj1)
        {
            SqlBuilder sqlBuilder = new SqlBuilder();
            sqlBuilder.SetTableName("费用记录");
            sqlBuilder.AddField("资产分类ID", obj1.资产分类ID);
            sqlBuilder.AddField("收入或支出", obj1.收入或支出);
            sqlBuilder.AddField("日期", obj1.日期);
            sqlBuilder.AddField("金额", obj1.金额);
            sqlBuilder.AddField("余额", obj1.余额);
            sqlBuilder.AddField("经营分类ID", obj1.经营分类ID);
            sqlBuilder.AddField("经办人", obj1.经办人);
            sqlBuilder.AddField("操作员", obj1.操作员);
            sqlBuilder.AddField("已作废", obj1.已作废);
            sqlBuilder.AddField("备注", obj1.备注);
            sqlBuilder.AddField("自动记录", obj1.自动记录);
            sqlBuilder.AddField("付款记录ID", obj1.付款记录ID);
            sqlBuilder.AddField("移动支付交易号", obj1.移动支付交易号);

            sqlBuilder.AddField("移动支付商户订单号", obj1.移动支付商户订单号);

            String sql = sqlBuilder.GetSql_Insert();
            return dbFunction.ExecuteSQL(sql);
        }
        /// <summary>
        /// Builds exactly the insert that Insert(obj1) would run but does not execute it.
        /// </summary>
        public string GetSQL_Insert(o_FinanceRecord obj1)
        {
            SqlBuilder sqlBuilder = new SqlBuilder();
            sqlBuilder.SetTableName("费用记录");
            sqlBuilder.AddField("资产分类ID", obj1.资产分类ID);
            sqlBuilder.AddField("收入或支出", obj1.收入或支出);
            sqlBuilder.AddField("日期", obj1.日期);
            sqlBuilder.AddField("金额", obj1.金额);
            sqlBuilder.AddField("余额", obj1.余额);
            sqlBuilder.AddField("经营分类ID", obj1.经营分类ID);
            sqlBuilder.AddField("经办人", obj1.经办人);
            sqlBuilder.AddField("操作员", obj1.操作员);
            sqlBuilder.AddField("已作废", obj1.已作废);
            sqlBuilder.AddField("备注", obj1.备注);
            sqlBuilder.AddField("自动记录", obj1.自动记录);
            sqlBuilder.AddField("付款记录ID", obj1.付款记录ID);

            sqlBuilder.AddField("移动支付交易号", obj1.移动支付交易号);

            sqlBuilder.AddField("移动支付商户订单号", obj1.移动支付商户订单号);
            String sql = sqlBuilder.GetSql_Insert();
            return sql;
        }
        /// <summary>
        /// dbFunction is cast to DBConnect to reach the ExecuteSQL overload that takes autoID by
        /// reference. If dbFunction is some other type, the cast throws InvalidCastException before
        /// any SQL runs.
        /// </summary>
        public bool Insert(o_FinanceRecord obj1, ref int autoID)
        {
            SqlBuilder sqlBuilder = new SqlBuilder();
            sqlBuilder.SetTableName("费用记录");
            sqlBuilder.AddField("资产分类ID", obj1.资产分类ID);
            sqlBuilder.AddField("收入或支出", obj1.收入或支出);
            sqlBuilder.AddField("日期", obj1.日期);
            sqlBuilder.AddField("金额", obj1.金额);
            sqlBuilder.AddField("余额", obj1.余额);
            sqlBuilder.AddField("经营分类ID", obj1.经营分类ID);
            sqlBuilder.AddField("经办人", obj1.经办人);
            sqlBuilder.AddField("操作员", obj1.操作员);
            sqlBuilder.AddField("已作废", obj1.已作废);
            sqlBuilder.AddField("备注", obj1.备注);
            sqlBuilder.AddField("自动记录", obj1.自动记录);
            sqlBuilder.AddField("付款记录ID", obj1.付款记录ID);

            sqlBuilder.AddField("移动支付交易号", obj1.移动支付交易号);

            sqlBuilder.AddField("移动支付商户订单号", obj1.移动支付商户订单号);

            String sql = sqlBuilder.GetSql_Insert();
            return ((DBConnect)dbFunction).ExecuteSQL(sql, ref autoID);
        }
        #endregion

        #region Update
        /// <summary>
        /// Writes every listed column, so any property left unset on obj1 overwrites the stored
        /// value.
        /// </summary>
        public bool Update(o_FinanceRecord obj1)
        {
            SqlBuilder sqlBuilder = new SqlBuilder();
            sqlBuilder.SetTableName("费用记录");
            sqlBuilder.AddField("资产分类ID", obj1.资产分类ID);
            sqlBuilder.AddField("收入或支出", obj1.收入或支出);
            sqlBuilder.AddField("日期", obj1.日期);
            sqlBuilder.AddField("金额", obj1.金额);
            sqlBuilder.AddField("余额", obj1.余额);
            sqlBuilder.AddField("经营分类ID", obj1.经营分类ID);
            sqlBuilder.AddField("经办人", obj1.经办人);
            sqlBuilder.AddField("操作员", obj1.操作员);
            sqlBuilder.AddField("已作废", obj1.已作废);
            sqlBuilder.AddField("备注", obj1.备注);
            sqlBuilder.AddField("自动记录", obj1.自动记录);
            sqlBuilder.AddField("付款记录ID", obj1.付款记录ID);
            sqlBuilder.AddField("移动支付交易号", obj1.移动支付交易号);

            sqlBuilder.AddField("移动支付商户订单号", obj1.移动支付商户订单号);

            // The key is used only to pick the row. It is not in the field list, so the ID itself
            // never changes.
            sqlBuilder.SetUpdateWhere("where 费用记录ID = ", obj1.费用记录ID);
            String sql = sqlBuilder.GetSql_Update();
            return dbFunction.ExecuteSQL(sql);
        }
        /// <summary>
        /// Returns the same update text that Update(obj1) would run, without touching the database.
        /// </summary>
        public string GetSQL_Update(o_FinanceRecord obj1)
        {
            SqlBuilder sqlBuilder = new SqlBuilder();
            sqlBuilder.SetTableName("费用记录");
            sqlBuilder.AddField("资产分类ID", obj1.资产分类ID);
            sqlBuilder.AddField("收入或支出", obj1.收入或支出);
            sqlBuilder.AddField("日期", obj1.日期);
            sqlBuilder.AddField("金额", obj1.金额);
            sqlBuilder.AddField("余额", obj1.余额);
            sqlBuilder.AddField("经营分类ID", obj1.经营分类ID);
            sqlBuilder.AddField("经办人", obj1.经办人);
            sqlBuilder.AddField("操作员", obj1.操作员);
            sqlBuilder.AddField("已作废", obj1.已作废);
            sqlBuilder.AddField("备注", obj1.备注);
            sqlBuilder.AddField("自动记录", obj1.自动记录);
            sqlBuilder.AddField("付款记录ID", obj1.付款记录ID);
            sqlBuilder.AddField("移动支付交易号", obj1.移动支付交易号);

            sqlBuilder.AddField("移动支付商户订单号", obj1.移动支付商户订单号);

            sqlBuilder.SetUpdateWhere("where 费用记录ID = ", obj1.费用记录ID);

            return sqlBuilder.GetSql_Update();
        }
        /// <summary>
        /// Only the columns named in fieldList are written. For example, "金额, 备注" splits into two
        /// names, each trimmed, and each value is read from the property of the same name on obj1.
        /// </summary>
        public bool Update(o_FinanceRecord obj1, string fieldList)
        {
            SqlBuilder sqlBuilder = new SqlBuilder();
            sqlBuilder.SetTableName("费用记录");

            string[] arrPropertyName = fieldList.Split(',');
            for (int i = 0; i < arrPropertyName.Length; i++)
            {
                // The first name that AddField rejects ends the method with false, and no SQL is
                // sent, so a partial update is all or nothing at build time.
                if (sqlBuilder.AddField(arrPropertyName[i].Trim(), CommonX.ReturnPropertyResult(obj1, arrPropertyName[i].Trim()))
                    == false)
                {
                    return false;
                }
            }
            sqlBuilder.SetUpdateWhere("where 费用记录ID = ", obj1.费用记录ID);
            String sql = sqlBuilder.GetSql_Update();

            return dbFunction.ExecuteSQL(sql);
        }
        #endregion

        #region Delete
        /// <summary>
        /// A str_费用记录ID that is not an integer, for example "abc" or null, leaves the parsed ID at
        /// 0, so the statement becomes "where 费用记录ID =0".
        /// </summary>
        public bool Delete(String str_费用记录ID)
        {
            int id_费用记录;
            int.TryParse(str_费用记录ID, out id_费用记录);
            String sql = "delete from 费用记录";
            sql += " where 费用记录ID =" + id_费用记录;

            return dbFunction.ExecuteSQL(sql);
        }
        /// <summary>
        /// Builds the same delete text as Delete, including the fallback to 0, but does not run it.
        /// </summary>
        public string GetSQL_Delete(String str_费用记录ID)
        {
            int id_费用记录;
            int.TryParse(str_费用记录ID, out id_费用记录);
            String sql = "delete from 费用记录";
            sql += " where 费用记录ID =" + id_费用记录;
            return sql;
        }

        #endregion

        #region Select
        /// <summary>
        /// Returns every row of the table, with no filter or ordering.
        /// </summary>
        public DataSet SelectAll()
        {
            String sql = "select * ";
            sql += " from 费用记录";
            return dbFunction.GetDataSet(sql);
        }
        /// <summary>
        /// 按照ID查询
        /// </summary>
        /// <param name="str_费用记录ID"></param>
        /// <returns></returns>
        public DataSet SelectByID(String str_费用记录ID)
        {
            int id_费用记录;
            // If parsing fails, the ID is 0, and the query then only matches a row whose ID is 0.
            int.TryParse(str_费用记录ID, out id_费用记录);
            String sql = "select * from 费用记录";
            sql += " where 费用记录ID =" + id_费用记录;
            return dbFunction.GetDataSet(sql);
        }
        /// <summary>
        /// 按照指定条件查询
        /// </summary>
        /// <param name="cond"></param>
        /// <returns></returns>
        public DataSet SelectByCond(String cond)
        {
            // Unlike SelectFinanceRecordByCond, " where " is already added here, so cond must be
            // only the predicate, for example "已作废 = 0". An empty cond leaves a bare "where" in
            // the statement.
            String sql = "select * from 费用记录 where " + cond;
            return dbFunction.GetDataSet(sql);
        }
        #endregion
    }
}
