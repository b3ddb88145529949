using System.Data.SqlClient;
using System.Windows.Forms;
using Common;

namespace Stock
{
    public partial class Frm_ToLib : Frame.FrmBaseFrame
    {
        /// <summary>
        /// 用于单据的状态标识
        /// </summary>
        enum Type_票状态
        {
            /// <summary>
            /// 绑定“未设置”类型
            /// </summary>
            未设置,
            /// <summary>
            /// 绑定“新增票”类型
            /// </summary>
            新增票,
            /// <summary>
            /// 绑定“修改票”类型
            /// </summary>
            修改票,
            /// <summary>
            /// 绑定“只读票”类型
            /// </summary>
            只读票,
        }
    }
}
