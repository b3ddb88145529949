/*
 * Loads the cloud backup settings into global_Set, then releases the form's components on
 * disposal. Get_云备份参数 first resets every cloud field to blank or zero. If both stored credentials
 * are set, it calls Web_ConnString, and any non-empty reply is shown through Tips before the
 * method returns. A comma-separated list of key:value pairs in ALL_Param is then parsed into the
 * matching fields, but only when the backup flag evaluates to 1.
 */
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using System.Management;
using System.Security.AccessControl;
using System.Security.Principal;
using System.IO.Compression;

namespace Frame.Database
{
    public partial class Frm_MdbManage : FrmBaseFrame
    {
        #region 自定义函数
        void Get_云备份参数()
        {
            // The reset comes first so that an early return, a missing key or a failed call leaves
            // blanks and zeros rather than values from an earlier call.
            global_Set.Cloud_Enable_云备份 = false;
            global_Set.Cloud_User = "";
            global_Set.Cloud_PassWord = "";
            global_Set.Cloud_Pop服务器地址 = "";
            global_Set.Cloud_Pop端口 = 0;
            global_Set.Cloud_Smtp服务器地址 = "";
            global_Set.Cloud_Smtp端口 = 0;
            global_Set.Cloud_MaxBoxSiz = 0;
            string ALL_Param = "", 开启备份 = "", str = "", Param_SubStr = "", ConTxt = "";
            string[] Param;
            if ((global_Set.str_新海账号 != "") && (global_Set.str_新海密码 != ""))
            {
                try
                {
                    // The third argument is decrypted with RSAHelper.RSADecrypt at call time.
                    ConTxt = Web_ConnString(global_Set.str_新海账号, global_Set.str_新海密码,RSAHelper.RSADecrypt("1D07601BC0B30A84047AA0930F770C6B1C5FADF3B10065159FA5C10D8FEEDB31BE40DFF839535AC0C37A83B998A30ED4466420793FD0B9EDBC883DACE78C8B12"));                    
                    // The replies -101 and -100 are replaced with readable messages, and any other
                    // non-empty reply is shown unchanged.
                    if (ConTxt.Equals("-101"))
                    {
                        ConTxt = "该产品已经过期，无法登陆系统!";
                    }
                    if (ConTxt.Equals("-100"))
                    {
                        ConTxt = "您的帐号在别的地方登陆，您被限制登陆，若需取消请尽快与新海客服联系!";
                    }
                    // Only an empty reply lets the method continue; otherwise Tips shows the text
                    // and the reset values stay in place.
                    if (ConTxt != "")
                    {
                        Tips(ConTxt, true);
                        return;
                    }
                }
                catch (Exception err)
                {
                    // The exception message is read and discarded, so execution continues past the
                    // try with the reset values.
                    err.Message.ToString();
                }
            }
            else
            {
                // Without both credentials the parameter list is empty and the flag is "0".
                ALL_Param = "";
                开启备份 = "0";
            }
            if (ALL_Param != "")
            {
                // An empty flag is treated as "0" so that VB_Val gets a value to read.
                开启备份 = 开启备份 == "" ? "0" : 开启备份;
                if (VB_Val(开启备份) == 1)
                {
                    // For example, "云备份:1,备份服务器端口:25" yields two entries: the first sets
                    // Cloud_Enable_云备份 from VB_Val("1") and the second sets Cloud_Smtp端口 from
                    // VB_Val("25"). Empty entries are skipped.
                    Param = ALL_Param.Split(',');
                    for (int cx = 0; cx < Param.Length; cx++)
                    {
                        if (Param[cx] != "")
                        {
                            str = Param[cx].ToString();
                            // The key is the text before the first colon, and keys with no
                            // matching case are ignored. Replace removes every occurrence of
                            // "key:" in the entry, not only the leading one.
                            switch (str.Split(':')[0])
                            {
                                case "云备份":
                                    Param_SubStr = str.Replace("云备份:", "");
                                    global_Set.Cloud_Enable_云备份 = VB_Val(Param_SubStr) == 1;
                                    break;
                                case "备份压缩库用户":
                                    Param_SubStr = str.Replace("备份压缩库用户:", "");
                                    global_Set.Cloud_User = Param_SubStr;
                                    break;
                                case "备份压缩库密码":
                                    Param_SubStr = str.Replace("备份压缩库密码:", "");
                                    global_Set.Cloud_PassWord = Param_SubStr;
                                    break;
                                // Keys starting with 备份服务器 fill the Smtp fields, and keys starting
                                // with 云备份服务器 fill the Pop fields.
                                case "备份服务器地址":
                                    Param_SubStr = str.Replace("备份服务器地址:", "");
                                    global_Set.Cloud_Smtp服务器地址 = Param_SubStr;
                                    break;
                                case "备份服务器端口":
                                    Param_SubStr = str.Replace("备份服务器端口:", "");
                                    global_Set.Cloud_Smtp端口 = VB_Val(Param_SubStr);
                                    break;
                                case "云备份服务器地址":
                                    Param_SubStr = str.Replace("云备份服务器地址:", "");
                                    global_Set.Cloud_Pop服务器地址 = Param_SubStr;
                                    break;
                                case "云备份服务器端口":
                                    Param_SubStr = str.Replace("云备份服务器端口:", "");
                                    global_Set.Cloud_Pop端口 = VB_Val(Param_SubStr);
                                    break;
                                case "云备份空间大小":
                                    Param_SubStr = str.Replace("云备份空间大小:", "");
                                    // This value passes through Web_JieMi before VB_Val converts
                                    // it.
                                    global_Set.Cloud_MaxBoxSiz = VB_Val(Web_JieMi(Param_SubStr));
                                    break;
                            }
                        }
                    }
                }
            }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // Components are released only on an explicit dispose, while base.Dispose runs in both
            // cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
