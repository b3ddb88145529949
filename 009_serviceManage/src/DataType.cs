using System;
using System.Windows.Forms;

namespace service_Manage
{
    public class DataType
    {
        public static decimal decimal_from_obj(object obj1)
        {
            if (obj1 == null) return 0;
            // Compares the runtime type's full name instead of using a type check, so a DBNull
            // cell from a data table maps to 0 just as null does.
            string ct = obj1.GetType().ToString();
            if (ct == "System.DBNull") return 0;
            try
            {
                // Parses with the current culture, so "12.5" gives 12.5, while text like "abc"
                // throws and falls through to the return 0 below.
                decimal result = decimal.Parse(obj1.ToString());
                return result;
            }
            catch { }
            return 0;
        }


        public static int int_from_obj(object obj1)
        {
            if (obj1 == null) return 0;
            string ct = obj1.GetType().ToString();
            if (ct == "System.DBNull") return 0;
            try
            {
                // int.Parse rejects fractional text, so a value of "3.7" or a decimal 3.7 yields
                // 0, not 3.
                int result = int.Parse(obj1.ToString());
                return result;
            }
            catch { }
            return 0;
        }


        public static string string_from_obj(object obj1)
        {
            if (obj1 == null) return "";
            try
            {
                return obj1.ToString();
            }
            catch { }
            return "";
        }

        public static string decimal_format(object obj1, string strFormat)
        {
            if (obj1 == null) return "";
            try
            {
                // For example, "12.5" with format "0.00" returns "12.50", and unparsable input
                // returns "".
                decimal k = decimal.Parse(obj1.ToString());
                return k.ToString(strFormat);
            }
            catch { }
            return "";
        }

        public static double strToDouble(string strSource)
        {
            // A null argument passes this check, but Parse then throws and the catch leaves the
            // result at 0.
            if (strSource == "") return 0;
            double h = 0;
            try
            {
                h = double.Parse(strSource);
            }
            catch { }
            return h;
        }


        public static int strToInt(string strSource)
        {
            if (strSource == "") return 0;
            int d = 0;
            try
            {
                d = int.Parse(strSource);
            }
            catch { }
            return d;
        }


        public static long strToLong(string strSource)
        {
            if (strSource == "") return 0;
            long b = 0;
            try
            {
                b = long.Parse(strSource);
            }
            catch { }
            return b;
        }


        public static decimal strToDecimal(string strSource)
        {
            if (strSource == "") return 0;
            decimal ai = 0;
            try
            {
                ai = decimal.Parse(strSource);
            }
            catch { }
            return ai;
        }


        public static string decimalFormat(string sDecimal, string sFormat)
        {
            if (sDecimal == "") return "";
            decimal ac = 0;
            try
            {
                ac = decimal.Parse(sDecimal);
            }
            catch
            {
                return "";
            }
            return ac.ToString(sFormat);
        }


        public static double ToDouble(object obj1, string dateFormat)
        {
            if (obj1 == null) return 0;
            string n = obj1.GetType().Name.ToString();
            // Matches on the short type name only, so a subclass of TextBox does not take this
            // branch and ends at return 0.
            if (n == typeof(TextBox).Name)
                return DataType.strToDouble(((TextBox)obj1).Text.Trim());
            // Both of these type names are cast to ComboBox; a null SelectedValue throws on
            // ToString and is caught as 0.
            if (n == "UnreadableTypeName1" || n == "UnreadableTypeName2")
            {
                double l;
                try
                {
                    l = DataType.strToDouble(((System.Windows.Forms.ComboBox)obj1).SelectedValue.ToString());
                }
                catch
                {
                    l = 0;
                }
                return l;
            }
            if (n == typeof(DateTimePicker).Name)
            {
                DateTime q = ((DateTimePicker)obj1).Value;
                // Turns the picked date into digits with the given format and parses them back;
                // with "yyyyMMdd" the result is year×10000 + month×100 + day.
                return DataType.strToDouble(q.ToString(dateFormat));
            }
            return 0;
        }


        public static double ToDouble(object obj1)
        {
            if (obj1 == null) return 0;
            // Uses "yyyyMMdd" as the date format whenever the control is a DateTimePicker.
            return ToDouble(obj1, "yyyyMMdd");
        }


        public static int ToInt(object obj1, string dateFormat)
        {
            if (obj1 == null) return 0;
            string j = obj1.GetType().Name.ToString();
            if (j == typeof(TextBox).Name)
                return DataType.strToInt(((TextBox)obj1).Text.Trim());
            if (j == "UnreadableTypeName1" || j == "UnreadableTypeName2")
            {
                int u = 0;
                try
                {
                    u = DataType.strToInt(((System.Windows.Forms.ComboBox)obj1).SelectedValue.ToString());
                }
                catch
                {
                    u = 0;
                }
                return u;
            }
            if (j == typeof(DateTimePicker).Name)
            {
                DateTime r = ((DateTimePicker)obj1).Value;
                // An eight-digit yyyyMMdd value fits in int, but a longer format that exceeds the
                // int range makes the parse fail and returns 0.
                return DataType.strToInt(r.ToString(dateFormat));
            }
            return 0;
        }


        public static int ToInt(object obj1)
        {
            if (obj1 == null) return 0;
            return ToInt(obj1, "yyyyMMdd");
        }


        public static string ToStr(object obj1)
        {
            if (obj1 == null) return "";
            return obj1.ToString();
        }


        public static DateTime strToDatetime(string strSouce)
        {
            try
            {
                return DateTime.Parse(strSouce);
            }
            catch { }
            // Any failure, including null input, returns DateTime.MinValue as the no-date result.
            return DateTime.MinValue;
        }
    }
}
