/*
 * States for busy status, the mode a sales ticket opens in, and document save and approval.
 */
namespace Stock
{
    public enum Enum_Busy
    {
        忙 = 1,
        不忙
    }
}

namespace Stock
{
    public enum Enum_OpenOut
    {
        未设置,
        新增票,
        修改票,
        只读票,
        新增整单退货票,
        复制销售票
    }
}

namespace Stock
{
    public enum Enum_State
    {
        /// <summary>
        /// Numbering starts at 1, so a default zero value matches no named state.
        /// </summary>
        未保存 = 1,
        已保存,
        已审核
    }
}
