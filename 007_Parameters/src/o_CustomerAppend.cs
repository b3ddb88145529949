/*
 * Holds one customer-append record in four fields and fills them from a DataRow. The constructor
 * sets 0 and empty-string defaults, and Mapping overwrites a field only when its column is not
 * DBNull, so null columns keep those defaults.
 */
using System;
using System.Data;

namespace Parameters
{
    public class o_CustomerAppend
    {
      
        private int _信息ID;
        private int _顾客ID;
        private string _名称;
        private string _信息;
        //信息ID序号
        public int 信息ID
        {
            get { return _信息ID; }
            set { _信息ID = value; }
        }
        
        //顾客ID序号
        public int 顾客ID
        {
            get { return _顾客ID; }
            set { _顾客ID = value; }
        }

        //名称
        public string 名称
        {
            get { return _名称; }
            set { _名称 = value; }
        }

        //信息
        public string 信息
        {
            get { return _信息; }
            set { _信息 = value; }
        }


        public o_CustomerAppend()
        {
            _信息ID = 0;
            _顾客ID = 0;
            _名称 = "";
            _信息 = "";
        }

        /// <summary>
        /// 根据数据集中的数据行，映射赋值
        /// </summary>
        /// <param name="dr">数据行</param>
        public void Mapping(DataRow dr)
        {
            // Each of the four columns must exist in the row, or the DataRow indexer throws, and
            // the ID columns go through ToString and int.Parse, so a value such as "12.5" throws
            // FormatException.
            if (dr["信息ID"] != DBNull.Value)
            {

                this._信息ID = int.Parse(dr["信息ID"].ToString());
            }

            if (dr["顾客ID"] != DBNull.Value)
            {
                this._顾客ID = int.Parse(dr["顾客ID"].ToString());
            }

            if (dr["名称"] != DBNull.Value)
            {
                this._名称 = dr["名称"].ToString();
            }
            if (dr["信息"] != DBNull.Value)
            {
                this._信息 = dr["信息"].ToString();
            }
        }
    }
}
