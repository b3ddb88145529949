/*
 * Keeps one shared DBConnect and a 1000-slot array of empty DBConnect references, both created
 * once by the static constructor.
 */
using System.Data.SqlClient;

namespace service_Manage.Database
{
    public class base_db
    {
        public static DBConnect dbFunction;
        public static DBConnect[] dbFunctions;
        
        static base_db()
        {
            dbFunction = new DBConnect();
            dbFunctions = new DBConnect[1000];
        }

        /// <summary>
        /// 切换数据库
        /// </summary>
        /// <param name="databaseName"></param>
        /// <returns></returns>
        public static bool changeDatabase(string databaseName)
        {
            // Closes the current connection before changing the database name and reconnecting;
            // the result is whatever IniConnect reports.
            dbFunction.DbConnect1.Close();
            dbFunction.conMsg.sIniDataBase = databaseName;

            return dbFunction.IniConnect(dbFunction.conMsg);
        }
    }
}
