/*
 * Holds one record as four typed fields and fills them in Mapping from DataRow columns with the
 * same names; os_HistoryPrice creates one instance per row and maps it.
 */
using System;
using System.Data;

namespace Parameters
{
    /// <summary>
    /// 用于保存历史价格信息
    /// </summary>
    public class o_HistoryPrice
    {
        #region 成员变量
        private int _商品ID;
        private int _顾客ID;
        private decimal _购买价格;
        private DateTime _购买时间;
        #endregion

        #region 成员属性
        public int 商品ID
        {
            get { return _商品ID; }
            set { _商品ID = value; }
        }
        public int 顾客ID
        {
            get { return _顾客ID; }
            set { _顾客ID = value; }
        }
        public decimal 购买价格
        {
            get { return _购买价格; }
            set { _购买价格 = value; }
        }
        public DateTime 购买时间
        {
            get { return _购买时间; }
            set { _购买时间 = value; }
        }
        #endregion

        #region 构造函数
        /// <summary>
        /// These defaults remain for any column that is DBNull when Mapping runs.
        /// </summary>
        public o_HistoryPrice()
        {
            _商品ID = 0;
            _顾客ID = 0;
            _购买价格 = 0;
            _购买时间 = DateTime.MinValue;
        }
        #endregion

        #region 方法
        /// <summary>
        /// Every column must be present; DBNull leaves the current value, and non-DBNull text that
        /// fails int, decimal or DateTime parsing throws FormatException.
        /// </summary>
        public void Mapping(DataRow dr)
        {
            if (dr["商品ID"] != DBNull.Value)
                _商品ID = int.Parse(dr["商品ID"].ToString());
            if (dr["顾客ID"] != DBNull.Value)
                _顾客ID = int.Parse(dr["顾客ID"].ToString());
            // ToString and decimal.Parse both use the current culture, so a decimal column
            // round-trips, for example 12.50 stays 12.50.
            if (dr["购买价格"] != DBNull.Value)
                _购买价格 = decimal.Parse(dr["购买价格"].ToString());
            if (dr["购买时间"] != DBNull.Value)
                _购买时间 = DateTime.Parse(dr["购买时间"].ToString());
        }
        #endregion
    }
}
