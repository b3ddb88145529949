// The SMS web service proxy that SendMessage uses (its web reference code is missing from the
// sources). A plain SOAP client: the service address comes from the SMS address setting
// (Resources.短信服务地址); no such server is reachable here, so calls fail with the network error.
using System.Web.Services;
using System.Web.Services.Protocols;

namespace ItemsSetting.com._020sms.y
{
    [WebServiceBinding(Name = "ISmsService", Namespace = "http://tempuri.org/")]
    public class ISmsService : SoapHttpClientProtocol
    {
        public ISmsService() { Url = ItemsSetting.Properties.Resources.短信服务地址; }

        [SoapDocumentMethod]
        public string account(string qydm, string sn, string pw)
            => (string)Invoke("account", new object[] { qydm, sn, pw })[0];

        [SoapDocumentMethod]
        public string smsSend(string qydm, string sn, string account, string pw, string mobile, string content, string sendTime, string ext, string reserve)
            => (string)Invoke("smsSend", new object[] { qydm, sn, account, pw, mobile, content, sendTime, ext, reserve })[0];

        [SoapDocumentMethod]
        public string updatePassword(string qydm, string sn, string pw, string newPw)
            => (string)Invoke("updatePassword", new object[] { qydm, sn, pw, newPw })[0];
    }
}
