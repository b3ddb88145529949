/*
 * Part of a report form class; it holds a private enumeration of six ways to calculate commission.
 */
using System.Windows.Forms;

using System.Data.SqlClient;

using Frame;

using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;




namespace Query
{
    /// <summary>
    /// 业务员报表
    /// </summary>
    public partial class FrmQ_业务员报表 : FrmBaseFrame
    {
        /// <summary>
        /// 提成计算方式
        /// </summary>
        private enum Type_提成计算 { 
            /// <summary>
            /// With no explicit values, members number from zero in order, so 按总金额 is 0 and
            /// 按收款后单据的利润 is 5.
            /// </summary>
            按总金额,
            按优惠后利润,
            按总收款,
            按商品普通限价,
            按单品提成,
            按收款后单据的利润
        }
    }
    
}
