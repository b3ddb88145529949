/*
 * Holds one row of fourteen typed values and fills them from a DataRow. The constructor sets every
 * property to a neutral default: zero, an empty string or DateTime.MinValue. Mapping then
 * overwrites each property whose column is not DBNull. A property whose column is DBNull keeps its
 * default, or whatever value it held before. os_Zhang_In creates one of these per row and calls
 * Mapping on it.
 */
using System;
using System.Data;

namespace Parameters
{
    public class o_Zhang_In
    {
        #region 属性
        private int _入库帐ID;
        /// <summary>
        /// Each public property only reads or writes its private field, so assigning a value has no
        /// side effects.
        /// </summary>
        public int 入库帐ID
        {
            get { return _入库帐ID; }
            set { _入库帐ID = value; }
        }
        private int _入库票ID;
        public int 入库票ID
        {
            get { return _入库票ID; }
            set { _入库票ID = value; }
        }
        private int _商品ID;
        public int 商品ID
        {
            get { return _商品ID; }
            set { _商品ID = value; }
        }
        private int _序号;
        public int 序号
        {
            get { return _序号; }
            set { _序号 = value; }
        }
        private DateTime _时间;
        public DateTime 时间
        {
            get { return _时间; }
            set { _时间 = value; }
        }
        private decimal _数量;
        public decimal 数量
        {
            get { return _数量; }
            set { _数量 = value; }
        }
        private decimal _进价;
        public decimal 进价
        {
            get { return _进价; }
            set { _进价 = value; }
        }
        private decimal _金额;
        public decimal 金额
        {
            get { return _金额; }
            set { _金额 = value; }
        }
        private string _批号;
        public string 批号
        {
            get { return _批号; }
            set { _批号 = value; }
        }
        private decimal _副数量;
        public decimal 副数量
        {
            get { return _副数量; }
            set { _副数量 = value; }
        }
        private string _序列号;
        public string 序列号
        {
            get { return _序列号; }
            set { _序列号 = value; }
        }
        private DateTime _有效期;
        public DateTime 有效期
        {
            get { return _有效期; }
            set { _有效期 = value; }
        }
        private string _帐备注;
        public string 帐备注
        {
            get { return _帐备注; }
            set { _帐备注 = value; }
        }
        private int _帐供应商ID;
        public int 帐供应商ID
        {
            get { return _帐供应商ID; }
            set { _帐供应商ID = value; }
        }

        #endregion

        #region 构造函数
        /// <summary>
        /// The string defaults are empty, not null, so callers can use 批号, 序列号 and 帐备注 without a
        /// null check even when the row has DBNull in those columns.
        /// </summary>
        public o_Zhang_In()
        {
            入库帐ID = 0;
            入库票ID = 0;
            商品ID = 0;
            序号 = 0;
            时间 = DateTime.MinValue;
            数量 = 0;
            进价 = 0;
            金额 = 0;
            批号 = "";
            副数量 = 0;
            序列号 = "";
            有效期 = DateTime.MinValue;
            帐备注 = "";
            帐供应商ID = 0;
        }
        #endregion

        #region  数据绑定
        //绑定一条记录
        public void Mapping(DataRow dr)
        {
            // Each line checks for DBNull first, because int.Parse would throw on DBNull's empty
            // text. A column missing from the table makes the DataRow indexer throw an
            // ArgumentException. Values are converted through ToString and then parsed, so a
            // stored 12 becomes the text "12" and then the int 12.
            if (dr["入库帐ID"] != DBNull.Value) 入库帐ID = int.Parse(dr["入库帐ID"].ToString());
            if (dr["入库票ID"] != DBNull.Value) 入库票ID = int.Parse(dr["入库票ID"].ToString());
            if (dr["商品ID"] != DBNull.Value) 商品ID = int.Parse(dr["商品ID"].ToString());
            if (dr["序号"] != DBNull.Value) 序号 = int.Parse(dr["序号"].ToString());
            // DateTime.Parse reads the ToString text in the current culture, so the same DataRow
            // value is rendered and parsed with the same format settings.
            if (dr["时间"] != DBNull.Value) 时间 = DateTime.Parse(dr["时间"].ToString());
            // The decimal columns 数量, 进价, 金额 and 副数量 are parsed independently. 金额 is read as
            // stored and is not computed from 数量 and 进价 here.
            if (dr["数量"] != DBNull.Value) 数量 = decimal.Parse(dr["数量"].ToString());
            if (dr["进价"] != DBNull.Value) 进价 = decimal.Parse(dr["进价"].ToString());
            if (dr["金额"] != DBNull.Value) 金额 = decimal.Parse(dr["金额"].ToString());
            // Text columns are copied straight from ToString without any parsing.
            if (dr["批号"] != DBNull.Value) 批号 = dr["批号"].ToString();
            if (dr["副数量"] != DBNull.Value) 副数量 = decimal.Parse(dr["副数量"].ToString());
            if (dr["序列号"] != DBNull.Value) 序列号 = dr["序列号"].ToString();
            if (dr["有效期"] != DBNull.Value) 有效期 = DateTime.Parse(dr["有效期"].ToString());
            if (dr["帐备注"] != DBNull.Value) 帐备注 = dr["帐备注"].ToString();
            if (dr["帐供应商ID"] != DBNull.Value) 帐供应商ID = int.Parse(dr["帐供应商ID"].ToString());
        }
        #endregion
    }
}
