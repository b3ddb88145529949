/*
 * Plain data holders: para_添加商品 bundles an o_Goods, an o_NowLib, a para_常规 and a feature enum, and
 * para_常规 stores the values its constructor is given.
 */
using Parameters;

namespace Stock.OutLib
{
    public class para_添加商品
    {
        public o_Goods oGoods = new o_Goods();
        public o_NowLib oNowLib = new o_NowLib();
        /// <summary>
        /// Defaults are 数量 1, 单价 -1 and empty 帐备注 and 序列号.
        /// </summary>
        public para_常规 o常规 = new para_常规(1, -1, "", "");

        public enum_添加商品_特定功能 enum_特定功能;
    }

    public class para_常规
    {
        public decimal 数量;
        public decimal 单价;
        public string 帐备注;
        public string 序列号;

        public para_常规(decimal dec_数量, decimal dec_单价, string str_帐备注, string str_序列号)
        {
            数量 = dec_数量;
            单价 = dec_单价;
            帐备注 = str_帐备注;
            序列号 = str_序列号;
        }
    }
}
