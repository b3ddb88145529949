// Enums that Common's files use and that nothing defined; members are the ones the callers name.
namespace Common
{
    /// <summary>What a MyComboBox lists: nothing of its own, warehouses, small items of its option, or employees.</summary>
    public enum EnumContentType
    {
        none = 0,
        Libs,
        SmallDoc,
        职员,
        /// <summary>A choice of counts whose entries the window's designer adds itself (nothing loaded).</summary>
        Num
    }

    /// <summary>Small-item category a btn_SmallDoc edits (mapped to the category name in btn_SmallDoc).</summary>
    public enum Small_Class
    {
        单位,
        所属区域,
        摘要_采购,
        商品品牌,
        摘要_销售,
        付款方式,
        摘要_财务,
        供应商分类,
        摘要_加工,
        摘要_损溢,
        摘要_调库,
        摘要_盘点,
        备注
    }

    /// <summary>What Enter does next in the goods picker: refresh the list, or take the goods.</summary>
    public enum KeyEnterNumber
    {
        Refresh,
        SelectGoods
    }

    /// <summary>How the goods picker finds goods: by code, or by the goods-type tree.</summary>
    public enum Type_商品选择方式
    {
        按编码,
        按商品树
    }

    /// <summary>Which document the goods picker serves.</summary>
    public enum enum_选择商品类型
    {
        全部商品,
        采购入库,
        采购退货,
        销售出库,
        销售退货,
        报损,
        报溢,
        调库,
        采购订单,
        销售订单,
        加工模板
    }

    /// <summary>Finance category looked up by CommonBiz.get_经营分类ID.</summary>
    public enum Type_JingYing
    {
        收入_销售收入,
        支出_采购支出
    }

    /// <summary>What FrmD_添加名称信息 edits: a customer's or a supplier's extra detail, new or changed.</summary>
    public enum OperatType
    {
        Type_顾客新增详细信息 = 1,
        Type_顾客修改详细信息,
        Type_供应商新增详细信息,
        Type_供应商修改详细信息
    }
}

namespace Common
{
    /// <summary>How Frm_ActionForm moves: straight out of a control, shrinking into one, or round in a circle.</summary>
    public static class ActionType
    {
        public const string 零售 = "零售";
        public const string 批发 = "批发";
        public const string 零售_跳跃 = "零售_跳跃";
    }

    /// <summary>Kinds of action Frm_ActionForm plays besides the ones it names in plain text.</summary>
    public static class ActionKind
    {
        public const string 零售批发_赊账销售 = "零售批发_赊账销售";
    }
}
