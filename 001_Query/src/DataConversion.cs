/*
 * Reads SQL Server table names and column metadata, turns the result rows into lists, and works
 * against an Access database to check for and create tables. The two query methods return raw
 * DataSets. GetTableNameList and GetTableStruct then read the first table of a DataSet into list
 * fields, which they clear and refill on every call. Both database fields are typed as Object and
 * are cast to DBConnect at each use.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Collections.Generic;
using Frame;
using Frame.Database;


namespace Query
{
    /// <summary>
    /// Holds the metadata for one column and is filled by GetTableStruct from one result row. Each
    /// int flag holds whatever DataType.strToInt returns for that row's text.
    /// </summary>
    public class SqlServerTableStruct
    {
        public string tableName;//表名
        public string fieldName;//字段名
        public int indicate;//是否自动增长
        public int majorKey;//主键
        public string dataType;//数据类型
        public int dataLong;//数据长度
        public int decimalDigits;//小数位数
        public int isAllowNull;//是否允许为空
        public string fieldIntroductions;//字段描述

        /// <summary>
        /// Starts with empty strings and zeros, so a record has no null text fields before the row
        /// values are copied in.
        /// </summary>
        public SqlServerTableStruct()
        {
            tableName = "";
            fieldName = "";
            indicate = 0;
            majorKey = 0;
            dataType = "";
            dataLong = 0;
            decimalDigits = 0;
            isAllowNull = 0;
            fieldIntroductions = "";
        }
    }

    class DataConversion
    {
        /// <summary>
        /// Held as Object and cast to DBConnect at each use, so a value of any other type makes
        /// that cast throw.
        /// </summary>
        private Object dbSqlserver;
        private Object dbAccess;

        /// <summary>
        /// GetTableNameList clears, refills and returns this same instance, so a list that a caller
        /// kept changes on the next call.
        /// </summary>
        private List<string> SqlServerTableNames;//数据库表名集合
        /// <summary>
        /// GetTableStruct reuses this list in the same way: it is cleared, refilled and returned as
        /// the same instance.
        /// </summary>
        private List<SqlServerTableStruct> sqlServerTable;//数据库表结构

        public DataConversion()
        {
        }


        /// <summary>
        /// 获取数据库中所有表名
        /// </summary>
        private DataSet GetTableNameList_SqlServer()
        {
            // The SQL text comes from a static member, and its result must have a "name" column
            // for GetTableNameList to read.
            string sqlStr = VELBEVEX.GrpcClient.Ramdle.Sqls.DataConversionSql.GetTableNameList;

            return (DataSet)((DBConnect)dbSqlserver).GetDataSet(sqlStr);
        }

        /// <summary>
        /// 通过表名，获取数据表结构
        /// </summary>
        /// <param name="TableName">数据表名</param>
        private DataSet GetTableStruct_SqlServer(string TableName)
        {
            string sqlStr = VELBEVEX.GrpcClient.Ramdle.Sqls.DataConversionSql.GetTableStruct;

            return (DataSet)((DBConnect)dbSqlserver).GetDataSet(sqlStr);
        }

        /// <summary>
        /// 从数据集获取表名表-表名
        /// </summary>
        /// <param name="ds">数据集</param>
        private List<string> GetTableNameList(DataSet ds)
        {
            // An empty result gives null, not an empty list, so callers must check for null rather
            // than Count == 0.
            if (ds != null && ds.Tables != null && ds.Tables[0].Rows.Count > 0)
            {
                if (SqlServerTableNames == null)
                {
                    SqlServerTableNames = new List<string>();
                }
                SqlServerTableNames.Clear();

                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    // ToString on a DBNull value gives an empty string, so a null name becomes a
                    // "" entry.
                    SqlServerTableNames.Add(ds.Tables[0].Rows[i]["name"].ToString());
                }
                return SqlServerTableNames;
            }
            return null;
        }

        /// <summary>
        /// 从数据集获取表结构表-表名
        /// </summary>
        /// <param name="ds">数据集</param>
        private List<SqlServerTableStruct> GetTableStruct(DataSet ds, string TableName)
        {
            // As with table names, a result with no rows returns null, and the cached list keeps
            // its earlier contents.
            if (ds != null && ds.Tables != null && ds.Tables[0].Rows.Count > 0)
            {
                if (sqlServerTable == null)
                {
                    sqlServerTable = new List<SqlServerTableStruct>();
                }
                sqlServerTable.Clear();

                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    SqlServerTableStruct sqlServerTab = new SqlServerTableStruct();

                    // The table name comes from the argument and not from the row, so every record
                    // built in one call carries the same name.
                    sqlServerTab.tableName = TableName;
                    sqlServerTab.fieldName = ds.Tables[0].Rows[i]["fieldName"].ToString();
                    // Numeric columns are read as text and then converted, so a dataLong of 50 is
                    // read as "50" and passed to DataType.strToInt.
                    sqlServerTab.indicate = DataType.strToInt(ds.Tables[0].Rows[i]["indicate"].ToString());
                    sqlServerTab.majorKey = DataType.strToInt(ds.Tables[0].Rows[i]["majorKey"].ToString());
                    sqlServerTab.dataType = ds.Tables[0].Rows[i]["dataType"].ToString();
                    sqlServerTab.dataLong = DataType.strToInt(ds.Tables[0].Rows[i]["dataLong"].ToString());
                    sqlServerTab.decimalDigits = DataType.strToInt(ds.Tables[0].Rows[i]["decimalDigits"].ToString());
                    sqlServerTab.isAllowNull = DataType.strToInt(ds.Tables[0].Rows[i]["isAllowNull"].ToString());
                    sqlServerTab.fieldIntroductions = ds.Tables[0].Rows[i]["fieldIntroductions"].ToString();
                    sqlServerTable.Add(sqlServerTab);
                }
                return sqlServerTable;
            }
            return null;
        }


        /// <summary>
        /// 判断当前库中有没有该表
        /// </summary>
        /// <param name="tableName">表名</param>
        private bool IsTableExist_Access(string tableName)
        {
            string sqlStr = null;
            sqlStr = Query.Properties.Resources.SqlStr_IsTableExist;
            // Doubles single quotes so the name stays inside the SQL string literal, turning a'b
            // into a''b; a null name becomes an empty string.
            sqlStr = sqlStr.Replace("@TableName", (tableName ?? "").Replace("'", "''"));

            // Existence is judged only by whether GetDataSet returns null, so a non-null DataSet
            // with no rows counts as the table existing.
            if (((DBConnect)dbAccess).GetDataSet(sqlStr) == null)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 在Access中创建一个表
        /// </summary>
        /// <param name="sqlStr">语句</param>
        private bool CreateTableStruct(string sqlStr)
        {
            // Uses the throwing execute so that failures reach the catch block; the error is shown
            // in a message box, and callers get false instead of an exception.
            try
            {
                ((DBConnect)dbAccess).ExecuteSQL_throw(sqlStr);
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Query.Properties.Resources.QuestionBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
        }

        /// <summary>
        /// 获取创建表结构语句
        /// </summary>
        /// <param name="sqlServerTableStruct">表结构集合</param>
        /// <returns></returns>
        private string GetSql_CreateAccessTable(List<SqlServerTableStruct> sqlServerTableStruct)
        {
            string sqlStr = "";
            return sqlStr;
        }

        /// <summary>
        /// 创建Access表结构
        /// </summary>
        /// <param name="sqlServerTableStruct"></param>
        private bool CreateTableStruct_Access(List<SqlServerTableStruct> sqlServerTableStruct)
        {
            return true;
        }
    }
}
