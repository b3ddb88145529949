using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Data;


namespace service_Manage
{
    /// <summary>
    /// 计算解析
    /// </summary>
    public class CommFun
    {
        /// <summary>
        /// Counts AutoConvertSql calls; it is incremented there and nowhere else in this class.
        /// </summary>
        public static Int32 SqlExecuteCount = 0;


        /// <summary>
        /// 获取DataTable的某列的值的和
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="ColumnName"></param>
        /// <returns></returns>
        public static decimal GetSumFromDataTable(DataTable dt, String ColumnName)
        {
            decimal sum = 0;
            // Any failure, such as a missing column or a cell whose text does not parse as a
            // decimal, aborts the whole sum and returns -1, so callers cannot tell a failure from
            // a real total of -1.
            try
            {
                for (Int32 i = 0; i < dt.Rows.Count; i++)
                {
                    if (dt.Rows[i][ColumnName] != DBNull.Value)
                    {
                        // Values go through their string form, so parsing follows the current
                        // culture's number format; DBNull cells are skipped rather than counted as
                        // zero.
                        sum += Convert.ToDecimal(dt.Rows[i][ColumnName].ToString());
                    }
                }
            }
            catch (Exception ex)
            {
                return -1;
            }

            return sum;
        }


        /// <summary>
        /// 获取满足条件的DataTable的某列的值的和
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="ColumnName"></param>
        /// <param name="FindColumn"></param>
        /// <param name="FindValue"></param>
        /// <returns></returns>
        public static decimal GetSumFromDataTable(DataTable dt, String ColumnName, String FindColumn, String FindValue)
        {
            decimal sum = 0;
            try
            {
                for (Int32 i = 0; i < dt.Rows.Count; i++)
                {
                    // DBNull amounts are skipped before the filter is checked.
                    if (dt.Rows[i][ColumnName] == DBNull.Value) continue;

                    // The filter compares text exactly, so a decimal cell holding 1.0 prints as
                    // "1.0" and does not match FindValue "1".
                    if (dt.Rows[i][FindColumn].ToString() != FindValue) continue;

                    sum += Convert.ToDecimal(dt.Rows[i][ColumnName].ToString());
                }
            }
            catch (Exception ex)
            {
                return -1;
            }

            return sum;
        }


        /// <summary>
        /// 获取DataGridView的某列的值得和
        /// </summary>
        /// <param name="dgv_Main">DataGridView实例</param>
        /// <param name="ColumnName">DataGridViewRow定义的列名</param>
        /// <returns></returns>
        public static decimal GetSumFrom_Dgv(DataGridView dgv_Main, String ColumnName)
        {
            decimal sum = 0;
            try
            {
                for (Int32 i = 0; i < dgv_Main.Rows.Count; i++)
                {
                    // Each row, including the new-row placeholder when the grid shows one, goes
                    // through DataType.decimal_from_obj; any exception makes the result -1.
                    sum += DataType.decimal_from_obj(dgv_Main.Rows[i].Cells[ColumnName].Value);
                }
            }
            catch (Exception ex)
            {
                return -1;
            }
            return sum;
        }


        /// <summary>
        /// 根据dgv_Main特定列的值与某值相等时，将 dgv_Main 对象总另外一列(ColumnName)的值求和
        /// </summary>
        /// <param name="dgv_Main">DataGridView实例</param>
        /// <param name="ColumnName">DataGridViewRow定义的列名</param>
        /// <param name="FindColumn">配合FindValue使用，定义一个筛选条件(某个列值)</param>
        /// <param name="FindValue">配合FindColumn使用，定义一个筛选条件(某个列等于此值)</param>
        /// <returns></returns>
        public static decimal GetSumFrom_Dgv(DataGridView dgv_Main, String ColumnName, String FindColumn, String FindValue)
        {
            decimal sum = 0;
            try
            {
                for (Int32 i = 0; i < dgv_Main.Rows.Count; i++)
                {
                    // A null filter cell throws on ToString, which lands in the catch and makes
                    // the whole result -1 instead of skipping that row.
                    if (dgv_Main.Rows[i].Cells[FindColumn].Value.ToString() != FindValue) continue;
                    
                    sum += DataType.decimal_from_obj(dgv_Main.Rows[i].Cells[ColumnName].Value);
                }
            }
            catch (Exception ex)
            {
                return -1;
            }
            return sum;
        }


        /// <summary>
        /// 求和(对dgv特定列进行累加和)
        /// </summary>
        /// <param name="dgv_Main">目标 DataGridView 对象</param>
        /// <param name="Caption">显示文字(含 {0} 时，{0} 被替换为求和结果)</param>
        /// <param name="ColumnName">目标 DataGridView 对象 的 ColumnName 列</param>
        /// <param name="Format">求和后，结果值的显示格式</param>
        /// <returns></returns>
        public static String GetSumStrFrom_Dgv(DataGridView dgv_Main, String Caption, String ColumnName, String Format)
        {
            decimal dec_Sum = GetSumFrom_Dgv(dgv_Main, ColumnName);

            // -1 is GetSumFrom_Dgv's failure value, so a genuine total of -1 also produces an
            // empty string.
            if (dec_Sum == -1) return "";

            // Without a placeholder the formatted sum is appended: Caption "合计：", sum 12.5 and
            // Format "0.00" give "合计：12.50".
            String str = Caption + dec_Sum.ToString(Format);

            // With "{0}" the sum is substituted instead, so "共{0}元" gives "共12.50元".
            if (Caption.Contains("{0}")) str = Caption.Replace("{0}", dec_Sum.ToString(Format));

            return str;
        }


        /// <summary>
        /// 设置 DataGridView 的序列列(将第一列设置为序列)
        /// </summary>
        /// <param name="dgv"></param>
        public static void setDgvSequence(DataGridView dgv)
        {
            // Header cells are numbered from 1; Rows.Count includes the new-row placeholder when
            // the grid allows adding rows, so that row is numbered too.
            for (int i = 1; i <= dgv.Rows.Count; i++)
            {
                dgv.Rows[i - 1].HeaderCell.Value = i.ToString();
            }
        }

                        
        /// <summary>
        /// 将数值转换为中文大写
        /// </summary>
        /// <param name="DataInput"></param>
        /// <param name="DisplayZero">是否显示0</param>
        /// <returns></returns>
        public static String ToChineseMoney(decimal DataInput, Boolean DisplayZero)
        {
            Int32 j;
            // Units for each digit position counted from the right, starting at the hundredths
            // place; 18 entries cover 16 integer digits plus two decimals, and longer amounts
            // would index past the end.
            string[] data = new string[] { "分", "角", "元", "十", "百", "千", "万", "十", "百", "千", "亿", "十", "百", "千", "兆", "十", "百", "千" };//中文大写
            // Digit characters indexed by the digit's value 0 to 9.
            string[] dian = new string[] { "零", "壹", "贰", "叁", "肆", "伍", "陆", "柒", "捌", "玖" };
            //定义一些初始数据
            string resumeVal = DataInput.ToString("0.00");
            string money = "";
            string temdata = "";
            int dataLength;

            // j offsets the unit index; with "0.00" formatting and "." as separator it comes out
            // 0, e.g. "12.50": 2 + 3 - 5 = 0.
            if (resumeVal.IndexOf(".") == -1)
                j = 2;
            else
                j = resumeVal.IndexOf(".") + 3 - resumeVal.Length;

            // A negative j would mean more than two digits after the separator, and the amount is
            // then rejected as text.
            if (j < 0) return "无效金额";

            // Dropping the separator leaves one digit per unit, "12.50" becoming "1250".
            temdata = resumeVal.Replace(".", "");

            if (DataInput < 0)
            {
                money = "负";
                // The minus sign is removed from the digit string so only digits reach the dian
                // lookup.
                temdata = temdata.Remove(0, 1);
            }

            // Trace for "1250": 壹+十, 贰+元, 伍+角, 零+分 gives "壹十贰元伍角零分".
            for (dataLength = temdata.Length; dataLength > 0; dataLength--)
            {
                //取出值
                money = money + dian[Convert.ToInt16(temdata[temdata.Length - dataLength].ToString())];
                money = money + data[dataLength - 1 + j];
            }

            // With DisplayZero the raw form, every zero and its unit included, is returned.
            if (DisplayZero) return money;

            // The replacements run in a fixed order: zero tens, hundreds and thousands first, then
            // trailing jiao and fen, then runs of 零, then a 零 before 元, 万, 亿 or 兆; 100.00 goes
            // from "壹百零十零元零角零分" to "壹百元".
            money = money.Replace("零十", "零");
            money = money.Replace("零百", "零");
            money = money.Replace("零千", "零");
            money = money.Replace("元零角零分", "元");
            money = money.Replace("零角零分", "");
            money = money.Replace("零分", "");
            money = money.Replace("零角", "");
            money = money.Replace("零零零", "零");
            money = money.Replace("零零", "零");
            money = money.Replace("零元", "元");
            money = money.Replace("零万", "万");
            money = money.Replace("零亿", "亿");
            money = money.Replace("零兆", "兆");

            // An amount under one yuan, e.g. 0.50, reaches here as "元伍角" and leaves as "伍角".
            if (money.StartsWith("元"))
            {
                money = money.Remove(0, 1);
            }

            return money;

        }


        /// <summary>
        /// 舍入计算 - 对小数四舍五入 - Math.Round函数 - 对 value 保留 i 位数
        /// </summary>
        /// <param name="value"></param>
        /// <param name="i"></param>
        /// <returns></returns>
        public static decimal To_四舍五入(decimal value, int i)
        {
            // Mode "四舍五入" matches neither "进位" nor "舍弃", so it ends in Math.Round away from zero.
            return To_四舍五入(value, i, "四舍五入");
        }


        /// <summary>
        /// 舍入计算 - 对小数四舍五入 - Math.Round函数 - 根据mode对 value 保留 i 位数
        /// </summary>
        /// <param name="value"></param>
        /// <param name="i">1为1位，2为2位，-1为十位，0为0位</param>
        /// <param name="mode"></param>
        /// <returns></returns>
        public static decimal To_四舍五入(decimal value, int i, String mode)
        {
            decimal shift = 1;
            decimal decNum=0;

            // i sets a scale so that rounding to a whole number lands on the wanted place; any i
            // other than 2, 1, 0 or -1 behaves like 0.
            switch (i)
            {
                case 2:
                    {
                        shift = 100;
                        break;
                    }
                case 1:
                    {
                        shift = 10;
                        break;
                    }
                case -1:
                    {
                        shift = (decimal)0.1;
                        break;
                    }
                case 0:
                    {
                        shift = 1;
                        break;
                    }
                default:
                    {
                        shift = 1;
                        break;
                    }
            }
            // 3.14159 with i 2: ×100 = 314.159, rounded 314, ÷100 = 3.14; 1234 with i -1: ×0.1 =
            // 123.4, rounded 123, ÷0.1 = 1230.
            decNum = To_四舍五入(value * shift, mode);

            return decNum / shift;
        }


        /// <summary>
        /// 对一个decimal值进行四舍五入处理(不保留小数位数)
        /// </summary>
        /// <param name="value"></param>
        /// <param name="mode"></param>
        /// <returns></returns>
        public static decimal To_四舍五入(decimal value, String mode)
        {
            // Whole numbers return unchanged, which matters because Ceiling(-3) - 1 would turn -3
            // into -4; the int.Parse step means values outside the Int32 range throw.
            if (int.Parse(value.ToString("0")) == value)
            {
                return value;
            }

            // For negatives the modes mirror the positive ones: "进位" moves away from zero (-2.3 →
            // -3) and "舍弃" toward zero (-2.3 → -2).
            if (value < 0)
            {
                if (mode == "进位")
                {
                    return System.Math.Ceiling(value) - 1;
                }

                if (mode == "舍弃")
                {
                    return System.Math.Floor(value) + 1;
                }
            }
            else
            {
                // For positives "进位" gives 2.3 → 3 and "舍弃" gives 2.3 → 2.
                if (mode == "进位")
                {
                    return System.Math.Ceiling(value);
                }

                if (mode == "舍弃")
                {
                    return System.Math.Floor(value);
                }
            }

            // Any other mode rounds half away from zero: 2.5 → 3, -2.5 → -3.
            return System.Math.Round(value, MidpointRounding.AwayFromZero);
        }


        /// <summary>
        /// 根据Name列选中Value行
        /// </summary>
        /// <param name="dgv"></param>
        /// <param name="PrimaryName"></param>
        /// <param name="PrimaryID"></param>
        public static void SelectEditRow(DataGridView dgv, String PrimaryName, String PrimaryID)
        {
            if (dgv.Rows.Count == 0) return;

            try
            {

                for (Int32 i = 0; i < dgv.Rows.Count; i++)
                {
                    // Rows are matched on the cell's text and the first match wins; a null cell in
                    // an earlier row throws and ends in the warning box.
                    if (dgv.Rows[i].Cells[PrimaryName].Value.ToString() == PrimaryID)
                    {
                        dgv.Rows[i].Selected = true;

                        // The current cell moves only when the row took the selection, and it goes
                        // to the first visible column because a hidden cell cannot become current;
                        // making it current also scrolls the row into view.
                        if (dgv.Rows[i].Selected == true)
                        {
                            for (Int32 j = 0; j < dgv.Columns.Count; j++)
                            {
                                if (dgv.Columns[j].Visible == true)
                                {
                                    dgv.CurrentCell = dgv.Rows[i].Cells[j];
                                    break;
                                }
                            }
                        }
                        break;

                    }
                }
            }
            catch (Exception ex)
            {
                // Failures surface as a message box and are not rethrown.
                MessageBox.Show("警告：【 " + PrimaryName + " 】选中错误！", "系统警告", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        /// <summary>
        /// 根据Name选中新添加行(主要用于dgv新添加一行的选中)
        /// </summary>
        /// <param name="dgv"></param>
        /// <param name="PrimaryName"></param>
        public static void SelectAddRow(System.Windows.Forms.DataGridView dgv, String PrimaryName)
        {
            if (dgv.Rows.Count == 0) return;

            try
            {

                // The row with the largest integer key is taken as the newest; with maxValue
                // starting at 0, a grid whose keys are all 0 or negative selects row 0, and ties
                // keep the earliest row.
                Int32 maxValue = 0;
                Int32 row = 0;

                for (Int32 i = 0; i < dgv.Rows.Count; i++)
                {
                    // Convert.ToInt32 gives 0 for a null value but throws on DBNull or non-numeric
                    // text, which ends in the warning box.
                    if (Convert.ToInt32(dgv.Rows[i].Cells[PrimaryName].Value) > maxValue)
                    {
                        maxValue = Convert.ToInt32(dgv.Rows[i].Cells[PrimaryName].Value);
                        row = i;
                    }
                }

                dgv.Rows[row].Selected = true;

                // As in SelectEditRow, the first visible column gets the current cell.
                for (Int32 i = 0; i < dgv.Columns.Count; i++)
                {
                    if (dgv.Columns[i].Visible == true)
                    {
                        dgv.CurrentCell = dgv.Rows[row].Cells[i];
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("警告：【 " + PrimaryName + " 】选中错误！", "系统警告", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        /// <summary>
        /// 将数值转换为中文大写
        /// </summary>
        /// <param name="DataInput"></param>
        /// <returns></returns>
        public static String ToChineseMoney(decimal DataInput)
        {
            return ToChineseMoney(DataInput,false);
        }


        /// <summary>
        /// 交换两个值
        /// </summary>
        /// <param name="val1"></param>
        /// <param name="val2"></param>
        public static void SwapValue(ref String val1, ref String val2)
        {
            // The ref parameters make the exchange visible in the caller's variables.
            String val3 = val2;
            val2 = val1;
            val1 = val3;
        }


        /// <summary>
        /// 交换两个值
        /// </summary>
        /// <param name="val1"></param>
        /// <param name="val2"></param>
        public static void SwapValue(ref Int32 val1, ref Int32 val2)
        {
            Int32 val3 = 0;
            val3 = val2;
            val2 = val1;
            val1 = val3;
        }


        /// <summary>
        /// 交换两个值
        /// </summary>
        /// <param name="val1"></param>
        /// <param name="val2"></param>
        public static void SwapValue(ref Int64 val1, ref Int64 val2)
        {
            Int64 val3 = 0;
            val3 = val2;
            val2 = val1;
            val1 = val3;
        }


        /// <summary>
        /// 交换两个值
        /// </summary>
        /// <param name="val1"></param>
        /// <param name="val2"></param>
        public static void SwapValue(ref Double val1, ref Double val2)
        {
            Double val3 = 0;
            val3 = val2;
            val2 = val1;
            val1 = val3;
        }


        /// <summary>
        /// 从右截取 - 直接截取 - 比SubString操作速度快
        /// </summary>
        /// <param name="strSource"></param>
        /// <param name="iRight"></param>
        /// <returns></returns>
        public static String RightStr(String strSource, Int32 iRight)
        {
            // A count at or beyond the length returns the whole string; "ABCDE" with 2 gives "DE",
            // and a negative count makes Substring throw.
            if (iRight >= strSource.Length) return strSource;
            return strSource.Substring(strSource.Length - iRight);
        }
        
        
        /// <summary>
        /// 获取格式化后的数字加字母字符串-去掉字符串中不为数字或字母的字符
        /// </summary>
        /// <param name="str1"></param>
        /// <returns></returns>
        public static String GetFormatedStr(String str1)
        {
            String str = str1;

            // Walking from the end means a removal never shifts the positions still to be checked;
            // "A-1 b" becomes "A1b", and Chinese characters count as letters and stay.
            for (Int32 i = str.Length - 1; i >= 0; i--)
            {
                if (Char.IsLetterOrDigit(str, i)) continue;

                str = str.Remove(i, 1);
            }

            return str;

        }


        /// <summary>
        /// 将XXX@XXX的形式转换为XXX
        /// </summary>
        /// <param name="str1"></param>
        /// <returns></returns>
        public static String GetMenuFormatedStr(String str1)
        {
            // The cut is at the first occurrence of the marker, so "Save@1@2" gives "Save" and
            // "A@1B@1" gives "A"; only these suffixes trigger a cut.
            if (str1.EndsWith("@1@2")) return str1.Substring(0, str1.IndexOf("@1@2"));
            if (str1.EndsWith("@1")) return str1.Substring(0, str1.IndexOf("@1"));

            return str1;
        }


        /// <summary>
        /// 反射方式 - 为类实例的某字段赋值 - Public Private 均可生效
        /// </summary>
        /// <param name="ClassInstance"></param>
        /// <param name="ControlName"></param>
        /// <param name="Value"></param>
        public static Boolean SetItValue(object ClassInstance, String ControlName, object Value)
        {
            System.Type type = ClassInstance.GetType();
                    
            // Only instance fields of the runtime type are looked up, public or not; properties
            // and private fields declared in base classes are not found.
            System.Reflection.FieldInfo field = type.GetField(ControlName, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic);

            if (field != null)
            {
                try
                {
                    // A value of the wrong type makes SetValue throw; the catch turns that into
                    // false, as an unknown field name does.
                    field.SetValue(ClassInstance, Value);
                    return true;
                }
                catch
                { 
                }
            }

            return false;
        }


        /// <summary>
        /// 获取类实例中，指定字段的值
        /// </summary>
        /// <param name="ClassInstance">类实例</param>
        /// <param name="ControlName">指定的字段名称（包括Public和非Public类型的字段）</param>
        /// <returns></returns>
        public static object GetItValue(object ClassInstance, String ControlName)
        {
            System.Type type = ClassInstance.GetType();
                    
            System.Reflection.FieldInfo field = type.GetField(ControlName, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic);

            if (field != null)
            {
                try
                {
                    // Null covers an unknown field, a failed read and a field that holds null, so
                    // callers cannot tell these apart.
                    return field.GetValue(ClassInstance);
                }
                catch
                {
                    return null;
                }
            }

            return null;
        }


        /// <summary>
        /// 获取类实例中，指定字段的值(string类型)
        /// </summary>
        /// <param name="ClassInstance">类实例</param>
        /// <param name="ControlName">指定的字段名称（包括Public和非Public类型的字段）</param>
        /// <returns></returns>
        public static String GetItString(object ClassInstance, String ControlName)
        {
            System.Type type = ClassInstance.GetType();
                    
            System.Reflection.FieldInfo field = type.GetField(ControlName, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic);

            if (field != null)
            {
                try
                {
                    // A field holding null throws on ToString and is reported as null.
                    return field.GetValue(ClassInstance).ToString();
                }
                catch
                {
                    return null;
                }
            }

            return null;
        }


        /// <summary>
        /// 将字符串中的数字转换为中文数字(非数字字符被忽略)
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        public static String getNum(String val)
        {
            String str = val.ToString();
            String NumStr = "";
            String[] cn ={ "一","二","三","四","五","六","七","八","九","零"};
            String[] mb ={ "1","2","3","4","5","6","7","8","9","0"};

            // Each character is compared with the digit strings; index 9 pairs "0" with 零 and
            // non-digits are dropped, so "a10" gives "一零".
            for (Int32 i = 0; i < str.Length; i++)
            {
                String ch = str.Substring(i, 1);

                for (Int32 j = 0; j < mb.Length; j++)
                {
                    if (ch.Equals(mb[j]))
                    {
                        NumStr = NumStr + cn[j];
                        break;
                    }
                }
            }

            return NumStr;
        }
        
        
        /// <summary>
        /// 根据全角和半角的编码范围，将名字转成半角
        /// </summary>
        /// <param name="source">字符串</param>
        /// <returns>返回半角字符串</returns>
        public static String str_转换全角为半角(String source)
        {
            // Only the empty string returns early; a null source fails at source.Length.
            if (source == "")
            {
                return "";
            }

            // Each character maps to exactly one character, so the output never exceeds the fixed
            // capacity.
            StringBuilder result = new StringBuilder(source.Length, source.Length);
            for (int i = 0; i < source.Length; i++)
            {
                // Subtracting 65248 shifts the full-width forms onto ASCII, e.g. 65313 (Ａ) becomes
                // 65 (A); 12288, the ideographic space, becomes an ordinary space.
                if (source[i] >= 65281 && source[i] <= 65373)
                {
                    result.Append((char)(source[i] - 65248));
                }
                else if (source[i] == 12288)
                {
                    result.Append(" ");
                }
                else
                {
                    result.Append(source[i]);
                }
            }
            return result.ToString();
        }


        /// <summary>
        /// Access转换为SQL
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public static String AutoConvertSql(String sql)
        {
            String OldSql = "";

            // Counted on every call, whichever branch runs.
            SqlExecuteCount++;

            // "".GetType().Name is "String", so the Access branch needs isAccessDatabase and a
            // database type setting equal to that text.
            if (global_Set.isAccessDatabase && global_Set.str_单机数据库类型 == ("".GetType().Name))
            {
                // "&lt;" is unescaped first so comparisons reach Access as "<"; lgSql_X markers
                // then become quoted text, CASE becomes nested IIf and mid calls are rewritten as
                // Mid.
                sql = sql.Replace("&lt;", "<");
                OldSql = Regex.Replace(sql, @" lgSql_([^\s]*)lgSql ", " ' $1 '");
                sql = AccessSql_多个Case(OldSql);
                sql = Regex.Replace(sql, @"\bmid\s*\((.+?)?\s*,", "Mid($1,", RegexOptions.IgnoreCase);
            }
            else
            {
                // lgSql_int_ markers become culSum calls and lgSql_str_ markers quoted text; str()
                // wrappers are stripped for every non-Access setting, while the other function
                // rewrites run only for "SqlLite".
                sql = Regex.Replace(sql, @" lgSql_int_([^\s]*)lgSql ", " culSum($1) ");
                sql = Regex.Replace(sql, @" lgSql_str_([^\s]*)lgSql ", " ' $1 '");
                sql = SqlLite_去掉str函数(sql);

                if (global_Set.str_单机数据库类型 == "SqlLite")
                {
                    sql = SqlLite_函数转换by_sql(sql);
                }
            }

            sql = sql.Replace("/*top*/", " ");

            return sql;
        }


        /// <summary>
        /// Access转换为SQL
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public static String AccessSql(String sql)
        {
            String OldSql = "";

            // Unlike AutoConvertSql, this checks only the type setting, ignores isAccessDatabase
            // and leaves SqlExecuteCount alone.
            if (global_Set.str_单机数据库类型 != ("".GetType().Name))
            {
                return sql;
            }

            // format(expr, fmt) becomes FormatString followed by the fmt text and then (expr);
            // lgSql markers are unwrapped without quotes, unlike in AutoConvertSql.
            OldSql = Regex.Replace(sql, @"\bformat\s*\(\s*(.+?)\s*,\s+?(.+?)\s*?\)", "FormatString$2($1)");
            OldSql = Regex.Replace(OldSql, @" lgSql_([^\s]*)lgSql ", " $1 ");
            OldSql = Regex.Replace(OldSql, @"\bmid\s*\((.+?)?\s*,", "Mid($1,", RegexOptions.IgnoreCase);

            return AccessSql_多个Case(OldSql);
        }


        /// <summary>
        /// Converts CASE expressions one at a time from the last: splitting at the last "CASE" (any
        /// case) leaves a tail with no later CASE, which matters because AccessSql_Case keeps state
        /// across matches. If nothing changed, e.g. "CASE" inside "SHOWCASE", the tail is kept and
        /// the search moves into the prefix; otherwise the rejoined text is searched again.
        /// </summary>
        static String AccessSql_多个Case(object s)
        {
            Int32 i = s.ToString().ToUpper().LastIndexOf("CASE");
            if (i < 0)
            {
                return (String)s;
            }

            String r = s.ToString().Substring(0, i);
            String ret = s.ToString().Substring(i);
            String converted = AccessSql_Case(ret);

            if (converted == ret) return AccessSql_多个Case(r) + ret;

            return AccessSql_多个Case(r + converted);
        }


        /// <summary>
        /// Rewrites one CASE into nested IIf through a MatchEvaluator whose captured varr, count
        /// and flag carry state between matches: "CASE x WHEN 1 THEN 'a' WHEN 2 THEN 'b' ELSE 'c'
        /// END" gives, whitespace aside, "IIf(x=1,'a',IIf(x=2,'b','c'))".
        /// </summary>
        static String AccessSql_Case(object s)
        {
            String varr = string.Empty;
            Int32 count = 0;
            Boolean flag = false;

            MatchEvaluator match_once = m =>
            {
                String str2 = m.Groups["mat1"].Value.ToLower();

                if (str2 == "case")
                {
                    // A simple CASE saves its subject and prefixes each condition with "subject=";
                    // a searched CASE leaves varr empty and uses its conditions as written.
                    varr = m.Groups["mat3"].Value;
                    return "IIf(" + (varr == "" ? "" : varr + "=");
                }

                if (str2 == "when")
                {
                    // The first WHEN fills the IIf opened by CASE; each later WHEN opens a nested
                    // IIf, and count records how many need closing.
                    if (count == 0)
                    {
                        count++;
                        return m.Groups["mat2"].Value + "," + m.Groups["mat4"].Value;
                    }

                    count++;
                    String[] str ={ ",IIf(", varr == "" ? "" : varr + "=", m.Groups["mat2"].Value, ",", m.Groups["mat4"].Value };
                    return String.Concat(str);
                }

                if (str2 == "else")
                {
                    flag = true;
                    return "," + m.Groups["mat4"].Value;
                }

                // At END a missing ELSE supplies null as the last false branch before count
                // closing parentheses, so two WHENs without ELSE end in ",null))".
                if (!flag)
                {
                    return ",null" + new String(')', count);
                }

                return new String(')', count);
            };

            // The lookaheads end each THEN or ELSE value at the next WHEN, ELSE or END word.
            Regex regex = new Regex(@"(?i)\b(?<mat1>case)\s*(?<mat3>.*?)\s*(?=\bwhen\b)|\b(?<mat1>when)\s+(?<mat2>.+?)\s+then\s+(?<mat4>.+?)(?=\s+(?:when|else|end)\b)|\b(?<mat1>else)\s+(?<mat4>.+?)(?=\s+end\b)|\b(?<mat1>end)\b");
            String ret = regex.Replace(s.ToString(), match_once);

            return ret;
        }


        /// <summary>
        /// SqlLite_函数转换
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        static String SqlLite_函数转换by_sql(String sql)
        {
            // Unquoted single arguments are bracketed, e.g. trim(name) becomes TRIM([name]); TOP,
            // date, left and mid rewrites follow in that order.
            sql = Regex.Replace(sql, @"\btrim\s*\(\s*([^\',]+?)\s*?\)", "TRIM([$1])", RegexOptions.IgnoreCase);
            sql = SqlLite_top_to_limit(sql);
            sql = SqlLite_年月日函数转换(sql);
            sql = Left_to_substr(sql);
            // mid(name, 2, 3) becomes SUBSTR(name, 2, 3), with the arguments in the same order.
            sql = Regex.Replace(sql, @"\bmid\s*\((.+?)?\s*,", "SUBSTR($1,", RegexOptions.IgnoreCase);

            return sql;
        }


        /// <summary>
        /// SqlLite_top限制函数转换
        /// </summary>
        /// <param name="str_Old"></param>
        /// <returns></returns>
        static String SqlLite_top_to_limit(String str_Old)
        {
            str_Old = Replace_Top_to_limit_by_Location(str_Old);
            // After relocation, each "top N " match goes to CorrectString, which puts "limit" and
            // the number in its place.
            return Regex.Replace(str_Old, @"(top(\s+)([0-9]*?)?(\s+))", CorrectString, RegexOptions.Compiled | RegexOptions.IgnoreCase);
        }


        /// <summary>
        /// 通过位置替换Top*为XXXLimit
        /// </summary>
        /// <param name="str_Old"></param>
        /// <returns></returns>
        static String Replace_Top_to_limit_by_Location(String str_Old)
        {
            if (!str_Old.Contains("/*top*/")) return str_Old;

            Int32 index = str_Old.IndexOf("/*top*/");

            // If no TOP precedes the marker, TopStr is empty, nothing is removed and the marker
            // becomes spaces.
            String TopStr = Regex.Match(str_Old.Substring(0, index), @"top(\s+)([0-9]*?)(\s+)",
                                    RegexOptions.IgnoreCase).Value;

            str_Old = Regex.Replace(str_Old.Substring(0, index), @"\b" + TopStr, "",
                                    RegexOptions.IgnoreCase) + str_Old.Substring(index, str_Old.Length - index);

            // Searched again because removing TopStr shifted the marker left.
            index = str_Old.IndexOf("/*top*/");

            String strNew0 = str_Old.Substring(0, index + 7);
            String strNew1 = str_Old.Substring(index + 7, str_Old.Length - index - 7);

            str_Old = strNew0.Replace("/*top*/", " " + TopStr + " ") + strNew1;

            return Replace_Top_to_limit_by_Location(str_Old);
        }


        /// <summary>
        /// 正则替换规则
        /// </summary>
        /// <param name="match"></param>
        /// <returns></returns>
        static String CorrectString(Match match)
        {
            String str = match.ToString();

            // The first run of digits is taken as the row count; "top" and its whitespace are
            // replaced by "limit " plus that count, and a whitespace-bounded number is then
            // removed.
            String num = Regex.Match(str, @"\d+", RegexOptions.IgnoreCase).Value;

            str = Regex.Replace(str, @"\btop(\s+)", "limit " + num + " ", RegexOptions.IgnoreCase);

            str = Regex.Replace(str, @"\s\d+\s", "", RegexOptions.IgnoreCase);

            return str;
        }


        /// <summary>
        /// SqlLite_年月日函数转换
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        static String SqlLite_年月日函数转换(String s)
        {
            // Only arguments ending in a single quote, i.e. quoted literals, are rewritten;
            // STRFTIME with %d, %m or %Y yields the day, month or year as text.
            s = Regex.Replace(s, @"day\((.+?)'\)", "STRFTIME('%d',$1')", RegexOptions.IgnoreCase);
            s = Regex.Replace(s, @"month\((.+?)'\)", "STRFTIME('%m',$1')", RegexOptions.IgnoreCase);
            s = Regex.Replace(s, @"YEAR\((.+?)'\)", "STRFTIME('%Y',$1')", RegexOptions.IgnoreCase);

            return s;
        }


        /// <summary>
        /// SqlLite_left转换为SqlLite_substr
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        static String Left_to_substr(String s)
        {
            // Each left(...) match goes to Left_to_substr_once.
            return Regex.Replace(s, @"left\s*\((.+?)?,(.+?)?\)", Left_to_substr_once, RegexOptions.Compiled | RegexOptions.IgnoreCase);
        }


        /// <summary>
        /// left转换为SqlLite的substr
        /// </summary>
        /// <param name="match"></param>
        /// <returns></returns>
        static String Left_to_substr_once(Match match)
        {
            String str = match.ToString();

            str = Regex.Replace(str, @"\bleft\s*\((.+?)?\s*,", "SUBSTR($1,", RegexOptions.IgnoreCase);

            // left(name,3) has become SUBSTR(name,3) and now SUBSTR(name,1,3); every comma in the
            // match gets ",1,", so the match must contain exactly one comma.
            str = str.Replace(",", ",1,");

            return str;
        }


        /// <summary>
        /// SqlLte_去掉str函数
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        static String SqlLite_去掉str函数(String s)
        {
            // Each str(...) call is replaced by its argument, e.g. str( price ) becomes price.
            return Regex.Replace(s, @"str\s*\(\s*(.+?)\s*\)", SqlLite_去掉str函数_Once, RegexOptions.Compiled | RegexOptions.IgnoreCase);
        }


        /// <summary>
        /// SqlLite_去掉一个str函数
        /// </summary>
        /// <param name="match"></param>
        /// <returns></returns>
        static String SqlLite_去掉str函数_Once(Match match)
        {
            String str = match.ToString();

            // The matched text is matched again to pull out the argument as group 1; if that match
            // fails, an empty string replaces the call.
            System.Text.RegularExpressions.Regex re = new System.Text.RegularExpressions.Regex(@"str\s*\(\s*(.+?)\s*\)");

            System.Text.RegularExpressions.Match m = re.Match(str);

            if (m.Success)
            {
                return m.Result("$1");
            }

            return "";
        }


       
    }

}
