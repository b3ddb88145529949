/*
 * Options for a special goods-adding action and for how a sales-line edit is applied.
 */
namespace Stock.OutLib
{
    public enum enum_添加商品_特定功能
    {
        无,
        修改商品
    }
}

namespace Stock.OutLib
{
    public enum enum_销售行编辑方式
    {
        修改当前行,
        新增到当前行,
        新增到新行
    }
}
