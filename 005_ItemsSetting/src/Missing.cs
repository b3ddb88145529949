// Types ItemsSetting's files use that no part defines, written from their callers.
namespace ItemsSetting
{
    /// <summary>
    /// The fields the goods import can check for repeats (FrmD_LoadExcel_防重复字段): each name is a column of the
    /// import grid and a property of o_Goods (ShangPin.资料.Load_商品信息 compares stored goods on them). The dialog
    /// ticks 0-3, 6 and 7 by default and treats 7 as the merchant code.
    /// </summary>
    public enum Type_导入字段
    {
        品名,
        规格,
        单位,
        条码,
        品牌,
        拼音码,
        分类编号,
        商家编码,
    }
}

namespace Parameters
{
    /// <summary>Column names of the goods import grid (Frm_LoadExcel_商品资料) that its category matching uses.</summary>
    public static class BusinessTableColumnNames
    {
        public static class os_商品设置之商品资料
        {
            /// <summary>The category code typed in the sheet.</summary>
            public const string 商品分类_D_商品编号 = "分类编号";
            /// <summary>The category name typed in the sheet.</summary>
            public const string 商品分类_D_名称 = "商品分类";
            /// <summary>The matched category's ID (-1 when none matched).</summary>
            public const string 商品分类_D_编号 = "分类ID";
            public const string 状态 = "状态";
        }
    }
}

namespace ItemsSetting
{
    /// <summary>The logged-in operator (Frame.global_Set.sNowOperatorID).</summary>
    internal static class 当前操作员
    {
        /// <summary>The operator's kind (o_Operator.权限类别: its post, e.g. 系统管理员, 营业员); "" before a log-in.</summary>
        public static string 权限类别
        {
            get
            {
                if (string.IsNullOrEmpty(Frame.global_Set.sNowOperatorID))
                    return "";
                Parameters.o_Operator op = Parameters.biz_Operator.Query_oByID(Frame.global_Set.sNowOperatorID);
                return op == null ? "" : op.权限类别;
            }
        }
    }
}
