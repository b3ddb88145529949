 /*
  * Wraps one ADO.NET connection and one reused command and runs text SQL through them, using
  * SqlClient for a server or OleDb in local mode, as global_Set chooses. Each query or execute
  * method first calls IniConnect, which copies the connection info into conMsg, may look up the
  * server address through a web service, and opens a fresh connection. The method then rewrites
  * the SQL through SqlConvert, runs it, logs it through SaveLog and calls CloseConnect. The
  * _isDoing_事务 flag ties these steps to BeginTransaction, Commit and RollBack: while it is set,
  * IniConnect keeps the open connection and its transaction, CloseConnect does nothing, and SQL
  * errors are rethrown so the caller can roll back. Outside a transaction, errors are stored in
  * sErrMsg and become a null, zero, empty or false result.
  */
 using System;
using System.Data;
using System.Data.SqlClient;  
using System.Data.OleDb;  
using System.Windows.Forms;
using System.Management;
using System.Web;

namespace Frame.Database
{
    public class DBConnect
    {
        /// <summary>
        /// Points at the same object as dbConnectBase after each IniConnect, so outside code sees
        /// whichever connection was built last; it stays null until the first connect gets past the
        /// checks.
        /// </summary>
        public System.Data.IDbConnection DbConnect1;
        /// <summary>
        /// Copy of the info passed to the last IniConnect that got past the transaction check. The
        /// overloads without a ConnectMsg reconnect with it, so after GetStringValue(conMsg1, sql)
        /// they use conMsg1's database as well.
        /// </summary>
        public ConnectMsg conMsg;
        /// <summary>
        /// Last error text, set by lookup failures, connection failures and SaveSqlThrow, and
        /// cleared only by a successful IniConnect.
        /// </summary>
        public string sErrMsg;
        /// <summary>
        /// Set by _ExecuteSQL when a plain execute affected no rows, and reset to false by each
        /// _ExecuteSQL call that connected.
        /// </summary>
        public bool isModiZero;
        private System.Data.IDbConnection dbConnectBase;
        private System.Data.IDbCommand dbCommandBase;
        private IDbTransaction dbTransactionBase;
        /// <summary>
        /// Set by BeginTransaction and cleared by Commit and RollBack. While it is true, IniConnect
        /// returns early on an open connection, CloseConnect and the finally blocks leave the
        /// connection open, and SQL errors are rethrown.
        /// </summary>
        public bool _isDoing_事务;//有事务则不断开数据库连接，否则启动连接时会自动断开，影响事务。
        /// <summary>
        /// Server address cached across calls. It is fetched again only when forced or when the
        /// cached text is not an IP, and both lookup modes share it.
        /// </summary>
        private string str_数据库服务器IP;
        #region 构造函数
        public DBConnect()
        {
            dbCommandBase = null;
            dbTransactionBase = null;
            sErrMsg = "";
            str_数据库服务器IP = "";
            isModiZero = false;
            conMsg = null;
            DbConnect1 = null;
        }
        #endregion
        #region 连接、关闭数据库服务器
        /// <summary>
        /// Connects without forcing a new address lookup, so a cached IP is reused.
        /// </summary>
        public bool IniConnect(ConnectMsg conMsg1)
        {
            return IniConnect(conMsg1, false);
        }
        /// <summary>
        /// 连接服务器
        /// </summary>
        /// <param name="conMsg1">连接信息</param>
        /// <param name="is_强制获取IP">强制获取连接的IP</param>
        /// <returns></returns>
        public bool IniConnect(ConnectMsg conMsg1, bool is_强制获取IP)
        {
            String sErrMsg1;
            sErrMsg1 = "";
            // A null info object or an empty login name fails without touching the current
            // connection or sErrMsg.
            if ((conMsg1 == null))
            {
                return false;
            }
            if ((MyString.Equals(conMsg1.sLoginName, "")))
            {
                return false;
            }
            // Inside a transaction an open connection is kept as it is, so the command keeps its
            // Transaction. conMsg is not replaced in this case.
            if ((_isDoing_事务))
            {
                if ((dbConnectBase.State == System.Data.ConnectionState.Open))
                {
                    return true;
                }
            }
            // The copy is stored before any lookup, so conMsg is replaced even when the lookup or
            // the connection attempt below fails.
            conMsg = (ConnectMsg)conMsg1.Copy(conMsg1);
            // In this lookup mode the server name is replaced by an address from a web service
            // call that uses the account and password in conMsg. A non-empty error text from the
            // call fails the connect and is kept in sErrMsg.
            if ((conMsg.type_IP获取方式 == Type_IP获取方式.通过新海账号))
            {
                if ((is_强制获取IP || !MyString.IsIP(str_数据库服务器IP)))
                {
                    str_数据库服务器IP = WebService_API.MibeRix_GetIP(conMsg.str_新海账号, conMsg.str_新海密码, ref sErrMsg1);
                    if ((!MyString.Equals(sErrMsg1, "")))
                    {
                        sErrMsg = sErrMsg1;
                        return false;
                    }
                }
                conMsg.sServerName = str_数据库服务器IP;
            }
            // Works like the previous lookup with a different service call. Both store into
            // str_数据库服务器IP, so an address cached by one mode is reused by the other unless
            // is_强制获取IP is set.
            if ((conMsg.type_IP获取方式 == Type_IP获取方式.租用服务器))
            {
                if ((is_强制获取IP || !MyString.IsIP(str_数据库服务器IP)))
                {
                    str_数据库服务器IP = WebService_API.ServerRent_GetIP(conMsg.str_新海账号, conMsg.str_新海密码, ref sErrMsg1);
                    if ((!MyString.Equals(sErrMsg1, "")))
                    {
                        sErrMsg = sErrMsg1;
                        return false;
                    }
                }
                conMsg.sServerName = str_数据库服务器IP;
            }
            // A new connection and command are built on every call, except in the transaction case
            // above. Any command settings from an earlier call are therefore lost.
            // The connection of the previous call is closed before it is replaced, so it goes back
            // to the pool instead of waiting for the garbage collector.
            if ((dbConnectBase != null))
            {
                try { dbConnectBase.Close(); } catch { }
            }
            // A fresh provider-specific connection is created and published through DbConnect1
            // before Open, so DbConnect1 points at it even when Open fails.
            dbConnectBase = iMakeConnect();
            dbConnectBase.ConnectionString = conMsg.getConnectString();
            DbConnect1 = dbConnectBase;
            try
            {
                dbConnectBase.Open();
                // The command is created only after Open succeeds. If Open throws, dbCommandBase
                // still holds the previous call's command.
                dbCommandBase = iMakeCommand();
                dbCommandBase.Connection = dbConnectBase;
                sErrMsg = "";
                // Shared global state: the last successful connection string is published to
                // global_Set.
                global_Set.ConnectString = conMsg.getConnectString();
                // The timeout is in seconds, so a statement may run for up to five minutes.
                dbCommandBase.CommandTimeout = 300;//命令发出后，返回等待时间。
                return true;
            }
            catch (Exception e)
            {
                sErrMsg = e.Message;
                return false;
            }
        }
        /// <summary>
        /// Nothing is closed inside a transaction. Outside one, only OleDb mode closes here; with
        /// SqlClient the connection stays open after each call until the next IniConnect closes it
        /// before building a new one. Close errors are ignored.
        /// </summary>
        public void CloseConnect()
        {
            if ((_isDoing_事务))
            {
                return;
            }
            if ((!global_Set.isAccessDatabase))
            {
                return;
            }
            try
            {
                if ((dbConnectBase.State == System.Data.ConnectionState.Open))
                {
                    dbConnectBase.Close();
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Provider factory: it returns SqlConnection when global_Set is not in local mode,
        /// OleDbConnection when the local type string is "ACCESS", and null for any other local
        /// type. iMakeCommand and iMakeAdapter make the same choice, so the three objects come from
        /// one provider.
        /// </summary>
        private System.Data.IDbConnection iMakeConnect()
        {
            if ((global_Set.isAccessDatabase))
            {
                if ((MyString.Equals(global_Set.str_单机数据库类型, "ACCESS")))
                {
                    return new System.Data.OleDb.OleDbConnection();
                }
            }
            else
            {
                return new System.Data.SqlClient.SqlConnection();
            }
            return null;
        }
        public System.Data.IDbCommand iMakeCommand()
        {
            if ((global_Set.isAccessDatabase))
            {
                if ((MyString.Equals(global_Set.str_单机数据库类型, "ACCESS")))
                {
                    return new System.Data.OleDb.OleDbCommand();
                }
            }
            else
            {
                return new System.Data.SqlClient.SqlCommand();
            }
            return null;
        }
        public System.Data.IDbDataAdapter iMakeAdapter()
        {
            if ((global_Set.isAccessDatabase))
            {
                if ((MyString.Equals(global_Set.str_单机数据库类型, "ACCESS")))
                {
                    return new System.Data.OleDb.OleDbDataAdapter();
                }
            }
            else
            {
                return  new System.Data.SqlClient.SqlDataAdapter();
            }
            return null;
        }
        #endregion
        #region 事务
        /// <summary>
        /// 开始事务
        /// </summary>
        public void BeginTransaction()
        {
            // The flag is set before opening so that any IniConnect reached during the transaction
            // keeps this connection. This needs a prior successful IniConnect, because
            // dbConnectBase and dbCommandBase are used directly.
            _isDoing_事务 = true;
            if (((dbConnectBase.State != System.Data.ConnectionState.Open)))
            {
                dbConnectBase.Open();
            }
            // The transaction is attached to the shared command, so every later statement run
            // through dbCommandBase joins it until Commit or RollBack.
            dbTransactionBase = (System.Data.IDbTransaction)dbConnectBase.BeginTransaction();
            dbCommandBase.Transaction = (System.Data.IDbTransaction)dbTransactionBase;
        }
        /// <summary>
        /// 提交事务
        /// </summary>
        public void Commit()
        {
            // Commit runs first. If it throws, the flag stays set and the connection stays open.
            dbTransactionBase.Commit();

            _isDoing_事务 = false;
            CloseConnect();
        }
        /// <summary>
        /// 取消事务
        /// </summary>
        public void RollBack(Exception ex)
        {
            // The connection is reopened if needed so that Rollback has an open connection to act
            // on.
            if (((dbConnectBase.State != System.Data.ConnectionState.Open)))
            {
                dbConnectBase.Open();
            }
            // A failed rollback is swallowed. It is logged unless it is an
            // InvalidOperationException, which ADO.NET raises for a transaction that has already
            // completed.
            try
            {
                dbTransactionBase.Rollback();
            }
            catch (Exception e)
            {
                if ((e != null))
                {
                    if ((e.GetType() != typeof(System.InvalidOperationException)))
                    {
                        SaveLog.Write_Sql("事务回滚失败：" + e.Message + ";原因是：" + e.StackTrace, SqlLogType.Error);
                    }
                }
            }
            // The flag is cleared whatever the rollback outcome. The triggering exception ex is
            // then logged under the same InvalidOperationException filter before the connection is
            // closed.
            _isDoing_事务 = false;
            if ((ex != null))
            {
                if ((ex.GetType() != typeof(System.InvalidOperationException)))
                {
                    SaveLog.Write_Sql("事务回滚：" + ex.Message + ";原因是：" + ex.StackTrace, SqlLogType.Error);
                }
            }

            CloseConnect();
        }
        #endregion
        #region 执行SQL语句
        /// <summary>
        /// Plain execute; the dummy c receives the affected-row count, which is discarded.
        /// </summary>
        public bool ExecuteSQL(string strSql)
        {
            int c = 0;
            return _ExecuteSQL(strSql, false, false, ref c, ref c);

        }
        /// <summary>
        /// 执行SQL,遇到错误抛出异常
        /// </summary>
        public void ExecuteSQL_throw(string strSql)
        {
            // mustThrow lets any SQL error propagate even outside a transaction, which is how
            // ExecuteUpdateSQL reaches its rollback. A failed connect is not an exception: its
            // false result is dropped here.
            int c = 0;
            _ExecuteSQL(strSql, true, false, ref c, ref c);

        }
        public bool ExecuteSQL(string strSql, ref int AutoID)
        {
            int c = 0;
            // Returns the new identity value in AutoID; this mode does not report the affected-row
            // count.
            return _ExecuteSQL(strSql, false, true, ref AutoID, ref c);

        }
        public bool ExecuteSQL_GetRowCount(string strSql, ref int rowCount)
        {
            // The same variable fills both ref slots. Only the non-identity path writes it, so
            // rowCount ends as the ExecuteNonQuery count and is left untouched when the statement
            // fails.
            return _ExecuteSQL(strSql, false, false, ref rowCount, ref rowCount);
        }
        /// <summary>
        /// Reconnects, rewrites the SQL through SqlConvert (the language conversion runs only for
        /// SqlClient), runs it on the shared command and logs it. It returns false on a failed
        /// connect or on a swallowed error.
        /// </summary>
        private bool _ExecuteSQL(string strSql, bool mustThrow, bool getAutoID, ref int AutoID, ref int getRowCount)
        {
            bool d = true;
            int c = 0;
            if ((!IniConnect(conMsg)))
            {
                return false;
            }
            // Cleared on each call so that it reflects only this statement.
            isModiZero = false;
            strSql = SqlConvert.AutoConvertSql(strSql);
            if ((!global_Set.isAccessDatabase))
            {
                strSql = SqlConvert.AutoConvert_多国语言(strSql);
            }
            dbCommandBase.CommandText = strSql;
            dbCommandBase.CommandType = System.Data.CommandType.Text;
            dbCommandBase.Connection = dbConnectBase;
            try
            {
                if ((dbCommandBase.Connection.State != System.Data.ConnectionState.Open))
                {
                    dbCommandBase.Connection.Open();

                }
                if ((!getAutoID))
                {
                    c = dbCommandBase.ExecuteNonQuery();
                    getRowCount = c;

                }
                else
                {
                    // Identity path. In OleDb mode the statement runs first, and the ID is then
                    // read as MAX(ID) of the fixed table named below. The (int) cast needs the
                    // scalar to be a boxed int.
                    if ((global_Set.isAccessDatabase))
                    {
                        c = dbCommandBase.ExecuteNonQuery();
                        dbCommandBase.CommandText = "SELECT MAX(ID) as c FROM " + "计算菜单框菜名筛选";
                        AutoID = (int)dbCommandBase.ExecuteScalar();
                    }
                    else
                    {
                        // With SqlClient the identity query is appended to the same batch, so the
                        // insert and SELECT @@identity run in one round trip. For example, "INSERT
                        // INTO T(A) VALUES(1)" becomes "INSERT INTO T(A) VALUES(1);SELECT
                        // @@identity". Convert.ToInt32 narrows the numeric result, and c stays 0
                        // on this path.
                        dbCommandBase.CommandText = dbCommandBase.CommandText + ";SELECT @@identity";
                        AutoID = Convert.ToInt32(dbCommandBase.ExecuteScalar());

                    }
                }
            }
            catch (Exception ex)
            {
                // The error is logged and stored in sErrMsg first. A failure while logging is
                // ignored so it cannot replace the SQL error.
                d = false;
                try
                {
                    SaveSqlThrow(dbCommandBase.CommandText, ex.Message, true);
                }
                catch
                {
                }
                // Rethrow order is mustThrow, then global_Set.willThrowSqlError, then an open
                // transaction. Otherwise false is returned and sErrMsg holds the text.
                if ((mustThrow))
                {
                    throw ex;
                }
                if ((global_Set.willThrowSqlError))
                {//检查并发修改
                    throw ex;
                }
                if ((_isDoing_事务))
                {
                    throw ex;
                }
                return false;
            }
            // Zero affected rows on a plain execute is logged separately and flagged in
            // isModiZero; for example, an UPDATE whose WHERE matches nothing gives c = 0. The
            // identity path never sets the flag, even though c stays 0 there with SqlClient.
            if ((c < 1) && (!getAutoID))
            {
                SaveLog.Write_Sql(strSql, SqlLogType.OK_Edit_0_Line);
                isModiZero = true;//记录，用于检查并发修改
            }
            else
            {
                SaveLog.Write_Sql(strSql, SqlLogType.OK_Edit);
            }
            // Outside a transaction the connection is released, which takes effect only in OleDb
            // mode (see CloseConnect).
            if ((!_isDoing_事务))
            {
                CloseConnect();
            }
            return d;
        }
        #endregion
        #region 更改逻辑版本号
        /// <summary>
        /// 检查版本，并更新版本号
        /// </summary>
        /// <param name="strSql">用于更新版本的自定义SQL语句，用分号分开。</param>
        /// <param name="old_ver">原逻辑版本号</param>
        /// <param name="new_ver">新逻辑版本号</param>
        /// <returns></returns>
        public bool ExecuteUpdateSQL(string strSql, String old_ver, string new_ver)
        {
            // Records whether a transaction was started, so that a failure in the checks below
            // does not call RollBack with no transaction.
            bool isBeginTransaction = false;//是否已开始事务
            if ((!IniConnect(conMsg)))
            {
                return false;
            }
            try
            {
                // Both checks pass global_Name values to GetStringValue as SQL text. The first
                // must yield an empty string and the second must equal old_ver, or the method
                // returns false before any change. A query error that was swallowed also yields an
                // empty string.
                string appName_当前表的ID值 = GetStringValue(global_Name.appName_程序名称注册表中的字段名_当前表的ID值, false);
                if (!MyString.Equals(appName_当前表的ID值, ""))
                {
                    return false;
                }
                string appID_当前表的ID值 = GetStringValue(global_Name.appID_程序ID防止程序名被改变后数据更新无效的注册表中的字段名_当前表的ID值, false);
                if (!MyString.Equals(appID_当前表的ID值, old_ver))
                {
                    return false;
                }

                // From here on everything runs in one transaction. Any failing statement, thrown
                // by ExecuteSQL_throw, lands in the catch and rolls back the earlier statements
                // together with the version update.
                BeginTransaction();
                isBeginTransaction = true;
                // Statements are split at every semicolon and trimmed, and empty pieces are
                // skipped; "UPDATE A SET X=1; ;DELETE FROM B" runs two statements. A semicolon
                // inside a string literal splits the text as well.
                String[] sTemp = strSql.Split(';');
                for (int i = 0; i < sTemp.Length; i++)
                {
                    if (!MyString.Equals(sTemp[i].Trim(), ""))
                    {

                        ExecuteSQL_throw(sTemp[i].Trim());
                    }
                }

                // Single quotes in new_ver are doubled so that it stays one literal, so O'1 is
                // written as 'O''1'. A null new_ver concatenates as empty and gives PARENT_ID =
                // ''. The UPDATE has no WHERE, so every row of LOGIC_VER gets the value.
                ExecuteSQL_throw("UPDATE LOGIC_VER SET PARENT_ID = '" + (new_ver == null ? null : new_ver.Replace("'", "''")) + "'");
                // Commit clears the transaction flag, so the finally block then closes the
                // connection.
                Commit();
                return true;
            }
            catch (Exception ex)
            {
                // A failure in the checks or before the transaction started returns false without
                // a rollback.
                if (isBeginTransaction)
                {
                    RollBack(ex);
                }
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
        #endregion
        #region 大数据处理
        /// <summary>
        /// SqlServer专用，大数据批量创建复制。
        /// </summary>
        /// <param name="tableName_Old"></param>
        /// <param name="tableName_New"></param>
        /// <returns>错误提示，无错误时返回""</returns>
        public String SqlBulkCopy(String tableName_Old, String tableName_New)
        {
            // The source rows are read fully into memory through base_db.dbFunction and then
            // bulk-written to the target table. A null read result returns "" with nothing copied.
            string age = null;
            System.Data.DataSet ds_SourceDataTable = null;
            age = "SELECT * FROM " + tableName_Old;
            ds_SourceDataTable = base_db.dbFunction.GetDataSet(age);
            if ((ds_SourceDataTable == null))
            {
                return "";
            }
            // Uses the current dbConnectBase and dbTransactionBase, so the copy joins a
            // transaction if one was started. KeepIdentity writes the source identity values
            // instead of letting the target generate new ones. The casts require SqlClient
            // objects.
            System.Data.SqlClient.SqlBulkCopy sqlBc = new System.Data.SqlClient.SqlBulkCopy((System.Data.SqlClient.SqlConnection)(dbConnectBase), System.Data.SqlClient.SqlBulkCopyOptions.KeepIdentity, (System.Data.SqlClient.SqlTransaction)(dbTransactionBase));

            try
            {
                sqlBc.DestinationTableName = tableName_New;

                try
                {
                    sqlBc.WriteToServer(ds_SourceDataTable.Tables[0]);
                }
                catch (Exception err)
                {
                    // Write errors are returned as the message instead of thrown; the finally
                    // block still disposes the copier.
                    return err.Message;
                }
            }
            finally
            {
                if ((sqlBc != null))
                {
                    ((IDisposable)sqlBc).Dispose();
                }
            }
            return "";

        }
        #endregion
        #region GetDataSet

        /// <summary>
        /// 使用非默认数据库
        /// </summary>
        /// <param name="strSql"></param>
        /// <returns></returns>
        public System.Data.DataSet GetDataSet(string strSql)
        {
            // SpaceIsNull is true here, so zero rows give null.
            return GetDataSet(strSql, "", true);
        }
        public System.Data.DataSet GetDataSet(string strSql, string strTableName)
        {
            return GetDataSet(strSql, "", true);
        }
        public System.Data.DataSet GetDataSet(string strSql, string strTableName, bool SpaceIsNull)
        {
            return _GetDataSet(strSql, strTableName, SpaceIsNull, false, true);
        }
        public System.Data.DataSet GetDataSet_throw(string strSql)
        {
            // Both variants throw on SQL errors; the second passes is发送错误日志 as false to
            // SaveSqlThrow.
            return _GetDataSet(strSql, "", true, true, true);
        }

        public System.Data.DataSet GetDataSet_NoSendMessage(string strSql)
        {
            return _GetDataSet(strSql, "", true, true, false);
        }
        /// <summary>
        /// Fills a new DataSet through a provider-matching adapter on the shared command. It
        /// returns null on a failed connect, on a swallowed error, or on an empty first table when
        /// SpaceIsNull is set; a successful IniConnect clears sErrMsg, so a non-empty sErrMsg
        /// afterwards marks an error.
        /// </summary>
        private System.Data.DataSet _GetDataSet(string strSql, string strTableName, bool SpaceIsNull, bool mustThrow, bool is发送错误日志)
        {
            System.Data.IDbDataAdapter dap = null;
            System.Data.DataSet ds = null;
            if ((!IniConnect(conMsg)))
            {
                return null;
            }
            strSql = SqlConvert.AutoConvertSql(strSql);
            if ((!global_Set.isAccessDatabase))
            {
                strSql = SqlConvert.AutoConvert_多国语言(strSql);
            }
            dbCommandBase.CommandText = strSql;
            dbCommandBase.CommandType = System.Data.CommandType.Text;
            dbCommandBase.Connection = dbConnectBase;
            dap = iMakeAdapter();
            dap.SelectCommand = dbCommandBase;
            ds = new System.Data.DataSet();
            try
            {
                if ((dbCommandBase.Connection.State != System.Data.ConnectionState.Open))
                {
                    dbCommandBase.Connection.Open();
                }
                if ((String.Equals(strTableName.Trim(), "")))
                {
                    dap.Fill(ds);
                }
                else
                {
                    dap.Fill(ds);
                }
                // Only the first table is checked, so a batch whose first result set is empty
                // gives null. A statement that returns no result set leaves Tables empty, so
                // Tables[0] throws and the call takes the error path.
                if (((SpaceIsNull == true) && (ds.Tables[0].Rows.Count < 1)))
                {
                    ds = null;
                }
            }
            catch (Exception ex)
            {
                ds = null;
                try
                {
                    SaveSqlThrow(dbCommandBase.CommandText, ex.Message, is发送错误日志);
                }
                catch
                {
                }

                if ((mustThrow))
                {
                    throw ex;
                }
                if ((global_Set.willThrowSqlError))
                {//检查并发修改
                    throw ex;
                }
                if ((_isDoing_事务))
                {
                    throw ex;
                }
            }
            finally
            {
                // Runs both on success and after a swallowed error.
                if ((!_isDoing_事务))
                {
                    //不在事务中，就要断开
                    CloseConnect();
                }
            }
            SaveLog.Write_Sql(strSql, SqlLogType.OK_Query);
            return ds;
        }
        #endregion
        #region 读取单个值
        /// <summary>
        /// 使用非默认数据库
        /// </summary>
        /// <param name="conMsg1"></param>
        /// <param name="sql"></param>
        /// <returns></returns>
        public string GetStringValue(ConnectMsg conMsg1, string sql)
        {
            // Connects with conMsg1, which also replaces conMsg, so later calls without connection
            // info use this database too. The SQL runs without any SqlConvert step.
            if ((!IniConnect(conMsg1)))
            {
                return "";
            }
            dbCommandBase.CommandText = sql;
            dbCommandBase.CommandType = System.Data.CommandType.Text;
            dbCommandBase.Connection = dbConnectBase;

            try
            {
                if ((dbCommandBase.Connection.State != System.Data.ConnectionState.Open))
                {
                    dbCommandBase.Connection.Open();
                }
                Object obj = dbCommandBase.ExecuteScalar();
                // A NULL or a missing row falls through to ""; only a real value goes through
                // DataType.string_from_obj.
                if ((((obj != null))) && obj.GetType() != typeof(System.DBNull))
                {
                    return DataType.string_from_obj(obj);
                }
            }
            catch (Exception ex)
            {
                try
                {
                    SaveSqlThrow(dbCommandBase.CommandText, ex.Message, true);
                }
                catch
                {

                }
                // There is no mustThrow here: errors surface only through
                // global_Set.willThrowSqlError or an open transaction, and otherwise the result is
                // "".
                if ((global_Set.willThrowSqlError))
                {//检查并发修改
                    throw ex;
                }
                if ((_isDoing_事务))
                {//检查并发修改
                    throw ex;
                }
            }
            finally
            {
                if ((!_isDoing_事务))
                {
                    CloseConnect();
                }
            }
            SaveLog.Write_Sql(sql, SqlLogType.OK_Query);
            return "";
        }
        /// <summary>
        /// 使用默认数据库
        /// </summary>
        /// <param name="strSql"></param>
        /// <returns></returns>
        public int GetIntValue_ThrowException(string strSql)
        {
            return GetIntValue(strSql, true);
        }
        public int GetIntValue(string strSql)
        {
            return GetIntValue(strSql, false);
        }
        private int GetIntValue(string strSql, bool is抛出异常)
        {
            int intReturn = 0;
            // With is抛出异常 set, a failed connect becomes an exception with a fixed message instead
            // of 0.
            if ((!IniConnect(conMsg)))
            {
                if ((is抛出异常))
                {
                    throw new Exception("不启用服务器租用、新海IP管理站点功能,检查原因！");
                }
                return 0;
            }
            // Only AutoConvertSql is applied; the language conversion used by _ExecuteSQL and
            // _GetDataSet is not.
            strSql = SqlConvert.AutoConvertSql(strSql);
            dbCommandBase.CommandText = strSql;
            dbCommandBase.CommandType = System.Data.CommandType.Text;
            dbCommandBase.Connection = dbConnectBase;
            try
            {
                if ((dbCommandBase.Connection.State != System.Data.ConnectionState.Open))
                {
                    dbCommandBase.Connection.Open();
                }
                Object obj = dbCommandBase.ExecuteScalar();
                if ((((obj != null))) && obj.GetType() != typeof(System.DBNull))
                {
                    // The value is parsed from text, so a non-integer fails: a decimal 12.0 prints
                    // as "12.0", int.Parse throws FormatException, and the catch returns 0 or
                    // rethrows.
                    intReturn = int.Parse(obj.ToString());
                }
            }
            catch (Exception ex)
            {
                intReturn = 0;
                try
                {
                    SaveSqlThrow(dbCommandBase.CommandText, ex.Message, true);
                }
                catch
                {

                }
                if ((global_Set.willThrowSqlError))
                {//检查并发修改
                    throw ex;
                }
                if ((_isDoing_事务))
                {//检查并发修改
                    throw ex;
                }
                // The caller's is抛出异常 is checked last, after the global and transaction rules.
                if ((is抛出异常))
                {
                    throw ex;
                }
            }
            finally
            {
                if ((!_isDoing_事务))
                {
                    CloseConnect();
                }
            }
            SaveLog.Write_Sql(strSql, SqlLogType.OK_Query);
            return intReturn;

        }
        /// <summary>
        /// 使用非默认数据库,返回长整型数据
        /// </summary>
        /// <param name="strSql"></param>
        /// <returns></returns>
        public long GetLongValue(string strSql)
        {
            // Same flow as GetIntValue, using long.Parse and without a caller-controlled throw; a
            // failed connect returns 0.
            long longReturn = 0;
            if ((!IniConnect(conMsg)))
            {
                return longReturn;
            }
            strSql = SqlConvert.AutoConvertSql(strSql);
            dbCommandBase.CommandText = strSql;
            dbCommandBase.CommandType = System.Data.CommandType.Text;
            dbCommandBase.Connection = dbConnectBase;

            try
            {
                if ((dbCommandBase.Connection.State != System.Data.ConnectionState.Open))
                {
                    dbCommandBase.Connection.Open();
                }
                Object obj = dbCommandBase.ExecuteScalar();
                if ((((obj != null))) && obj.GetType() != typeof(System.DBNull))
                {
                    longReturn = long.Parse(obj.ToString());
                }
            }
            catch (Exception ex)
            {
                longReturn = 0L;
                try
                {
                    SaveSqlThrow(dbCommandBase.CommandText, ex.Message, true);
                }
                catch
                {

                }
                if ((global_Set.willThrowSqlError))
                {//检查并发修改
                    throw ex;
                }
                if ((_isDoing_事务))
                {//检查并发修改
                    throw ex;
                }
            }
            finally
            {
                if ((!_isDoing_事务))
                {
                    CloseConnect();
                }
            }
            SaveLog.Write_Sql(strSql, SqlLogType.OK_Query);
            return longReturn;

        }
        /// <summary>
        /// 使用默认数据库
        /// </summary>
        /// <param name="strSql"></param>
        /// <param name="mustThrow"></param>
        /// <returns></returns>
        public string GetStringValue(string strSql, bool mustThrow = false)
        {
            // Returns obj.ToString(), so numbers and dates come back as text in the current
            // culture. NULL, no row or a swallowed error all give "".
            string strReturn = "";
            if ((!IniConnect(conMsg)))
            {
                return strReturn;
            }
            strSql = SqlConvert.AutoConvertSql(strSql);
            dbCommandBase.CommandText = strSql;
            dbCommandBase.CommandType = System.Data.CommandType.Text;
            dbCommandBase.Connection = dbConnectBase;
            try
            {
                if ((dbCommandBase.Connection.State != System.Data.ConnectionState.Open))
                {
                    dbCommandBase.Connection.Open();
                }
                Object obj = dbCommandBase.ExecuteScalar();
                if ((((obj != null))) && obj.GetType() != typeof(System.DBNull))
                {
                    strReturn = obj.ToString();
                }
            }
            catch (Exception ex)
            {
                strReturn = "";
                try
                {
                    SaveSqlThrow(dbCommandBase.CommandText, ex.Message, true);
                }
                catch
                {

                }
                if ((mustThrow))
                {
                    throw ex;
                }
                if ((global_Set.willThrowSqlError))
                {//检查并发修改
                    throw ex;
                }
                if ((_isDoing_事务))
                {//检查并发修改
                    throw ex;
                }
            }
            finally
            {
                if ((!_isDoing_事务))
                {
                    CloseConnect();
                }
            }
            SaveLog.Write_Sql(strSql, SqlLogType.OK_Query);
            return strReturn;

        }
        /// <summary>
        /// 使用默认数据库
        /// </summary>
        /// <param name="strSql"></param>
        /// <returns></returns>
        public decimal GetDecimalValue(string strSql)
        {
            decimal strReturn = new decimal(0);
            if ((!IniConnect(conMsg)))
            {
                return strReturn;
            }
            strSql = SqlConvert.AutoConvertSql(strSql);
            dbCommandBase.CommandText = strSql;
            dbCommandBase.CommandType = System.Data.CommandType.Text;
            dbCommandBase.Connection = dbConnectBase;
            try
            {
                if ((dbCommandBase.Connection.State != System.Data.ConnectionState.Open))
                {
                    dbCommandBase.Connection.Open();
                }
                Object obj = dbCommandBase.ExecuteScalar();
                // The inner try swallows parse failures only and leaves 0 without logging or
                // rethrowing. Errors from ExecuteScalar still reach the outer catch.
                try
                {
                    if ((((obj != null))) && obj.GetType() != typeof(System.DBNull))
                    {
                        strReturn = decimal.Parse(obj.ToString());
                    }
                }
                catch (Exception)
                {//防止total或count返回null类型时无法转成decimal
                }
            }
            catch (Exception ex)
            {
                strReturn = new decimal(0);
                try
                {
                    SaveSqlThrow(dbCommandBase.CommandText, ex.Message, true);
                }
                catch
                {

                }
                if ((global_Set.willThrowSqlError))
                {//检查并发修改
                    throw ex;
                }
                if ((_isDoing_事务))
                {//检查并发修改
                    throw ex;
                }
            }
            finally
            {
                if ((!_isDoing_事务))
                {
                    CloseConnect();
                }
            }
            SaveLog.Write_Sql(strSql, SqlLogType.OK_Query);
            return strReturn;

        }
        public System.DateTime GetDateTimeValue(string strSql)
        {
            System.DateTime dateReturn = System.DateTime.MinValue;
            if ((!IniConnect(conMsg)))
            {
                return dateReturn;
            }
            strSql = SqlConvert.AutoConvertSql(strSql);
            dbCommandBase.CommandText = strSql;
            dbCommandBase.CommandType = System.Data.CommandType.Text;
            dbCommandBase.Connection = dbConnectBase;
            try
            {
                if ((dbCommandBase.Connection.State != System.Data.ConnectionState.Open))
                {
                    dbCommandBase.Connection.Open();
                }
                Object obj = dbCommandBase.ExecuteScalar();
                if ((((obj != null))) && obj.GetType() != typeof(System.DBNull))
                {
                    // The direct cast needs a boxed DateTime. Any other type throws
                    // InvalidCastException and takes the error path, which returns
                    // DateTime.MinValue when the error is swallowed.
                    dateReturn = (DateTime)obj;
                }
            }
            catch (Exception ex)
            {
                dateReturn = System.DateTime.MinValue;
                try
                {
                    SaveSqlThrow(dbCommandBase.CommandText, ex.Message, true);
                }
                catch
                {

                }
                if ((global_Set.willThrowSqlError))
                {//检查并发修改
                    throw ex;
                }
                if ((_isDoing_事务))
                {//检查并发修改
                    throw ex;
                }
            }
            finally
            {
                if ((!_isDoing_事务))
                {
                    CloseConnect();
                }
            }
            SaveLog.Write_Sql(strSql, SqlLogType.OK_Query);
            // The value is printed in the current culture's general format and parsed back, which
            // drops fractional seconds: 12:30:45.678 comes back as 12:30:45.
            return DateTime.Parse(dateReturn.ToString((string)null));
        }
        #endregion
        #region 读取记录数
        /// <summary>
        /// 使用非默认数据库
        /// </summary>
        /// <param name="strSql"></param>
        /// <returns></returns>
        public int GetRecordCount(string strSql)
        {
            // Counts rows by loading the whole result through GetDataSet; an empty result and a
            // swallowed error both give 0.
            int c = 0;
            System.Data.DataSet ds = null;
            ds = GetDataSet(strSql);
            if (((ds != null)) && (ds.Tables.Count > 0))
            {
                c = ds.Tables[0].Rows.Count;
            }

            return c;
        }
        /// <summary>
        /// 使用默认联系人数据库
        /// </summary>
        /// <returns>返回最近一次插入的新ID</returns>
        public int GetLastID()
        {
            // -1 marks a failed connect or a swallowed error.
            int c = -1;
            if ((!IniConnect(conMsg)))
            {
                return c;
            }
            dbCommandBase.CommandType = System.Data.CommandType.Text;
            dbCommandBase.Connection = dbConnectBase;
            dbCommandBase.CommandText = "SELECT @@identity";
            // The choice uses only the local type string, not global_Set.isAccessDatabase. For
            // "ACCESS" it reads MAX(ID) of the same fixed table that _ExecuteSQL uses.
            if (MyString.Equals(global_Set.str_单机数据库类型, "ACCESS"))
            {
                dbCommandBase.CommandText = "SELECT MAX(ID) FROM " + "计算菜单框菜名筛选";
            }
            try
            {
                if (dbCommandBase.Connection.State != System.Data.ConnectionState.Open)
                {
                    dbCommandBase.Connection.Open();
                }

                // The (int) unboxing cast succeeds only when the scalar is a boxed int; any other
                // numeric type throws and takes the error path.
                c = (int)dbCommandBase.ExecuteScalar();
            }
            catch (Exception ex)
            {
                c = -1;
                try
                {
                    SaveSqlThrow(dbCommandBase.CommandText, ex.Message, true);
                }
                catch
                {


                }
                if ((global_Set.willThrowSqlError))
                {//检查并发修改
                    throw ex;
                }
                if ((_isDoing_事务))
                {//检查并发修改
                    throw ex;
                }
            }
            finally
            {
                if ((!_isDoing_事务))
                {
                    CloseConnect();
                }
            }
            // Logs the command text that was actually sent, which depends on the database type.
            SaveLog.Write_Sql(dbCommandBase.CommandText, SqlLogType.OK_Query);
            return c;

        }
        #endregion
        #region 保存错误记录
        /// <summary>
        /// Stores the message and the failing SQL in sErrMsg, with the SQL on its own line after a
        /// fixed label, and writes an Error entry to the SQL log.
        /// </summary>
        private void SaveSqlThrow(string SqlText, string Message,bool is发送错误日志)
        {
            sErrMsg = Message + "\r\n发生在下面语句时：\r\n" + SqlText;
            SaveLog.Write_Sql("错误信息" + Message + "原因是：" + SqlText, SqlLogType.Error);
        }
        #endregion
        #region 交叉查询
        /// <summary>
        /// Builds a PIVOT query by concatenating the caller's text unchanged, after turning double
        /// quotes in str_Query into single quotes. The text is PIVOT (SUM( + str_Query + '' + Vname
        /// + '') FOR [Hname] IN (Value)) AS P ORDER BY Hsum+0 ,Vsum; with Hsum 1 and Vsum 2 the
        /// tail reads ORDER BY 1+0 ,2. The result goes through GetDataSet, so zero rows give null.
        /// </summary>
        public System.Data.DataSet CrossQuery(string str_Query, string Vname, string Hname, string Value, int Hsum, int Vsum)
        {

            string q;

            str_Query = str_Query.Replace("\"", "'");

            String[] str =new String[12];

            str[0] ="PIVOT (SUM(";
            str[1] =str_Query;
            str[2] ="''";
            str[3] =Vname;
            str[4] ="'') FOR [";
            str[5] =Hname;
            str[6] ="] IN (";
            str[7] =Value;
            str[8] =")) AS P ORDER BY ";
            str[9] =Hsum.ToString();
            str[10] ="+0 ,";
            str[11] =Vsum.ToString();
            q=String.Concat(str);//合并字符串
            return GetDataSet(q);
        }

        #endregion
        #region 更新DataTable
        /// <summary>
        /// 更新源数据。效率差，一次传送一条记录。不建议用该方法，应该用SqlBulkCopy
        /// </summary>
        /// <param name="strSql">更新的目标表，一般是主键为0返回的数据</param>
        /// <param name="dtNewData"></param>
        /// <returns>-1:有错误,"0"未能更新，大于等于1成功</returns>
        public int UpdateDataTable(string strSql, System.Data.DataTable dtNewData)
        {
            // -1 stands for a failed connect or a swallowed error.
            if (!IniConnect(conMsg))
            {
                return -1;
            }

            try
            {
                // strSql is used as written, with no SqlConvert step. The command builder derives
                // the INSERT, UPDATE and DELETE statements for dtNewData from this SELECT and its
                // key columns.
                dbCommandBase.CommandText = strSql;
                System.Data.IDbDataAdapter dataAdapter = iMakeAdapter();
                {
                    dataAdapter.SelectCommand = dbCommandBase;

                }
                if (dbCommandBase.Connection.State != System.Data.ConnectionState.Open)
                {
                    dbCommandBase.Connection.Open();
                }
                int int_rtn = 0;
                // In OleDb mode with the "ACCESS" type, a message box is shown and 0 is returned
                // without any update.
                if ((global_Set.isAccessDatabase))
                {
                    if ((MyString.Equals(global_Set.str_单机数据库类型, "ACCESS")))
                    {
                        MessageBox.Show("ACCESS数据库不支持DataTable的更新");
                    }
                    else
                    {
                        System.Data.OleDb.OleDbDataAdapter sqlda = (System.Data.OleDb.OleDbDataAdapter)(dataAdapter);
                        System.Data.OleDb.OleDbCommandBuilder sqlcmdb = new System.Data.OleDb.OleDbCommandBuilder(sqlda);
                        int_rtn = sqlda.Update(dtNewData);
                        sqlda.Dispose();
                    }
                }
                else
                {
                    // Update applies each added, changed or deleted row of dtNewData one at a time
                    // and returns the number of rows affected; the adapter is disposed afterwards.
                    System.Data.SqlClient.SqlDataAdapter sqlda = (System.Data.SqlClient.SqlDataAdapter)(dataAdapter);
                    System.Data.SqlClient.SqlCommandBuilder sqlcmdb = new System.Data.SqlClient.SqlCommandBuilder(sqlda);
                    int_rtn = sqlda.Update(dtNewData);
                    sqlda.Dispose();
                }

                SaveLog.Write_Sql(strSql, SqlLogType.OK_Edit);
                return int_rtn;

            }
            catch (Exception ex)
            {
                try
                {
                    SaveSqlThrow(strSql, ex.Message, true);
                }
                catch
                {
                }
                if ((global_Set.willThrowSqlError))
                {//检查并发修改
                    throw ex;
                }
                if ((_isDoing_事务))
                {//检查并发修改
                    throw ex;
                }
            }
            finally
            {
                if ((!_isDoing_事务))
                {
                    CloseConnect();
                }
            }
            return -1;
        }
        #endregion
    } 
} 
