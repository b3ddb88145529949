/*
 * String constants that name database tables and columns, so queries and mappings refer to one
 * spelling. Piao_Change and TableField hold the same column names for the change ticket; only
 * Piao_Change also carries the table name. 参数.数据字段定义 lists the change-account columns, T_Gongyi
 * the craft table, and Constants the picture-table columns.
 */
namespace Parameters
{
    /// <summary>转换票表(Piao_Change)的表名和列名</summary>
    internal static class Piao_Change
    {
        /// <summary>
        /// The table name is kept beside the column names so SQL for this table can be built from
        /// this class alone.
        /// </summary>
        public const string Piao_Change_tableName = "Piao_Change";
        public const string 转换票ID_field = "转换票ID";
        public const string 商品ID_field = "商品ID";
        public const string 仓库ID_field = "仓库ID";
        public const string 拆分或合并_field = "拆分或合并";
        public const string 日期_field = "日期";
        public const string 时间_field = "时间";
        public const string 票号_field = "票号";
        public const string 操作员_field = "操作员";
        public const string 经办人_field = "经办人";
        public const string 数量_field = "数量";
        public const string 单价_field = "单价";
        public const string 金额_field = "金额";
        public const string 批号_field = "批号";
        public const string 备注_field = "备注";
        public const string 票供应商ID_field = "票供应商ID";
    }

    /// <summary>转换票(o_Piao_Change)映射时的列名</summary>
    internal static class TableField
    {
        /// <summary>
        /// Each value matches the Piao_Change column of the same name, so a renamed column must
        /// change in both classes.
        /// </summary>
        public const string 转换票ID = "转换票ID";
        public const string 商品ID = "商品ID";
        public const string 仓库ID = "仓库ID";
        public const string 拆分或合并 = "拆分或合并";
        public const string 日期 = "日期";
        public const string 时间 = "时间";
        public const string 票号 = "票号";
        public const string 操作员 = "操作员";
        public const string 经办人 = "经办人";
        public const string 数量 = "数量";
        public const string 单价 = "单价";
        public const string 金额 = "金额";
        public const string 批号 = "批号";
        public const string 备注 = "备注";
        public const string 票供应商ID = "票供应商ID";
    }

    /// <summary>转换帐(o_Zhang_Change)的参数</summary>
    internal static class 参数
    {
        /// <summary>转换帐表(Zhang_Change)的列名</summary>
        internal static class 数据字段定义
        {
            /// <summary>
            /// 转换票ID appears here as well as on the ticket, so account rows share that column name
            /// with their ticket.
            /// </summary>
            public const string 转换帐ID = "转换帐ID";
            public const string 转换票ID = "转换票ID";
            public const string 商品ID = "商品ID";
            public const string 仓库ID = "仓库ID";
            public const string 数量 = "数量";
            public const string 单价 = "单价";
            public const string 金额 = "金额";
            public const string 批号 = "批号";
            public const string 帐供应商ID = "帐供应商ID";
        }
    }

    /// <summary>图片表(图片)的列名</summary>
    internal static class Constants
    {
        /// <summary>
        /// The member names stay as they are; the string values are the real column names, for
        /// example CST_SPRT_PIC_IddotVALUE maps to 图片.
        /// </summary>
        public const string CST_SPRT_PIC_IDdotPIC_ID = "PIC_ID";
        public const string CST_SPRT_PIC_IddotSTATU = "状态";
        public const string CST_SPRT_PIC_IddotVALUE = "图片";
        public const string CST_SPRT_PIC_IddotREMARK = "备注";
        public const string CST_SPRT_PIC_IddotLEN = "长度";
        public const string CST_SPRT_PIC_idNAME = "名称";
        public const string CST_SPRT_PIC_IddotTYPE = "图片格式";
        public const string CST_SPRT_PIC_idGROUP = "分组";
    }

    /// <summary>工艺表(工艺)的表名和列名</summary>
    internal static class T_Gongyi
    {
        /// <summary>
        /// Name is the table name, and the JC_ members are its columns.
        /// </summary>
        public const string Name = "工艺";
        public const string JC_gongyiid = "工艺ID";
        public const string JC_mingcheng = "工艺名称";
        public const string JC_fenlei = "分类";
        public const string JC_shifoutingyong = "是否停用";
        public const string JC_beizhu = "备注";
    }
}
