namespace Parameters
{
    /// <summary>
    /// The payment-way names under which mobile payments (WeChat Pay, Alipay) are written on tickets
    /// and payment records, and the tests for them.
    /// </summary>
    public static class PayMentString
    {
        public const string to_微信支付 = "微信支付";
        public const string to_支付宝支付 = "支付宝支付";

        public static bool Is_微信支付(string str_付款方式)
        {
            return str_付款方式 == to_微信支付;
        }

        public static bool Is_支付宝支付(string str_付款方式)
        {
            return str_付款方式 == to_支付宝支付;
        }
    }
}
