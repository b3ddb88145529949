namespace Parameters.ShangPin
{
    /// <summary>
    /// Messages that the cost-accounting functions return or throw.
    /// </summary>
    internal static class base_Msg
    {
        public const string strMsg_操作失败 = "操作失败";
        public const string strMsg_操作数据库失败 = "操作数据库失败";
        public const string strMsg_库存数量为0 = "库存数量为0";
        public const string strMsg_服务器正被操作或服务器可能已断网 = "服务器正被操作或服务器可能已断网";
    }

    /// <summary>
    /// Builds simple SQL conditions.
    /// </summary>
    internal static class base_Sql
    {
        /// <summary>字段等于值的条件, e.g. 商品ID='12'; quotes in the value are doubled</summary>
        public static string Equa(string str_字段, string str_值)
        {
            return str_字段 + "='" + (str_值 ?? "").Replace("'", "''") + "'";
        }
    }
}
