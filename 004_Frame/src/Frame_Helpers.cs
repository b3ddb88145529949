using System;
using System.Collections.Generic;
using System.IO;
using System.Management;
using System.Net;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Frame
{
    /// <summary>Strings the Frame code looks up (PLAN.md "Hidden strings"): a key given as text comes back unchanged.</summary>
    internal static class Str
    {
        public static string Get(string key) { return key; }
        public const string 用户配置 = "用户配置";
        public const string 电子小票 = "电子小票";
    }

    /// <summary>Text tests used by the database and log code.</summary>
    public static class MyString
    {
        public static bool Equals(string a, string b)
        {
            return string.Equals(a, b);
        }

        /// <summary>An IPv4 address in dotted form, e.g. 127.0.0.1.</summary>
        public static bool IsIP(string ip)
        {
            IPAddress a;
            return ip != null && Regex.IsMatch(ip.Trim(), @"^\d{1,3}(\.\d{1,3}){3}$") && IPAddress.TryParse(ip.Trim(), out a);
        }

        /// <summary>帐套名: letters, digits and underscores, a letter first, 3 to 15 long.</summary>
        public static bool IsOk_数据库名称(string name)
        {
            return name != null && Regex.IsMatch(name, "^[A-Za-z][A-Za-z0-9_]{2,14}$");
        }

        /// <summary>A full path of a backup file: rooted, with a file name and no invalid characters.</summary>
        public static bool IsOk_数据库备份路径(string path)
        {
            if (string.IsNullOrEmpty(path) || path.IndexOfAny(Path.GetInvalidPathChars()) >= 0)
                return false;
            bool rooted = Regex.IsMatch(path, @"^[A-Za-z]:\\") || path.StartsWith(@"\\") || Path.IsPathRooted(path);
            return rooted && Path.GetFileName(path.Replace('\\', Path.DirectorySeparatorChar)) != "";
        }

        public static bool isMatch(string pattern, string input)
        {
            return input != null && Regex.IsMatch(input, pattern);
        }

        public static string Match(string pattern, string input)
        {
            return input == null ? "" : Regex.Match(input, pattern).Value;
        }
    }

    /// <summary>An .ini file of sections and key=value lines (S_POS keeps the local POS options in GlobalSetting.ini).</summary>
    public class IniFiles
    {
        private readonly string fileName;

        public IniFiles(string fileName)
        {
            this.fileName = fileName;
        }

        public void WriteString(string section, string key, string value)
        {
            List<string> lines = File.Exists(fileName) ? new List<string>(File.ReadAllLines(fileName, Encoding.Default)) : new List<string>();
            int sec = lines.FindIndex(l => l.Trim() == "[" + section + "]");
            if (sec < 0)
            {
                lines.Add("[" + section + "]");
                lines.Add(key + "=" + value);
            }
            else
            {
                int i = sec + 1;
                for (; i < lines.Count && !lines[i].TrimStart().StartsWith("["); i++)
                {
                    int eq = lines[i].IndexOf('=');
                    if (eq > 0 && lines[i].Substring(0, eq).Trim() == key)
                    {
                        lines[i] = key + "=" + value;
                        File.WriteAllLines(fileName, lines.ToArray(), Encoding.Default);
                        return;
                    }
                }
                lines.Insert(i, key + "=" + value);
            }
            File.WriteAllLines(fileName, lines.ToArray(), Encoding.Default);
        }

        public void WriteInteger(string section, string key, int value)
        {
            WriteString(section, key, value.ToString());
        }
    }

    [Flags]
    public enum KeyModifiers
    {
        None = 0,
        Alt = 1,
        Control = 2,
        Shift = 4,
        Windows = 8
    }

    /// <summary>System-wide hot keys of a window (the walkthrough editor's Ctrl+O / Ctrl+E).</summary>
    public static class HotKey
    {
        [DllImport("user32.dll", SetLastError = true)]
        private static extern bool RegisterHotKey(IntPtr hWnd, int id, KeyModifiers fsModifiers, Keys vk);

        public static bool Do_设定热键(IntPtr hWnd, KeyModifiers modifiers, Keys key, int id)
        {
            return RegisterHotKey(hWnd, id, modifiers, key);
        }
    }

    /// <summary>Markers a business error message may start with (throw_Exception).</summary>
    public enum enum_Exception
    {
        E0001,
        停止
    }

    /// <summary>
    /// The statements DBConnect.ExecuteUpdateSQL reads the database's program name and version with;
    /// the version is the value ExecuteUpdateSQL itself writes (LOGIC_VER.PARENT_ID).
    /// </summary>
    public static class global_Name
    {
        public const string appName_程序名称注册表中的字段名_当前表的ID值 = "SELECT APP_NAME FROM LOGIC_VER";
        public const string appID_程序ID防止程序名被改变后数据更新无效的注册表中的字段名_当前表的ID值 = "SELECT PARENT_ID FROM LOGIC_VER";
    }

    /// <summary>
    /// Looks up the database server's address by the maker's account (新海账号 / 租用服务器 modes).
    /// The maker's service can't be had here, so no address is found and the error says so.
    /// </summary>
    public static class WebService_API
    {
        public static string MibeRix_GetIP(string account, string password, ref string sErrMsg)
        {
            sErrMsg = "无法通过新海账号获取服务器地址";
            return "";
        }

        public static string ServerRent_GetIP(string account, string password, ref string sErrMsg)
        {
            sErrMsg = "无法获取租用服务器地址";
            return "";
        }

        /// <summary>The maker's promotion notice: none, the values stay as they are.</summary>
        public static void getXuanChuan(ref string 标题, ref string 网址, ref DateTime 日期)
        {
        }

        /// <summary>The maker's support contacts: none.</summary>
        public static string MibeRix_GetQQs(string key, ref string err)
        {
            err = "无法获取客服信息";
            return "";
        }

        /// <summary>The maker's download address of a tutorial: none.</summary>
        public static string Get_DownLoadURL(string name)
        {
            return "";
        }
    }

    /// <summary>A grid whose columns carry their heading group in Tag (dgvToExcel writes grouped headings for it).</summary>
    public class DGV4List : DataGridView
    {
    }

    /// <summary>The first hard disk's identity, for the registration code (fenverel_Code).</summary>
    public static class AtapiDevice
    {
        public class HardDiskInfo
        {
            public string SerialNumber = "";
            public string ModuleNumber = "";
        }

        public static HardDiskInfo GetHddInfo(int driveIndex)
        {
            HardDiskInfo info = new HardDiskInfo();
            using (ManagementObjectSearcher s = new ManagementObjectSearcher("SELECT * FROM Win32_PhysicalMedia"))
            {
                int i = 0;
                foreach (ManagementObject mo in s.Get())
                {
                    if (i++ != driveIndex) continue;
                    object sn = mo["SerialNumber"];
                    info.SerialNumber = sn == null ? "" : sn.ToString();
                    break;
                }
            }
            return info;
        }
    }
}

namespace DJ
{
    /// <summary>Where the payment settings are kept in the registry (global_Set.SaveAll_PayMent).</summary>
    public static class JWGL
    {
        public static string sRootKey = @"SOFTWARE\JWGL";
    }
}

namespace Maticsoft.DBUtility
{
    /// <summary>Registry values under HKEY_CURRENT_USER (Mono keeps its registry in files).</summary>
    public static class RegistryHelper
    {
        public static bool SetRegistryValue(string subKey, string name, string value)
        {
            try
            {
                using (Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(subKey))
                {
                    key.SetValue(name, value ?? "");
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}

namespace Frame
{
    /// <summary>Options the connection window's designer sets on its text boxes; kept with the box.</summary>
    public partial class TextNumBox
    {
        public bool Beep { get; set; }
        public bool ErrorMessageShow { get; set; }
        public bool LostFocusFormat { get; set; }
        public bool Required { get; set; }
    }
}
