/*
 * Adds a private enum with five values to the partial Frm_Goods form class.
 */
using System.Windows.Forms;
using Parameters;
using Frame.Database;
using Frame;

namespace ItemsSetting
{
    /// <summary>
    /// 商品信息设置
    /// </summary>
    public partial class Frm_Goods : FrmBaseFrame
    {
        /// <summary>
        /// Members get the default values 0 to 4 in the order declared, so 全部 is 0.
        /// </summary>
        private enum enum_特定商品
        {
            全部,
            特价,
            非特价,
            停用,

            非停用,
        }
    }
}
