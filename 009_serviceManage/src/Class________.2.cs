/*
 * Lists, deletes, downloads and restores database backup files kept on FTP servers described by an
 * os_CloudServer collection, using a per-card folder under global_Set._ftpPath on each server.
 * Cloud_查看 gathers file listings from the servers into a DataTable shaped by newDataTable_备份列表.
 * Cloud_删除 and both Cloud_下载 overloads act only on servers whose 自动编号ID matches the given ID.
 * Cloud_还原 chains a download to fixed local paths, a RAR password check that can prompt the user,
 * extraction and a database restore. The deleting, downloading and restoring methods return an
 * empty string on success and a message otherwise.
 */
#pragma warning disable 1591

namespace service_Manage
{
    using System;
    using System.IO;
    using System.Data;
    using System.Web;
    using System.Windows.Forms;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.ComponentModel;
    using System.Collections.Generic;

    /// <summary>
    /// Holds no fields; each method takes the server list as a parameter and builds a new FtpManage
    /// per server it contacts.
    /// </summary>
    public class Class_云还原功能函数
    {
        /// <summary>
        /// 云查看，查看云服务器的备份的文件
        /// </summary>
        public static DataTable Cloud_查看(string str_卡号, service_Manage.com.norvovan.www.os_CloudServer ftpInfos, ref string Err_云备份, string ftp_服务器IP = "")
        {
            DataTable return_table;
            // Keyed by each server's file array, which compares by reference, so every server with
            // files gets its own entry; the value is that server's 自动编号ID as text, parsed back
            // with DataType.strToInt when rows are built.
            System.Collections.Generic.Dictionary<string[], string> dtb_检索结果 = new System.Collections.Generic.Dictionary<string[], string>();
            if (ftpInfos != null)
            {
                service_Manage.com.norvovan.www.o_CloudServer[] objs = ftpInfos.objs;
                for (int i = 0; i < objs.Length; i++)
                {
                    service_Manage.com.norvovan.www.o_CloudServer o_Server = objs[i];
                    // With the default blank IP every server is queried; otherwise only servers
                    // whose IP equals the argument exactly, since the Trim is used only to test
                    // for blank.
                    if (ftp_服务器IP.Trim() != "" && ftp_服务器IP != o_Server.备份服务器IP)
                    {
                        continue;
                    }
                    string[] aryStr_文件路径 = null;
                    FtpManage ftpManage = new FtpManage(o_Server.备份服务器IP, o_Server.FTP账号, o_Server.密码);
                    string str_检索结果 = ftpManage.Do_获取服务器文件列表(global_Set._ftpPath + str_卡号, true, ref aryStr_文件路径);
                    if (str_检索结果 != "")
                    {
                        // Messages from each server are appended, not replaced, so the caller sees
                        // all failures and should pass in a starting value it is happy to extend.
                        Err_云备份 += str_检索结果;
                    }
                    if ((aryStr_文件路径 != null) && (aryStr_文件路径.Length > 0))
                    {
                        dtb_检索结果.Add(aryStr_文件路径, o_Server.自动编号ID.ToString());
                    }
                }
            }
            // Returns null rather than an empty table when infos is null or no server listed any
            // file, even if errors were recorded, so callers must check for null.
            if (dtb_检索结果.Count < 1)
            {
                return null;
            }
            return_table = Class_云还原功能函数.newDataTable_备份列表();
            // Disposed in the finally block, which matches what a foreach over the dictionary
            // would do.
            System.Collections.Generic.Dictionary<string[], string>.Enumerator enumerator = dtb_检索结果.GetEnumerator();
            try
            {
                while (enumerator.MoveNext())
                {
                    KeyValuePair<string[], string> pair = enumerator.Current;

                    string[] arrayFilePath = pair.Key;
                    int int_服务器ID = DataType.strToInt(pair.Value);

                    if (arrayFilePath != null)
                    {
                        if (arrayFilePath.Length >= 1)
                        {
                            foreach (var item in arrayFilePath)
                            {
                                List<string> strlist_文件信息;
                                // Each listing entry is split into fields used as: [0] date, [1]
                                // time, [2] size and [3] the backup information text.
                                strlist_文件信息 = CommonX.return_ftp文件明细(item);
                                if (strlist_文件信息.Count >= 3)
                                {
                                    DataRow row = return_table.NewRow();
                                    row["备份服务器ID"] = int_服务器ID;
                                    DateTime dt_备份时间;
                                    // The date field is first normalised by
                                    // Biz_Common.Convert_日期格式, then joined to the time with a
                                    // space before conversion to DateTime.
                                    dt_备份时间 = DataType.strToDatetime(Biz_Common.Convert_日期格式(strlist_文件信息[0]) + " " + strlist_文件信息[1]);
                                    row["备份时间"] = dt_备份时间;
                                    try
                                    {
                                        // Dividing by 1048576 (1024 × 1024) turns bytes into
                                        // megabytes, e.g. 3145728 becomes 3; if conversion throws,
                                        // the cell stays DBNull and the row is still added.
                                        row["备份文件大小"] = DataType.strToDecimal(strlist_文件信息[2]) / 1048576;
                                    }
                                    catch
                                    {
                                    }
                                    row["备份信息"] = strlist_文件信息[3];
                                    return_table.Rows.Add(row);
                                }
                            }
                        }
                    }
                }
            }
            finally
            {
                enumerator.Dispose();
            }
            return return_table;
        }
        /// <summary>
        /// 创建备份文件信息列表结构
        /// </summary>
        /// <returns></returns>
        private static DataTable newDataTable_备份列表()
        {
            // All four columns are ReadOnly, which blocks changes only after a row is in the
            // table; values are still set on the new row before Rows.Add.
            DataColumn dc;
            DataTable newDT = new DataTable();
            dc = new DataColumn();
            dc.DataType = typeof(int);
            dc.ColumnName = "备份服务器ID";
            dc.ReadOnly = true;
            newDT.Columns.Add(dc);
            dc = new DataColumn();
            dc.DataType = typeof(DateTime);
            dc.ColumnName = "备份时间";
            dc.ReadOnly = true;
            newDT.Columns.Add(dc);
            dc = new DataColumn();
            dc.DataType = typeof(string);
            dc.ColumnName = "备份信息";
            dc.ReadOnly = true;
            newDT.Columns.Add(dc);
            dc = new DataColumn();
            dc.DataType = typeof(decimal);
            dc.ColumnName = "备份文件大小";
            dc.ReadOnly = true;
            newDT.Columns.Add(dc);
            newDT.TableName = "dtb_备份列表";
            return newDT;
        }
        /// <summary>
        /// 云删除，删除云服务器上指定的备份文件
        /// </summary>
        public static string Cloud_删除(string str_卡号, service_Manage.com.norvovan.www.os_CloudServer infos, int int_备份服务器ID, string str_ftp文件名称)
        {
            // Every server whose ID matches is asked to delete the file; a null infos or no match
            // returns "" just like success.
            service_Manage.com.norvovan.www.o_CloudServer o_Server = null;
            FtpManage ftpManage;
            string str_result = "";
            if (infos != null)
            {
                service_Manage.com.norvovan.www.o_CloudServer[] objs = infos.objs;
                for (int i = 0; i < objs.Length; i++)
                {
                    o_Server = objs[i];
                    if (int_备份服务器ID != o_Server.自动编号ID)
                    {
                        continue;
                    }
                    ftpManage = new FtpManage(o_Server.备份服务器IP, o_Server.FTP账号, o_Server.密码);
                    // The folder path needs the trailing "/" because the file name is passed
                    // separately.
                    str_result = ftpManage.Do_删除服务器指定文件(global_Set._ftpPath + str_卡号 + "/", str_ftp文件名称);
                    if (str_result != "")
                    {
                        // The first server that reports a failure stops the loop, so later
                        // matching servers are not tried.
                        return str_result;
                    }
                }
            }
            return "";
        }
        /// <summary>
        /// sServerName and sPort are joined with no separator before the restore, so sPort must
        /// carry its own separator if one is needed.
        /// </summary>
        public static string Cloud_还原(string str_卡号, service_Manage.com.norvovan.www.os_CloudServer infos, int int_备份服务器ID, string str_ftp文件名称, string filePassword, string sServerName, string sPort, string sLoginName, string sPassword, string sIniDataBase)
        {
            string retur_value = "";
            try
            {
                // Both local paths are fixed, so the archive is always downloaded to DB_ALL.rar
                // and must unpack to DB_ALL\DB_ALL.bak inside the backup folder; any old archive
                // is removed first so a stale file is not tested.
                string str_下载后的文件路径 = global_Set.DB_备份目录 + "DB_ALL.rar";
                string str_还原文件路径 = global_Set.DB_备份目录 + @"DB_ALL\DB_ALL.bak";
                if (File.Exists(str_下载后的文件路径))
                {
                    File.Delete(str_下载后的文件路径);
                }
                string str_下载结果 = Class_云还原功能函数.Cloud_下载(str_卡号, infos, int_备份服务器ID, str_ftp文件名称, str_下载后的文件路径);
                if (str_下载结果 != "")
                {
                    return str_下载结果;
                }
                bool bool_解压成功 = false;
                string str_正在使用的Rar密码 = filePassword;
                // The supplied password is tried first; if it fails the user is prompted up to
                // three times, and cancelling the dialog ends the attempts. Three wrong entries
                // leave bool_解压成功 false and the method returns the password error.
                if (myRar.TestRAR(str_下载后的文件路径, str_正在使用的Rar密码))
                {
                    bool_解压成功 = true;
                }
                else
                {
                    int int_输入密码尝试次数 = 0;
                    while (int_输入密码尝试次数 < 3)
                    {
                        // Shows a modal WinForms dialog, so this path needs to run where a dialog
                        // can be displayed.
                        FrmD_InputPath inputPath = new FrmD_InputPath();
                        inputPath._InputType = "ExtractRar";
                        if (inputPath.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                        {
                            bool_解压成功 = false;
                            break;
                        }
                        str_正在使用的Rar密码 = inputPath._retrun_Value;
                        if (myRar.TestRAR(str_下载后的文件路径, str_正在使用的Rar密码))
                        {
                            bool_解压成功 = true;
                            break;
                        }
                        int_输入密码尝试次数++;
                    }
                }
                if (!bool_解压成功)
                {
                    return "解压密码错误";
                }
                // Extraction uses whichever password passed TestRAR, not necessarily filePassword.
                if (!myRar.UnRAR(global_Set.DB_备份目录, str_下载后的文件路径, str_正在使用的Rar密码))
                {
                    return "解压失败";
                }
                if (!File.Exists(str_还原文件路径))
                {
                    return "还原文件不存在：" + str_还原文件路径;
                }
                string str_还原过程的返回消息;
                str_还原过程的返回消息 = CommonX.Do_还原数据库(sServerName + sPort, sLoginName, sPassword, sIniDataBase, str_还原文件路径);
                if (str_还原过程的返回消息 != "")
                {
                    // On a failed restore the method returns before cleanup, leaving the
                    // downloaded archive and extracted .bak on disk.
                    return str_还原过程的返回消息;
                }
                // Both working files are deleted only after a successful restore.
                if (File.Exists(str_还原文件路径))
                {
                    File.Delete(str_还原文件路径);
                }
                if (File.Exists(str_下载后的文件路径))
                {
                    File.Delete(str_下载后的文件路径);
                }
                retur_value = "";
            }
            catch (System.Exception ex)
            {
                // Any exception along the way is turned into its message, keeping the
                // string-result contract.
                retur_value = ex.Message;
            }
            return retur_value;
        }
        /// <summary>
        /// Same flow as the overload below but passes backWorker to FtpManage.Do_下载 for progress
        /// reporting.
        /// </summary>
        public static string Cloud_下载(string str_卡号, service_Manage.com.norvovan.www.os_CloudServer infos, int int_备份服务器ID, string str_ftp文件名称, string str_本地存储地址, ref BackgroundWorker backWorker)
        {
            try
            {
                string str_返回消息;
                if (File.Exists(str_本地存储地址))
                {
                    File.Delete(str_本地存储地址);
                }
                string str_本地存储临时名称;
                string str_本地存储文件夹路径;
                // The local path is split at its last "/": "D:/bak/DB_ALL.rar" gives folder
                // "D:/bak/" and name "DB_ALL.rar". A path with no "/" gives an empty folder and
                // the whole path as the name.
                str_本地存储文件夹路径 = str_本地存储地址.Substring(0, str_本地存储地址.LastIndexOf("/") + 1);
                str_本地存储临时名称 = str_本地存储地址.Substring(str_本地存储地址.LastIndexOf("/") + 1);
                if (infos != null)
                {
                    service_Manage.com.norvovan.www.o_CloudServer o_Server = null;
                    service_Manage.com.norvovan.www.o_CloudServer[] objs = infos.objs;
                    int i = 0;
                    // Indexes manually so the counter is advanced on both the skip branch and
                    // after a download; a null infos or no matching ID returns "" as if the
                    // download succeeded.
                    while (i < objs.Length)
                    {
                        o_Server = objs[i];
                        if (o_Server.自动编号ID != int_备份服务器ID)
                        {
                            i++;
                            continue;
                        }
                        FtpManage ftpManage = new FtpManage(o_Server.备份服务器IP, o_Server.FTP账号, o_Server.密码);
                        str_返回消息 = ftpManage.Do_下载(str_本地存储文件夹路径, str_本地存储临时名称, global_Set._ftpPath + str_卡号 + "/", str_ftp文件名称, ref backWorker);
                        if (str_返回消息 != "")
                        {
                            return str_返回消息;
                        }
                        i++;
                    }
                }
                str_返回消息 = "";
                return str_返回消息;
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }
        /// <summary>
        /// Download overload without progress reporting; Cloud_还原 uses this one, passing a path
        /// under global_Set.DB_备份目录 that is split at its last "/" below.
        /// </summary>
        public static string Cloud_下载(string str_卡号, service_Manage.com.norvovan.www.os_CloudServer infos, int int_备份服务器ID, string str_ftp文件名称, string str_本地存储地址)
        {
            try
            {
                string str_返回消息;
                // Any existing file at the target is deleted before downloading, so a failed
                // download does not leave an older copy in place.
                if (File.Exists(str_本地存储地址))
                {
                    File.Delete(str_本地存储地址);
                }
                string str_本地存储临时名称;
                string str_本地存储文件夹路径;
                str_本地存储临时名称 = str_本地存储地址.Substring(str_本地存储地址.LastIndexOf("/") + 1);
                str_本地存储文件夹路径 = str_本地存储地址.Substring(0, str_本地存储地址.LastIndexOf("/") + 1);
                if (infos != null)
                {
                    service_Manage.com.norvovan.www.o_CloudServer o_Server = null;
                    service_Manage.com.norvovan.www.o_CloudServer[] objs = infos.objs;
                    int i = 0;
                    while (i < objs.Length)
                    {
                        o_Server = objs[i];
                        if (o_Server.自动编号ID != int_备份服务器ID)
                        {
                            i++;
                            continue;
                        }
                        FtpManage ftpManage = new FtpManage(o_Server.备份服务器IP, o_Server.FTP账号, o_Server.密码);
                        // The remote folder is the card folder with a trailing "/", and the remote
                        // file name is passed separately.
                        str_返回消息 = ftpManage.Do_下载(str_本地存储文件夹路径, str_本地存储临时名称, global_Set._ftpPath + str_卡号 + "/", str_ftp文件名称);
                        if (str_返回消息 != "")
                        {
                            return str_返回消息;
                        }
                        i++;
                    }
                }
                str_返回消息 = "";
                return str_返回消息;
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }
    }
}
#pragma warning restore 1591
