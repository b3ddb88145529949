using System;
using System.Data;

namespace Parameters
{
    /// <summary>
    /// The commission set for one goods row (table TiCheng_Setting): a fixed amount per unit (单品提成) and a percentage of the sale (百分比提成).
    /// </summary>
    public class o_TiCheng_Setting
    {
        private int _商品ID;
        private decimal _单品提成;
        private decimal _百分比提成;
        private string _备注;

        public int 商品ID
        {
            get { return _商品ID; }
            set { _商品ID = value; }
        }
        public decimal 单品提成
        {
            get { return _单品提成; }
            set { _单品提成 = value; }
        }
        public decimal 百分比提成
        {
            get { return _百分比提成; }
            set { _百分比提成 = value; }
        }
        public string 备注
        {
            get { return _备注; }
            set { _备注 = value; }
        }

        public o_TiCheng_Setting()
        {
            _商品ID = 0;
            _单品提成 = 0;
            _百分比提成 = 0;
            _备注 = "";
        }

        /// <summary>
        /// 根据数据行映射赋值; a DBNull column keeps the default.
        /// </summary>
        public void Mapping(DataRow dr)
        {
            if (dr["商品ID"] != DBNull.Value) _商品ID = int.Parse(dr["商品ID"].ToString());
            if (dr["单品提成"] != DBNull.Value) _单品提成 = decimal.Parse(dr["单品提成"].ToString());
            if (dr["百分比提成"] != DBNull.Value) _百分比提成 = decimal.Parse(dr["百分比提成"].ToString());
            if (dr["备注"] != DBNull.Value) _备注 = dr["备注"].ToString();
        }
    }
}
