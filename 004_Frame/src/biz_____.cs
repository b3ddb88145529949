/*
 * Charges a scanned customer payment code for an order and amount through either the Alipay or the
 * WeChat Pay client library, passing the provider's trade number back through a ref parameter.
 * Each charge first builds a fresh client from global_Set.payment, decrypting the stored keys and
 * token with SymmetryCrypt on every call. Before calling the provider, both charge paths set that
 * library's static log delegate to SaveLog.Write_不发送日志.
 */
using System;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;


namespace Frame
{
    public class biz_移动支付
    {
        /// <summary>
        /// 支付宝支付
        /// </summary>      
        public static string do_支付宝支付(string str_进销存订单唯一编号, decimal decimal_支付金额, string str_支付宝付钱条码, ref string string_支付宝返回单号)
        {

            //给定的条形码是否包含可扫描的数据
            if (str_支付宝付钱条码.Trim() == "") return "支付码无效";

            alipay.API_alipay AlipayAPI实例化 = get_支付宝API实例化();

            alipay.Parameter_Order_支付 支付传入参数 = new alipay.Parameter_Order_支付();
            支付传入参数.decimal_订单金额 = decimal_支付金额;
            支付传入参数.string_手机授权码 = str_支付宝付钱条码;
            支付传入参数.string_订单编号 = str_进销存订单唯一编号;
            支付传入参数.string_订单名 = "商品购物";

            // The log delegate is static, so this assignment replaces any handler set earlier for
            // every Alipay client in the process.
            alipay.Log.write = new alipay.Log.Write_Log(SaveLog.Write_不发送日志);

            string str_支付结果 = AlipayAPI实例化.AlipayTradePay(支付传入参数, ref string_支付宝返回单号);

            // Both branches hand back the library's result string unchanged, so an empty result
            // reaches the caller as empty.
            if (str_支付结果 != "")
            {
                return str_支付结果;
            }
            else
            {
                return "";
            }
        }


        /// <summary>
        /// 微信支付
        /// </summary>      
        public static string do_微信支付(string str_进销存订单唯一编号, decimal decimal_支付金额, string str_微信付钱条码, ref string string_微信返回单号)
        {

            if (str_微信付钱条码.Trim() == "") return "请提供微信付款码";
            API_WxPay 接口 = get_微信API实例化();
            WeiXinZhiFu.Log.write = new WeiXinZhiFu.Log.Write_Log(SaveLog.Write_不发送日志);
            // The description sent to WeChat is the fixed text followed by the order number, for
            // example 商品购物A123 for order A123.
            string str_返回结果 = 接口.Run(decimal_支付金额, str_微信付钱条码, str_进销存订单唯一编号, "商品购物" + str_进销存订单唯一编号, ref string_微信返回单号);

            // A result containing the text ERROR becomes an empty string; any other result is
            // returned as is.
            if (!str_返回结果.Contains("ERROR"))
            {
                return str_返回结果;
            }
            else
            {
                return "";
            }
        }


        /// <summary>
        /// 获取 微信API 实例化
        /// </summary>      
        static API_WxPay get_微信API实例化()
        {
            // The secret is decrypted afresh on each call and is not cached.
            string wx_开发者_商户API秘钥 = new SymmetryCrypt().DecryptString(global_Set.payment.wx_开发者支付秘钥);
            API_WxPay 接口实例化 = new API_WxPay(global_Set.payment.wx_开发者AppID, global_Set.payment.wx_开发者商户号, wx_开发者_商户API秘钥, global_Set.payment.wx_子商户商户号);
            return 接口实例化;
        }


        /// <summary>
        /// 获取 支付宝API 实例化
        /// </summary>      
        static alipay.API_alipay get_支付宝API实例化()
        {
            string str_开发者私钥 = new SymmetryCrypt().DecryptString(global_Set.payment.ali_开发者私钥);
            string str_支付宝公钥 = new SymmetryCrypt().DecryptString(global_Set.payment.ali_支付宝公钥);

            string str_应用授权令牌 = new SymmetryCrypt().DecryptString(global_Set.payment.ali_应用授权令牌);
            alipay.Parameter_IsvInfo parameter_IsvInfo = new alipay.Parameter_IsvInfo(global_Set.payment.ali_开发者AppID, str_开发者私钥, global_Set.payment.ali_开发者PID, global_Set.payment.ali_子商户PID, str_应用授权令牌);
            alipay.Parameter_SysInfo parameter_SysInfo = new alipay.Parameter_SysInfo(str_支付宝公钥);

            alipay.API_alipay AlipayAPI实例化 = new alipay.API_alipay(parameter_SysInfo, parameter_IsvInfo);

            return AlipayAPI实例化;
        }



    }
}
