/*
 * Builds, parses and applies the product barcode rule, a ';'-separated list of key=value pairs
 * kept in global_Set.str_商品条码生成规则. create_商品条码规则 writes that string, and get_商品规则 turns it into
 * the dictionary that every other method reads by fixed key. A generated code is an optional date
 * prefix, then optional fixed text, then a start number. The SQL helpers rebuild the same layout
 * as a LIKE pattern, so existing codes that follow the rule can be found.
 */
using Frame;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using System.Runtime.InteropServices;
using Parameters;
using Common;

namespace Common
{
    /// <summary>
    /// 商品条码生成规则类
    /// </summary>
    public class Biz_Goods条码规则
    {
        /// <summary>
        /// 获取商品生成规则
        /// </summary>
        /// <returns></returns>
        public static Dictionary<string, string> get_商品规则()
        {
            // Each segment must contain '='. A segment without one, including the empty segment
            // left by a trailing ';', makes [1] throw, and a repeated key makes Add throw.
            string[] row = Frame.global_Set.str_商品条码生成规则.Split(';');
            Dictionary<string, string> dictonary = new Dictionary<string, string>();
            foreach (string r in row)
            {
                string str_key = r.Split('=')[0];
                string str_value = r.Split('=')[1];
                dictonary.Add(str_key, str_value);
            }
            return dictonary;
        }
        /// <summary>
        /// 创建条码规则
        /// </summary>
        /// <returns></returns>
        public static string create_商品条码规则(string str_日期, string str_固定文字, string str_长度, bool bool_日期文字选中, bool bool_固定文字选中)
        {
            // These key names must match the ones the other methods read. The booleans are written
            // as "True" or "False", which bool.Parse reads back.
            string str_规则 = "是否使用日期=" + str_日期 + ";" + "是否使用固定文字=" + str_固定文字 + ";" + "是否使用自动生成长度=" + str_长度 + ";"
                + "是否选中日期文字=" + bool_日期文字选中.ToString() + ";" + "是否选中固定文字=" + bool_固定文字选中.ToString();
            return str_规则;
        }
        /// <summary>
        /// 获取条码的数字部分
        /// </summary>
        /// <param name="str_value"></param>
        /// <param name="dictonary"></param>
        /// <returns></returns>
        public static string get_数字(string str_value, Dictionary<string, string> dictonary)
        {
            if (str_value == "")
            {
                return "";
            }
            str_value = str_value.Replace("[", "");//去除文字
            int i_位数 = DataType.strToInt(dictonary["是否使用自动生成长度"]);
            // Keeps the last N characters, where N is the length setting; for example "AB0007"
            // with length 4 gives "0007". A string shorter than N makes Substring throw.
            string str_数字 = str_value.Substring(str_value.Length - i_位数);//截取第X位
            return str_数字;
        }
        /// <summary>
        /// 检查数字位就
        /// </summary>
        /// <param name="number"></param>
        /// <param name="dictonary"></param>
        /// <returns></returns>
        public static bool is验证数字位数(int number, Dictionary<string, string> dictonary)
        {
            // Counts the characters of the decimal form, so 12345 against length 4 fails, and a
            // minus sign counts as a digit.
            if (number.ToString().Length > DataType.strToInt(dictonary["是否使用自动生成长度"]))
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// 获取条码：根据条码生成规则自动生成商品条码
        /// </summary>
        /// <param name="dictonary">商品条码生成规则字典</param>
        /// <param name="int_固定数字值">如果存在相同条码-自动加1</param>
        /// <returns></returns>
        public static string get_条码(Dictionary<string, string> dictonary, int int_固定数字值)
        {
            // The date format, fixed text and length come from the given dictionary, but the
            // overload below reloads the two selection flags from the global setting.
            return get_条码(dictonary["是否使用日期"], dictonary["是否使用固定文字"],
                DataType.strToInt(dictonary["是否使用自动生成长度"]), int_固定数字值);
        }
        /// <summary>
        /// 获取条码：根据条码生成规则自动生成商品条码
        /// </summary>
        /// <param name="str_日期">"yyyyMMdd"</param>
        /// <param name="str_固定文字"></param>
        /// <param name="int_长度"></param>
        /// <param name="int_开始值"></param>
        /// <returns></returns>
        public static string get_条码(string str_日期, string str_固定文字, int int_长度, int int_开始值)
        {
            #region 商品条码：日期+固定文字+数字

            string str_条码 = "";
            Dictionary<string, string> dictonary = get_商品规则();
            bool bool_选中日期文字 = bool.Parse(dictonary["是否选中日期文字"]);
            bool bool_选中固定文字 = bool.Parse(dictonary["是否选中固定文字"]);
            // The date prefix is DateTime.Now formatted with the given pattern. It is used only
            // when the pattern is non-empty and the date flag is true.
            if (str_固定文字 != null && str_日期 != "")
            {
                if (bool_选中日期文字)
                {
                    DateTime time = DateTime.Now;
                    str_条码 = time.ToString(str_日期);//yyyyMMdd
                }
            }
            if (str_固定文字 != null && str_固定文字 != "")//固定文字
            {
                if (bool_选中固定文字)
                {
                    str_条码 += str_固定文字;
                }
            }
            // When the start value has more digits than the length allows, only the prefix is
            // returned; for example, start 12345 with length 4 gives just the date and fixed text.
            if (int_开始值.ToString().Length > int_长度)
            {
                return str_条码;
            }
            // The positions left after the start value's own digits.
            int i_数字长度 = int_长度 - int_开始值.ToString().Length;//固定-递增长度
            string str_累加数字 = "";
            for (int i = 0; i < i_数字长度; i++)//补齐位数
            {
                str_累加数字 += "";
            }
            // The start value always comes last, after the date and the fixed text.
            str_累加数字 += int_开始值.ToString();
            str_条码 += str_累加数字;
            #endregion
            return str_条码;
        }
        /// <summary>
        /// 输出SQL查询条码语句
        /// </summary>
        /// <param name="dictonary"></param>
        /// <returns></returns>
        public static string getSqlWhere(Dictionary<string, string> dictonary)
        {
            string str_条码 = "";
            bool bool_使用日期 = bool.Parse(dictonary["是否选中日期文字"]);
            bool bool_使用固定文字 = bool.Parse(dictonary["是否选中固定文字"]);

            if (dictonary["是否使用日期"] != "")
            {
                if (bool_使用日期)
                {
                    string arg = dictonary["是否使用日期"];
                    // Turns n, M and d in the format string into '_', the LIKE wildcard for
                    // exactly one character.
                    arg = arg.Replace("n", "_");
                    arg = arg.Replace("M", "_");
                    arg = arg.Replace("d", "_");
                    str_条码 = arg;
                }
            }
            if (dictonary["是否使用固定文字"] != "")
            {
                if (bool_使用固定文字)
                {
                    str_条码 += dictonary["是否使用固定文字"];
                }
            }
            // Adds one '_' per numeric position. For example, fixed text "AB" with length 4 and no
            // date gives WHERE (code LIKE 'AB____'), which matches only codes of exactly that
            // length.
            int i = DataType.strToInt(dictonary["是否使用自动生成长度"]);
            for (int j = 0; j < i; j++)
            {
                str_条码 += "_";
            }
            // Doubles any single quotes so the fixed text stays inside the SQL string literal.
            str_条码 = str_条码.Replace("'", "''");
            return "WHERE (code LIKE '" + str_条码 + "')";
        }
        /// <summary>
        /// 输出SQL查询条码语句
        /// </summary>
        /// <param name="dictonary"></param>
        /// <returns></returns>
        public static string getTodaySqlWhere(Dictionary<string, string> dictonary)
        {
            string str_条码 = "";
            bool bool_使用日期 = bool.Parse(dictonary["是否选中日期文字"]);
            bool bool_使用固定文字 = bool.Parse(dictonary["是否选中固定文字"]);

            if (dictonary["是否使用日期"] != "")
            {
                if (bool_使用日期)
                {
                    // Formats today's date first. With a digits-only pattern such as yyyyMMdd, the
                    // replacements below change nothing, so the pattern matches only codes stamped
                    // with today's date.
                    string str_date = DateTime.Now.ToString(dictonary["是否使用日期"]);
                    str_date = str_date.Replace("n", "_");
                    str_date = str_date.Replace("M", "_");
                    str_date = str_date.Replace("d", "_");
                    str_条码 = str_date;
                }
            }
            if (dictonary["是否使用固定文字"] != "")
            {
                if (bool_使用固定文字)
                {
                    str_条码 += dictonary["是否使用固定文字"];
                }
            }
            int i = DataType.strToInt(dictonary["是否使用自动生成长度"]);
            for (int j = 0; j < i; j++)
            {
                str_条码 += "_";
            }
            str_条码 = str_条码.Replace("'", "''");
            // When UseMultiCode is 1, the method returns a subquery that lists matching codes from
            // goods instead of a WHERE clause, so callers must embed the result differently.
            if (global_Set.UseMultiCode == 1)
            {
                return "(select  code from goods where code LIKE '" + str_条码 + "')";
            }
            return "WHERE (code LIKE '" + str_条码 + "')";
        }
    }
}
