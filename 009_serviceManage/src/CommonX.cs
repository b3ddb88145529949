using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using service_Manage.Database;

namespace service_Manage
{
    /// <summary>
    /// This program's own helpers: start-up checks, the log text boxes, settings under HKLM, the
    /// autostart entry, FTP listing lines, and the database jobs that the backup classes hand to the
    /// server (backup to a file, restore from it, end the connections to a database).
    /// </summary>
    public partial class CommonX
    {
        /// <summary>Key under HKLM\SOFTWARE that holds the groups LoadReg and SaveReg use.</summary>
        private static string Regist_AppName = "-_xMPnukDioBfALYZFA";

        /// <summary>True when another copy of this program is already running.</summary>
        public static bool Is_软件进程已启动()
        {
            Process current = Process.GetCurrentProcess();
            foreach (Process p in Process.GetProcessesByName(current.ProcessName))
            {
                if (p.Id != current.Id)
                    return true;
            }
            return false;
        }

        /// <summary>Makes the program's folder the working folder; "" means done, else the message to show.</summary>
        public static string Do_检测并设置应用程序工作目录()
        {
            try
            {
                Directory.SetCurrentDirectory(Application.StartupPath);
                return "";
            }
            catch (Exception ex)
            {
                return "设置应用程序工作目录出错：" + Application.StartupPath + " " + ex.Message;
            }
        }

        public static void Write_显示信息(Control ctrl, string str_信息)
        {
            ctrl.Text += str_信息;
        }

        public static void Write_显示信息_换行(Control ctrl, string str_信息)
        {
            ctrl.Text += "\r\n" + DateTime.Now.ToString("HH:mm:ss") + " " + str_信息;
        }

        public static void Write_出错信息(Control ctrl, string str_标题, string str_出错信息)
        {
            Write_显示信息_换行(ctrl, str_标题 + " " + str_出错信息);
        }

        /// <summary>
        /// Splits one line of an FTP detail listing (date, time, size or &lt;DIR&gt;, name) into
        /// those four fields; the name keeps its inner spaces.
        /// </summary>
        public static List<string> return_ftp文件明细(string str_明细)
        {
            List<string> list = new List<string>();
            string rest = str_明细.Trim();
            while (list.Count < 3 && rest != "")
            {
                int i = rest.IndexOf(' ');
                if (i < 0)
                    break;
                list.Add(rest.Substring(0, i));
                rest = rest.Substring(i).TrimStart();
            }
            if (rest != "")
                list.Add(rest);
            return list;
        }

        public static bool IsEmail(string str_邮箱)
        {
            return Regex.IsMatch(str_邮箱 ?? "", @"^[\w\.\-]+@[\w\-]+(\.[\w\-]+)+$");
        }

        public static object GetImageResource(string name)
        {
            return new Bitmap(16, 16);
        }

        /// <summary>
        /// Runs statements against master on the given server, one after another; the values are
        /// the parameters @p0, @p1 … of each. A statement starting with SELECT hands its first
        /// column to the next one as {0}. "" means done, else the error.
        /// </summary>
        private static string Do_服务器语句(string str_服务器, string str_登录名, string str_密码, string[] sqls, params string[] values)
        {
            ConnectMsg conMsg = new ConnectMsg();
            conMsg.sServerName = str_服务器;
            conMsg.sLoginName = str_登录名;
            conMsg.sPassword = str_密码;
            conMsg.sIniDataBase = "master";
            DBConnect db = new DBConnect();
            if (!db.IniConnect(conMsg))
                return db.sErrMsg;
            try
            {
                List<string> found = new List<string>();
                foreach (string strSql in sqls)
                {
                    IDbCommand cmd = db.iMakeCommand();
                    cmd.Connection = db.DbConnect1;
                    cmd.CommandTimeout = 0;
                    cmd.CommandText = strSql;
                    for (int i = 0; i < values.Length; i++)
                    {
                        IDbDataParameter p = cmd.CreateParameter();
                        p.ParameterName = "@p" + i;
                        p.Value = values[i];
                        cmd.Parameters.Add(p);
                    }
                    if (strSql.StartsWith("SELECT"))
                    {
                        using (IDataReader r = cmd.ExecuteReader())
                            while (r.Read())
                                found.Add(r[0].ToString());
                        continue;
                    }
                    if (strSql.Contains("{0}"))
                    {
                        foreach (string v in found)
                        {
                            cmd.CommandText = string.Format(strSql, int.Parse(v));
                            cmd.ExecuteNonQuery();
                        }
                        continue;
                    }
                    cmd.ExecuteNonQuery();
                }
                return "";
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
            finally
            {
                db.DbConnect1.Close();
            }
        }

        /// <summary>Backs the database up to a file on the server; "" means done, else the error.</summary>
        public static string Do_从数据库导出备份文件(string str_服务器, string str_登录名, string str_密码, string str_数据库名, string str_备份文件路径)
        {
            return Do_服务器语句(str_服务器, str_登录名, str_密码, new string[] { "BACKUP DATABASE @p0 TO DISK = @p1 WITH INIT" }, str_数据库名, str_备份文件路径);
        }

        /// <summary>Restores the database from a backup file on the server; "" means done, else the error.</summary>
        public static string Do_还原数据库(string str_服务器, string str_登录名, string str_密码, string str_数据库名, string str_备份文件路径)
        {
            string err = Do_终止所有的数据库连接(str_服务器, str_登录名, str_密码, str_数据库名);
            if (err != "")
                return err;
            return Do_服务器语句(str_服务器, str_登录名, str_密码, new string[] { "RESTORE DATABASE @p0 FROM DISK = @p1 WITH REPLACE" }, str_数据库名, str_备份文件路径);
        }

        /// <summary>Ends every other connection to the database; "" means done, else the error.</summary>
        public static string Do_终止所有的数据库连接(string str_服务器, string str_登录名, string str_密码, string str_数据库名)
        {
            return Do_服务器语句(str_服务器, str_登录名, str_密码, new string[] {
                "SELECT spid FROM master..sysprocesses WHERE dbid = DB_ID(@p0) AND spid <> @@SPID",
                "KILL {0}" }, str_数据库名);
        }

        /// <summary>Turns the program's start with the system on or off.</summary>
        public static void SetAutoRun(string str_程序路径, bool isAutoRun)
        {
            RegistryKey run = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Run");
            try
            {
                string name = Path.GetFileNameWithoutExtension(str_程序路径);
                if (isAutoRun)
                    run.SetValue(name, "\"" + str_程序路径 + "\"");
                else if (run.GetValue(name) != null)
                    run.DeleteValue(name);
            }
            finally
            {
                run.Close();
            }
        }

        /// <summary>
        /// 写注册
        /// </summary>
        public static bool SaveReg(string groupMain, string groupSub, string itemName, string itemValue)
        {
            RegistryKey localMachine = null;
            RegistryKey softwareKey = null;
            RegistryKey groupMainKey = null;
            RegistryKey groupSubKey = null;
            localMachine = Registry.LocalMachine.OpenSubKey("SOFTWARE", true);
            softwareKey = localMachine.CreateSubKey(Regist_AppName);
            groupMainKey = softwareKey.CreateSubKey(groupMain);
            groupSubKey = groupMainKey.CreateSubKey(groupSub);
            try
            {
                groupSubKey.SetValue(itemName, itemValue, RegistryValueKind.String);
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
            finally
            {
                groupSubKey.Close();
                groupMainKey.Close();
                softwareKey.Close();
                localMachine.Close();
            }
        }

        /// <summary>
        /// 读注册
        /// </summary>
        public static string LoadReg(string groupMain, string groupSub, string itemName, string defaultValue)
        {
            RegistryKey software = Registry.LocalMachine.OpenSubKey("SOFTWARE");
            RegistryKey softwareKey = software == null ? null : software.OpenSubKey(Regist_AppName);
            RegistryKey groupMainKey = softwareKey == null ? null : softwareKey.OpenSubKey(groupMain);
            RegistryKey groupSubKey = groupMainKey == null ? null : groupMainKey.OpenSubKey(groupSub);
            try
            {
                if (groupSubKey == null)
                    return defaultValue;
                object value = groupSubKey.GetValue(itemName);
                return value == null ? defaultValue : value.ToString();
            }
            finally
            {
                foreach (RegistryKey key in new RegistryKey[] { groupSubKey, groupMainKey, softwareKey, software })
                {
                    if (key != null)
                        key.Close();
                }
            }
        }
    }
}
