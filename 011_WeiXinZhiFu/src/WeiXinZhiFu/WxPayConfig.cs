/*
 * Holds payment settings as constants and mutable statics. APPID, MCHID, KEY and SUBMCHID start
 * empty and must be assigned at runtime before they hold useful values. The certificate password
 * and IP are read from the string table when the class is first initialized.
 */
using System.Text;
namespace WeiXinZhiFu
{
    public class WxPayConfig
    {
        //证书路径,注意应该填写绝对路径（仅退款、撤销订单时需要，可登录商户平台下载，
        //API证书下载地址：https://pay.weixin.qq.com/index.php/account/api_cert，下载之前需要安装商户操作证书）
        public const string SSLCERT_PATH = "apiclient_cert.p12";
        public const string NOTIFY_URL = "http://paysdk.weixin.qq.com/example/ResultNotifyPage.aspx";
        public const string PROXY_URL = "http://10.152.18.220:8080";

        //上报信息配置
        //0.关闭上报; 1.仅错误时上报; 2.全量上报
        public const int REPORT_LEVENL = 1;

        //日志等级
        //0.不输出日志；1.只输出错误信息; 2.输出错误和正常信息; 3.输出错误信息、正常信息和调试信息
        public const int LOG_LEVENL = 3;

        //======【基本信息设置】===================================== 
        /* 微信公众号信息配置
        * APPID：绑定支付的APPID（必须配置）
        * MCHID：商户号（必须配置）
        * KEY：商户支付密钥，参考开户邮件设置（必须配置）
        */
        public static string APPID = "";
        /// <summary>
        /// These statics are not readonly, so callers can reassign them at any time and later reads
        /// see the new values.
        /// </summary>
        public static string MCHID = "";
        public static string KEY = "";
        public static string SUBMCHID = "";//*服务商需请求此节字段*/
        /// <summary>
        /// Defaults to true, so this mode stays on unless a caller sets it to false.
        /// </summary>
        public static bool is服务商模式 = true;//设置服务商模式 
       //证书密码，默认为商户ID
        public static string SSLCERT_PASSWORD = (string)ResolveString(6158);
        //商户系统后台机器IP
        //此参数可手动配置也可在程序中自动获取
        public static string IP = (string)ResolveString(7138);

        /// <summary>
        /// Field initializers call this during static initialization.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ResolveString(int e)
        {
            return LocalizedStrings.Table.GetString(e);
        }
    }
}
