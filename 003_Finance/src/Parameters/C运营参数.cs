// The operating-parameter texts that Rule_公共付款 (beside this file) hands to the payment dialog: the counterparty
// label, window title, amount caption and sign rule of each finance record kind. Nothing defined them; each text is
// the name it stands under ("仅正数" as the sibling kinds pass it).
namespace Parameters
{
    public static class C运营参数
    {
        public static class cParSystem
        {
            public const string 供应商 = "供应商";
            public const string 客户 = "客户";
            public const string 应付款增加 = "应付款增加";
            public const string 应收款增加 = "应收款增加";
            public const string 已付款金额 = "已付款金额";
            public const string 已收款金额 = "已收款金额";
            public const string 仅正数时输入正负限制 = "仅正数";
        }
    }
}
