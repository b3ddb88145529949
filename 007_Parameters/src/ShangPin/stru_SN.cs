namespace Parameters.ShangPin
{
    /// <summary>
    /// The serial numbers given on one detail line (comma separated) with the line's goods and quantity.
    /// </summary>
    public class stru_多序列号检查
    {
        public int Int_商品ID;
        public string str_多序列号;
        public decimal deci_数量;
    }
}
