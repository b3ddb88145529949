/*
 * Wraps one ADO.NET connection, one reusable command and one transaction, and runs text SQL
 * through them for edits, scalar reads, DataSet queries, adapter updates and binary column writes.
 * The factory methods pick OleDb classes or SqlClient classes from global_Set. Each execute or
 * query method first calls IniConnect with the stored conMsg. Unless a transaction is open on an
 * open connection, that builds a fresh connection and command; the method then runs its statement
 * and, outside a transaction, calls CloseConnect. Errors go through SaveSqlThrow into sErrMsg and
 * the SQL log. They are then rethrown when the caller or global_Set.willThrowSqlError asks, or
 * else become a default return value.
 */
using System;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Data;
using System.Diagnostics;

namespace service_Manage.Database
{
    /// <summary>
    /// 功能描述：数据库连接操作对象
    /// </summary>
    public class DBConnect
    {
        public int _int_本机号 = 0;            //本机创建的数据库连接编号

        /// <summary>
        /// The same object as dbConnectBase, assigned in IniConnect before the open is tried.
        /// Save_图片 casts it to SqlConnection to build its own command.
        /// </summary>
        public IDbConnection DbConnect1;

        /// <summary>
        /// Login data stored by IniConnect as the result of conMsg1.Copy. Every execute method
        /// passes it back into IniConnect, so an outside IniConnect call with real login data must
        /// come first. Until then conMsg is null and those methods return their failure value.
        /// </summary>
        public ConnectMsg conMsg;
        /// <summary>
        /// Set to "" after a successful open. Holds the exception message after a failed open, or
        /// message plus SQL text after SaveSqlThrow.
        /// </summary>
        public string sErrMsg;

        private IDbConnection dbConnectBase = null;         //本对象内部负责的实际连接，在打开后还要赋值给DbConnect1
        private IDbCommand dbCommandBase = null;            //本对象内部负责的实际执行对象
        /// <summary>
        /// Only one transaction is tracked: each BeginTransaction overwrites this field. Commit and
        /// RollBack dereference it, so they need a prior BeginTransaction.
        /// </summary>
        private IDbTransaction dbTransactionBase = null;    //本对象内部负责的实际事务对象
        /// <summary>
        /// Read by IniConnect, CloseConnect and the execute methods to keep the connection and
        /// command across statements. The transaction methods in this class write the flag through
        /// base_db.dbFunction.
        /// </summary>
        public bool _isDoing_事务 = false;
        /// <summary>
        /// Set by _ExecuteSQL: true when the statement ran without error but reported fewer than
        /// one changed row.
        /// </summary>
        public bool isModiZero = false;       //这次操作是否影响零行（有时等于0也算正常）

        //===========================================
        // 构造函数
        //===========================================
        public DBConnect()
        {
            // All connection objects start null, so IniConnect must succeed before
            // BeginTransaction or RollBack, which dereference dbConnectBase directly.
            _int_本机号 = -1;
            DbConnect1 = null;
            conMsg = null;
            dbCommandBase = null;
            dbTransactionBase = null;
            sErrMsg = "";
            isModiZero = false;
        }




        //===========================================
        // 打开和关闭连接
        //===========================================
        /// <summary>
        /// 作用：根据参数里的登录信息打开一个数据库连接对象
        /// </summary>
        public bool IniConnect(ConnectMsg conMsg1)
        {
            // Null login data, or an empty login name, fails at once and leaves the current
            // connection, command and conMsg untouched.
            if (null == conMsg1)
                return false;

            if (conMsg1.sLoginName == "")
                return false;

            // Inside a transaction with an open connection, the existing connection and command
            // are kept and conMsg1 is ignored. This is how statements issued between
            // BeginTransaction and Commit all share the transaction attached to dbCommandBase.
            if (_isDoing_事务 && dbConnectBase.State == ConnectionState.Open)
            {
                return true;
            }

            // Later calls read only this stored copy, so this is the login data every execute
            // method reconnects with.
            conMsg = (ConnectMsg)conMsg1.Copy(conMsg1);

            dbConnectBase = iMakeConnect();     //要初始化新的connect object，否则会和以前的共用

            // The connection string comes from the stored copy, not from conMsg1.
            dbConnectBase.ConnectionString = conMsg.getConnectString();
            DbConnect1 = dbConnectBase;

            try
            {
                dbConnectBase.Open();		//试验连接是否正常

                // A new command is made only after the open succeeds and is bound to the new
                // connection. Any earlier CommandText or Transaction on the old command is not
                // carried over.
                dbCommandBase = iMakeCommand();
                dbCommandBase.Connection = dbConnectBase;

                sErrMsg = "";
                return true;
            }
            catch (Exception e)
            {
                // On a failed open, dbConnectBase and DbConnect1 still point to the unopened
                // connection, and dbCommandBase keeps the previous command.
                sErrMsg = e.Message;
                return false;
            }
        }


        /// <summary>
        /// 作用：关闭数据库连接对象
        /// 这个函数只关闭类成员函数里面所打开的连接，不会去关闭外部创建
        /// 的如g_Connect这样的连接变量。
        /// </summary>
        public void CloseConnect()
        {
            // Closes only when this instance's transaction flag is false and
            // global_Set.isAccessDatabase is true. Any exception, including one from a null
            // dbConnectBase, is swallowed, so closing is best-effort.
            if (!_isDoing_事务 && global_Set.isAccessDatabase)
            {
                try
                {
                    if (dbConnectBase.State == ConnectionState.Open)
                        dbConnectBase.Close();
                }
                catch
                {
                }
            }
        }
        /// <summary>
        /// 根据打开的数据库实际类型，取得一个对应的connect对象
        /// </summary>
        IDbConnection iMakeConnect()
        {
            // Access mode gives an OleDb connection only when str_单机数据库类型 equals "APACHE"; any
            // other type there falls through to null. Non-Access mode always gives SqlClient.
            // iMakeCommand and iMakeAdapter follow the same rule, so all three objects agree in
            // type.
            if (global_Set.isAccessDatabase)
            {
                if (global_Set.str_单机数据库类型 == "APACHE")
                    return new OleDbConnection();
            }
            else
            {
                return new SqlConnection();
            }
            return null;
        }

        /// <summary>
        /// 根据打开的数据库实际类型，取得一个对应的Command对象
        /// </summary>
        public IDbCommand iMakeCommand()
        {
            // Same selection as iMakeConnect, so the command matches the connection it is bound
            // to.
            if (global_Set.isAccessDatabase)
            {
                if (global_Set.str_单机数据库类型 == "APACHE")
                    return new OleDbCommand();
            }
            else
            {
                return new SqlCommand();
            }
            return null;
        }

        /// <summary>
        /// 根据打开的数据库实际类型，取得一个对应的DataAdapter对象
        /// </summary>
        public IDbDataAdapter iMakeAdapter()
        {
            // Same selection again. UpdateDataTable relies on this when it casts the adapter to
            // OleDbDataAdapter or SqlDataAdapter.
            if (global_Set.isAccessDatabase)
            {
                if (global_Set.str_单机数据库类型 == "APACHE")
                    return new OleDbDataAdapter();
            }
            else
            {
                return new SqlDataAdapter();
            }

            return null;
        }



        //===========================================
        // 事务操作
        //===========================================
        /// <summary>
        /// 作用：开始一个事务，本实现类型中的数据规定只能有一个打开事务。
        /// 注意事项：开始该事务(BeginTransaction)和关闭该事务(Commit或RollBack)
        /// 之间一切通过本接口对象执行的的SQL语句，都是和本事务相关的
        /// </summary>
        public void BeginTransaction()
        {
            // The flag is set before the open so that calls made afterward keep this connection
            // instead of building a new one.
            base_db.dbFunction._isDoing_事务 = true;
            if (dbConnectBase.State != ConnectionState.Open) //说明上次拼了就没有关，所以要重连
            {
                dbConnectBase.Open();
            }
            // The transaction is attached to the shared command. Every later ExecuteSQL or Get
            // call runs inside it because IniConnect keeps that command while the flag is set.
            dbTransactionBase = dbConnectBase.BeginTransaction();
            dbCommandBase.Transaction = dbTransactionBase;
        }

        /// <summary>
        /// 作用：提交事务，只有在提交之后，对数据库的更改才真正生效；
        /// 在提交之前所作的任何更改，可以通过RollBack取消
        /// </summary>
        public void Commit()
        {
            // Commit first, then clear the flag. Only after that can CloseConnect see the flag as
            // false and close the Access connection.
            dbTransactionBase.Commit();
            base_db.dbFunction._isDoing_事务 = false;
            CloseConnect();
        }

        /// <summary>
        /// 作用：回滚事务，本质上放弃没有提交的语句所进行的操作，同时放弃这些语句的执行结果
        /// </summary>
        public void RollBack(Exception ex)
        {
            // Reopens first because Rollback needs the connection the transaction was started on.
            // The exception's message and stack trace are then written to the SQL log as an Error
            // entry.
            if (dbConnectBase.State != ConnectionState.Open)
                dbConnectBase.Open();
            dbTransactionBase.Rollback();
            SaveLog.Write_Sql(ex.Message + " ・・・Trace: " + ex.StackTrace, SqlLogType.Error);
            base_db.dbFunction._isDoing_事务 = false;
            CloseConnect();
        }




        //===========================================
        // 执行SQL语句连接器，用于增删改
        //===========================================
        /// <summary>
        /// 执行一段SQL语句，可直接执行SELECT
        /// </summary>
        public bool ExecuteSQL(string strSql)
        {
            // Returns false on failure and throws only when global_Set.willThrowSqlError is set.
            // The row count is discarded, but isModiZero still reports a zero-row result.
            int iTmp = 0;
            return _ExecuteSQL(strSql, false, false, ref iTmp);
        }

        /// <summary>
        /// 执行一段SQL语句，可直接执行SELECT，出错时会抛出异常。
        /// 给一些调用了事务的地方使用
        /// </summary>
        public void ExecuteSQL_throw(string strSql)
        {
            // mustThrow makes any execution error rethrow whatever global_Set says, so a caller's
            // catch can roll back. A failed IniConnect still just returns false, and that result
            // is dropped here.
            int iTmp = 0;
            _ExecuteSQL(strSql, true, false, ref iTmp);
        }

        /// <summary>
        /// 执行一段SQL语句，可直接执行SELECT
        /// 可以返回这次插入的自动编号
        /// </summary>
        public bool ExecuteSQL(string strSql, ref int AutoID)
        {
            // AutoID is written only when the statement succeeds; on failure it keeps the caller's
            // value.
            return _ExecuteSQL(strSql, false, true, ref AutoID);
        }


        /// <summary>
        /// Shared body of the three ExecuteSQL entry points. mustThrow forces a rethrow on error.
        /// getAutoID switches from ExecuteNonQuery to ExecuteScalar with an identity query
        /// appended.
        /// </summary>
        private bool _ExecuteSQL(string strSql, bool mustThrow, bool getAutoID, ref int AutoID)
        {
            bool isSuccess = false;

            if (!IniConnect(conMsg))
            {
                return false;
            }

            isSuccess = true;
            // Reset each call so the flag describes only this statement.
            isModiZero = false;

            // The command runs CommFun.AutoConvertSql's output, while the success logs below
            // record the caller's original strSql.
            dbCommandBase.CommandText = CommFun.AutoConvertSql(strSql);
            dbCommandBase.CommandType = CommandType.Text;
            dbCommandBase.Connection = dbConnectBase;

            int iRowModified = 0;
            try
            {
                if (dbCommandBase.Connection.State != ConnectionState.Open)
                {
                    dbCommandBase.Connection.Open();
                }

                if (!getAutoID)
                {
                    iRowModified = dbCommandBase.ExecuteNonQuery();
                }
                else     //拼“SELECT @@IDENTITY as AutoID”到后面，用以获取增加的自动编号
                {
                    // For example, "INSERT INTO t(a) VALUES(1)" becomes "INSERT INTO t(a)
                    // VALUES(1) SELECT @@IDENTITY as AutoID". ExecuteScalar returns that value,
                    // and a DBNull identity makes Convert.ToInt32 throw into the catch.
                    dbCommandBase.CommandText = dbCommandBase.CommandText + " SELECT @@IDENTITY as AutoID";
                    AutoID = Convert.ToInt32(dbCommandBase.ExecuteScalar());
                }
            }
            catch (Exception ex1)
            {
                isSuccess = false;
                try
                {
                    // A failure while logging is swallowed, so the original SQL exception still
                    // decides the outcome.
                    SaveSqlThrow(dbCommandBase.CommandText, ex1.Message);
                }
                catch
                {
                }

                if (mustThrow)
                {
                    throw ex1;
                }
                if (global_Set.willThrowSqlError)
                {
                    throw ex1;
                }
                return false;
            }

            // Example: an UPDATE matching 3 rows logs OK_Edit. One matching no rows returns 0,
            // logs OK_Edit_0_Line, sets isModiZero and still returns true. The AutoID path leaves
            // iRowModified at 0, so getAutoID is checked separately.
            if (iRowModified >= 1 || getAutoID)
            {
                SaveLog.Write_Sql(strSql, SqlLogType.OK_Edit);
            }
            else
            {
                SaveLog.Write_Sql(strSql, SqlLogType.OK_Edit_0_Line);
                isModiZero = true;
            }

            if (!_isDoing_事务)
            {
                CloseConnect();
            }

            return isSuccess;
        }

        /// <summary>
        /// 功能描述：校验数据库版本后，在一个事务中执行以分号分隔的一组SQL语句，并更新版本号
        /// 说明：返回false表示版本不符或执行出错
        /// </summary>
        public bool ExecuteUpdateSQL(string strSql, string old_ver, string new_ver)
        {
            bool isSuccess = false;
            if (!IniConnect(conMsg))
            {
                return false;
            }

            try
            {
                // Both checks run before BeginTransaction, so a false return from either means
                // nothing was changed. The server's version text must equal this fixed string
                // exactly.
                if (GetStringValue("select @@version") != "Microsoft SQL Server  2000 - 8.00.760 (Intel X86) Dec 17 2002 14:22:05 Copyright (c) 1988-2003 Microsoft Corporation Enterprise Edition on Windows NT 5.0 (Build 2195: Service Pack 3)")
                {
                    return false;
                }

                // The single value this query returns must equal old_ver exactly. An empty result
                // becomes "" through GetStringValue.
                if (GetStringValue("select column_name from  information_schema.columns where table_name = 'sys_globalset' and column_name='version_编码'") != old_ver)
                {
                    return false;
                }

                BeginTransaction();
                // Marks that a transaction now exists, so the catch rolls back only failures that
                // happen after BeginTransaction.
                isSuccess = true;

                // Splitting is plain text on ';'. Example: "a; ;b;" gives "a", " ", "b", "". Only
                // "a" and "b" run, trimmed. A semicolon inside a quoted literal would also split
                // the statement.
                string[] tmpSqlArray = strSql.Split(';');

                for (int i = 0; i < tmpSqlArray.Length; i++)
                {
                    if (tmpSqlArray[i].Trim() != "")
                    {
                        // Any failing statement throws straight to the catch, which rolls back
                        // everything run so far, including earlier statements in the batch.
                        ExecuteSQL_throw(tmpSqlArray[i].Trim());
                    }
                }

                // Single quotes in new_ver are doubled, and null becomes "", before it is put into
                // the literal.
                ExecuteSQL_throw("update dbo.系统全局参数 set 版本号='" + (new_ver ?? "").Replace("'", "''") + "'");
                Commit();
                return true;
            }
            catch (Exception ex3)
            {
                if (isSuccess)
                    RollBack(ex3);
                return false;
            }
            finally
            {
                if (!_isDoing_事务)
                {
                    CloseConnect();
                }
            }
        }




        //===========================================
        // 执行SQL语句连接器，用于查询
        //===========================================
        /// <summary>
        /// 功能描述：执行SELECT语句，返回一个DataSet对像，没有记录时返回空对象
        /// </summary>
        public DataSet GetDataSet(string strSql)
        {
            // SpaceIsNull is true, so a result with no rows returns null rather than an empty
            // DataSet.
            return GetDataSet(strSql, "", true);
        }

        /// <summary>
        /// 功能描述：执行SELECT语句，返回一个DataSet对像，没有记录时返回空对象
        /// </summary>
        public DataSet GetDataSet(string strSql, string strTableName)
        {
            return GetDataSet(strSql, "", true);
        }

        /// <summary>
        /// 功能描述：执行带参数SQL语句(如SELECT等)，返回一个DataSet对像
        /// 说明：当以下情况发生时，返回空对象：
        /// 1.建立连接的过程中发生错误
        /// 2.执行查询的过程中发生错误
        /// 3.SpaceIsNull为true且执行查询的结果中没有包含任何记录
        /// </summary>
        public DataSet GetDataSet(string strSql, string strTableName, bool SpaceIsNull)
        {
            IDbDataAdapter dbDataAdapter;
            DataSet tmpDataSet;

            // Returns null when connecting fails.
            if (!IniConnect(conMsg))
            {
                return null;
            }

            strSql = CommFun.AutoConvertSql(strSql);
            dbCommandBase.CommandText = strSql;
            dbCommandBase.CommandType = CommandType.Text;
            dbCommandBase.Connection = dbConnectBase;
            dbDataAdapter = iMakeAdapter();

            dbDataAdapter.SelectCommand = dbCommandBase;
            tmpDataSet = new DataSet();

            try
            {
                if (dbCommandBase.Connection.State != ConnectionState.Open)
                {
                    dbCommandBase.Connection.Open();
                }

                if (strTableName.Trim() == "")
                {
                    dbDataAdapter.Fill(tmpDataSet);
                }
                else
                {
                    dbDataAdapter.Fill(tmpDataSet);
                }

                // With SpaceIsNull false, a zero-row result comes back as a DataSet holding one
                // empty table. A statement that yields no result set leaves Tables empty, so
                // Tables[0] throws into the catch and the result is null.
                if (SpaceIsNull && tmpDataSet.Tables[0].Rows.Count < 1)
                {
                    tmpDataSet = null;
                }
            }
            catch (Exception ex2)
            {
                // Errors give null. They are rethrown only when global_Set.willThrowSqlError is
                // set.
                tmpDataSet = null;

                try
                {
                    SaveSqlThrow(dbCommandBase.CommandText, ex2.Message);
                }
                catch
                {
                }

                if (global_Set.willThrowSqlError)
                {
                    throw ex2;
                }
            }
            finally
            {
                if (!_isDoing_事务)
                {
                    CloseConnect();
                }
            }

            SaveLog.Write_Sql(strSql, SqlLogType.OK_Query);
            return tmpDataSet;
        }

        /// <summary>
        /// 功能描述：执行SELECT语句，返回结果的第0行0列的整数值
        /// </summary>
        public int GetIntValue(string strSql)
        {
            // 0 is returned for a failed connection, an empty result, a DBNull value or any error,
            // so callers cannot tell these apart from a real 0.
            int v1 = 0;

            if (!IniConnect(conMsg))
            {
                return v1;
            }

            strSql = CommFun.AutoConvertSql(strSql);
            dbCommandBase.CommandText = strSql;
            dbCommandBase.CommandType = CommandType.Text;
            dbCommandBase.Connection = dbConnectBase;

            try
            {
                if (dbCommandBase.Connection.State != ConnectionState.Open)
                {
                    dbCommandBase.Connection.Open();
                }

                // ExecuteScalar gives the first column of the first row, or null when there are no
                // rows. The value goes through its string form. For example, a count of 7 gives
                // "7" and then 7, while "12.5" or an out-of-range number fails int.Parse and lands
                // in the catch with 0.
                object o1 = dbCommandBase.ExecuteScalar();
                if (o1 != null && o1.GetType() != System.Type.GetType("System.DBNull"))
                {
                    v1 = int.Parse(o1.ToString());
                }
            }
            catch (Exception ex3)
            {
                v1 = 0;
                try
                {
                    SaveSqlThrow(dbCommandBase.CommandText, ex3.Message);
                }
                catch
                {
                }

                if (global_Set.willThrowSqlError)
                {
                    throw ex3;
                }
            }
            finally
            {
                if (!_isDoing_事务)
                {
                    CloseConnect();
                }
            }

            SaveLog.Write_Sql(strSql, SqlLogType.OK_Query);
            return v1;
        }

        /// <summary>
        /// 功能描述：执行SELECT语句，返回结果的第0行0列的长整数值
        /// </summary>
        public long GetLongValue(string strSql)
        {
            // Same flow as GetIntValue, parsed with long.Parse, so counts beyond the int range
            // survive.
            long v1 = 0;

            if (!IniConnect(conMsg))
            {
                return v1;
            }

            strSql = CommFun.AutoConvertSql(strSql);
            dbCommandBase.CommandText = strSql;
            dbCommandBase.CommandType = CommandType.Text;
            dbCommandBase.Connection = dbConnectBase;

            try
            {
                if (dbCommandBase.Connection.State != ConnectionState.Open)
                {
                    dbCommandBase.Connection.Open();
                }

                // Null or DBNull leaves 0. Text that long.Parse rejects ends in the catch with 0.
                object o1 = dbCommandBase.ExecuteScalar();
                if (o1 != null && o1.GetType() != System.Type.GetType("System.DBNull"))
                {
                    v1 = long.Parse(o1.ToString());
                }
            }
            catch (System.Exception ex)
            {
                v1 = 0;
                try
                {
                    SaveSqlThrow(dbCommandBase.CommandText, ex.Message);
                }
                catch
                {
                }

                if (global_Set.willThrowSqlError)
                {
                    throw ex;
                }
            }
            finally
            {
                if (!_isDoing_事务)
                {
                    CloseConnect();
                }
            }

            SaveLog.Write_Sql(strSql, SqlLogType.OK_Query);
            return v1;
        }

        /// <summary>
        /// 功能描述：执行SELECT语句，返回结果的第0行0列的值（转成字符串）
        /// </summary>
        public string GetStringValue(string strSql)
        {
            // An empty result, DBNull, a failed connection and an error all return "".
            // ExecuteUpdateSQL depends on this when it compares the result with its expected
            // strings.
            string v1 = "";

            if (!IniConnect(conMsg))
            {
                return v1;
            }

            strSql = CommFun.AutoConvertSql(strSql);
            dbCommandBase.CommandText = strSql;
            dbCommandBase.CommandType = CommandType.Text;
            dbCommandBase.Connection = dbConnectBase;

            try
            {
                if (dbCommandBase.Connection.State != ConnectionState.Open)
                {
                    dbCommandBase.Connection.Open();
                }

                object o1 = dbCommandBase.ExecuteScalar();
                if (o1 != null && o1.GetType() != System.Type.GetType("System.DBNull"))
                {
                    v1 = o1.ToString();
                }
            }
            catch (Exception ex)
            {
                v1 = "";
                try
                {
                    SaveSqlThrow(dbCommandBase.CommandText, ex.Message);
                }
                catch
                {
                }

                if (global_Set.willThrowSqlError)
                {
                    throw ex;
                }
            }
            finally
            {
                if (!_isDoing_事务)
                {
                    CloseConnect();
                }
            }

            SaveLog.Write_Sql(strSql, SqlLogType.OK_Query);
            return v1;
        }

        /// <summary>
        /// 功能描述：执行SELECT语句，返回结果的第0行0列的浮点值
        /// </summary>
        public Decimal GetDecimalValue(string strSql)
        {
            // Same flow, with the value's string form read by Decimal.Parse. The default is 0.
            Decimal v1 = 0;

            if (!IniConnect(conMsg))
            {
                return v1;
            }

            strSql = CommFun.AutoConvertSql(strSql);
            dbCommandBase.CommandText = strSql;
            dbCommandBase.CommandType = CommandType.Text;
            dbCommandBase.Connection = dbConnectBase;

            try
            {
                if (dbCommandBase.Connection.State != ConnectionState.Open)
                {
                    dbCommandBase.Connection.Open();
                }

                // A non-numeric first value makes Decimal.Parse throw, which yields 0 through the
                // catch.
                object o1 = dbCommandBase.ExecuteScalar();
                if (o1 != null && o1.GetType() != System.Type.GetType("System.DBNull"))
                {
                    v1 = Decimal.Parse(o1.ToString());
                }
            }
            catch (Exception ex)
            {
                v1 = 0;
                try
                {
                    SaveSqlThrow(dbCommandBase.CommandText, ex.Message);
                }
                catch
                {
                }

                if (global_Set.willThrowSqlError)
                {
                    throw ex;
                }
            }
            finally
            {
                if (!_isDoing_事务)
                {
                    CloseConnect();
                }
            }

            SaveLog.Write_Sql(strSql, SqlLogType.OK_Query);
            return v1;
        }

        /// <summary>
        /// 功能描述：执行SELECT语句，返回结果的第0行0列的日期型
        /// </summary>
        public DateTime GetDateTimeValue(string strSql)
        {
            // DateTime.MinValue stands for no value, failed connection or error.
            DateTime v1 = DateTime.MinValue;

            if (!IniConnect(conMsg))
            {
                return v1;
            }

            strSql = CommFun.AutoConvertSql(strSql);
            dbCommandBase.CommandText = strSql;
            dbCommandBase.CommandType = CommandType.Text;
            dbCommandBase.Connection = dbConnectBase;

            try
            {
                if (dbCommandBase.Connection.State != ConnectionState.Open)
                {
                    dbCommandBase.Connection.Open();
                }

                // The value is turned to text and read back by DateTime.Parse, so the text written
                // by ToString must parse under the current culture.
                object o1 = dbCommandBase.ExecuteScalar();
                if (o1 != null && o1.GetType() != System.Type.GetType("System.DBNull"))
                {
                    v1 = DateTime.Parse(o1.ToString());
                }
            }
            catch (Exception ex)
            {
                v1 = DateTime.MinValue;
                try
                {
                    SaveSqlThrow(dbCommandBase.CommandText, ex.Message);
                }
                catch
                {
                }

                if (global_Set.willThrowSqlError)
                {
                    throw ex;
                }
            }
            finally
            {
                if (!_isDoing_事务)
                {
                    CloseConnect();
                }
            }

            SaveLog.Write_Sql(strSql, SqlLogType.OK_Query);
            return v1;
        }

        /// <summary>
        /// 功能描述：执行SELECT语句，返回结果的行数
        /// </summary>
        public int GetRecordCount(string strSql)
        {
            // Loads the whole result into a DataSet just to count its rows. An error or an empty
            // result makes GetDataSet return null, which counts as 0.
            int iTmp = 0;
            DataSet DS1 = GetDataSet(strSql);

            if (null != DS1 && DS1.Tables.Count > 0)
                iTmp = DS1.Tables[0].Rows.Count;

            return iTmp;
        }


        /// <summary>
        /// 获取刚插入数据库的记录的自动编号
        /// </summary>
        public int GetLastID()
        {
            // -1 is returned when the connection fails or the scalar cannot be parsed.
            int v1 = -1;

            if (!IniConnect(conMsg))
            {
                return v1;
            }

            dbCommandBase.CommandType = CommandType.Text;
            dbCommandBase.Connection = dbConnectBase;
            dbCommandBase.CommandText = "SELECT @@IDENTITY ";

            // For the "ORACLE" type, the query is swapped for one returning text. int.Parse then
            // fails, and the result is -1 unless the error is rethrown.
            if (global_Set.str_单机数据库类型 == "ORACLE")
            {
                dbCommandBase.CommandText = "SELECT 'oracle太麻烦 请用Sql_Maker语句获得本表下一自增ID'";
            }

            try
            {
                if (dbCommandBase.Connection.State != ConnectionState.Open)
                {
                    dbCommandBase.Connection.Open();
                }

                // A null scalar throws on ToString and is handled like any other error, giving -1.
                v1 = int.Parse(dbCommandBase.ExecuteScalar().ToString());
            }
            catch (Exception ex3)
            {
                v1 = -1;
                try
                {
                    SaveSqlThrow(dbCommandBase.CommandText, ex3.Message);
                }
                catch
                {
                }

                if (global_Set.willThrowSqlError)
                {
                    throw ex3;
                }
            }
            finally
            {
                if (!_isDoing_事务)
                {
                    CloseConnect();
                }
            }

            SaveLog.Write_Sql(dbCommandBase.CommandText, SqlLogType.OK_Query);

            return v1;
        }



        //========================== 写数据日志 ==============================
        /// <summary>
        /// 作用：把在SQL执行过程中发生的错误记录到错误信息中，并写到数据库日志去。
        /// </summary>	
        private void SaveSqlThrow(string SqlText, string Message)
        {
            // Keeps the message and SQL text in sErrMsg for the caller and also writes them to the
            // SQL log as an Error entry.
            sErrMsg = Message + "  " + "执行的SQL语句为：" + SqlText;

            SaveLog.Write_Sql(Message + " ...Statement: " + SqlText, SqlLogType.Error);
        }




        /// <summary>
        /// 交叉表查询
        /// </summary>
        public DataSet CrossQuery(string str_Query, string Vname, string Hname, string Value, int Hsum, int Vsum)
        {
            // Builds one query string from twelve pieces joined in array order with no extra
            // separators, then runs it through GetDataSet. A result with no rows therefore gives
            // null.
            string str_Select;
            string[] get_SumStr;

            // Single quotes in str_Query are doubled before it is placed in the text.
            str_Query = str_Query.Replace("'", "''");
            get_SumStr = new string[12];

            get_SumStr[0] = " Select (";  //定义交叉表返回统计总数查询语句
            get_SumStr[1] = str_Query;
            get_SumStr[2] = ") as AAA ";
            get_SumStr[3] = Vname;
            get_SumStr[4] = " As BBB ";
            get_SumStr[5] = Hname;
            get_SumStr[6] = " As CCC ";
            get_SumStr[7] = Value;
            get_SumStr[8] = " AS DDD";
            get_SumStr[9] = Hsum.ToString();
            get_SumStr[10] = " WHERE 1=1 ";
            get_SumStr[11] = Vsum.ToString();
            // Example: str_Query "q", Vname "v", Hname "h", Value "x", Hsum 1, Vsum 0 gives "
            // Select (q) as AAA v As BBB h As CCC x AS DDD1 WHERE 1=1 0".
            str_Select = string.Concat(get_SumStr);
            return GetDataSet(str_Select);
        }

        /// <summary>
        /// Writes the inserts, updates and deletes recorded in dtNewData back to the database. The
        /// adapter's select command is strSql, and a command builder derives the change statements
        /// from it, which needs a key column in the selected table. Returns the number of rows the
        /// adapter changed, or -1 after a failed connection or a caught error.
        /// </summary>
        public int UpdateDataTable(string strSql, DataTable dtNewData)
        {
            if (!IniConnect(conMsg))
            {
                return -1;
            }

            int curRows = 0;

            try
            {
                //这里并不真的执行strSql，只是获得DataAdapter而已
                dbCommandBase.CommandText = strSql;
                // strSql is used here as it is, without CommFun.AutoConvertSql.
                IDbDataAdapter da = iMakeAdapter();
                da.SelectCommand = dbCommandBase;

                //打开数据库
                if (dbCommandBase.Connection.State != ConnectionState.Open)
                {
                    dbCommandBase.Connection.Open();
                }

                // The cast follows isAccessDatabase, so it relies on iMakeAdapter having returned
                // the matching adapter type.
                if (global_Set.isAccessDatabase)
                {
                    OleDbDataAdapter Mda = (OleDbDataAdapter)da;
                    OleDbCommandBuilder Mcb = new OleDbCommandBuilder(Mda);

                    // Update sends only rows whose RowState shows a change. Rows left unchanged
                    // add nothing to curRows.
                    curRows = Mda.Update(dtNewData);

                    Mda.Dispose();
                }
                else
                {
                    SqlDataAdapter Mda = (SqlDataAdapter)da;
                    SqlCommandBuilder Mcb = new SqlCommandBuilder(Mda);

                    curRows = Mda.Update(dtNewData);

                    Mda.Dispose();
                }

                SaveLog.Write_Sql(strSql, SqlLogType.OK_Edit);

                return curRows;
            }
            catch (Exception ex4)
            {
                try
                {
                    SaveSqlThrow(strSql, ex4.Message);
                }
                catch
                {
                }

                if (global_Set.willThrowSqlError)
                {
                    throw ex4;
                }
            }
            finally
            {
                if (!_isDoing_事务)
                {
                    CloseConnect();
                }
            }

            return -1;
        }



        /// <summary>
        ///  把二进制数据（图片）写入数据库记录
        /// </summary>
        /// <param name="tableName">表名称</param>
        /// <param name="columnName">列名称（只接受一个列名称）</param>
        /// <param name="content">要写入到数据库的二进制数据</param>
        /// <param name="whereSQL">条件语句（不包含"where"），如："drt_id=12"</param>
        /// <returns>是否写入成功</returns>
        public bool Save_图片(string tableName, string columnName, byte[] content, string whereSQL)
        {
            //返回语句
            string sqlText = "";
            // Example: tableName "photo", columnName "img", whereSQL "id=12" gives "UPDATE photo
            // SET img=@img WHERE id=12". Only the bytes are passed as a parameter; the names and
            // condition are pasted into the text.
            sqlText = "UPDATE " + tableName + " SET " + columnName + "=@" + columnName + " WHERE " + whereSQL;
            // Null content returns false before any connection work.
            if (content == null)
            {
                return false;
            }

            if (!IniConnect(conMsg))
            {
                return false;
            }

            //创建一个SqlCommand对象
            SqlCommand sqlCommand = new SqlCommand(sqlText, (SqlConnection)DbConnect1);

            // This constructor overload first sets the value to columnName. The next line replaces
            // it with the bytes, and the parameter type is inferred from the byte array.
            SqlParameter param = new SqlParameter("@" + columnName, (object)columnName);
            param.Value = content;
            sqlCommand.Parameters.Add(param);


            //创建一个SqlDataAdapter对象
            SqlDataAdapter dataAdapter = new SqlDataAdapter();
            // Returns true only when exactly one row changed. For example, a condition matching
            // two rows updates both but returns false, and one matching none returns false.
            try
            {
                //将该对象的UpdateCommand属性设为我们创建的SqlCommand对象
                dataAdapter.UpdateCommand = sqlCommand;
                //通过ExecuteNonquery方法来对数据库进行执行并返回一个结果，在这里返回的应该是1，成功，如果为0，则不成功
                return (dataAdapter.UpdateCommand.ExecuteNonQuery() == 1);
            }
            catch (System.Exception)
            {
                // Errors here are not logged and leave sErrMsg unchanged. They are never rethrown,
                // whatever global_Set.willThrowSqlError says.
                return false;
            }
            finally
            {
                // Like the other methods, the connection is closed only outside a transaction, and
                // CloseConnect then closes only in Access mode.
                if (!_isDoing_事务)
                {
                    CloseConnect();
                }
            }
        }
    }
}
