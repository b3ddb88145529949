/*
 * Declares the nested enum State_窗口票状态, valued 0 through 3, for Frm_OutOrder.
 */
using Frame;
using Parameters;
using Finance;
namespace Stock
{
    public partial class Frm_OutOrder : FrmBaseFrame
    {
        #region 窗口状态
        enum State_窗口票状态
        {
            /// <summary>
            /// Being zero, 未设置 is what an unassigned enum field holds by default.
            /// </summary>
            未设置 = 0,
            新增 = 1,
            修改 = 2,
            只读 = 3
        }
        #endregion
    }
}
