// Written from its callers (this part's own missing logic): the merchant settings that the payment and refund
// windows hand to Frame.API_WxPay; whoever opens those windows sets them first.
namespace WxZhiFu
{
    public static class Frm_Main
    {
        public static string _AppID = "";
        public static string _MCHID = "";
        public static string PaymentKey = "";
        public static string _SUBMCHID = "";
    }

    // The windows' constructors call the obfuscator's runtime hooks by these names; as PLAN.md says, they do nothing.
    public partial class Frm_微信支付
    {
        static void InitializeInstance(object form) { }
    }

    public partial class Frm_微信退款
    {
        static void ApplyFormSettings(object form) { }
    }
}
