// The message texts FrmD_销售_Pay shows through Const.* (nothing defined them): each text is the name it stands
// under (Const_yushoukuanjine: the deposit amount's caption, 预收款金额).
namespace Finance
{
    internal static class Const
    {
        internal const string Const_yushoukuanjine = "预收款金额";
        internal const string const_不能欠款 = "不能欠款";
        internal const string const_优惠金额不能大于应收金额 = "优惠金额不能大于应收金额";
        internal const string const_元 = "元";
        internal const string const_客户预收款余额不足 = "客户预收款余额不足";
        internal const string const_您最多可优惠 = "您最多可优惠";
        internal const string const_此类单据不能欠款 = "此类单据不能欠款";
        internal const string const_此类单据收银金额不能大于0 = "此类单据收银金额不能大于0";
        internal const string const_没有选择客户不能使用预收款 = "没有选择客户不能使用预收款";
        internal const string const_现付金额小于等于应收金额 = "现付金额小于等于应收金额";
        internal const string const_进预收款不能大于找零 = "进预收款不能大于找零";
    }
}
