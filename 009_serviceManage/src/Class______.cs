/*
 * Runs cloud backups of SQL Server accounts: each account is exported to a local backup file,
 * compressed with a password, uploaded by FTP to every server in a backup scheme, and then deleted
 * locally. do_云备份 picks the rented-server path or the single-user path from global_Set. Both paths
 * end in do_对某一数据库帐套的完整备份过程, which does the work for one account and one server. All accounts
 * share the same local .bak and .zip paths under global_Set.DB_备份目录, so the accounts must be
 * handled one after another, as every caller here does. Results and errors are written to the
 * TextBox passed in.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;


namespace service_Manage
{
    public class Class_云备份管理
    {
        public static void do_云备份(TextBox ctrl_显示)
        {
            // In rented mode the database connection comes from global_Set and the account list
            // comes from the server, so the card number and password are not used.
            if (global_Set.is_租用服务器模式)//是租用服务器
            {
                do_云备份_租用服务器(ctrl_显示, global_Set.int_ServerRentID);
            }
            else//非租用服务器
            {
                do_云备份_单人自动(ctrl_显示, global_Set.Cloud_卡号, global_Set.Cloud_密码, global_Set.sServerName, global_Set.str_实例名或端口号, global_Set.sLoginName, global_Set.sPassword, global_Set.sIniDataBase);
            }
        }
        /// <summary>
        /// 执行 云备份的过程
        ///  1) 根据卡号密码获取备份方案
        ///  2) 对备份方案中的每个备份服务器进行备份
        /// </summary>
        public static void do_云备份_单人自动(TextBox ctrl_显示, string user_卡号, string user_密码
                                        , string db_服务器名称, string db_实例名或端口号, string db_数据库登录名, string db_数据库密码, string db_数据库帐套名
            )
        {
            // GetFtp信息By_卡号密码 reports failure by filling str_Err. A null result with no error
            // means no backup server was found, so both cases stop before any backup starts.
            string str_Err = "";
            service_Manage.com.norvovan.www.os_CloudServer ftpInfos = Class_云备份功能函数.GetFtp信息By_卡号密码(user_卡号, user_密码, ref str_Err);
            if (str_Err.Length > 0)
            {
                CommonX.Write_出错信息(ctrl_显示, "卡号：" + user_卡号 + "，获取FTP信息出错", str_Err);
                return;
            }
            if (ftpInfos == null)
            {
                CommonX.Write_出错信息(ctrl_显示, "卡号：" + user_卡号 + "，获取FTP信息出错", "未找到备份服务器信息");
                return;
            }

            // The automatic path ignores the result and, unlike the manual path, uploads no backup
            // statistics.
            Boolean bs = do_底层云备份功能函数(ctrl_显示, ftpInfos, user_卡号
                                                      , db_服务器名称, db_实例名或端口号, db_数据库登录名, db_数据库密码, db_数据库帐套名
                                                      , false);
        }
        public static void do_云备份_单人手动(TextBox ctrl_显示, string user_卡号, string user_备份方案ID,
                                            string db_服务器名称, string db_实例名或端口号, string db_数据库登录名, string db_数据库密码, string db_数据库帐套名
            )
        {
            service_Manage.com.norvovan.www.os_CloudServer ftpInfos;
            string str_Err = "";

            // The scheme is looked up by its ID here, not by card number and password as in the
            // automatic path.
            ftpInfos = Class_云备份功能函数.GetFtp信息By_备份方案ID(user_备份方案ID, ref str_Err);
            if (str_Err.Length > 0)
            {
                CommonX.Write_出错信息(ctrl_显示, str_Err, "获取备份方案出错。备份方案:" + user_备份方案ID + "。");
                return;
            }
            if (ftpInfos == null)
            {
                string msg_出错 = "获取备份方案出错。备份方案:" + user_备份方案ID + "，该备份方案不存在。";
                CommonX.Write_出错信息(ctrl_显示, msg_出错, "备份方案为空");
                return;
            }

            Boolean bs_成功 = do_底层云备份功能函数(ctrl_显示, ftpInfos, user_卡号
                                                      , db_服务器名称, db_实例名或端口号, db_数据库登录名, db_数据库密码, db_数据库帐套名
                                                      , true);
            if (bs_成功)
            {
                // Statistics are sent only when at least one server took the backup. They use
                // global_Set.int_ServerRentID even though this is the manual single-user path. An
                // empty return string means success.
                str_Err = Class_云备份功能函数.do_上传云备份统计情况(global_Set.int_ServerRentID, db_数据库帐套名);
                if (str_Err != "")
                {
                    CommonX.Write_出错信息(ctrl_显示, "上传云备份统计情况出错。账套名:" + db_数据库帐套名 + "。", str_Err);
                }
                else
                {
                    // Success is also reported through Write_出错信息, with an empty detail string.
                    CommonX.Write_出错信息(ctrl_显示, "云备份完成。账套名:" + db_数据库帐套名 + "。", str_Err);
                }
            }
        }
        /// <summary>
        /// 自动备份的过程
        /// </summary>
        private static Boolean do_底层云备份功能函数(TextBox ctrl_显示, service_Manage.com.norvovan.www.os_CloudServer ftpInfos, string user_卡号
                                                   , string db_服务器名称, string db_实例名或端口号, string db_数据库登录名, string db_数据库密码, string db_数据库帐套名
                                                   , Boolean is_当天已备份_允许再次备份)
        {
            // Starts false and becomes true once any server in the scheme succeeds. A scheme with
            // an empty objs array returns false without trying anything.
            Boolean bs_成功 = false;

            service_Manage.com.norvovan.www.o_CloudServer[] objs = ftpInfos.objs;
            for (int i = 0; i < objs.Length; i++)
            {
                service_Manage.com.norvovan.www.o_CloudServer work = objs[i];
                // Every server pass reuses the same local file names, and the full backup process
                // rebuilds them from scratch each time. So each server gets a fresh export of the
                // same account.
                string db_备份文件路径 = global_Set.DB_备份目录 + @"\sql_备份.bak";
                string file_压缩文件名 = @"\sql_备份.zip";
                // Remote folder is global_Set._ftpPath followed by the card number and a slash.
                // The remote file is, for example, account A plus "_" plus today's yyyyMMdd date
                // plus ".zip", so a second backup on the same day uses the same remote name.
                string ftp_相对文件夹名称 = global_Set._ftpPath + user_卡号 + "/";
                string ftp_文件名 = db_数据库帐套名 + "_" + DateTime.Now.ToString("yyyyMMdd") + ".zip";

                Boolean bs_1 = do_对某一数据库帐套的完整备份过程(ctrl_显示, user_卡号
                                                              , db_服务器名称, db_实例名或端口号, db_数据库登录名, db_数据库密码, db_数据库帐套名
                                                              , db_备份文件路径, global_Set.DB_备份目录, file_压缩文件名, global_Set.Cloud_用户安全密码
                                                              , work.备份服务器IP, work.FTP账号, work.密码, ftp_文件名, ftp_相对文件夹名称);
                if (bs_1)
                {
                    // The success date is saved after each successful server. Failing to save it
                    // is reported but still counts as a successful backup.
                    if (!Class_云备份参数管理.save_本地配置文件_云备份成功日期(db_数据库帐套名))
                    {
                        CommonX.Write_出错信息(ctrl_显示, "保存云备份成功日期出错。账套名:", db_数据库帐套名);
                    }
                    bs_成功 = true;
                }
            }
            return bs_成功;
        }
        /// <summary>
        /// 对租用服务器上的每个数据库帐套进行云备份
        /// </summary>
        public static void do_云备份_租用服务器(TextBox ctrl_显示, int int_ServerRentID)
        {
            // Keys are scheme IDs "1" to "10", as built by get_备份方案的详细. Only schemes that returned
            // at least one server are present.
            Dictionary<string, service_Manage.com.norvovan.www.os_CloudServer> dicServerFtpInfo = get_备份方案的详细(ctrl_显示);//key:方案ID 
            service_Manage.com.norvovan.www.os_CloudServer ftpInfos;
            service_Manage.com.norvovan.www.o_CloudServer workInfo;
            string fileName_压缩包_卡号密码 = "";

            //获取本服务器版本每个用户的订单 &在服务器上的备份方案 需要备份的数据库 数据库登录账号 密码  压缩密码
            List<o_ServerRentInfo> lstInfos = Biz_Common.Query_租用外网服务器_数据库帐套名列表(int_ServerRentID);
            if (lstInfos == null || lstInfos.Count < 1)
            {
                CommonX.Write_出错信息(ctrl_显示, "您需要设置尽量多的备份方案", "");
                return;
            }
            CommonX.Write_显示信息_换行(ctrl_显示, "租用服务器。 账套数量:" + lstInfos.Count.ToString() + "  账套清单：" + "----------------");

            //根据用户的数据库帐套名称分别备份        
            foreach (o_ServerRentInfo info in lstInfos)
            {
                // An account whose 备份方案ID is not among the loaded schemes is skipped without any
                // message.
                if (dicServerFtpInfo.ContainsKey(info.备份方案ID))//判断是否有服务器地址
                {
                    ftpInfos = dicServerFtpInfo[info.备份方案ID];
                    service_Manage.com.norvovan.www.o_CloudServer[] objs = ftpInfos.objs;
                    for (int i = 0; i < objs.Length; i++)
                    {
                        workInfo = objs[i];
                        // This check runs before every server, not once per account. So whether
                        // later servers in the scheme also get a copy depends on what
                        // Is_当前成功完成了云备份 reads after save_本地配置文件_云备份成功日期 has run for an earlier
                        // server.
                        if (Class_云备份参数管理.Is_当前成功完成了云备份(info.DBName))
                        {
                            continue;
                        }
                        CommonX.Write_显示信息_换行(ctrl_显示, "开始云备份。账套名:" + info.DBName + " ...");

                        string db_备份文件路径 = global_Set.DB_备份目录 + @"\sql_备份.bak";
                        string file_压缩文件名 = @"\sql_备份.zip";
                        // The remote folder uses each account's own CardName, so accounts on one
                        // rented server are kept apart on the FTP server.
                        string ftp_相对文件夹名称 = global_Set._ftpPath + info.CardName + "/";
                        string ftp_文件名 = info.DBName + "_" + DateTime.Now.ToString("yyyyMMdd") + ".zip";

                        Boolean bs_1 = do_对某一数据库帐套的完整备份过程(ctrl_显示, info.CardName
                                                                          , global_Set.sServerName, global_Set.str_实例名或端口号, global_Set.sLoginName, global_Set.sPassword, info.DBName
                                                                          , db_备份文件路径, global_Set.DB_备份目录, file_压缩文件名, global_Set.Cloud_用户安全密码
                                                                          , workInfo.备份服务器IP, workInfo.FTP账号, workInfo.密码, ftp_文件名, ftp_相对文件夹名称);
                        if (bs_1)
                        {
                            if (!Class_云备份参数管理.save_本地配置文件_云备份成功日期(info.DBName))
                            {
                                CommonX.Write_出错信息(ctrl_显示, "保存云备份成功日期出错。账套名:", info.DBName);
                            }
                            // Despite its name, this variable holds the error text returned by the
                            // statistics upload. An empty string means the upload succeeded.
                            fileName_压缩包_卡号密码 = Class_云备份功能函数.do_上传云备份统计情况(int_ServerRentID, info.DBName);
                            if (fileName_压缩包_卡号密码 != "")
                            {
                                CommonX.Write_出错信息(ctrl_显示, "上传云备份统计情况出错。账套名:" + info.DBName + "。", fileName_压缩包_卡号密码);
                            }
                            else
                            {
                                CommonX.Write_出错信息(ctrl_显示, "云备份完成，上传云备份统计情况成功。", fileName_压缩包_卡号密码);
                            }
                        }
                        // do_延时 runs after every server attempt, whether it succeeded or failed.
                        Class_云备份功能函数.do_延时();
                    }
                }
            }
        }
        /// <summary>
        /// 获取 备份方案 衍生出来的 多个服务器地址 和 运行备份的 数据库信息
        /// </summary>
        private static Dictionary<string, service_Manage.com.norvovan.www.os_CloudServer> get_备份方案的详细(TextBox ctrl_显示)
        {
            // Probes scheme IDs 1 to 10 as strings and keeps the ones with servers. A scheme that
            // returns an error is reported and skipped, so one bad ID does not stop the others.
            Dictionary<string, service_Manage.com.norvovan.www.os_CloudServer> key_FtpInfos = new Dictionary<string, service_Manage.com.norvovan.www.os_CloudServer>();

            string err = "";
            for (int i = 1; i <= 10; i++)
            {
                service_Manage.com.norvovan.www.os_CloudServer ftpInfos = Class_云备份功能函数.GetFtp信息By_备份方案ID(i.ToString(), ref err);
                if (err.Length > 0)
                {
                    CommonX.Write_出错信息(ctrl_显示, err, "获取备份方案出错。");
                    continue;
                }

                if ((ftpInfos != null) && (ftpInfos.objs.Length > 0))
                {
                    key_FtpInfos.Add(i.ToString(), ftpInfos);
                }
            }

            return key_FtpInfos;
        }

        /// <summary>
        /// 备份步骤：
        ///     1) 备份数据库
        ///     2) 对备份好的数据库进行压缩
        ///     3) 将压缩好的数据库发布到 备份服务器
        ///     4) 在本地清除已经备份的文件
        /// </summary>
        private static Boolean do_对某一数据库帐套的完整备份过程(TextBox ctrl_显示, string user_卡号
                                                          , string db_服务器名称, string db_实例名或端口号, string db_数据库登录名, string db_数据库密码, string db_数据库帐套名
                                                          , string db_备份文件路径, string file_压缩文件夹路径, string file_压缩文件名, string file_压缩密码
                                                          , string ftp_服务器IP, string ftp_账号, string ftp_密码, string ftp_文件名, string ftp_相对文件夹名称)
        {
            // A leftover .bak from an earlier run is deleted first, so a failed export cannot
            // leave an old file that would then be compressed and uploaded.
            if (File.Exists(db_备份文件路径))//在本地清除以前的备份文件
            {
                File.Delete(db_备份文件路径);
                Class_云备份功能函数.do_延时();
            }
            CommonX.Write_显示信息_换行(ctrl_显示, "开始备份数据库...");

            // 先备份数据库
            string message = CommonX.Do_从数据库导出备份文件(db_服务器名称 + db_实例名或端口号, db_数据库登录名, db_数据库密码, db_数据库帐套名, db_备份文件路径);
            if (message != "")
            {
                SaveLog.Write_App(message, false);
                CommonX.Write_出错信息(ctrl_显示, "备份出错", message);
                return false;
            }
            else
            {
                CommonX.Write_显示信息(ctrl_显示, "数据库备份完成，开始压缩");
                // The .bak is compressed into file_压缩文件夹路径 using file_压缩文件名 and the security
                // password. A false result stops the process before any upload.
                if (!Class_云备份功能函数.Do_压缩文件(ctrl_显示, db_备份文件路径, file_压缩文件夹路径, file_压缩文件名, file_压缩密码))
                {
                    CommonX.Write_显示信息_换行(ctrl_显示, "卡号：" + user_卡号 + ", 账套：" + db_数据库帐套名 + "，压缩文件出错。");
                    return false;
                }
                Class_云备份功能函数.do_延时();

                // file_压缩文件名 starts with a backslash, so simple joining gives, for example, the
                // backup folder followed by \sql_备份.zip.
                String fileName = file_压缩文件夹路径 + file_压缩文件名;//压缩文件名
                if (Class_云备份功能函数.Do_上传文件的过程(ctrl_显示, fileName, ftp_服务器IP, ftp_账号, ftp_密码, ftp_文件名, ftp_相对文件夹名称, user_卡号))//上传文件
                {
                    // str_步骤 records the step reached, so the catch can say whether checking,
                    // deleting the .bak, or deleting the .zip threw.
                    string str_步骤 = "检查文件";

                    try
                    {                        
                        if (File.Exists(db_备份文件路径))//在本地清除已经备份的文件
                        {
                            str_步骤 = "删除备份文件";
                            File.Delete(db_备份文件路径);
                            Class_云备份功能函数.do_延时();
                        }
                        if (File.Exists(fileName))//在本地清除已经备份的文件
                        {
                            str_步骤 = "删除压缩文件";
                            File.Delete(fileName);
                            Class_云备份功能函数.do_延时();
                        }
                    }
                    catch
                    {
                        CommonX.Write_显示信息_换行(ctrl_显示, "卡号：" + user_卡号 + ", 账套：" + db_数据库帐套名 + " 删除备份文件及压缩文件出错：" + str_步骤);
                    }
                }
                else
                {
                    // If the upload fails, both the .bak and the .zip are left in place. The next
                    // run deletes the .bak before exporting again.
                    return false;
                }
            }
            return true;
        }
    }
}
