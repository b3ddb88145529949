// Small types Common's files use and nothing defined: the column description MagicQuery hands its conditions,
// and the hook through which a sales window takes the goods the batch dialog adds.
using System;
using Parameters;

namespace Common
{
    /// <summary>One grid column as a query condition sees it.</summary>
    public class columnMsg
    {
        public string db_name = "";
        public string show_name = "";
        public string other_name = "";
        public bool is_HavingSql;
        public Type data_Type;
        public string format = "";
    }

    /// <summary>Adds one goods line (goods, stock row, quantity, price) to the caller's sales document.</summary>
    public delegate void de_销售批量添加(o_Goods oGoods, o_NowLib oNowLib, decimal deci_数量, decimal deci_卖价, string str, ref int n_新进);
}
