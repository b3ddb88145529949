/*
 * Declares, on the partial form class, protected float fields for sales quantity, amounts, cost,
 * margin and averages, all starting at zero, along with string and bool fields.
 */
using System.Windows.Forms;
using Common;
using Frame;

namespace Query
{
    public partial class FrmQ_网店销售查询 : FrmBaseFrame
    {


        #region 销售统计计算相关字段
        /// <summary>
        /// Every figure here is a single-precision float, so values keep only about seven
        /// significant digits.
        /// </summary>
        protected float m_销售数量 = 0;
        protected float m_折扣金额 = 0;
        protected float m_总成本 = 0;
        protected float m_销售总金额 = 0;
        protected float m_销售成本 = 0;
        protected float m_销售成本率 = 0;
        protected float m_销售毛利 = 0;
        protected float m_销售毛利率 = 0;

        protected float m_平均供价 = 0;
        protected float m_平均售价 = 0;
        protected float m_平均毛利 = 0;
        protected float m_平均毛利率 = 0;

        #endregion


        #region 关键输出字段

        /// <summary>
        /// Without explicit initializers, these strings start as null and the bools start as false.
        /// </summary>
        protected string UpdateValue;
        protected string m_isChanged;
        protected bool isChanged;
        protected bool M_isChanged;
        protected bool S_isChanged;
        protected bool O_isChanged;

        #endregion
    }
}
