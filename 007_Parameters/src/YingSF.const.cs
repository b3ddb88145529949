namespace Parameters
{
    /// <summary>
    /// 应收应付款的种类: payable (YingSF), prepaid (YuSF), receivable (YingShou), prepayment received (YuShou).
    /// </summary>
    public static class base_设置_应收应付款
    {
        public const string YingSF = "YingSF";
        public const string YuSF = "YuSF";
        public const string YingShou = "YingShou";
        public const string YuShou = "YuShou";
    }
}
