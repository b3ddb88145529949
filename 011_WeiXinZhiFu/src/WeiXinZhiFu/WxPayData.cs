// Written from MicroPay's calls (this part's own missing logic): the request/response data of WeChat Pay's v2 API,
// a set of named values sent and received as <xml> and signed with the merchant key (MD5 over the sorted values).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Linq;

namespace WeiXinZhiFu
{
    public class WxPayData
    {
        readonly SortedDictionary<string, object> m_values = new SortedDictionary<string, object>(StringComparer.Ordinal);

        public void SetValue(string key, object value) => m_values[key] = value;

        /// <summary>Null when the value is not there.</summary>
        public object GetValue(string key) => m_values.TryGetValue(key, out object o) ? o : null;

        public bool IsSet(string key) => GetValue(key) != null;

        public string ToXml()
        {
            var xml = new XElement("xml", m_values.Where(p => p.Value != null).Select(p => new XElement(p.Key, p.Value)));
            return xml.ToString(SaveOptions.DisableFormatting);
        }

        public static WxPayData FromXml(string xml)
        {
            if (string.IsNullOrEmpty(xml)) throw new WxPayException("将空的xml串转换为WxPayData不合法!");
            var data = new WxPayData();
            foreach (XElement e in XDocument.Parse(xml).Root.Elements()) data.SetValue(e.Name.LocalName, e.Value);
            return data;
        }

        /// <summary>MD5 of "k1=v1&amp;k2=v2...&amp;key=KEY" over the non-empty values other than sign, upper-case hex.</summary>
        public string MakeSign()
        {
            string s = string.Join("&", m_values.Where(p => p.Key != "sign" && p.Value != null && p.Value.ToString() != "")
                .Select(p => p.Key + "=" + p.Value)) + "&key=" + WxPayConfig.KEY;
            using (MD5 md5 = MD5.Create())
                return string.Concat(md5.ComputeHash(Encoding.UTF8.GetBytes(s)).Select(b => b.ToString("X2")));
        }

        public bool CheckSign() => IsSet("sign") && GetValue("sign").ToString() == MakeSign();

        public string ToPrintStr() => string.Concat(m_values.Where(p => p.Value != null).Select(p => p.Key + "=" + p.Value + "\n"));
    }
}
