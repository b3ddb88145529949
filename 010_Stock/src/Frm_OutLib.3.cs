/*
 * Declares a private enum nested in Frm_OutLib whose six states carry explicit values 0 through 5.
 */
using System.Windows.Forms;
using Frame;
using DevComponents.DotNetBar;
using System.Data.SqlClient;
using Common;

namespace Stock
{
    public partial class Frm_OutLib : FrmBaseFrame
    {
        //enum 窗口票状态
        private enum State_窗口票状态
        {
            /// <summary>
            /// Zero is the enum default, so an unassigned field of this type reads as 未设置.
            /// </summary>
            未设置 = 0,
            新增票 =1,
            修改票 =2,
            只读票 =3,
            新增整单退货票=4,
            复制销售票=5
        }
    }
}
