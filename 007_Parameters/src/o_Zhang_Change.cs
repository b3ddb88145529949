/*
 * In-memory form of one row with nine private fields, each exposed through a plain get/set
 * property. The fields start at 0 or an empty string in the constructor and can be filled from a
 * DataRow by Mapping. Mapping reads each column by the name held in 参数.数据字段定义 and overwrites a
 * field only when that column is not DBNull, so a null column leaves the earlier value in place.
 */
using System;
using System.Data;

namespace Parameters
{
    public class o_Zhang_Change
    {
        private int _转换帐ID;
        private int _转换票ID;
        private int _商品ID;
        private int _仓库ID;
        private decimal _数量;
        private decimal _单价;
        private decimal _金额;
        private string _批号;
        private int _帐供应商ID;

        public int 转换帐ID
        {
            get { return _转换帐ID; }
            set { _转换帐ID = value; }
        }

        public int 转换票ID
        {
            get { return _转换票ID; }
            set { _转换票ID = value; }
        }

        public int 商品ID
        {
            get { return _商品ID; }
            set { _商品ID = value; }
        }

        public int 仓库ID
        {
            get { return _仓库ID; }
            set { _仓库ID = value; }
        }

        public decimal 数量
        {
            get { return _数量; }
            set { _数量 = value; }
        }

        public decimal 单价
        {
            get { return _单价; }
            set { _单价 = value; }
        }

        public decimal 金额
        {
            get { return _金额; }
            set { _金额 = value; }
        }

        public string 批号
        {
            get { return _批号; }
            set { _批号 = value; }
        }

        public int 帐供应商ID
        {
            get { return _帐供应商ID; }
            set { _帐供应商ID = value; }
        }

        /// <summary>
        /// Gives every field a defined starting value, so a fresh object has no null 批号, and any
        /// column that Mapping skips as DBNull reads as 0 or an empty string.
        /// </summary>
        public o_Zhang_Change()
        {
            _转换帐ID = 0;
            _转换票ID = 0;
            _商品ID = 0;
            _仓库ID = 0;
            _数量 = 0;
            _单价 = 0;
            _金额 = 0;
            _批号 = "";
            _帐供应商ID = 0;
        }

        /// <summary>
        /// Each value is turned into text with ToString and parsed again with int.Parse or
        /// decimal.Parse, which use the current culture. Text that does not parse throws
        /// FormatException and stops mapping partway, leaving the fields already set. A column name
        /// missing from the row's table makes the DataRow indexer throw.
        /// </summary>
        public void Mapping(DataRow dr)
        {

            if (dr[(string)参数.数据字段定义.转换帐ID] != System.DBNull.Value)
            {
                _转换帐ID = int.Parse(dr[(string)参数.数据字段定义.转换帐ID].ToString());
            }

            if (dr[(string)参数.数据字段定义.转换票ID] != System.DBNull.Value)
            {
                _转换票ID = int.Parse(dr[(string)参数.数据字段定义.转换票ID].ToString());
            }

            if (dr[(string)参数.数据字段定义.商品ID] != System.DBNull.Value)
            {
                _商品ID = int.Parse(dr[(string)参数.数据字段定义.商品ID].ToString());
            }

            if (dr[(string)参数.数据字段定义.仓库ID] != System.DBNull.Value)
            {
                _仓库ID = int.Parse(dr[(string)参数.数据字段定义.仓库ID].ToString());
            }

            if (dr[(string)参数.数据字段定义.数量] != System.DBNull.Value)
            {
                _数量 = decimal.Parse(dr[(string)参数.数据字段定义.数量].ToString());
            }

            if (dr[(string)参数.数据字段定义.单价] != System.DBNull.Value)
            {
                _单价 = decimal.Parse(dr[(string)参数.数据字段定义.单价].ToString());
            }

            if (dr[(string)参数.数据字段定义.金额] != System.DBNull.Value)
            {
                _金额 = decimal.Parse(dr[(string)参数.数据字段定义.金额].ToString());
            }

            if (dr[(string)参数.数据字段定义.批号] != System.DBNull.Value)
            {
                // 批号 is copied as text without parsing, so any non-null value is accepted.
                _批号 = dr[(string)参数.数据字段定义.批号].ToString();
            }

            if (dr[(string)参数.数据字段定义.帐供应商ID] != System.DBNull.Value)
            {
                _帐供应商ID = int.Parse(dr[(string)参数.数据字段定义.帐供应商ID].ToString());
            }


        }
    }
}
