using System;
using System.IO;
using ICSharpCode.SharpZipLib.Zip;

namespace service_Manage
{
    /// <summary>
    /// The password archives of the cloud backup: packs a backup file, tests a password and
    /// unpacks, through SharpZipLib. true means done.
    /// </summary>
    public class myRar
    {
        /// <summary>Packs the file into folder + name, locked with the password.</summary>
        public static bool RAR(string str_源文件, string str_存放目录, string str_文件名称, string str_密码)
        {
            try
            {
                using (ZipOutputStream zip = new ZipOutputStream(File.Create(str_存放目录 + str_文件名称)))
                {
                    zip.Password = str_密码;
                    ZipEntry entry = new ZipEntry(Path.GetFileName(str_源文件));
                    entry.DateTime = File.GetLastWriteTime(str_源文件);
                    zip.PutNextEntry(entry);
                    using (FileStream source = File.OpenRead(str_源文件))
                        source.CopyTo(zip);
                    zip.CloseEntry();
                }
                return true;
            }
            catch (Exception ex)
            {
                SaveLog.Write_App("压缩出错：" + ex.Message, false);
                return false;
            }
        }

        /// <summary>True when the password opens every entry of the archive.</summary>
        public static bool TestRAR(string str_压缩文件, string str_密码)
        {
            try
            {
                using (ZipFile zip = new ZipFile(str_压缩文件))
                {
                    zip.Password = str_密码;
                    return zip.TestArchive(true);
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>Unpacks the archive into the folder, keeping its inner folders.</summary>
        public static bool UnRAR(string str_解压目录, string str_压缩文件, string str_密码)
        {
            try
            {
                FastZip fastZip = new FastZip();
                fastZip.Password = str_密码;
                fastZip.ExtractZip(str_压缩文件, str_解压目录, null);
                return true;
            }
            catch (Exception ex)
            {
                SaveLog.Write_App("解压出错：" + ex.Message, false);
                return false;
            }
        }
    }
}
