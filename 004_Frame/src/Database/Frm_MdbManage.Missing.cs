using System;
using System.IO;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace Frame.Database
{
    /// <summary>
    /// Members the Frm_MdbManage pieces call and none of them defines: file copies of the account-set
    /// and backup files, compaction, messages, the log, and the maker's cloud-backup account check.
    /// </summary>
    public partial class Frm_MdbManage
    {
        /// <summary>Lookup by number (PLAN.md "Hidden strings"): the number as text.</summary>
        static string XKfwUMHx8X38jX934mm3(int n)
        {
            return btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(n);
        }

        /// <summary>Copies an account-set file; "" on success, else the error.</summary>
        static string CopyDataBase(string sourcePath, string targetPath)
        {
            return File_Copy.CopyFile(sourcePath, targetPath);
        }

        /// <summary>Puts a backup back over the account-set file; "" on success, else the error.</summary>
        static string RestoreDataBase(string backupPath, string targetPath)
        {
            if (!File.Exists(backupPath))
                return "备份文件不存在：" + backupPath;
            return File_Copy.CopyFile(backupPath, targetPath);
        }

        static bool Delete_Archive(string archivePath)
        {
            try
            {
                File.Delete(archivePath);
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
        }

        /// <summary>Compacts an Access file (DBCommonObject.CompactAccess).</summary>
        static void CompressArchive(string archivePath)
        {
            DBCommonObject.CompactAccess(archivePath);
        }

        static void Load_ConnectMsg(ConnectMsg msg)
        {
            msg.Read_XML_File();
        }

        static bool Create_conn(DBConnect connect, ConnectMsg msg)
        {
            return connect.IniConnect(msg);
        }

        void ShowNotification(string text)
        {
            MessageBoxEx.Show(text);
        }

        void Tips(string text, bool isWarning)
        {
            MessageBoxEx.Show(text, "提示", MessageBoxButtons.OK, isWarning ? MessageBoxIcon.Warning : MessageBoxIcon.Information);
        }

        void Log(string text)
        {
            SaveLog.Write_App(text);
        }

        void Log(string text, SqlLogType type)
        {
            SaveLog.Write_Sql(text, type);
        }

        /// <summary>The number a text starts with, as Visual Basic's Val reads it ("25abc" gives 25).</summary>
        static int VB_Val(string text)
        {
            return (int)Microsoft.VisualBasic.Conversion.Val(text ?? "");
        }

        static string Web_JieMi(string text)
        {
            return new SymmetryCrypt().My_JieMi(text);
        }

        /// <summary>
        /// Asks the maker's service for the cloud-backup settings of a 新海 account. The service can't
        /// be had here, so the answer is that it could not be reached.
        /// </summary>
        static string Web_ConnString(string account, string password, string key)
        {
            return "无法连接新海账号服务，云备份不可用。";
        }
    }

    /// <summary>The encrypted constant Frm_MdbManage hands the account check is a hidden value: it stays as it is.</summary>
    internal static class RSAHelper
    {
        public static string RSADecrypt(string text)
        {
            return text;
        }
    }

    internal static class MsgBox
    {
        public static void ShowAlert(string text)
        {
            MessageBoxEx.Show(text);
        }
    }

    /// <summary>File copies of account sets and backups.</summary>
    internal static class File_Copy
    {
        /// <summary>
        /// Copies sourcePath to targetPath; "" on success, else the error. A path ending in a backslash
        /// is a folder: the file keeps the name it has on the other side.
        /// </summary>
        public static string CopyFile(string sourcePath, string targetPath)
        {
            try
            {
                if (targetPath.EndsWith("\\"))
                {
                    Directory.CreateDirectory(targetPath);
                    targetPath = targetPath + Path.GetFileName(sourcePath.Replace('\\', '/'));
                }
                else if (sourcePath.EndsWith("\\"))
                {
                    sourcePath = sourcePath + Path.GetFileName(targetPath.Replace('\\', '/'));
                }
                File.Copy(sourcePath, targetPath, true);
                return "";
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        /// <summary>The removable drives, in drive order.</summary>
        public static string[] GetADGroup()
        {
            System.Collections.Generic.List<string> list = new System.Collections.Generic.List<string>();
            foreach (DriveInfo d in DriveInfo.GetDrives())
                if (d.DriveType == DriveType.Removable)
                    list.Add(d.ToString());
            return list.ToArray();
        }
    }

    internal static class FileOp
    {
        /// <summary>The program's folder, ending in a backslash.</summary>
        public static string BasePath
        {
            get { return global_Set.AppStartPath ?? (Application.StartupPath + "\\"); }
        }

        public static string CopyFile(string sourcePath, string targetPath)
        {
            return File_Copy.CopyFile(sourcePath, targetPath);
        }
    }
}
