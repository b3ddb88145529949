/*
 * Checks and records the daily cloud backup state for the configured account sets, using settings
 * held on global_Set. Check_检查必备参数_云备份 returns an error message, or "" when nothing blocks a
 * backup. Is_当前成功完成了云备份 compares today's yyyyMMdd date with the stored last-success date. In
 * rental-server mode it checks every database returned by Biz_Common. save_本地配置文件_云备份成功日期 writes
 * today's date back and persists the settings. In rental mode both date methods share one
 * comma-separated "name|yyyyMMdd" string, so their parsing must stay in step.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace service_Manage
{
    /// <summary>
    /// 说明：针对 云备份参数管理 表的业务逻辑处理类。所有具体业务操作都在此类中实现。
    /// </summary>
    public class Class_云备份参数管理
    {
        public static string Check_检查必备参数_云备份()
        {
            string err = "";
            // The service switch is checked first, so a disabled service never reaches the
            // card-number or database checks.
            if (!global_Set.Is_启用服务_云备份) return ""; //--1、没有启用【云备份服务】
            if (global_Set.is_租用服务器模式)
            {
                // Indexes start at 1 (i+1), so element 0 is skipped; for example ",A,B" yields arr
                // of length 3 and checks A and B. The password list must have at least as many
                // entries, or indexing throws.
                string[] arr = global_Set.Cloud_卡号.Split(',');
                string[] str1arrPass = global_Set.Cloud_密码.Split(',');
                for (int i = 0; i < arr.Length - 1; i++)//账套数量
                {
                    err = Check_卡号填写(arr[i+1], str1arrPass[i+1]);
                    if (err != "") return err;
                }
            }
            else
            {
                err = Check_卡号填写(global_Set.Cloud_卡号, global_Set.Cloud_密码);
                if (err != "") return err;
            }
            // This check also runs after the card checks pass: an empty database name is reported
            // as a missing account set.
            if (global_Set.sIniDataBase.Trim() == "")
                return "未找到对应的客户账套";
            if (global_Set.sIniDataBase.Contains("admin_sql")) //--5、主帐套没有定义
                return "未找到对应的客户账套";
            return "";
        }

        /// <summary>
        /// --检查卡号和密码
        /// --2、【卡号】为空
        /// --3、【密码】为空
        /// </summary>
        /// <param name="str_卡号"></param>
        /// <param name="str_密码"></param>
        private static string Check_卡号填写(object str_卡号, object str_密码)
        {
            if (global_Set.is_租用服务器模式)
            {
                return ""; //租用服务器模式,不需要填写
            }
            // The `as string` cast turns a non-string argument into null, which does not equal "",
            // so only an actual empty string is reported.
            if ((str_卡号 as string) == "")
                return "【卡号】未填写";

            if ((str_密码 as string) == "")
                return "【卡号】未填写";
            return "";
        }

        #region 判断是否成功完成了一次云备份
        /// <summary>
        /// 判断是否成功完成了云备份,提供textbox和错误信息两个参数是因为可以给窗体返回信息用
        /// </summary>
        /// <param name="ctrl_显示"></param>
        /// <param name="err_检测过程中出错了"></param>
        /// <returns></returns>
        public static bool Is_当前成功完成了云备份(System.Windows.Forms.TextBox ctrl_显示, ref string err_检测过程中出错了)
        {
            Boolean 当前成功完成了云备份 = true;
            err_检测过程中出错了 = "";

            if (global_Set.is_租用服务器模式)
            {
                #region 租用服务器特殊处理
                List<o_ServerRentInfo> list租用服务器数据库 = Biz_Common.Query_租用外网服务器_数据库帐套名列表(global_Set.int_ServerRentID);
                // A null or empty database list counts as not backed up, and the message written
                // to the display box is empty.
                if (list租用服务器数据库 == null || list租用服务器数据库.Count < 1)
                {
                    err_检测过程中出错了 = "";
                    CommonX.Write_显示信息_换行(ctrl_显示, err_检测过程中出错了);
                    return false;
                }
                // The loop stops at the first database without today's success, so the result is
                // true only if all databases were backed up today.
                foreach (o_ServerRentInfo model in list租用服务器数据库)
                {
                    //注意 这个函数里返回true是指 循环中没有发现未备份成功的情况， 与下面扩展函数的含义有些差异
                    if (Is_当前成功完成了云备份(model.DBName) == false)
                    {
                        当前成功完成了云备份 = false;
                        break;
                    }
                }
                #endregion
                return 当前成功完成了云备份;
            }
            else
            {
                return Is_当前成功完成了云备份(global_Set.sIniDataBase);
            }

        }

        #region 今天是否已经备份【最新成功云备份日期】数据库备份日期
        public static Boolean Is_当前成功完成了云备份(string str_数据库名)
        {
            //注意 这个函数里返回true是指 当前数据库已经备份成功过了， 与前面调用处的意思有些差异

            if (global_Set.is_租用服务器模式 == false)
            {
                // Outside rental mode the setting holds a single yyyyMMdd date, so an exact string
                // match with today means today's backup is done.
                string today = DateTime.Today.ToString("yyyyMMdd");

                //当前日期如果和最新备份日期一致就说明已经完成当日的云备份了
                if (global_Set.Cloud_最新成功云备份日期 == today)
                {
                    return true;
                }
                return false;
            }

            Dictionary<string, string> dic = new Dictionary<string, string>();
            // Trim(',') removes the leading comma that the save method writes. Entries without a
            // '|' are skipped, and a repeated database name makes dic.Add throw.
            string[] arr最新成功云备份日期 = global_Set.Cloud_最新成功云备份日期.Trim(',').Split(',');
            for (int i = 0; i < arr最新成功云备份日期.Length; i++)
            {
                string[] str1 = arr最新成功云备份日期[i].Split('|');
                if (str1.Length < 2)
                    continue;
                dic.Add(str1[0], str1[1]);
            }
            string value="";
            // A database that has no entry, or whose date differs from today, returns false.
            if (dic.TryGetValue(str_数据库名,out value))
            {
                if (value == DateTime.Today.ToString("yyyyMMdd"))
                {
                    return true;
                }
            }
            return false;
        }
        #endregion
        #endregion

        #region 记录成功【最新成功云备份日期】数据库日期
        
        /// <summary>
        /// 记录成功【最新成功云备份日期】数据库日期
        /// </summary>
        /// <returns></returns>
        public static Boolean save_本地配置文件_云备份成功日期(string str_数据库帐套名称)
        {
            //本地
            if (global_Set.is_租用服务器模式 == false)
            {
                // Outside rental mode the whole setting is replaced by today's date, and the
                // parameter is not used.
                global_Set.Cloud_最新成功云备份日期 = DateTime.Today.ToString("yyyyMMdd");
                return global_Set.SaveAll_LocalSetting();
            }
            Dictionary<string, string> dic = new Dictionary<string, string>();
            // The stored string is parsed the same way as in the check method, so both must agree
            // on the ',' and '|' separators.
            string[] arr = global_Set.Cloud_最新成功云备份日期.Trim(',').Split(',');
            for (int i = 0; i < arr.Length; i++)
            {
                string[] str1 = arr[i].Split('|');
                if (str1.Length < 2)
                    continue;
                dic.Add(str1[0], str1[1]);
            }

            string value = "";
            if (dic.TryGetValue(str_数据库帐套名称, out value))
            {
                dic[str_数据库帐套名称] = DateTime.Today.ToString("yyyyMMdd");
            }
            else
            {
                dic.Add(str_数据库帐套名称, DateTime.Today.ToString("yyyyMMdd"));
            }
            string str1new = "";
            foreach (KeyValuePair<string, string> pair in dic)
            {
                // Each entry gets a leading comma, giving ",db1|yyyyMMdd,db2|yyyyMMdd". Readers
                // strip that comma with Trim(',').
                str1new += ",";

                str1new = str1new + pair.Key+"|"+pair.Value;
            }
            global_Set.Cloud_最新成功云备份日期 = str1new;

            // The in-memory setting is already updated even if saving fails, and the method then
            // returns false.
            if (false == global_Set.SaveAll_LocalSetting())
            {
                return false;
            }

            return true;
        }
        #endregion


    }
}
