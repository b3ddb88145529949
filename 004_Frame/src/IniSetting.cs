/*
 * Reads and writes key/value settings in the GlobalSet table, where each setting is identified by
 * GroupName plus Name, using base_db.dbFunction for database access. The LoadGlobalSet overloads
 * that take a DataTable filter rows already in memory, such as the table returned by selectAll, so
 * a caller can load once and then look up many keys. The overloads without a table query the
 * database for each key. Saving reads the matching row first and then inserts, updates or skips
 * the write. Group names, keys and string values go through SqlText before being placed in SQL or
 * filter text, and most methods turn failures into a default, null or false.
 */
using System;
using System.Data;
using Frame.Database;

namespace Frame
{
    /// <summary>
    /// 全局参数表的设置
    /// </summary>
    public partial class IniSetting
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public IniSetting()
        {
        }

        /// <summary>
        /// 读取全局参数表的全部记录
        /// </summary>
        /// <returns></returns>
        public static DataTable selectAll()
        {
            // dt stays null when the dataset is null, has no tables, or the query throws. The
            // table-based LoadGlobalSet overloads accept that null and fall back to their
            // defaults.
            DataTable dt = null;
            try
            {
                string sql = "select * from GlobalSet";
                // Only the first table of the returned dataset is used.
                DataSet ds = base_db.dbFunction.GetDataSet(sql);
                if(ds != null){
                    if(ds.Tables.Count > 0)
                        dt = ds.Tables[0];
                    else{
                        dt = null;
                    }
                }
            }
            catch(System.Exception )
            {
                dt = null;
            }
            return dt;
        }

        /// <summary>
        /// 单引号转义
        /// </summary>
        private static string SqlText(string value)
        {
            // Doubling each single quote turns it''s-style text into a literal that stays inside
            // its quotes, both in SQL and in DataTable.Select filters. A null value passes through
            // as null, and concatenation renders it as empty text.
            return value == null ? null : value.Replace("'", "''");
        }

		
        /// <summary>
		/// 执行函数。按照某个条件查找。
		/// </summary>
		/// <param name="sGroup">组名称</param>
		/// <param name="sName">键名</param>
		/// <param name="sDefault">默认值</param>
		/// <param name="dt">为全局参数表的记录集</param>
		/// <returns></returns>		
        public static string LoadGlobalSet(string sGroup, string sName, string sDefault, DataTable dt)
        {
            
            // With no loaded table there is nothing to search, so the caller's default is
            // returned.
            if (dt == null)
            {
                return sDefault;
            }
            string sCondition = "";
            DataRow[] drows;
            // For example, group Sys and name Port give the filter GroupName='Sys' and
            // Name='Port'. DataTable.Select evaluates it against the in-memory rows, not the
            // database.
            sCondition = "GroupName='" + SqlText(sGroup) + "' and Name='" + SqlText(sName) + "'";
            drows = dt.Select(sCondition);
            if (drows == null || drows.Length == 0)
            {
                return sDefault;
            }
            // If several rows match, the first row in the Select result wins. A DBNull Value
            // becomes an empty string here, not sDefault.
            return drows[0]["Value"].ToString();
        }

		/// <summary>
		/// 执行函数。按照某个条件查找。
		/// </summary>
		/// <param name="sGroup">组名称</param>
		/// <param name="sName">键名</param>
		/// <param name="dDefault">默认值</param>
		/// <param name="dt">为全局参数表的记录集</param>
		/// <returns></returns>	
        public static decimal LoadGlobalSet(string sGroup, string sName, decimal dDefault, DataTable dt)
        {
            if (dt == null)
            {
                return dDefault;
            }
            string sCondition = "";
            DataRow[] drows;
            sCondition = "GroupName='" + SqlText(sGroup) + "' and Name='" + SqlText(sName) + "'";
            if (sCondition == null)
            {
                return dDefault;
            }
            drows = dt.Select(sCondition);
            if (drows == null || drows.Length == 0)
            {
                return dDefault;
            }
            // A matched row is always handed to DataType.strToDecimal, so whatever that helper
            // returns for non-numeric text is returned in place of dDefault.
            return DataType.strToDecimal(drows[0]["Value"].ToString());
        }

		/// <summary>
		/// 修改全局参数表的参数
		/// </summary>
		/// <param name="sGroup">组名称</param>
		/// <param name="sName">键名</param>
		/// <param name="sVal">值</param>
		/// <returns>ture 修改成功</returns>
        public static bool SaveGlobalSet(string sGroup, string sName, string sVal)
        {
            string strSql;
            DataSet ds;
            bool bResult;
            try
            {
                // The existing row is read first so the method can choose between insert, update,
                // or no write at all.
                strSql = "select * from GlobalSet ";
                strSql += "where GroupName = '" + SqlText(sGroup) + "' and Name = '" + SqlText(sName) + "'";
                ds = base_db.dbFunction.GetDataSet_throw(strSql);
                if (ds == null)
                {
                    strSql = "insert into GlobalSet (GroupName, Name, Value) ";
                    strSql += "values ('" + SqlText(sGroup) + "', '" + SqlText(sName) + "', '" + SqlText(sVal) + "')";
                    bResult = base_db.dbFunction.ExecuteSQL(strSql);
                }
                else if (ds.Tables[0].Rows[0][0].ToString() != sVal)
                {
                    // The update runs only when the stored text differs from sVal.
                    strSql = "update GlobalSet ";
                    strSql += "set Value = '" + SqlText(sVal) + "' ";
                    strSql += "where GroupName = '" + SqlText(sGroup) + "' and Name = '" + SqlText(sName) + "'";
                    bResult = base_db.dbFunction.ExecuteSQL(strSql);
                }
                else
                {
                    // The stored value already matches, so success is reported without writing to
                    // the database.
                    bResult = true;
                }
            }
            catch
            {
                // Any exception from the read, the comparison or the write becomes false, and the
                // caller gets no detail.
                bResult = false;
            }
            return bResult;
        }

        /// <summary>
        /// Decimal form of the save, with the same select-then-insert-or-update flow. The values
        /// are compared as numbers through decimal.Parse, so a stored 1.50 and a passed 1.5 count
        /// as equal and no update is made.
        /// </summary>
        public static bool SaveGlobalSet(string sGroup, string sName, decimal dVal)
        {
            string strSql;
            DataSet ds;
            bool bResult;
            try
            {
                strSql = "select * from GlobalSet ";
                strSql += "where GroupName = '" + SqlText(sGroup) + "' and Name = '" + SqlText(sName) + "'";
                ds = base_db.dbFunction.GetDataSet_throw(strSql);
                if (ds == null)
                {
                    strSql = "insert into GlobalSet (GroupName, Name, Value) ";
                    // The number is written as text produced by dVal.ToString(), which follows the
                    // current culture's number format.
                    strSql += "values ('" + SqlText(sGroup) + "', '" + SqlText(sName) + "', " + dVal.ToString() + ")";
                    bResult = base_db.dbFunction.ExecuteSQL(strSql);
                }
                else if (decimal.Parse(ds.Tables[0].Rows[0][0].ToString()) != dVal)
                {
                    strSql = "update GlobalSet ";
                    strSql += "set Value = '" + dVal.ToString() + "' ";
                    strSql += "where GroupName = '" + SqlText(sGroup) + "' and Name = '" + SqlText(sName) + "'";
                    bResult = base_db.dbFunction.ExecuteSQL(strSql);
                }
                else
                {
                    bResult = true;
                }
            }
            catch
            {
                bResult = false;
            }
            return bResult;
        }

		/// <summary>
		/// 加载MIS的全局参数，不带游标的访问
		/// </summary>
		/// <param name="sGroup">组名称</param>
		/// <param name="sName">键名</param>
		/// <param name="sDefault">默认值</param>
		/// <returns></returns>
        public static string LoadGlobalSet(string sGroup, string sName, string sDefault)
        {
            string sSql;
            string sRez;
            try
            {
                sSql = "select Value from GlobalSet ";
                sSql += "where GroupName = '" + SqlText(sGroup) + "' and Name = '" + SqlText(sName) + "'";
                sRez = base_db.dbFunction.GetStringValue(sSql, false);
                // An empty result counts as missing, so a setting stored as an empty string also
                // yields sDefault.
                if (sRez == "")
                {
                    return sDefault;
                }
                else
                {
                    return sRez;
                }
            }
            catch
            {
                // Query failures return the default instead of propagating.
                return sDefault;
            }
        }

		/// <summary>
		/// 加载全局参数表的参数，不带游标的访问
		/// </summary>
		/// <param name="sGroup">组名称</param>
		/// <param name="sName">键名</param>
		/// <param name="dDefault">默认值</param>
		/// <returns></returns>
        public static decimal LoadGlobalSet(string sGroup, string sName, decimal dDefault)
        {
            string sSql;
            decimal dRez;
            try
            {
                sSql = "select Value from GlobalSet ";
                sSql += "where GroupName = '" + SqlText(sGroup) + "' and Name = '" + SqlText(sName) + "'";
                // Matching rows are counted first, so a missing key returns dDefault without
                // reading a value. The same query is then rebuilt and run again to fetch the
                // decimal, which takes two database round trips per lookup.
                if (base_db.dbFunction.GetRecordCount(sSql) > 0)
                {
                    sSql = "select Value from GlobalSet ";
                    sSql += "where GroupName = '" + SqlText(sGroup) + "' and Name = '" + SqlText(sName) + "'";
                    dRez = base_db.dbFunction.GetDecimalValue(sSql);
                }
                else
                {
                    dRez = dDefault;
                }
                return dRez;
            }
            catch
            {
                // An exception in either query yields dDefault.
                return dDefault;
            }
        }
    }
}
