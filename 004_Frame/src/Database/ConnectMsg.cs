/*
 * Builds a database connection string for either a local Access file or SQL Server, depending on
 * global_Set.isAccessDatabase. Read_XML_File copies server, account and channel settings from
 * global_Set into the instance, and getConnectString then assembles the string from those fields.
 * For Access it checks for the .mdb file under the Data subfolder, may switch
 * global_Set.sIniDataBase to the default file, and overwrites sServerName and sIniDataBase. Copy
 * builds a separate instance carrying the same field values.
 */
namespace Frame.Database
{
    /// <summary>
    /// 连接数据库信息类
    /// </summary>
    public class ConnectMsg
    {
        private const string str_数据库子目录 = "Data\\";
        private const string str_数据库扩展名 = ".mdb";
        /// <summary>
        /// Fallback file name that IsAccessExists tries when the configured .mdb is not found.
        /// </summary>
        private const string str_默认数据库名称 = "DefaultData";
        /// <summary>
        /// Only the ACE 12.0 connection string carries this password; the Jet 4.0 string has none.
        /// </summary>
        private const string str_单机数据库密码 = "<ACCESS_DATABASE_PASSWORD>";

        //sql server验证方式  server name
        public string sLoginName;    //用户名
        public string sPassword;     //密码

        //sql server验证方式  server name
        public string sServerName;   //服务器名称
        public string sIniDataBase;  //数据库名称

        //在线数据库
        public Type_IP获取方式 type_IP获取方式; //IP获取方式
        public string str_新海账号;
        public string str_新海密码;

        /// <summary>
        /// This value is appended straight after sServerName with nothing between, so any
        /// separator, such as a backslash before an instance name or a comma before a port, has to
        /// be part of it.
        /// </summary>
        public string str_实例名或端口号;
        public int int_新海通道_端口号;
        /// <summary>
        /// A value of zero or less leaves Connect Timeout out of the SQL Server string.
        /// </summary>
        public int int_连接数据库超时_秒;

        /// <summary>
        /// 构造函数
        /// </summary>
        public ConnectMsg()
        {
            //sql server验证方式
            sLoginName = "";    //用户名
            sPassword = "";     //密码
            sServerName = "";   //服务器名称
            sIniDataBase = "";  //数据库名称

            if (true)
            {
                //在线数据库
                this.type_IP获取方式 = Type_IP获取方式.通过主机名称;
                this.str_新海账号 = "";
                this.str_新海密码 = "";
            }

            //共用
            str_实例名或端口号 = "";
            this.int_新海通道_端口号 = 0;
            this.int_连接数据库超时_秒 = 0;
        }


        /// <summary>
        /// 获得sql server 连接数据库字符串
        /// </summary>
        /// <returns></returns>
        public string getConnectString()
        {
            string str_AppPath = global_Set.AppStartPath + str_数据库子目录;

            if (global_Set.isAccessDatabase)
            {
                //access 方式下连接数据库字符串
                string connectionString = "";
                string str_Password = str_单机数据库密码;

                // The existence check runs before the path is built because it may replace
                // global_Set.sIniDataBase with the default name. When neither file exists, the
                // method returns an empty string.
                if (!IsAccessExists())
                {
                    return connectionString;   //access数据库不存在
                }

                // For example, with sIniDataBase "Shop" the path is AppStartPath +
                // "Data\\Shop.mdb".
                string str_DataFile = str_AppPath + global_Set.sIniDataBase + str_数据库扩展名;

                // If the configured type matches neither constant, connectionString stays empty
                // and that empty string is returned.
                if (global_Set.str_单机数据库类型 == cls_GlobalString.str_单机数据库_03)
                {
                    connectionString = @"provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + str_DataFile;
                }

                if (global_Set.str_单机数据库类型 == cls_GlobalString.str_单机数据库_06)
                {
                    connectionString = @"provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + str_DataFile + @";Jet OLEDB:Database Password=" + str_Password;
                }

                // After an Access call, sServerName on this instance is cleared and sIniDataBase
                // holds the full file path rather than a catalog name.
                sServerName = "";
                sIniDataBase = str_DataFile;

                return connectionString;
            }


            //sql server方式下连接数据库字符串
            string connectionString2;

            //使用sql server帐号验证的字符串
            //带帐号密码
            connectionString2 = "Password=" + sPassword
                            + ";User ID=" + sLoginName
                            + ";Data Source=" + sServerName + str_实例名或端口号
                            + ";Initial Catalog=" + sIniDataBase
                            + ";";

            //连接数据库超时时间默认15秒
            if (this.int_连接数据库超时_秒 > 0)
            {
                // For example, a timeout of 30 appends "Connect Timeout=30;" after the trailing
                // semicolon of the catalog part.
                connectionString2 = connectionString2 + "Connect Timeout=" + this.int_连接数据库超时_秒 + ";";
            }

            return connectionString2;
        }

        /// <summary>
        /// 判断access类型的数据库是否存在
        /// </summary>
        /// <returns></returns>
        private bool IsAccessExists()
        {
            string str_Application;  //exe启动程序的绝对路径

            str_Application = global_Set.AppStartPath + str_数据库子目录;
            string str = str_Application + global_Set.sIniDataBase + str_数据库扩展名;
            if (System.IO.File.Exists(str) == true)
            {
                return true;
            }

            //使用默认的access数据库
            str = str_Application + str_默认数据库名称 + str_数据库扩展名;
            if (System.IO.File.Exists(str) == true)
            {
                // The fallback is written back to the global setting, so later calls find the
                // default file on the first check.
                global_Set.sIniDataBase = str_默认数据库名称;
                return true;
            }
            else
            {
                return false;   //access数据库不存在
            }
        }

        /// <summary>
        /// 从本机中读取连接数据库的xml配置文件
        /// </summary>
        /// <returns></returns>
        public bool Read_XML_File()
        {

            // Nothing is read from disk here; every value comes from global_Set. The timeout is
            // not among the values copied.
            sServerName = global_Set.sServerName;
            sIniDataBase = global_Set.sIniDataBase;

            str_实例名或端口号 = global_Set.str_实例名或端口号;
            this.str_新海账号 = global_Set.str_新海账号;
            this.str_新海密码 = global_Set.str_新海密码;
            this.int_新海通道_端口号 = global_Set.int_新海通道_端口号;
            this.sLoginName = global_Set.sLoginName;
            this.sPassword = global_Set.sPassword;



            //设置数据库通讯方式类型
            try
            {
                // If conversion throws, the exception is swallowed and the previous value stays,
                // which is 通过主机名称 on a fresh instance.
                type_IP获取方式 = (Type_IP获取方式)biz_Enum.GetType(typeof(Type_IP获取方式), global_Set.str_IP获取方式);
            }
            catch
            {

            }

            return true;
        }

        /// <summary>
        /// 克隆对象
        /// </summary>
        /// <param name="conMsg"></param>
        /// <returns></returns>
        public ConnectMsg Copy(ConnectMsg conMsg)
        {
            // Only the argument's fields are read, not this instance's. The new object starts from
            // the constructor defaults, and each of the ten fields is then overwritten.
            ConnectMsg tmp_conMsg = new ConnectMsg();

            tmp_conMsg.sLoginName = conMsg.sLoginName;
            tmp_conMsg.sPassword = conMsg.sPassword;
            tmp_conMsg.sServerName = conMsg.sServerName;
            tmp_conMsg.sIniDataBase = conMsg.sIniDataBase;

            tmp_conMsg.str_实例名或端口号 = conMsg.str_实例名或端口号;
            tmp_conMsg.str_新海账号 = conMsg.str_新海账号;
            tmp_conMsg.str_新海密码 = conMsg.str_新海密码;
            tmp_conMsg.type_IP获取方式 = conMsg.type_IP获取方式;
            tmp_conMsg.int_新海通道_端口号 = conMsg.int_新海通道_端口号;
            tmp_conMsg.int_连接数据库超时_秒 = conMsg.int_连接数据库超时_秒;


            return tmp_conMsg;
        }
    }
}
