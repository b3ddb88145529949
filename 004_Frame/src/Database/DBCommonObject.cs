using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Windows.Forms;

namespace Frame.Database
{
    /// <summary>
    /// SQL Server account-set (帐套) work of FrmD_帐套管理: list, attach, detach, back up and restore
    /// databases. It runs on the shared connection (base_db.dbFunction), which the window points at
    /// master first; the listing makes its own connection from the given settings. Methods that
    /// return text give "" on success and the error message otherwise.
    /// </summary>
    public static class DBCommonObject
    {
        private static IDbCommand Command(string sql, params object[] nameValues)
        {
            DBConnect db = base_db.dbFunction;
            if (db.DbConnect1.State != ConnectionState.Open)
                db.DbConnect1.Open();
            IDbCommand cmd = db.DbConnect1.CreateCommand();
            cmd.CommandText = sql;
            cmd.CommandTimeout = 600;
            for (int i = 0; i < nameValues.Length; i += 2)
            {
                IDbDataParameter p = cmd.CreateParameter();
                p.ParameterName = (string)nameValues[i];
                p.Value = nameValues[i + 1] ?? (object)DBNull.Value;
                cmd.Parameters.Add(p);
            }
            return cmd;
        }

        private static string Run(string sql, params object[] nameValues)
        {
            try
            {
                using (IDbCommand cmd = Command(sql, nameValues))
                    cmd.ExecuteNonQuery();
                return "";
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        /// <summary>
        /// Compacts an Access file with the Jet engine (JRO, by late binding) into a new file that then replaces it
        /// (Frm_MdbManage and the database update call it with the connection closed). Where Jet is absent it says so.
        /// </summary>
        public static void CompactAccess(string mdbPath)
        {
            string temp = mdbPath + ".compact";
            Type jro = Type.GetTypeFromProgID("JRO.JetEngine");
            if (jro == null)
            {
                MessageBox.Show("本机没有Access数据库引擎，无法压缩。");
                return;
            }
            object engine = Activator.CreateInstance(jro);
            if (File.Exists(temp)) File.Delete(temp);
            jro.InvokeMember("CompactDatabase", System.Reflection.BindingFlags.InvokeMethod, null, engine,
                new object[] { "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + mdbPath, "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + temp });
            File.Copy(temp, mdbPath, true);
            File.Delete(temp);
        }

        /// <summary>The account sets (databases named DB_...) with their data file.</summary>
        public static DataSet SQLDatabaseList(ConnectMsg conMsg)
        {
            try
            {
                ConnectMsg c = conMsg.Copy(conMsg);
                c.sIniDataBase = "master";
                using (SqlConnection con = new SqlConnection(c.getConnectString()))
                using (SqlDataAdapter da = new SqlDataAdapter(
                    "SELECT name AS 帐套名称, name AS 全局数据库名, filename AS 路径 FROM master.dbo.sysdatabases WHERE name LIKE @p ORDER BY name", con))
                {
                    da.SelectCommand.Parameters.AddWithValue("@p", "DB[_]%");
                    DataSet ds = new DataSet();
                    da.Fill(ds);
                    return ds;
                }
            }
            catch (Exception ex)
            {
                SaveLog.Write_App("[SQLDatabaseList]" + ex.Message);
                return null;
            }
        }

        public static bool SQLAttachDatabase(string dbName, string dataFile, string logFile)
        {
            string err = Run("EXEC sp_attach_db @db, @f1, @f2", "@db", dbName, "@f1", dataFile, "@f2", logFile);
            if (err != "") SaveLog.Write_App("[SQLAttachDatabase]" + err);
            return err == "";
        }

        public static bool SQLDetachDatabase(string dbName)
        {
            string err = Run("EXEC sp_detach_db @db", "@db", dbName);
            if (err != "") SaveLog.Write_App("[SQLDetachDatabase]" + err);
            return err == "";
        }

        public static string Backup_SQL_DB(string dbName, string backupFile)
        {
            return Run("BACKUP DATABASE @db TO DISK = @file WITH INIT", "@db", dbName, "@file", backupFile);
        }

        /// <summary>The database's data and log files (physical) and their logical names.</summary>
        public static string Get_PhysicalName(string dbName, ref string dataFile, ref string logFile, ref string logicalData, ref string logicalLog)
        {
            try
            {
                using (IDbCommand cmd = Command("SELECT name, filename, groupid FROM master.dbo.sysaltfiles WHERE dbid = DB_ID(@db)", "@db", dbName))
                using (IDataReader r = cmd.ExecuteReader())
                {
                    while (r.Read())
                    {
                        // groupid 0 is the log, any other group holds data.
                        if (Convert.ToInt32(r[2]) == 0)
                        {
                            logicalLog = r[0].ToString().Trim();
                            logFile = r[1].ToString().Trim();
                        }
                        else if (dataFile == "")
                        {
                            logicalData = r[0].ToString().Trim();
                            dataFile = r[1].ToString().Trim();
                        }
                    }
                }
                return dataFile == "" ? "没有找到帐套 " + dbName + " 的数据文件" : "";
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        /// <summary>The logical data and log names inside a backup file.</summary>
        public static string Get_LogicalName(string backupFile, ref string logicalData, ref string logicalLog)
        {
            try
            {
                using (IDbCommand cmd = Command("RESTORE FILELISTONLY FROM DISK = @file", "@file", backupFile))
                using (IDataReader r = cmd.ExecuteReader())
                {
                    while (r.Read())
                    {
                        string type = r["Type"].ToString().Trim().ToUpper();
                        if (type == "L") logicalLog = r["LogicalName"].ToString();
                        else if (logicalData == "") logicalData = r["LogicalName"].ToString();
                    }
                }
                return logicalData == "" ? "备份文件中没有数据文件" : "";
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        public static string Restore_SQL_DB(string dbName, string backupFile)
        {
            return Run("RESTORE DATABASE @db FROM DISK = @file WITH REPLACE", "@db", dbName, "@file", backupFile);
        }

        /// <summary>Restores with the data and log files placed at the given paths.</summary>
        public static string Restore_SQL_DB_指定还原数据库文件的存放路径(string dbName, string backupFile, string dataFile, string logFile)
        {
            string logicalData = "", logicalLog = "";
            string err = Get_LogicalName(backupFile, ref logicalData, ref logicalLog);
            if (err != "") return err;
            return Run("RESTORE DATABASE @db FROM DISK = @file WITH REPLACE, MOVE @ld TO @df, MOVE @ll TO @lf",
                "@db", dbName, "@file", backupFile, "@ld", logicalData, "@df", dataFile, "@ll", logicalLog, "@lf", logFile);
        }
    }
}
