using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Data.SqlClient;



namespace Frame
{
    #region 数据类型转换
    public class DataType
    {
        #region 从任意类型的对象中得到指定的数据类型
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static decimal decimal_from_obj(object obj1)
        {
            // The full type name from GetType().ToString() includes the namespace, so the Str.Get
            // names compared below must be fully qualified.
            string str_type; decimal d1;

            if (obj1 == null)
            {
                return 0;
            }
            else
            {
                str_type = obj1.GetType().ToString();
            }

            if (str_type == Str.Get("168000"))
            {
                return 0;
            }

            // For this type, an empty ToString() gives 0 before parsing is tried.
            if (str_type == Str.Get("10740"))
            {
                if (obj1.ToString() == "")
                {
                    return 0;
                }
            }

            try
            {
                if (str_type == "")
                {
                    d1 = new decimal(0);
                }
                else
                {
                    // decimal.Parse uses the current culture, and any failure becomes 0. For
                    // example, "12.5" gives 12.5 where '.' is the decimal separator, and "abc"
                    // gives 0.
                    d1 = decimal.Parse(obj1.ToString());
                }
            }
            catch
            {
                d1 = new decimal(0);
            }

            return d1;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int int_from_obj(object obj1)
        {
            string str_type; int int1;
            if (obj1 == null)
            {
                return 0;
            }
            else
            {
                str_type = obj1.GetType().ToString();
            }

            if (str_type == Str.Get("168000"))
            {
                return 0;
            }

            if (str_type == Str.Get("10740"))
            {
                if (obj1.ToString() == "")
                {
                    return 0;
                }
            }



            // Convert.ToInt32(string) takes only whole numbers, so "12.5" or an out-of-range
            // "3000000000" throws and is turned into 0 by the catch.
            try
            {
                if (obj1.ToString() == "")
                {

                    int1 = 0;
                }
                else
                {
                    int1 = Convert.ToInt32(obj1.ToString());
                }
            }
            catch
            {
                int1 = 0;
            }

            return int1;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string string_from_obj(object obj1)
        {
            if (obj1 == null)
            {
                return "";
            }
            try
            {
                return obj1.ToString();
            }
            catch
            {
                return "";
            }
        }
        #endregion
        /// <summary>
        /// 去掉字符串中看不见的字符
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string Replace_看不见的字符(string value)
        {
            value = value.Replace(Str.Get("340"), "");
            value = value.Replace(Str.Get("168030"), "");
            value = value.Replace(Str.Get("168036"), "");
            value = value.Replace(Str.Get("168042"), "");
            value = value.Replace(Str.Get("168048"), "");
            return value;
        }
        #region 转换为固定格式字符串
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string decimal_format(object obj1, string strFormat)
        {
            decimal d1;
            if (obj1 == null)
            {
                return "";
            }
            try
            {
                d1 = Convert.ToDecimal(obj1.ToString());
                return d1.ToString(strFormat);
            }
            catch
            {
                return "";
            }
        }
        #endregion


        #region 转换到基本数据类型
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double strToDouble(string strSource)
        {
            double d;
            // Null or empty input gives 0 without parsing. Parse failures, including overflow, are
            // swallowed, so d stays 0.
            if (strSource == null || strSource.Equals(""))
            {
                return 0;
            }
            d = 0;
            try
            {
                d = double.Parse(strSource);
            }
            catch
            {
            }
            return d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool strToBool(string strSource)
        {
            bool b;
            if (strSource == null || strSource.Equals(""))
            {
                return false;
            }
            b = false;
            try
            {
                b = bool.Parse(strSource);
            }
            catch
            {
            }
            return b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int strToInt(string strSource)
        {
            int iRet;
            if (strSource == null || strSource.Equals(""))
            {
                return 0;
            }
            iRet = 0;
            try
            {
                iRet = int.Parse(strSource);
            }
            catch
            {
            }
            return iRet;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static long strToLong(string strSource)
        {

            long i;
            if (strSource == null || strSource.Equals(""))
            {
                return 0;
            }
            i = 0;
            try
            {
                i = long.Parse(strSource);
            }
            catch
            {
            }
            return i;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static decimal strToDecimal(string strSource)
        {
            decimal i;
            if (strSource == null || strSource.Equals(""))
            {
                return 0;
            }
            i = 0;
            try
            {
                i = decimal.Parse(strSource);
            }
            catch
            {
            }
            return i;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string decimalFormat(string sDecimal, string sFormat)
        {
            decimal d;
            if (sDecimal == null || sDecimal.Equals(""))
            {
                return "";
            }
            d = 0;
            try
            {
                d = decimal.Parse(sDecimal);
            }
            catch
            {
                return "";
            }
            return d.ToString(sFormat);
        }
        #endregion

        #region 各种控件强制转换为double和int
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double ToDouble(object obj1, string dateFormat)
        {
            string ControlStr;

            if (obj1 == null)
            {
                return 0.0;
            }

            ControlStr = obj1.GetType().Name;
            if (ControlStr == Str.Get("168054"))
            {
                return strToDouble(((TextBox)obj1).Text.Trim());
            }
            else if (ControlStr == Str.Get("168072") || ControlStr == Str.Get("168092"))
            {
                double tempdouble;
                try
                {
                    // A null SelectedValue, when nothing is selected, throws on ToString and is
                    // caught as 0.0.
                    tempdouble = strToDouble(((ComboBox)obj1).SelectedValue.ToString());
                }
                catch
                {
                    tempdouble = 0.0;
                }
                return tempdouble;
            }
            else if (ControlStr == Str.Get("168116"))
            {
                // The date is formatted with dateFormat and read back as a number. For example,
                // with a format of "HHmm" and a time of 09:30, the text "0930" gives 930. A format
                // that yields non-numeric text gives 0.
                DateTime d = ((DateTimePicker)obj1).Value;
                return DataType.strToDouble(d.ToString(dateFormat));
            }
            else
            {
                return 0.0;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double ToDouble(object obj1)
        {
            if (obj1 == null)
            {
                return 0.0;
            }

            // Supplies the default date format from Str.Get for DateTimePicker input. The null
            // check above duplicates the one inside the two-argument overload.
            return ToDouble(obj1, Str.Get("20434"));

        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int ToInt(object obj1, string dateFormat)
        {
            string ControlStr;

            if (obj1 == null)
            {
                return 0;
            }

            ControlStr = obj1.GetType().Name;
            if (ControlStr == Str.Get("168054"))
            {
                return strToInt(((TextBox)obj1).Text.Trim());
            }
            else if (ControlStr == Str.Get("168072") || ControlStr == Str.Get("168092"))
            {
                int tempint;
                try
                {
                    tempint = strToInt(((ComboBox)obj1).SelectedValue.ToString());
                }
                catch
                {
                    tempint = 0;
                }
                return tempint;
            }
            else if (ControlStr == Str.Get("168116"))
            {
                DateTime d = ((DateTimePicker)obj1).Value;
                return strToInt(d.ToString(dateFormat));
            }
            else
            {
                return 0;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int ToInt(object obj1)
        {
            if (obj1 == null)
            {
                return 0;
            }

            return ToInt(obj1, Str.Get("20434"));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToStr(object obj1)
        {
            if (obj1 == null)
            {
                return "";
            }

            return obj1.ToString();
        }
        #endregion

        #region 将字符串转换为日期

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DateTime ToDateTime(string str_DateTime)
        {
            if (str_DateTime == "")
            {
                return DateTime.MinValue;
            }
            try
            {
                return DateTime.Parse(str_DateTime);
            }
            catch
            {
                return DateTime.MinValue;
            }

        }

        #endregion


    }
    #endregion
}
