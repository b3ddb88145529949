// ItemsSetting's resources were not shipped (no .resx): images are blank placeholders (a small
// empty Bitmap) and each text resource is its own name.
using System.Drawing;
using System.Globalization;
using System.Resources;

namespace ItemsSetting.Properties
{
    internal partial class Resources
    {
        class PlaceholderResources : ResourceManager
        {
            public override object GetObject(string name) => new Bitmap(16, 16);
            public override object GetObject(string name, CultureInfo culture) => new Bitmap(16, 16);
            public override string GetString(string name) => name;
            public override string GetString(string name, CultureInfo culture) => name;
        }

        internal static string gy错误说明1 => ResourceManager.GetString("gy错误说明1");
        internal static string gy错误说明2 => ResourceManager.GetString("gy错误说明2");
        internal static string post => ResourceManager.GetString("post");
        internal static string 云批量发送地址 => ResourceManager.GetString("云批量发送地址");
        internal static string 云短信前缀 => ResourceManager.GetString("云短信前缀");
        internal static string 云短信发送地址 => ResourceManager.GetString("云短信发送地址");
        internal static string 云短信返回前缀 => ResourceManager.GetString("云短信返回前缀");
        internal static string 云账户地址 => ResourceManager.GetString("云账户地址");
        internal static string 年份22 => ResourceManager.GetString("年份22");
        internal static string 批量发送默认结果 => ResourceManager.GetString("批量发送默认结果");
        internal static string 批量错误结果1 => ResourceManager.GetString("批量错误结果1");
        internal static string 批量错误结果2 => ResourceManager.GetString("批量错误结果2");
        internal static string 改密成功 => ResourceManager.GetString("改密成功");
        internal static string 改密网络异常 => ResourceManager.GetString("改密网络异常");
        internal static string 服务器地址异常3014 => ResourceManager.GetString("服务器地址异常3014");
        internal static string 状态码0 => ResourceManager.GetString("状态码0");
        internal static string 状态码1 => ResourceManager.GetString("状态码1");
        internal static string 状态码10 => ResourceManager.GetString("状态码10");
        internal static string 状态码11 => ResourceManager.GetString("状态码11");
        internal static string 状态码12 => ResourceManager.GetString("状态码12");
        internal static string 状态码13 => ResourceManager.GetString("状态码13");
        internal static string 状态码14 => ResourceManager.GetString("状态码14");
        internal static string 状态码15 => ResourceManager.GetString("状态码15");
        internal static string 状态码16 => ResourceManager.GetString("状态码16");
        internal static string 状态码17 => ResourceManager.GetString("状态码17");
        internal static string 状态码2 => ResourceManager.GetString("状态码2");
        internal static string 状态码3 => ResourceManager.GetString("状态码3");
        internal static string 状态码4 => ResourceManager.GetString("状态码4");
        internal static string 状态码5 => ResourceManager.GetString("状态码5");
        internal static string 状态码6 => ResourceManager.GetString("状态码6");
        internal static string 状态码7 => ResourceManager.GetString("状态码7");
        internal static string 状态码8 => ResourceManager.GetString("状态码8");
        internal static string 状态码9 => ResourceManager.GetString("状态码9");
        internal static string 状态说明0 => ResourceManager.GetString("状态说明0");
        internal static string 状态说明1 => ResourceManager.GetString("状态说明1");
        internal static string 状态说明10 => ResourceManager.GetString("状态说明10");
        internal static string 状态说明12 => ResourceManager.GetString("状态说明12");
        internal static string 状态说明13 => ResourceManager.GetString("状态说明13");
        internal static string 状态说明14 => ResourceManager.GetString("状态说明14");
        internal static string 状态说明15 => ResourceManager.GetString("状态说明15");
        internal static string 状态说明16 => ResourceManager.GetString("状态说明16");
        internal static string 状态说明17 => ResourceManager.GetString("状态说明17");
        internal static string 状态说明2 => ResourceManager.GetString("状态说明2");
        internal static string 状态说明3 => ResourceManager.GetString("状态说明3");
        internal static string 状态说明4 => ResourceManager.GetString("状态说明4");
        internal static string 状态说明5 => ResourceManager.GetString("状态说明5");
        internal static string 状态说明6 => ResourceManager.GetString("状态说明6");
        internal static string 状态说明7 => ResourceManager.GetString("状态说明7");
        internal static string 状态说明8 => ResourceManager.GetString("状态说明8");
        internal static string 状态说明9 => ResourceManager.GetString("状态说明9");
        internal static string 短信发送结果 => ResourceManager.GetString("短信发送结果");
        internal static string 短信服务地址 => ResourceManager.GetString("短信服务地址");
        internal static string 短信特殊错误说明 => ResourceManager.GetString("短信特殊错误说明");
        internal static string 组合前缀 => ResourceManager.GetString("组合前缀");
        internal static string 请求头值1 => ResourceManager.GetString("请求头值1");
        internal static string 请求头名称1 => ResourceManager.GetString("请求头名称1");
        internal static string 错误代码0 => ResourceManager.GetString("错误代码0");
        internal static string 错误代码1 => ResourceManager.GetString("错误代码1");
        internal static string 错误代码10 => ResourceManager.GetString("错误代码10");
        internal static string 错误代码11 => ResourceManager.GetString("错误代码11");
        internal static string 错误代码12 => ResourceManager.GetString("错误代码12");
        internal static string 错误代码13 => ResourceManager.GetString("错误代码13");
        internal static string 错误代码14 => ResourceManager.GetString("错误代码14");
        internal static string 错误代码15 => ResourceManager.GetString("错误代码15");
        internal static string 错误代码16 => ResourceManager.GetString("错误代码16");
        internal static string 错误代码17 => ResourceManager.GetString("错误代码17");
        internal static string 错误代码18 => ResourceManager.GetString("错误代码18");
        internal static string 错误代码19 => ResourceManager.GetString("错误代码19");
        internal static string 错误代码2 => ResourceManager.GetString("错误代码2");
        internal static string 错误代码20 => ResourceManager.GetString("错误代码20");
        internal static string 错误代码3 => ResourceManager.GetString("错误代码3");
        internal static string 错误代码4 => ResourceManager.GetString("错误代码4");
        internal static string 错误代码5 => ResourceManager.GetString("错误代码5");
        internal static string 错误代码6 => ResourceManager.GetString("错误代码6");
        internal static string 错误代码7 => ResourceManager.GetString("错误代码7");
        internal static string 错误代码8 => ResourceManager.GetString("错误代码8");
        internal static string 错误代码9 => ResourceManager.GetString("错误代码9");
        internal static string 错误说明0 => ResourceManager.GetString("错误说明0");
        internal static string 错误说明1 => ResourceManager.GetString("错误说明1");
        internal static string 错误说明10 => ResourceManager.GetString("错误说明10");
        internal static string 错误说明11 => ResourceManager.GetString("错误说明11");
        internal static string 错误说明12 => ResourceManager.GetString("错误说明12");
        internal static string 错误说明13 => ResourceManager.GetString("错误说明13");
        internal static string 错误说明14 => ResourceManager.GetString("错误说明14");
        internal static string 错误说明15 => ResourceManager.GetString("错误说明15");
        internal static string 错误说明16 => ResourceManager.GetString("错误说明16");
        internal static string 错误说明17 => ResourceManager.GetString("错误说明17");
        internal static string 错误说明18 => ResourceManager.GetString("错误说明18");
        internal static string 错误说明19 => ResourceManager.GetString("错误说明19");
        internal static string 错误说明2 => ResourceManager.GetString("错误说明2");
        internal static string 错误说明20 => ResourceManager.GetString("错误说明20");
        internal static string 错误说明3 => ResourceManager.GetString("错误说明3");
        internal static string 错误说明4 => ResourceManager.GetString("错误说明4");
        internal static string 错误说明5 => ResourceManager.GetString("错误说明5");
        internal static string 错误说明6 => ResourceManager.GetString("错误说明6");
        internal static string 错误说明7 => ResourceManager.GetString("错误说明7");
        internal static string 错误说明8 => ResourceManager.GetString("错误说明8");
        internal static string 错误说明9 => ResourceManager.GetString("错误说明9");
        internal static string 错误说明默认 => ResourceManager.GetString("错误说明默认");
    }
}
