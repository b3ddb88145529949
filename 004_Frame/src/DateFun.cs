/*
 * Static helpers convert between DateTime values and numbers holding dates as yyyyMMdd digits,
 * find the first and last day of a month, estimate an age and ask through a Windows Forms dialog
 * before accepting a date other than today. The numeric month bounds can be read back by
 * doubleToDate, which doubleToString also uses for formatting. No state is shared between calls.
 */
using System;

namespace Frame
{
    public class DateFun
    {
        public static string getNowDate()
        {
            return DateTime.Now.ToString(("yyyy-MM-dd"));
        }

        public static DateTime getLastDate(DateTime dtTmp)
        {
            // December gets its own branch because Month + 1 would be 13, which the DateTime
            // constructor rejects; 2023-12-05 gives 2023-12-31.
            if (dtTmp.Month == 12)
            {
                return new DateTime(dtTmp.Year, 12, 31, 0, 0, 0, 0 );

            }
            // The first of the next month minus one day is this month's last day, so February 2024
            // gives 2024-03-01 minus 1 = 2024-02-29, at midnight.
            DateTime toDtTmp = new DateTime(dtTmp.Year, dtTmp.Month + 1, 1, 0, 0, 0, 0);
            toDtTmp = toDtTmp.AddDays(-1);
            return toDtTmp;
        }

        public static DateTime getFirstDate(DateTime dtTmp)
        {
            return new DateTime(dtTmp.Year, dtTmp.Month , 1, 0, 0, 0, 0);
        }

        public static double doubleLastDate(DateTime dtTmp)
        {
            if (dtTmp.Month == 12)
            {
                // Same rule as getLastDate, returned as a number such as 20231231.
                return double.Parse(new DateTime(dtTmp.Year, 12, 31, 0, 0, 0, 0).ToString(("yyyyMMdd")));
            }
            DateTime toDtTmp = new DateTime(dtTmp.Year, dtTmp.Month + 1, 1,0,0,0,0);
            toDtTmp = toDtTmp.AddDays(-1);

            return double.Parse(toDtTmp.ToString(("yyyyMMdd")));
        }

        public static double doubleFirstDate(DateTime dtTmp)
        {
            return double.Parse(new DateTime(dtTmp.Year, dtTmp.Month, 1, 0, 0, 0, 0).ToString(("yyyyMMdd")));
        }

        public static DateTime doubleToDate(double doubleDate)
        {
            string strDate = doubleDate.ToString();
            if (strDate.IndexOf(".") > 0)
                strDate = strDate.Substring(0, strDate.IndexOf("."));
            // Digits are read by fixed position as yyyyMMddHHmmss, and fields missing from shorter
            // values keep these defaults; 202403 gives 2024-03-01 00:00:00.
            int year = 1800, month = 1, day = 1, hour = 0, minute = 0, second = 0;
            try
            {
                if (strDate.Length >= 4)
                    year = int.Parse(strDate.Substring(0, 4));
                if (strDate.Length >= 6)
                    month = int.Parse(strDate.Substring(4, 2));
                if (strDate.Length >= 8)
                    day = int.Parse(strDate.Substring(6, 2));
                if (strDate.Length >= 10)
                    hour = int.Parse(strDate.Substring(8, 2));
                if (strDate.Length >= 12)
                    minute = int.Parse(strDate.Substring(10, 2));
                if (strDate.Length >= 14)
                    second = int.Parse(strDate.Substring(12, 2));
                DateTime dt = new DateTime(year, month, day, hour, minute, second, 0);
                return dt;
            }
            catch
            {
                // Non-numeric digits or out-of-range fields, such as month 13, return
                // DateTime.MinValue instead of throwing.
                return DateTime.MinValue;
            }
        }

        public static string doubleToString(double doubleDate, string strFormat)
        {
            return DateFun.doubleToDate ( doubleDate).ToString( strFormat);
        }

        public static string doubleToString(double doubleDate)
        {
            return DateFun.doubleToString(doubleDate, ("yyyy-MM-dd"));
        }

        public static int getAge(DateTime birthday)
        {
            TimeSpan ts = DateTime.Now - birthday;
            // Whole days are divided by 365, ignoring leap days, so the result is approximate near
            // a birthday.
            return ts.Days / 365;
        }

        /// <summary>
        /// 输入日期为当天时直接通过，否则询问是否补录之前日期的信息
        /// </summary>
        /// <param name="newDate">需要检测的日期</param>
        public static bool continue_DateError(DateTime newDate)
        {
            // Only the date part is compared, so the time of day never triggers the modal prompt.
            if (newDate.Date == DateTime.Today)
                return true;
            if (System.Windows.Forms.MessageBox.Show(
                "登记日期：" + newDate.ToString("yyyy-MM-dd") +
                "\r" + "是否需要补录之前日期的数列信息？" ,
                "", System.Windows.Forms.MessageBoxButtons.OKCancel) == System.Windows.Forms.DialogResult.OK)
                return true;
            return false;
        }

    }
}
