/*
 * Holds one SetJiFen row: the points a redemption costs, and the goods it gives out, stored both
 * as a name and as an id. Fields start at 0 or "". Mapping reads all five columns of a DataRow by
 * name and overwrites only those that are not NULL.
 */
using System;
using System.Data;

namespace Parameters
{
    /// <summary>
    /// One points-redemption setting (table SetJiFen): the points it costs and the goods it gives.
    /// </summary>
    public class o_SetJiFen
    {
        private int _设置ID;
        /// <summary>
        /// A decimal, so a fractional cost such as 50.5 points is kept exactly.
        /// </summary>
        private decimal _消耗积分;
        private string _兑现商品;
        /// <summary>
        /// The goods id and the name in 兑现商品 are filled from separate columns; nothing here keeps
        /// the two in step.
        /// </summary>
        private int _兑现商品ID;
        private string _备注;

        public int 设置ID
        {
            get { return _设置ID; }
            set { _设置ID = value; }
        }
        public decimal 消耗积分
        {
            get { return _消耗积分; }
            set { _消耗积分 = value; }
        }
        public string 兑现商品
        {
            get { return _兑现商品; }
            set { _兑现商品 = value; }
        }
        public int 兑现商品ID
        {
            get { return _兑现商品ID; }
            set { _兑现商品ID = value; }
        }
        public string 备注
        {
            get { return _备注; }
            set { _备注 = value; }
        }

        public o_SetJiFen()
        {
            _设置ID = 0;
            _消耗积分 = 0;
            _兑现商品 = "";
            _兑现商品ID = 0;
            _备注 = "";
        }

        /// <summary>
        /// 根据数据行映射赋值; a DBNull column keeps the default.
        /// </summary>
        public void Mapping(DataRow dr)
        {
            if (dr["设置ID"] != DBNull.Value) _设置ID = int.Parse(dr["设置ID"].ToString());
            // decimal.Parse reads the column's text, so a value such as 100.00 keeps its two
            // decimal places.
            if (dr["消耗积分"] != DBNull.Value) _消耗积分 = decimal.Parse(dr["消耗积分"].ToString());
            if (dr["兑现商品"] != DBNull.Value) _兑现商品 = dr["兑现商品"].ToString();
            if (dr["兑现商品ID"] != DBNull.Value) _兑现商品ID = int.Parse(dr["兑现商品ID"].ToString());
            if (dr["备注"] != DBNull.Value) _备注 = dr["备注"].ToString();
        }
    }
}
