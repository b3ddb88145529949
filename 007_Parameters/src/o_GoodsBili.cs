using System;
using System.Data;

namespace Parameters
{
    /// <summary>
    /// One split ratio between an upper (上级ID) and a lower (下级ID) goods row (table GoodsBili).
    /// </summary>
    public class o_GoodsBili
    {
        private int _上级ID;
        private int _下级ID;
        private decimal _拆分比例;

        public int 上级ID
        {
            get { return _上级ID; }
            set { _上级ID = value; }
        }
        public int 下级ID
        {
            get { return _下级ID; }
            set { _下级ID = value; }
        }
        public decimal 拆分比例
        {
            get { return _拆分比例; }
            set { _拆分比例 = value; }
        }

        public o_GoodsBili()
        {
            _上级ID = 0;
            _下级ID = 0;
            _拆分比例 = 0;
        }

        /// <summary>
        /// 根据数据行映射赋值; a DBNull column keeps the default.
        /// </summary>
        public void Mapping(DataRow dr)
        {
            if (dr["上级ID"] != DBNull.Value) _上级ID = int.Parse(dr["上级ID"].ToString());
            if (dr["下级ID"] != DBNull.Value) _下级ID = int.Parse(dr["下级ID"].ToString());
            if (dr["拆分比例"] != DBNull.Value) _拆分比例 = decimal.Parse(dr["拆分比例"].ToString());
        }
    }
}
