// The goods picker's rules for the document it serves (FrmD_SelectGoodsX._rule; nothing in Common defined it —
// Finance's Parameters.Rule_公共付款 is another class, the payment rules): which warehouse and customer, whether
// stock, batch-free goods, batch adding and negative stock are allowed.
namespace Common
{
    public enum R_RuleType
    {
        单据型规则接口对象,
        订单型规则接口对象
    }

    public class Rule_公共付款
    {
        public enum_选择商品类型 type_选择商品类型;
        public string _strType;
        public R_RuleType RuleType;
        public int int_仓库ID;
        public int int_顾客ID;
        public bool is_启用库存;
        public bool is_允许批量添加;
        public bool is_允许无批次;
        public bool b允许负库存;

        public Rule_公共付款(enum_选择商品类型 IniType)
        {
            type_选择商品类型 = IniType;
            _strType = IniType == enum_选择商品类型.全部商品 ? "所有仓库" : IniType.ToString();
            bool is订单 = IniType == enum_选择商品类型.采购订单 || IniType == enum_选择商品类型.销售订单 || IniType == enum_选择商品类型.加工模板;
            RuleType = is订单 ? R_RuleType.订单型规则接口对象 : R_RuleType.单据型规则接口对象;
            is_启用库存 = !is订单;
            is_允许批量添加 = IniType != enum_选择商品类型.全部商品;
            // Only documents that take goods out of stock need a batch; the others may add goods without one.
            is_允许无批次 = !Is出库(IniType);
            b允许负库存 = Frame.global_Set.Allow产生负库存;
        }

        static bool Is出库(enum_选择商品类型 type)
        {
            return type == enum_选择商品类型.销售出库 || type == enum_选择商品类型.采购退货 || type == enum_选择商品类型.报损 || type == enum_选择商品类型.调库;
        }

        /// <summary>"" when the rules hold; else what is missing (a document that takes stock out needs its warehouse).</summary>
        public string Check_规则(enum_选择商品类型 type, int int_仓库ID)
        {
            if (Is出库(type) && int_仓库ID < 1)
                return "未指定仓库";
            return "";
        }
    }
}
