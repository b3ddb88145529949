/*
 * Provides the cloud-backup steps as static helpers: compressing a source into a
 * password-protected archive, uploading a local file to an FTP server, pausing while keeping the
 * UI responsive, fetching FTP server details, and reporting backup statistics. Two web-service
 * proxies are created once by the static constructor and shared by every call. Each service call
 * first attaches a fresh certification object built from global_Set.int_ServerRentID. Compression
 * and upload report progress and errors into a caller's TextBox and return true or false. The
 * lookups return the failure text through a ref or return string instead of throwing.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Threading;

namespace service_Manage
{
    public partial class Class_云备份功能函数
    {
        /// <summary>
        /// Shared by both lookup methods; its CertificationProxyValue is overwritten on every call,
        /// so concurrent calls share one proxy and its last credentials.
        /// </summary>
        private static service_Manage.com.norvovan.www.Service1 _myService;
        private static service_Manage.com.norvovan.www.ServerRent.ServerRent _myService_ServerRent;

        /// <summary>
        /// Each instance runs InitializeRuntime again, although the static constructor has already
        /// run it.
        /// </summary>
        public Class_云备份功能函数()
        {
            InitializeRuntime();
            SKeaEbdDw7n1hV9YIIT(this);
        }

        //压缩文件
        public static bool Do_压缩文件(TextBox writeText, string str_源文件, string str_压缩文件存放目录, string str_压缩文件名称, string str_压缩密码)
        {
            CommonX.Write_显示信息_换行(writeText, GetString(6340));
            // The archive step needs a file at the startup path plus a stored suffix; without it
            // the method stops before touching any existing archive.
            string str_目标文件路径 = Application.StartupPath + GetString(6366);
            if (!File.Exists(str_目标文件路径))
            {
                CommonX.Write_出错信息(writeText, GetString(6112), GetString(6386) + str_目标文件路径);
                return false;
            }
            try
            {
                // The directory and name are joined with no separator added, so the directory must
                // already end with one.
                string str_文件 = str_压缩文件存放目录 + str_压缩文件名称;
                if (File.Exists(str_文件))
                {
                    // An old archive of the same name is removed first. If deletion throws,
                    // compression is not attempted and false is returned.
                    File.Delete(str_文件);
                }
            }
            catch (Exception E)
            {
                SaveLog.Write_App(GetString(6402) + E.Message, isSystem: false);
                CommonX.Write_出错信息(writeText, GetString(6112), GetString(6426));
                return false;
            }
            // myRar.RAR returns false on failure; that case is logged and shown, and nothing is
            // thrown.
            if (!myRar.RAR(str_源文件, str_压缩文件存放目录, str_压缩文件名称, str_压缩密码))
            {
                SaveLog.Write_App(GetString(6450), isSystem: false);
                CommonX.Write_出错信息(writeText, GetString(6472), GetString(6450));
                return false;
            }
            CommonX.Write_显示信息(writeText, GetString(6124));
            return true;
        }

        //上传整个文件的过程///
        public static bool Do_上传文件的过程(TextBox writeText, string string_本地文件, string ftp_服务器IP, string ftp_账号, string ftp_密码, string ftp_文件名, string ftp_相对文件夹名称, string user_卡号)
        {
            string[] strArray;
            string str_目标表达式;
            FtpManage _fm = new FtpManage(ftp_服务器IP, ftp_账号, ftp_密码);
            CommonX.Write_显示信息_换行(writeText, GetString(6482));
            string str_相对路径 = _fm.Do_检查并创建服务器指定文件夹(global_Set._ftpPath, user_卡号);
            // A non-empty answer is the error of checking or creating the customer folder;
            // upload is skipped and the failure is logged with card number, server and account.
            if (str_相对路径 != "")
            {
                // The log line alternates labels and values: the folder error, card number, server
                // IP and account.
                strArray = new string[8];
                strArray[0] = GetString(6514) + str_相对路径;
                strArray[1] = GetString(6550);
                strArray[2] = user_卡号;
                strArray[3] = GetString(6562);
                strArray[4] = ftp_服务器IP;
                strArray[5] = GetString(6584);
                strArray[6] = ftp_账号;
                strArray[7] = GetString(6602);
                str_目标表达式 = string.Concat(strArray);
                SaveLog.Write_App(str_目标表达式, isSystem: false);
                CommonX.Write_出错信息(writeText, GetString(6112), str_相对路径);
                CommonX.Write_显示信息(writeText, GetString(6608));
                return false;
            }
            CommonX.Write_显示信息(writeText, GetString(6124));
            CommonX.Write_显示信息(writeText, GetString(6618));
            // The path is split at the last occurrence of the separator string. For "a\b\c.zip"
            // with "\" this gives name "c.zip" and root "a\b\". If the separator is absent,
            // LastIndexOf gives -1, so the name is the whole path and the root is empty.
            string str_文件访问名 = string_本地文件.Substring(string_本地文件.LastIndexOf(GetString(876)) + 1);
            string str_文件根路径 = string_本地文件.Substring(0, string_本地文件.LastIndexOf(GetString(876)) + 1);
            // The remote folder and file name come from the caller's parameters. The customer
            // folder checked above is not passed here.
            string str_结果 = _fm.Do_上传(str_文件根路径, str_文件访问名, ftp_相对文件夹名称, ftp_文件名);
            // An empty result from Do_上传 is success; otherwise it is the error text appended below.
            if (str_结果 == "")
            {
                CommonX.Write_显示信息_换行(writeText, GetString(6670));
                return true;
            }
            strArray = new string[8];
            strArray[0] = GetString(6636) + str_结果;
            strArray[1] = GetString(6550);
            strArray[2] = user_卡号;
            strArray[3] = GetString(6562);
            strArray[4] = ftp_服务器IP;
            strArray[5] = GetString(6584);
            strArray[6] = ftp_账号;
            strArray[7] = GetString(6602);
            str_目标表达式 = string.Concat(strArray);
            SaveLog.Write_App(str_目标表达式, isSystem: false);
            CommonX.Write_显示信息_换行(writeText, GetString(6654) + str_结果);
            return false;
        }

        /// <summary>
        /// 延时函数
        /// </summary>
        public static void do_延时()
        {
            // There are ten 100 ms sleeps, about one second in all. Application.DoEvents runs
            // between them so the window keeps handling messages while this blocks the calling
            // thread.
            for (int int_count = 0; int_count < 10; int_count++)
            {
                Thread.Sleep(100);
                Application.DoEvents();
            }
        }

        /// <summary>
        /// 从服务器获取FTP信息
        /// </summary>
        public static service_Manage.com.norvovan.www.os_CloudServer GetFtp信息By_备份方案ID(string str_备份方案ID, ref string Err)
        {
            service_Manage.com.norvovan.www.os_CloudServer class_FTPInfo;
            Err = "";
            try
            {
                // Both the card name and the key come from the same server rent ID, so they must
                // be set before int_ServerRentID is read here.
                service_Manage.com.norvovan.www.CertificationProxy certificationProxy = new service_Manage.com.norvovan.www.CertificationProxy();
                certificationProxy.CardName = global_Set.int_ServerRentID.ToString();
                certificationProxy.Key = KeyManage.CreateKey(global_Set.int_ServerRentID.ToString());
                _myService.CertificationProxyValue = certificationProxy;
                class_FTPInfo = _myService.Get_CloudServers(GetString(5670) + str_备份方案ID, ref Err);
                // An error reported through Err is rethrown so that one catch handles both service
                // errors and transport exceptions.
                if (Err != "")
                {
                    throw new Exception(Err);
                }
                return class_FTPInfo;
            }
            catch (Exception E)
            {
                Err = E.Message;
                // A message with a known fragment is swapped for a fixed text, and any other
                // message passes through unchanged. On every failure the method returns null and
                // Err is non-empty.
                if (E.Message.Contains(GetString(6686)))
                {
                    Err = GetString(6714);
                }
            }
            return null;
        }

        public static service_Manage.com.norvovan.www.os_CloudServer GetFtp信息By_卡号密码(string user_卡号, string user_密码, ref string Err)
        {
            service_Manage.com.norvovan.www.os_CloudServer class_FTPInfo;
            Err = "";
            try
            {
                service_Manage.com.norvovan.www.CertificationProxy certificationProxy = new service_Manage.com.norvovan.www.CertificationProxy();
                certificationProxy.CardName = global_Set.int_ServerRentID.ToString();
                certificationProxy.Key = KeyManage.CreateKey(global_Set.int_ServerRentID.ToString());
                _myService.CertificationProxyValue = certificationProxy;
                // This is the same flow as the lookup by plan ID but with card number and
                // password. Its replacement text for the known error differs.
                class_FTPInfo = _myService.Get_UserCloudServers(user_卡号, user_密码, ref Err);
                if (Err != "")
                {
                    throw new Exception(Err);
                }
                return class_FTPInfo;
            }
            catch (Exception E)
            {
                Err = E.Message;
                if (E.Message.Contains(GetString(6686)))
                {
                    Err = GetString(6738);
                }
            }
            return null;
        }

        /// <summary>
        /// Returns an empty string on success or the exception message on failure. The service
        /// result itself is not examined.
        /// </summary>
        public static string do_上传云备份统计情况(int int_服务器ID, string db_数据库帐套名)
        {
            try
            {
                service_Manage.com.norvovan.www.ServerRent.CertificationProxy certificationProxy = new service_Manage.com.norvovan.www.ServerRent.CertificationProxy();
                certificationProxy.CardName = global_Set.int_ServerRentID.ToString();
                certificationProxy.Key = KeyManage.CreateKey(global_Set.int_ServerRentID.ToString());
                _myService_ServerRent.CertificationProxyValue = certificationProxy;
                _myService_ServerRent.UpdateDB_BackupInfo(int_服务器ID, db_数据库帐套名);
                return "";
            }
            catch (Exception E)
            {
                return E.Message;
            }
        }

        /// <summary>
        /// The static constructor runs once before any static member is used. This ensures that
        /// both proxies exist before any lookup or statistics call.
        /// </summary>
        static Class_云备份功能函数()
        {
            InitializeRuntime();
            _myService = new service_Manage.com.norvovan.www.Service1();
            _myService_ServerRent = new service_Manage.com.norvovan.www.ServerRent.ServerRent();
        }

        /// <summary>
        /// All display and log texts in this class come from this numeric-id lookup, so changing an
        /// id changes the message shown.
        /// </summary>
        internal static string GetString(int id)
        {
            return (string)btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(id);
        }

        /// <summary>
        /// Both constructors call this before any other work.
        /// </summary>
        internal static void InitializeRuntime()
        {
            cJxwT5Abi5ieaPFhYb.VGBw0HDkD6ecRxNgrT.P6jkLDxzVcN17();
        }
    }
}
