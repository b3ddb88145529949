/*
 * Seeds Random from str_卡号 plus a parsed DateTime.Now string and returns a value below 10000000 as
 * text.
 */
using System;

namespace service_Manage
{
    public class KeyManage
    {
        public static string CreateKey(string str_卡号)
        {
            Random r = new Random(int.Parse(str_卡号) +
                int.Parse(DateTime.Now.ToString("16012002")) );
            return r.Next(10000000).ToString();
        }
    }
}
