/*
 * Holds SQL Server login details and builds a connection string from them. Fields start empty,
 * Read_XML_File fills them from global_Set, getConnectString joins them, and Copy makes an
 * independent instance. IsAccessExists looks for an Access .mdb file beside the application and
 * may change global_Set.sIniDataBase.
 */
using System.Data.SqlClient;
using System.IO;
using System.Linq;

namespace service_Manage.Database
{
    /// <summary>
    /// 服务器连接信息
    /// </summary>
    public class ConnectMsg
    {
        public string sLoginName, sPassword, sServerName, sIniDataBase, str_数据库实例名;
        public int int_连接数据库超时_秒;

        public ConnectMsg()
        {
            sLoginName = "";
            sPassword = "";
            sServerName = "";
            sIniDataBase = "";
            str_数据库实例名 = "";
            int_连接数据库超时_秒 = 0;


        }

        /// <summary>
        /// 返回连接字符串
        /// </summary>
        /// <returns></returns>
        public string getConnectString()
        {
            string sConn;

			// With password "p", login "sa", server "host", empty instance and database "db", the
			// result is "PWD=p;UID=sa;server=host;database=db;".
			string[] strs = new string[10];
            strs[0] = "PWD=";
            strs[1] = sPassword;
            strs[2] = ";UID=";
            strs[3] = sLoginName;
            strs[4] = ";server=";
            strs[5] = sServerName;
            // The instance value is appended directly after the server name with no separator, so
            // any separator must be part of the value itself.
            strs[6] = str_数据库实例名;
            strs[7] = ";database=";
            strs[8] = sIniDataBase;
            strs[9] = ";";

			sConn = string.Concat(strs);

            // The timeout is appended only when positive, so zero or a negative value leaves the
            // provider's default; the result then holds ";;" before "Connection Timeout".
            if (int_连接数据库超时_秒 > 0)
            {
                object[] strs1 = new object[4];
                strs1[0] = sConn;
                strs1[1] = ";Connection Timeout=";
                strs1[2] = int_连接数据库超时_秒;
                strs1[3] = ";";
                sConn = string.Concat(strs1);
            }

			return sConn;
        }

        /// <summary>
        /// 判断Access数据文件是否存在
        /// </summary>
        /// <returns></returns>
        private bool IsAccessExists()
        {
            string Dir;
            string sDBFullFileName;


            Dir = global_Set.AppStartPath + "\\";

            sDBFullFileName = Dir + global_Set.sIniDataBase + ".mdb";
            if (File.Exists(sDBFullFileName))
                return true;

            // If "<start path>\<sIniDataBase>.mdb" is missing, it falls back to "Data.mdb" and on
            // success rewrites the global database setting to the full path.
            sDBFullFileName = Dir + "Data.mdb";
            if (!File.Exists(sDBFullFileName))
                return false;

            global_Set.sIniDataBase = global_Set.AppStartPath + @"\data.mdb";

            return true;
        }

        /// <summary>
        /// 初始化读入XML配置文件
        /// </summary>
        public bool Read_XML_File()
        {
            sServerName = global_Set.sServerName;
sLoginName = global_Set.sLoginName;
            sPassword = global_Set.sPassword;
            sIniDataBase = global_Set.sIniDataBase;
            // The timeout field is not set here and keeps its current value.
            str_数据库实例名 = global_Set.str_实例名或端口号;


            return true;
        }

        /// <summary>
        /// 复制连接信息
        /// </summary>
        /// <param name="conMsg"></param>
        /// <returns></returns>
        public ConnectMsg Copy(ConnectMsg conMsg)
        {
            // Reads only from the argument, not from this instance; a null argument throws.
            ConnectMsg connMsg2 = new ConnectMsg();
            connMsg2.sLoginName = conMsg.sLoginName;
            connMsg2.sPassword = conMsg.sPassword;
            connMsg2.sServerName = conMsg.sServerName;
            connMsg2.sIniDataBase = conMsg.sIniDataBase;
            connMsg2.str_数据库实例名 = conMsg.str_数据库实例名;
			connMsg2.int_连接数据库超时_秒 = conMsg.int_连接数据库超时_秒;
            return connMsg2;
        }

    }
}
