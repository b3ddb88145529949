// Written from MicroPay's calls (this part's own missing logic): picks the error description out of a printed
// WxPayData (ToPrintStr: one "name=value" a line).
using System.Text.RegularExpressions;

namespace WeiXinZhiFu
{
    public class RegexUntil
    {
        public string GetErr_Code_Des(string printed)
        {
            Match m = Regex.Match(printed ?? "", "^err_code_des=(.*)$", RegexOptions.Multiline);
            return m.Success ? m.Groups[1].Value : "";
        }
    }
}
