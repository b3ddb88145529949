using System;
using System.Configuration;
using System.Net;
using System.Net.Sockets;

namespace service_Manage
{
    /// <summary>The address look-ups and reports of the dynamic-IP service.</summary>
    public partial class Frm_Server
    {
        private static bool IsValidIP(string str_IP)
        {
            IPAddress ip;
            return str_IP != null && str_IP.Split('.').Length == 4 && IPAddress.TryParse(str_IP, out ip);
        }

        /// <summary>This machine's address as the network sees it, from the look-up page the setting names.</summary>
        private static object GetIP_网络()
        {
            string url = ConfigurationManager.AppSettings["service_Manage_IP查询地址"];
            if (string.IsNullOrEmpty(url))
                return "";
            try
            {
                using (WebClient client = new WebClient())
                    return client.DownloadString(url).Trim();
            }
            catch (Exception)
            {
                return "";
            }
        }

        /// <summary>The first IPv4 address of this machine's own network cards.</summary>
        private static object GetIP_IPC()
        {
            foreach (IPAddress ip in Dns.GetHostAddresses(Dns.GetHostName()))
            {
                if (ip.AddressFamily == AddressFamily.InterNetwork && !IPAddress.IsLoopback(ip))
                    return ip.ToString();
            }
            return "";
        }

        /// <summary>The address the setting fixes by hand.</summary>
        private static object GetIP_自定义()
        {
            return ConfigurationManager.AppSettings["service_Manage_自定义IP"] ?? "";
        }

        private static object SendIP_服务器(string str_账号, string str_密码)
        {
            return Common.SetIP_新海账号(str_账号, str_密码);
        }

        private static object SendIP_动态IP(string str_账号, string str_密码, string str_IP)
        {
            return Common.SetIP_New(str_账号, str_密码, str_IP);
        }
    }
}
