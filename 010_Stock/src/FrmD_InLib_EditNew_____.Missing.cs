namespace Stock
{
    /// <summary>Which goods FrmD_InLib_EditNew_选择分类 lets the chosen type fill (str_可填充商品), named by its radio buttons.</summary>
    internal static class FlagBelowOrUpperRawMaterial
    {
        public const string Both = "所有商品";
        public const string _blank = "没有分类商品";
        public const string Upper = "以上";
        public const string Bottom = "以下";
    }
}
