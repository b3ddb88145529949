/*
 * Wraps an SMS account behind two routes, chosen by whether the enterprise code begins with the
 * 云短信前缀 resource. On the cloud route, requests are percent-encoded markup bodies that remotePost
 * sends to resource URLs. On the other route, calls go through the ISmsService proxy held in Wss.
 * Registration, balance, single send, batch send and password change take credentials from
 * arguments or from Frame.global_Set, mostly strip a prefix, call the service and parse the
 * numeric reply. Negative codes become text through 错误参数说明 or gy错误参数说明; the integer methods throw
 * that text, while the string methods return it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using ItemsSetting.com._020sms.y;
using System.Net;
using System.IO;
namespace ItemsSetting
{
   public class SendMessage
    {
         #region  属性
        /// <summary>
        /// Set from the 短信服务地址 resource when the object is built.
        /// </summary>
        string urlx;
        /// <summary>
        /// Web service proxy for the non-cloud route. account, smsSend and updatePassword are
        /// called on it, and each reply is a numeric string that callers parse with int.Parse.
        /// </summary>
        ISmsService Wss;
        #endregion
         #region  构造函数
        /// <summary>
        /// Both fields are set here, so any method can be called right after construction. The
        /// account values must still be present in Frame.global_Set for every method except Reg_注册.
        /// </summary>
        public SendMessage()
        { 
            urlx = ItemsSetting.Properties.Resources.短信服务地址;
            Wss = new com._020sms.y.ISmsService();
        }
        #endregion
        #region   分装调用方法
        /// <summary>
        /// 注册管理员信息
        /// </summary>
        /// <param name="str_企业代码">企业代码</param>
        /// <param name="str_用户名">用户名</param>
        /// <param name="str_密码">密码</param>
        /// <returns>大于等于0表示成功，失败时抛出异常</returns>
        public int Reg_注册(string str_企业代码, string str_用户名, string str_密码)
        {
            string restr="";
            string str_Url;
            string str_文本;
            // Registration takes the cloud route only when the caller's enterprise code carries
            // the 云短信前缀 resource. That prefix is removed before the code goes into the request
            // body.
            if (str_企业代码.StartsWith(ItemsSetting.Properties.Resources.云短信前缀))
            {
                try
                {
                    //云短信
                    str_企业代码 = str_企业代码.Substring(ItemsSetting.Properties.Resources.云短信前缀.Length);
                    str_Url = ItemsSetting.Properties.Resources.云账户地址;
                    // The body is plain concatenation of percent-encoded markup with the code and
                    // password, inserted as given without further encoding. The user name argument
                    // is not used on this route.
                    str_文本 = "%3CUserInfo%3E%3CqyCode%3E" + str_企业代码 + "%3C%2FqyCode%3E%3Cuser%3E%3C%2Fuser%3E%3Cuid%3E%3C%2Fuid%3E%3Cpassword%3E" + str_密码;
                    // remotePost does not throw on a request failure; it returns the exception
                    // text instead. int.Parse then throws FormatException on that text, and the
                    // catch below turns it into the 服务器地址异常3014 message.
                    restr = remotePost(str_Url, str_文本);
                    int remlen = int.Parse(restr);
                    // A reply of 0 or more is the result. For example, a reply of "120" returns
                    // 120, while "-1" falls through to the error lookup.
                    if (remlen >= 0)
                    {
                        return remlen;
                    }
                    // This route uses gy错误参数说明, which knows only the 错误代码1 and 错误代码2 resources.
                    // Any other negative code gives an empty string, so the Exception thrown at
                    // the end then has an empty message.
                    restr = gy错误参数说明(restr);
                }
                catch (Exception exx)
                {
                    // Any exception on the cloud route, parse failures included, ends as the 3014
                    // text thrown below.
                    restr = ItemsSetting.Properties.Resources.服务器地址异常3014;
                }
            }
            else
            {
                try
                {
                    // The 组合前缀 resource may precede both the enterprise code and the user name.
                    // Each is stripped on its own, and a value without it passes unchanged.
                    if (str_企业代码.StartsWith(ItemsSetting.Properties.Resources.组合前缀))
                    {
                        str_企业代码 = str_企业代码.Substring(ItemsSetting.Properties.Resources.组合前缀.Length);
                    }
                    if (str_用户名.StartsWith(ItemsSetting.Properties.Resources.组合前缀))
                    {
                        str_用户名 = str_用户名.Substring(ItemsSetting.Properties.Resources.组合前缀.Length);
                    }
                    // Unlike the cloud route, this call sends the user name.
                    restr = Wss.account(str_企业代码, str_用户名, str_密码);
                    int remlen = int.Parse(restr);
                    if (remlen >= 0)
                    {
                        return remlen;
                    }
                    restr = 错误参数说明(restr);
                }
                catch (WebException wex)
                {
                    // Only WebException is caught on this route. A non-numeric reply makes
                    // int.Parse throw FormatException, which leaves the method as is.
                    restr = ItemsSetting.Properties.Resources.服务器地址异常3014;
                }
            }
            // Reached only when no value of 0 or more was returned. Callers therefore get either a
            // non-negative number or an Exception whose Message is the mapped text.
            throw new Exception(restr);
        }
       
        /// <summary>
        /// 查询账我余额
        /// </summary>
        /// <returns></returns>
        public int Accout_余额()
        {
            string str_发送文本, str_Url, restr = "";
            // The balance query reads the account from Frame.global_Set, not from arguments, so
            // those settings must be filled before the call.
            if (Frame.global_Set.qydm_短信群发.StartsWith(ItemsSetting.Properties.Resources.云短信前缀))
            {
                try
                {
                    //查询余额
                    restr = Frame.global_Set.qydm_短信群发;
                    if (restr.StartsWith(ItemsSetting.Properties.Resources.云短信前缀))
                    {
                        restr = restr.Substring(ItemsSetting.Properties.Resources.云短信前缀.Length);
                    }
                    // The body matches the registration body: the stored code without its prefix,
                    // plus the stored password. It goes to the same 云账户地址 resource.
                    str_发送文本 = "%3CUserInfo%3E%3CqyCode%3E" + restr + "%3C%2FqyCode%3E%3Cuser%3E%3C%2Fuser%3E%3Cuid%3E%3C%2Fuid%3E%3Cpassword%3E" + Frame.global_Set.pw_短信群发;
                    str_Url = ItemsSetting.Properties.Resources.云账户地址;
                    restr = remotePost(str_Url, str_发送文本);
                    int remlen = int.Parse(restr);
                    if (remlen >= 0)
                    {
                        return remlen;
                    }
                    // Unlike Reg_注册, this cloud branch maps negative codes with 错误参数说明, which has
                    // a 错误说明默认 text for codes it does not recognise.
                    restr = 错误参数说明(restr);
                }
                catch (Exception ex)
                {
                    // Catches every exception, so a non-numeric reply from remotePost also ends as
                    // the 3014 text.
                    restr = ItemsSetting.Properties.Resources.服务器地址异常3014;
                }
            }
            else
            {
                try
                {
                    string str_企业代码 = Frame.global_Set.qydm_短信群发;
                    // On this route the stored 序列号 is passed as the second argument of account,
                    // where Reg_注册 passes a user name.
                    string str_序列号 = Frame.global_Set.sn_短信群发;
                    if (str_企业代码.StartsWith(ItemsSetting.Properties.Resources.组合前缀))
                    {
                        str_企业代码 = str_企业代码.Substring(ItemsSetting.Properties.Resources.组合前缀.Length);
                    }
                    if (str_序列号.StartsWith(ItemsSetting.Properties.Resources.组合前缀))
                    {
                        str_序列号 = str_序列号.Substring(ItemsSetting.Properties.Resources.组合前缀.Length);
                    }
                    restr = Wss.account(str_企业代码, str_序列号, Frame.global_Set.pw_短信群发);
                    int remlen = int.Parse(restr);
                    if (remlen >= 0)
                    {
                        return remlen;
                    }
                    restr = 错误参数说明(restr);
                }
                catch (WebException wh)
                {
                    // Only network errors are caught; a FormatException from int.Parse reaches the
                    // caller.
                    restr = ItemsSetting.Properties.Resources.服务器地址异常3014;
                }
            }
            // Same contract as Reg_注册: a value of 0 or more, or an Exception carrying the mapped
            // text.
            throw new Exception(restr);

        }
        /// <summary>
        /// 发送短信
        /// </summary>
        /// <param name="str_手机号码">手机号码可用中文‘,’分割</param>
        /// <param name="str_发送内容">发送内容，长度应小于500字典 500跳字时间为31秒</param>
        /// <returns>为空表示成功 返回非空值为问题</returns>
        public string Send_短信(string str_手机号码, string str_发送内容)
        {
             string str_发送文本;
            string str_Url;
            string restr = "";
            // The route is again chosen from the stored enterprise code. A null setting throws
            // NullReferenceException here, outside either try block.
            if (Frame.global_Set.qydm_短信群发.StartsWith(ItemsSetting.Properties.Resources.云短信前缀))
            { 
                try
                {
                    //云短信
                    restr = Frame.global_Set.qydm_短信群发;
                    if (restr.StartsWith(ItemsSetting.Properties.Resources.云短信前缀))
                    {
                        restr = restr.Substring(ItemsSetting.Properties.Resources.云短信前缀.Length);
                    }
                    // The phone string and message are appended as given after the percent-encoded
                    // markup, with no further encoding.
                    str_发送文本 = "%3CUserInfo%3E%3CqyCode%3E" + restr + "%3C%2FqyCode%3E%3Cuser%3E%3C%2Fuser%3E%3Cuid%3E%3C%2Fuid%3E%3Cpassword%3E" + Frame.global_Set.pw_短信群发 + "%3C%2Fpassword%3E%3C%2FUserInfo%3E" + "%3CSmsSendInfo%3E%3CsOrderCode%3E%3C%2FsOrderCode%3E%3Cphone%3E" + str_手机号码 + "%3C%2Fphone%3E%3Cmsg%3E" + str_发送内容;
                    str_Url = ItemsSetting.Properties.Resources.云短信发送地址;
                    restr = remotePost(str_Url, str_发送文本);
                    // A reply that begins with the 云短信返回前缀 resource is replaced by the 短信发送结果
                    // text. Any other reply is returned unchanged, including exception text
                    // produced by remotePost.
                    if (restr.StartsWith(ItemsSetting.Properties.Resources.云短信返回前缀))
                    {
                        restr = ItemsSetting.Properties.Resources.短信发送结果;
                    }
                }
                catch (Exception ex)
                {
                    // Any exception inside the cloud branch returns the 3014 text at once instead
                    // of falling through to the final return.
                    return ItemsSetting.Properties.Resources.服务器地址异常3014;
                }
            }
            else
            {
                try
                {
                    string str_企业代码 = Frame.global_Set.qydm_短信群发;
                    string str_序列号 = Frame.global_Set.sn_短信群发;
                    if (str_企业代码.StartsWith(ItemsSetting.Properties.Resources.组合前缀))
                    {
                        str_企业代码 = str_企业代码.Substring(ItemsSetting.Properties.Resources.组合前缀.Length);
                    }
                    if (str_序列号.StartsWith(ItemsSetting.Properties.Resources.组合前缀))
                    {
                        str_序列号 = str_序列号.Substring(ItemsSetting.Properties.Resources.组合前缀.Length);
                    }
                    restr = Wss.smsSend(str_企业代码, "", str_企业代码, Frame.global_Set.pw_短信群发, str_手机号码, str_发送内容, "", "", "");
                    int remlen = int.Parse(restr);
                    // For a non-negative reply, only 1 is replaced by the 短信发送结果 text. A reply of
                    // 0 or 2, for example, is returned as the digit string itself.
                    if (remlen >= 0)
                    {
                        if (remlen == 1)
                        {
                            restr = ItemsSetting.Properties.Resources.短信发送结果;
                        }
                    }
                    else if (restr == ItemsSetting.Properties.Resources.错误代码18)
                    {
                        // The 错误代码18 reply gets the 短信特殊错误说明 text instead of the 错误说明18 text that
                        // 错误参数说明 would give, because this test runs before that fallback.
                        restr = ItemsSetting.Properties.Resources.短信特殊错误说明;
                    }
                    else
                    {
                        restr = 错误参数说明(restr);
                    }
                }
                catch (WebException wh)
                {
                    // Only network errors become the 3014 text; a non-numeric reply lets
                    // FormatException escape to the caller.
                    restr = ItemsSetting.Properties.Resources.服务器地址异常3014;
                }
            }
            // Send_批量短信 relies on this string, recording a number only when the result is not
            // empty.
            return restr;
        }
        /// <summary>
        /// 发送短信从错误代码中分装成错误信息
        /// </summary>
        /// <param name="参数"></param>
        /// <returns></returns>
        string 错误参数说明(string 参数)
        {
            string str;
            // Compares the reply with each 错误代码 resource in turn by exact string equality and
            // returns the matching 错误说明 text. The first match wins, and anything unmatched, such
            // as a code with surrounding spaces, gets 错误说明默认.
            if (参数 == ItemsSetting.Properties.Resources.错误代码0)
            {
                str = ItemsSetting.Properties.Resources.错误说明0;
            }
            else if (参数 == ItemsSetting.Properties.Resources.错误代码1)
            {
                str = ItemsSetting.Properties.Resources.错误说明1;
            }
            else if (参数 == ItemsSetting.Properties.Resources.错误代码2)
            {
                str = ItemsSetting.Properties.Resources.错误说明2;
            }
            else if (参数 == ItemsSetting.Properties.Resources.错误代码3)
            {
                str = ItemsSetting.Properties.Resources.错误说明3;
            }
            else if (参数 == ItemsSetting.Properties.Resources.错误代码4)
            {
                str = ItemsSetting.Properties.Resources.错误说明4;
            }
            else if (参数 == ItemsSetting.Properties.Resources.错误代码5)
            {
                str = ItemsSetting.Properties.Resources.错误说明5;
            }
            else if (参数 == ItemsSetting.Properties.Resources.错误代码6)
            {
                str = ItemsSetting.Properties.Resources.错误说明6;
            }
            else if (参数 == ItemsSetting.Properties.Resources.错误代码7)
            {
                str = ItemsSetting.Properties.Resources.错误说明7;
            }
            else if (参数 == ItemsSetting.Properties.Resources.错误代码8)
            {
                str = ItemsSetting.Properties.Resources.错误说明8;
            }
            else if (参数 == ItemsSetting.Properties.Resources.错误代码9)
            {
                str = ItemsSetting.Properties.Resources.错误说明9;
            }
            else if (参数 == ItemsSetting.Properties.Resources.错误代码10)
            {
                str = ItemsSetting.Properties.Resources.错误说明10;
            }
            else if (参数 == ItemsSetting.Properties.Resources.错误代码11)
            {
                str = ItemsSetting.Properties.Resources.错误说明11;
            }
            else if (参数 == ItemsSetting.Properties.Resources.错误代码12)
            {
                str = ItemsSetting.Properties.Resources.错误说明12;
            }
            else if (参数 == ItemsSetting.Properties.Resources.错误代码13)
            {
                str = ItemsSetting.Properties.Resources.错误说明13;
            }
            else if (参数 == ItemsSetting.Properties.Resources.错误代码14)
            {
                str = ItemsSetting.Properties.Resources.错误说明14;
            }
            else if (参数 == ItemsSetting.Properties.Resources.错误代码15)
            {
                str = ItemsSetting.Properties.Resources.错误说明15;
            }
            else if (参数 == ItemsSetting.Properties.Resources.错误代码16)
            {
                str = ItemsSetting.Properties.Resources.错误说明16;
            }
            else if (参数 == ItemsSetting.Properties.Resources.错误代码17)
            {
                str = ItemsSetting.Properties.Resources.错误说明17;
            }
            else if (参数 == ItemsSetting.Properties.Resources.错误代码18)
            {
                str = ItemsSetting.Properties.Resources.错误说明18;
            }
            else if (参数 == ItemsSetting.Properties.Resources.错误代码19)
            {
                str = ItemsSetting.Properties.Resources.错误说明19;
            }
            else if (参数 == ItemsSetting.Properties.Resources.错误代码20)
            {
                str = ItemsSetting.Properties.Resources.错误说明20;
            }
            else
            {
                str = ItemsSetting.Properties.Resources.错误说明默认;
            }
            
            return str;
        }
        /// <summary>
        /// 子方法，错误参数说明
        /// </summary>
        /// <param name="参数"></param>
        /// <returns></returns>
         string gy错误参数说明(string 参数)
        {
            // Starts empty, so codes other than 错误代码1 and 错误代码2 come back as an empty string.
            string error = "";
            if (参数 == ItemsSetting.Properties.Resources.错误代码1)
            {
                error = ItemsSetting.Properties.Resources.gy错误说明1;
            }
            else if (参数 == ItemsSetting.Properties.Resources.错误代码2)
            {
                error = ItemsSetting.Properties.Resources.gy错误说明2;
            }

            // Used only by the cloud branch of Reg_注册.
            return error;

        }
        /// <summary>
        /// 更新短信帐户密码
        /// </summary>
        /// <param name="str_新密码">原密码正确是0 </param>
        /// <returns></returns>
             public string Updata_密码(string str_新密码)
        {
            string restr = "";
            try
            {
                // The stored code, serial number and current password are passed exactly as
                // stored, with neither prefix removed, and this call is made whichever route the
                // code belongs to.
                restr = Wss.updatePassword(Frame.global_Set.qydm_短信群发, Frame.global_Set.sn_短信群发, Frame.global_Set.pw_短信群发, str_新密码);
                // A non-negative reply becomes the 改密成功 text, and a negative one goes through
                // 错误参数说明. A non-numeric reply throws FormatException, which is not caught here.
                if (int.Parse(restr) >= 0)
                {
                    restr = ItemsSetting.Properties.Resources.改密成功;
                }
                else
                {
                    restr = 错误参数说明(restr);
                }
           }
            catch (WebException wh) 
            { 
                  // Network failures return the 改密网络异常 text rather than the 3014 text used by the
                  // other methods.
                  return ItemsSetting.Properties.Resources.改密网络异常;
            }
            return restr;
        
        }

        /// <summary>
             /// 发送批量短信
        /// </summary>
        /// <param name="list_手机号">手机号列表</param>
        /// <param name="str_发送内容"></param>
        /// <returns></returns>
             public Dictionary<string,string> Send_批量短信(List<string> list_手机号, string str_发送内容)
             {
                 // 实例一个Dictionary<string,string>保存发送信息
                 Dictionary<string, string> returnDic = new Dictionary<string, string>();
                 string restr="";
                 // On the cloud route, every number goes into one request and all of them get the
                 // same outcome. Otherwise Send_短信 is called once per number.
                 if (Frame.global_Set.qydm_短信群发.StartsWith(ItemsSetting.Properties.Resources.云短信前缀))
                 {
                     #region 云平台批量发送短信
                     string mysn = Frame.global_Set.qydm_短信群发;
                     if (mysn.StartsWith(ItemsSetting.Properties.Resources.云短信前缀))
                     {
                         //云短信
                         mysn = mysn.Substring(ItemsSetting.Properties.Resources.云短信前缀.Length);
                     }
                     //处理批量发送
                     string phoneStr = "";
                     foreach (string item in list_手机号)
                     {
                         // Prepending builds the list in reverse. For ["a","b","c"], the loop
                         // gives "a,", then "b,a,", then "c,b,a,", and Trim(',') leaves "c,b,a".
                         // An empty list yields an empty phone field that is still posted.
                         phoneStr = item + "," + phoneStr;
                     }
                     phoneStr = phoneStr.Trim(',');
                     //构造xml格式文本
                     string str_post = "%3CUserInfo%3E%3CqyCode%3E" + mysn + "%3C%2FqyCode%3E%3Cuser%3E%3C%2Fuser%3E%3Cuid%3E%3C%2Fuid%3E%3Cpassword%3E" + Frame.global_Set.pw_短信群发 + "%3C%2Fpassword%3E%3C%2FUserInfo%3E" + "%3CSmsSendInfo%3E%3CsOrderCode%3E%3C%2FsOrderCode%3E%3Cphone%3E" + phoneStr + "%3C%2Fphone%3E%3Cmsg%3E" + str_发送内容;
                     string str_Url = ItemsSetting.Properties.Resources.云批量发送地址;
                     string returnStr = "";
                     // The outcome recorded for every number unless the reply contains an error
                     // code or the request throws.
                     string sendResult = ItemsSetting.Properties.Resources.批量发送默认结果;
                     try
                     {

                         returnStr = remotePost(str_Url, str_post);
                         // A reply beginning with the 云短信返回前缀 resource returns the still-empty
                         // dictionary at once, so on this route an empty result marks the accepted
                         // case.
                         if (!returnStr.StartsWith(ItemsSetting.Properties.Resources.云短信返回前缀))
                         {
                             // These are substring tests, not equality, and later matches
                             // overwrite earlier ones. A reply containing both the 错误代码0 and 错误代码2
                             // strings ends with 批量错误结果2, and exception text from remotePost is
                             // tested the same way.
                             if (returnStr.Contains(ItemsSetting.Properties.Resources.错误代码0))
                             {
                                 sendResult = ItemsSetting.Properties.Resources.批量错误结果1;
                             }
                             if (returnStr.Contains(ItemsSetting.Properties.Resources.错误代码1))
                             {
                                 sendResult = ItemsSetting.Properties.Resources.批量错误结果2;
                             }
                             if (returnStr.Contains(ItemsSetting.Properties.Resources.错误代码2))
                             {
                                 sendResult = ItemsSetting.Properties.Resources.批量错误结果2;
                             }
                         }
                         else
                         {
                             return returnDic;
                         }

                     }
                     catch (Exception exp)
                     {
                         sendResult = ItemsSetting.Properties.Resources.服务器地址异常3014;

                     }
                     foreach (string item in list_手机号)
                     {
                         // Every number is added with the same outcome. A number listed twice
                         // makes Dictionary.Add throw ArgumentException.
                         returnDic.Add(item, sendResult);
                     }
                     #endregion
                     return returnDic;
                 }
                 else
                 {
                     #region 批量发送短信
                     foreach (string item in list_手机号)
                     {
                         // Each number is sent on its own under Send_短信's rules, including its
                         // exceptions. An escaping FormatException stops the loop, and the results
                         // gathered so far are lost with it.
                         restr = Send_短信(item, str_发送内容);

                         // Only results that are not the empty string are recorded. A duplicate
                         // number with a recorded result throws on Add.
                         if (restr != "")
                         {
                             returnDic.Add(item, restr);
                         }
                     }
                     return returnDic;
                     #endregion
                 }
            }
            #region md5转换
        /// <summary>
        ///  MD5并将其转换为字符串
        /// </summary>
        /// <param name="pwd"></param>
        /// <returns></returns>
        private string MD5(string pwd)
        {
            //实例化一个md5对像
            System.Security.Cryptography.MD5 md5 = new System.Security.Cryptography.MD5CryptoServiceProvider();
            // Encoding.Default uses the system's default code page on .NET Framework, so the same
            // password can yield different bytes, and a different hash, on differently configured
            // machines.
            byte[] bytes = System.Text.Encoding.Default.GetBytes(pwd);
            byte[] data = md5.ComputeHash(bytes);
            md5.Clear();
            string pwd1 = "";
            // Each of the 16 hash bytes becomes two lowercase hex digits, so the result is 32
            // characters. For example, byte 10 gives "0a", and PadLeft has nothing left to add.
            for (int i = 0; i < data.Length; i++)
            {
                pwd1 = pwd1 + data[i].ToString("x2").PadLeft(2, '0');
            }
            return pwd1;
        }

        /// <summary>
        /// POST请求远程URL
        /// </summary>
        /// <param name="Url">远程URL</param>
        /// <param name="strMessage">参数内容</param>
        /// <returns></returns>
        public string remotePost(string Url, string strMessage)
        {
            // A new WebClient is made for each call. The first header's name and value come from
            // resources, and the body is declared form-urlencoded because callers percent-encode
            // the markup themselves.
            System.Net.WebClient Client = new System.Net.WebClient();
            Client.Headers.Add(ItemsSetting.Properties.Resources.请求头名称1, ItemsSetting.Properties.Resources.请求头值1);
            Client.Headers.Add("ContentLength", "50000");
            Client.Headers.Add("Content-Type", "application/x-www-form-urlencoded");
            try
            {
                // The method name and the encoding name both come from resources. The same
                // encoding turns the body into bytes and the reply bytes back into text.
                byte[] responseArray = Client.UploadData(Url, ItemsSetting.Properties.Resources.post, System.Text.Encoding.GetEncoding(ItemsSetting.Properties.Resources.年份22).GetBytes(strMessage));
                return System.Text.Encoding.GetEncoding(ItemsSetting.Properties.Resources.年份22).GetString(responseArray);
            }
            catch (Exception ex)
            {
                // Failures are returned, not thrown: the caller receives the full exception text
                // as if it were a reply, so callers must tell it apart by parsing or prefix
                // checks.
                return ex.ToString();
            }
        }
            /// <summary>
            /// POST方式提交数据，获取返回数据
            /// </summary>
            /// <param name="url">地址</param>
            /// <param name="bData">Post数据</param>
            /// <returns>返回结果</returns>
        public static String doPostRequest(String url, byte[] bData)
        {
            Stream outStream;
            StreamReader sr;
            HttpWebRequest request;
            HttpWebResponse response;
            String str = String.Empty;
            try
            {
                // Static, so it needs no instance. The write stage and the read stage each return
                // str, still empty, on any exception, so an empty result can mean a failed request
                // or an empty reply.
                request = (HttpWebRequest)WebRequest.Create(url);
                request.Method = "POST";
                request.ContentType = "application/x-www-form-urlencoded";
                // The 5000 ms timeout applies to GetRequestStream and GetResponse.
                request.Timeout = 5000;
                // Must equal the number of bytes written below. A null bData throws here and the
                // method returns an empty string.
                request.ContentLength = bData.Length;
                outStream = request.GetRequestStream();
                outStream.Write(bData, 0, bData.Length);
                outStream.Close();
            }
            catch (Exception ex)
            {
                return str;
            }

            /* 读返回数据  */
            try
            {
                response = (HttpWebResponse)request.GetResponse();
                // Decoded as ASCII, so any reply byte above 127 comes out as '?'.
                sr = new StreamReader(response.GetResponseStream(), Encoding.ASCII);
                str = sr.ReadToEnd();
                sr.Close();
                response.Close();
            }
            catch (Exception ex)
            {
                return str;
            }
            return str;
          }
            /// <summary>
            /// Get方式读返回数据
            /// </summary>
            /// <param name="url">地址</param>
            /// <returns>返回结果</returns>
        public static String doGetRequest(String url)
            {
                StreamReader sr;
                HttpWebRequest request;
                HttpWebResponse response;
                String str = String.Empty;

                /* 请求处理  */
                try
                {
                    // Creation failures, such as a malformed URL, return the empty string before
                    // anything is sent.
                    request = (HttpWebRequest)WebRequest.Create(url);
                    request.Method = "GET";
                    request.Timeout = 5000;
                    request.ContentType = "application/x-www-form-urlencoded";
                }
                catch (Exception ex)
                {
                    return str;
                }

                /* 读返回数据  */
                try
                {
                    // Any failure while waiting or reading returns the empty string. This includes
                    // an HTTP error status, which GetResponse raises as a WebException.
                    response = (HttpWebResponse)request.GetResponse();
                    // ASCII decoding again turns any byte above 127 into '?'.
                    sr = new StreamReader(response.GetResponseStream(), Encoding.ASCII);
                    str = sr.ReadToEnd();
                    sr.Close();
                    response.Close();
                }
                catch (Exception ex)
                {
                    return str;
                }
                return str;
            }
            #endregion

        #endregion
        #region 云短信 对状态码转义
        /// <summary>
            /// 对状态码转义为中文可读
        /// </summary>
        /// <param name="str_状态码">状态码</param>
        /// <returns></returns>
        string get_云短信状态信息(string str_状态码)
        {
            // Starts empty, so a status code that matches none of the 状态码 resources returns an
            // empty string.
            string error = "";
            // Codes are compared in order by exact string equality, and each match selects a 状态说明
            // resource as the readable text.
            if (str_状态码 == ItemsSetting.Properties.Resources.状态码0)
            {
                error = ItemsSetting.Properties.Resources.状态说明0;
            }
            else if (str_状态码 == ItemsSetting.Properties.Resources.状态码1)
            {
                error = ItemsSetting.Properties.Resources.状态说明1;
            }
            else if (str_状态码 == ItemsSetting.Properties.Resources.状态码2)
            {
                error = ItemsSetting.Properties.Resources.状态说明2;
            }
            else if (str_状态码 == ItemsSetting.Properties.Resources.状态码3)
            {
                error = ItemsSetting.Properties.Resources.状态说明3;
            }
            else if (str_状态码 == ItemsSetting.Properties.Resources.状态码4)
            {
                error = ItemsSetting.Properties.Resources.状态说明4;
            }
            else if (str_状态码 == ItemsSetting.Properties.Resources.状态码5)
            {
                error = ItemsSetting.Properties.Resources.状态说明5;
            }
            else if (str_状态码 == ItemsSetting.Properties.Resources.状态码6)
            {
                error = ItemsSetting.Properties.Resources.状态说明6;
            }
            else if (str_状态码 == ItemsSetting.Properties.Resources.状态码7)
            {
                error = ItemsSetting.Properties.Resources.状态说明7;
            }
            else if (str_状态码 == ItemsSetting.Properties.Resources.状态码8)
            {
                error = ItemsSetting.Properties.Resources.状态说明8;
            }
            else if (str_状态码 == ItemsSetting.Properties.Resources.状态码9)
            {
                error = ItemsSetting.Properties.Resources.状态说明9;
            }
            else if (str_状态码 == ItemsSetting.Properties.Resources.状态码10)
            {
                error = ItemsSetting.Properties.Resources.状态说明10;
            }
            else if (str_状态码 == ItemsSetting.Properties.Resources.状态码11)
            {
                error = ItemsSetting.Properties.Resources.状态说明10;
            }
            else if (str_状态码 == ItemsSetting.Properties.Resources.状态码12)
            {
                error = ItemsSetting.Properties.Resources.状态说明12;
            }
            else if (str_状态码 == ItemsSetting.Properties.Resources.状态码13)
            {
                error = ItemsSetting.Properties.Resources.状态说明13;
            }
            else if (str_状态码 == ItemsSetting.Properties.Resources.状态码14)
            {
                error = ItemsSetting.Properties.Resources.状态说明14;
            }
            else if (str_状态码 == ItemsSetting.Properties.Resources.状态码15)
            {
                error = ItemsSetting.Properties.Resources.状态说明15;
            }
            else if (str_状态码 == ItemsSetting.Properties.Resources.状态码16)
            {
                error = ItemsSetting.Properties.Resources.状态说明16;
            }
            else if (str_状态码 == ItemsSetting.Properties.Resources.状态码17)
            {
                error = ItemsSetting.Properties.Resources.状态说明17;
            }
            return error;

        }
        #endregion
    }

  }
