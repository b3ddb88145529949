/*
 * Sends one-time first-install and first-licensed reports to a web service and generates the 用户号
 * sent with them. make_用户号 creates and stores the 用户号 only if it is still empty. Each upload
 * method reads a flag from the 网络检查 section of the global settings and stops if it is "已提交".
 * Otherwise it probes the service URL with CheckActiveWebService, calls Update_Install and writes
 * the flag back on success. Failures are only logged, so a later call tries again.
 */
using System;
using System.Web;
using System.Data.OleDb;
using Parameters;
using Parameters.norvovan;
using Frame;
using System.Text;
using System.Xml.Serialization;
using System.IO;
using System.Net;
using Microsoft.Win32;
using System.Xml;
using System.Threading;
using System.Web.Services;
using System.Security.Cryptography;
using System.Drawing.Imaging;
using System.Diagnostics;
namespace Parameters
{
    /// <summary>
    /// 这个表示首次安装信息的统计。
    /// </summary>
    public class web_InstallQuery
    {
        public static void make_用户号( )
        {
            int rnd;
            DateTime dt;
            // An 用户号 is made only when none is set, so an existing one is never replaced.
            if (global_Set.Used_用户号 == "")
            {
                // Random.Next excludes its upper bound, so rnd is 1 to 999998. Six date digits
                // plus one to six random digits give 7 to 12 characters, e.g. rnd 4217 yields the
                // six-digit date followed by "4217".
                rnd = new Random().Next(1, 999999);
                dt = DateTime.Now;
                global_Set.Used_用户号 = dt.ToString("yyMMdd") + rnd.ToString();
                IniSetting.SaveGlobalSet("网络检查",  "用户号", global_Set.Used_用户号);
            }
        }
        /// <summary>
        /// Reads the 首次安装信息 flag, probes the service, then calls Update_Install with a 2-second
        /// timeout.
        /// </summary>
        public static void UpLoad_首次安装信息(string str_软件名称, string str_用户号, string str_来源 )
        {
            string str;
            MyService myService;
            // Every path in the body ends in break, so at most one attempt is made per call.
            while (true)
            {
                str = IniSetting.LoadGlobalSet("网络检查",  "首次安装信息",@"http://www.service.example:8000/WebService10.asmx" );
                // The flag is written as "已提交" after a successful upload, which makes the method a
                // no-op from then on.
                if (str == "已提交")
                { break; }
                myService = new MyService();
                // Probing the WSDL first lets an unreachable service end the method without
                // waiting on the Update_Install call.
                if (!CheckActiveWebService(myService.Url))
                {
                    break;
                }
                myService.Timeout = 2000;
                try
                {
                    // The source text is cut to its first 200 characters before sending; shorter
                    // text is sent as is.
                    if (str_来源.Length > 200)
                    {
                        str_来源=str_来源.Substring(0, 200);
                    }
                    str = myService.Update_Install(str_用户号, str_软件名称, str_来源);
                    // An empty reply counts as accepted; any other reply is treated as an error
                    // message and logged.
                    if (str == "")
                    {
                        if (!IniSetting.SaveGlobalSet("网络检查",  "首次安装信息", "已提交"))
                        {
                            SaveLog.Write_App("首次安装信息提交成功", true);
                        }
                        break;
                    }
                    else
                    {
                        SaveLog.Write_App("首次安装信息提交失败，错误原因：" + str, true);
                        break;
                    }
                    
                }
                catch (Exception ex1)
                {
                    SaveLog.Write_App("首次安装信息提交失败，错误原因：" + ex1.Message, true);
                    break;
                }
                finally
                {
                    // The finally block runs on every path, including each break, so the proxy is
                    // always aborted.
                    myService.Abort();
                    myService = null;
                    GC.Collect();
                }
            }
        }
        /// <summary>
        /// Follows the same steps as UpLoad_首次安装信息 but keeps its own 首次正版信息 flag, so the two
        /// reports are tracked separately.
        /// </summary>
        public static void UpLoad_首次正版信息(string str_软件名称, string str_用户号, string str_来源)
        {
            string str;
            MyService myService;
            while (true)
            {
                str = IniSetting.LoadGlobalSet("网络检查",  "首次正版信息",@"http://www.service.example:8000/WebService10.asmx" );
                if (str == "已提交")
                { break; }
                myService = new MyService();
                if (!CheckActiveWebService(myService.Url))
                {
                    break;
                }
                myService.Timeout = 2000;
                try
                {
                    if (str_来源.Length > 200)
                    {
                        str_来源=str_来源.Substring(0, 200);
                    }
                    str = myService.Update_Install(str_用户号, str_软件名称, str_来源);
                    if (str == "")
                    {
                        if (!IniSetting.SaveGlobalSet("网络检查",  "首次正版信息", "已提交"))
                        {
                            SaveLog.Write_App("首次正版信息提交成功", true);
                        }
                        break;
                    }
                    else
                    {
                        SaveLog.Write_App("首次正版信息提交失败，错误原因：" + str, true);
                        break;
                    }
                    
                }
                catch (Exception ex1)
                {
                    SaveLog.Write_App("首次正版信息提交失败，错误原因：" + ex1.Message, true);
                    break;
                }
                finally
                {
                    myService.Abort();
                    myService = null;
                    GC.Collect();
                }
            }
        }
        /// <summary>
        /// Serializes the object with an XmlSerializer built for its runtime type; a null argument
        /// returns an empty string.
        /// </summary>
        private static string SerializeDataTableXml(Object pDt)
        {
            if (pDt != null)
            {
                StringBuilder str = new StringBuilder();//要返回的字符串          
                XmlSerializer xmlSer = new XmlSerializer(pDt.GetType());
                using (XmlWriter writer = XmlWriter.Create(str))
                {
                    xmlSer.Serialize(writer, pDt);
                    writer.Close();
                }
                return str.ToString();
            }
            return string.Empty;
        }
        /// <summary>
        /// Returns true only when a GET of the URL's WSDL, with a 5-second timeout, answers 200
        /// with a content type starting with "text/xml".
        /// </summary>
        private static bool CheckActiveWebService(object url)
        {
            HttpWebRequest myRequest;
            HttpWebResponse response; 
            try
            {
                // The url object is turned into text by string concatenation, and "?wsdl" is
                // appended to request the service description.
                myRequest = (HttpWebRequest)WebRequest.Create(url + "?wsdl");
                myRequest.Method = "GET";
                myRequest.UseDefaultCredentials = true;
                myRequest.Timeout = 5000;
                response = (HttpWebResponse)myRequest.GetResponse();
                if (response.StatusCode == HttpStatusCode.OK)
                {
                    if (response.ContentType.Substring(0, 8) == "text/xml")
                    {
                        return true;
                    }
                }
                // A 200 response with a different content type, or any other status that does not
                // throw, also ends up here as false.
                return false;
            }
            catch (WebException ex)
            {
                // GetResponse throws WebException for timeouts, connection failures and error
                // status codes, so these are traced and reported as an inactive service.
                System.Diagnostics.Trace.Write(ex.Message);
                return false;
            }
        }
    }
}
