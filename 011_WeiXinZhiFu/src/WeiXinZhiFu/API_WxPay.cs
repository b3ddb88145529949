// Written from its callers (Frame.biz_移动支付, Frm_微信支付, Frm_微信退款; this part's own missing logic):
// WeChat Pay for one merchant. It sets the merchant into WxPayConfig and goes through MicroPay. It lives in
// this part, under the namespace its callers name, because Frame calls it and this part's windows do too.
using WeiXinZhiFu;

namespace Frame
{
    public class API_WxPay
    {
        public API_WxPay(string appId, string mchId, string key, string subMchId)
        {
            WxPayConfig.APPID = appId;
            WxPayConfig.MCHID = mchId;
            WxPayConfig.KEY = key;
            WxPayConfig.SUBMCHID = subMchId;
        }

        public string Run(decimal payMoney, string auth_code, string outTradeNo, string str_body, ref string transaction_id)
            => MicroPay.Run(payMoney, auth_code, outTradeNo, str_body, ref transaction_id);

        public bool refund(string str_微信订单号, string str_商户订单号, string str_商户退款单号, int dec_订单金额, int dec_申请退款金额, ref string msg)
            => MicroPay.refund(str_微信订单号, str_商户订单号, str_商户退款单号, dec_订单金额, dec_申请退款金额, ref msg);
    }
}
