/*
 * Exposes a database connection and lets callers switch its target database. In app mode each read
 * of dbFunction fetches a connection from dbConnectCache; otherwise one lazily created DBConnect
 * is kept and can be replaced through the setter.
 */
using System;
using System.Windows.Forms;
namespace Frame.Database
{
    /// <summary>
    /// 提供数据库链接和相关操作
    /// </summary>
    public class base_db
    {
        public static IWebDBConnectCache dbConnectCache = null;
        private static DBConnect _dbFunction;
        public static DBConnect dbFunction
        {
            get
            {
                if (global_Set.isApp)
                {
                    if (dbConnectCache == null)
                        throw new Exception("数据库未被初始化.");
                    DBConnect connect = (DBConnect)dbConnectCache.GetConnect();
                    if (connect == null)
                        throw new Exception("未能获取数据库连接.");
                    return connect;
                }
                if (_dbFunction == null)
                    _dbFunction = new DBConnect();
                return _dbFunction;
            }
            // Only affects non-app mode, since the app-mode branch never reads _dbFunction.
            set { _dbFunction = value; }
        }

        /// <summary>
        /// 在连接后自动更换数据库。用于管理不同时期账套的数据。
        /// </summary>
        /// <param name="databaseName">要更换到的数据库名称。</param>
        /// <returns></returns>
        public static bool changeDatabase(string databaseName)
        {
            // Closes first, then reconnects using the new name; in app mode each of these three
            // dbFunction reads calls GetConnect separately.
            dbFunction.DbConnect1.Close();
            dbFunction.conMsg.sIniDataBase = databaseName;
            return dbFunction.IniConnect(dbFunction.conMsg);
        }
    }
}
