/*
 * Queries web services over HTTP to report whether a QQ number shows as online, to fetch a QQ
 * nickname, and to find the machine's external IP address. All methods are static and share no
 * state. getQQName reads its page through getContent, while the other methods build their own
 * requests. Each public method catches exceptions and returns false or an empty string instead of
 * throwing, so a network failure looks the same to callers as an empty result.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using DevComponents.DotNetBar;

namespace Frame
{
    public class MyNetWork
    {
        public static bool IsQQOnline(string qq)
        {
            // An empty number returns false at once, without any network request.
            if (qq == "") return false;
            try
            {
                string url = string.Format("http://wpa.qq.com/pa?p=2:{0}:41", qq);
                HttpWebRequest request = (HttpWebRequest)HttpWebRequest.Create(url);
                request.Headers.Set("Pragma", "no-cache");
                HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                // ResponseUri is the address after any redirects, so the check looks at where the
                // status request ended up, not at the URL that was sent.
                string url1 = response.ResponseUri.PathAndQuery;
                // A final path ending in this number's query plus "&pr=1" means offline; any other
                // final address counts as online.
                if (url1.EndsWith("pa?p=2:" + qq + ":41&pr=1"))
                {
                    return false;
                }
                else if (url1.EndsWith("pa?p=2:" + qq + ":41&pr=1"))
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            catch (Exception)
            {
                // Any failure, such as a timeout or an unreachable host, is reported as offline.
                return false;
            }
        }

        /// <summary> 
        /// 使用腾讯接口取得QQ昵称 
        /// </summary> 
        /// <param name="qq"></param> 
        /// <returns></returns> 
        public static string getQQName(string qq)
        {
            if (qq == "") return "";
            try
            {
                string url = string.Format("http://users.qzone.qq.com/fcg-bin/cgi_get_portrait.fcg?uins={0}", qq);
                string htmlCode = MyNetWork.getContent(url);
                // Value keeps the surrounding quotes. If nothing matches, Value is empty and Split
                // gives one element, so the length check below returns "".
                htmlCode = Regex.Match(htmlCode, @"\'([^\']+)\'").Value;
                string[] arr = htmlCode.Split(',');
                if (arr.Length >= 7)
                {
                    // The seventh comma-separated field with its quotes removed is the result: for
                    // 'a,b,c,d,e,f,g' the split gives g' and the method returns g.
                    return arr[6].Replace("'", "");
                }
            }
            catch (Exception)
            {
                return "";
            }
            return "";
        }

        /// <summary> 
        /// 把网页内容转化为字符串,以便判断在线状态等等这都是基础,一般可忽略 
        /// </summary> 
        /// <param name="Url">url地址</param> 
        /// <returns>网页内容</returns> 
        private static string getContent(object Url)
        {
            string html = "";
            HttpWebRequest tReq = (HttpWebRequest)WebRequest.Create((string)Url);
            // The timeout is in milliseconds, so a request fails after 30 seconds.
            tReq.Timeout = 30000;
            tReq.Headers.Set("Pragma", "no-cache");
            HttpWebResponse targetResponses = (HttpWebResponse)tReq.GetResponse();
            Stream cStreams = targetResponses.GetResponseStream();
            // The body is always decoded as UTF-8, whatever charset the response declares.
            Encoding cEncodings = Encoding.GetEncoding("utf-8");
            StreamReader cStreamReaders = new StreamReader(cStreams, cEncodings);
            html = cStreamReaders.ReadToEnd();
            cStreamReaders.Close();
            return html;
        }

        /// <summary> 
        /// 实现得到本机对应的外网IP地址 
        /// </summary> 
        /// <returns>本主机对应的外网IP</returns> 
        public static string Get_本机对应的外网IP地址()
        {
            {
                string IP;
                try
                {
                    WebRequest wr = WebRequest.Create("http://ip.chinaz.com/getip.aspx");
                    Stream s = wr.GetResponse().GetResponseStream();
                    StreamReader sr = new StreamReader(s, Encoding.GetEncoding("utf-8"));
                    string all = sr.ReadToEnd(); //读取网站的数据     
                    int start = all.IndexOf("{");
                    int end = all.LastIndexOf("}");
                    IP = all.Substring(start + 1, end - start - 1);
                }
                catch
                {
                    IP = "";
                }
                // If MyString.IsIP rejects this value, control falls through to the second
                // service.
                if (MyString.IsIP(IP))
                {
                    return IP;
                }
            }
            {
                string IP;
                try
                {
                    System.Net.WebClient MyWebClient = new System.Net.WebClient();
                    Byte[] pageData = MyWebClient.DownloadData("http://ip.yunsee.net/");
                    string pageHtml = Encoding.GetEncoding("utf-8").GetString(pageData);
                    string IP1 = pageHtml;
                    string IP2 = "<center>";
                    IP = Regex.Match(IP1, IP2).ToString();
                }
                catch
                {
                    IP = "";
                }
                if (MyString.IsIP(IP))
                {
                    return IP;
                }
            }
            // Reached only when neither service produced a value that MyString.IsIP accepts.
            return "";
        }
    }
}
