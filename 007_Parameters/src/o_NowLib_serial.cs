/*
 * Holds one record's six fields and fills them from a DataRow by exact column name. Missing
 * columns and DBNull values keep the constructor defaults of empty strings and zeros. Every value
 * is read via ToString. The numeric fields then go through int.Parse or decimal.Parse, so a
 * non-null value that does not parse throws FormatException.
 */
using System;
using System.Data;

namespace Parameters
{
    public class o_NowLib_serial
    {
        // 定义类的所有属性  
        private string _序列号;
        private int _商品ID;
        private int _仓库ID;
        private string _状态;
        private decimal _进价;
        private string _备注;

        public string 序列号 { get => _序列号; set => _序列号 = value; }
        public int 商品ID { get => _商品ID; set => _商品ID = value; }
        public int 仓库ID { get => _仓库ID; set => _仓库ID = value; }
        public string 状态 { get => _状态; set => _状态 = value; }
        public decimal 进价 { get => _进价; set => _进价 = value; }
        public string 备注 { get => _备注; set => _备注 = value; }

        public o_NowLib_serial()
        {
            // 初始化所有属性  
            _序列号 = "";
            _商品ID = 0;
            _仓库ID = 0;
            _状态 = "";
            _进价 = 0;
            _备注 = "";
        }

        public void Mapping(DataRow dr)
        {
            // i receives each column index, but only its sign is used, as a presence test.
            int i = -1;
            if ((i = dr.Table.Columns.IndexOf("序列号")) >= 0)
            {
                // A DBNull value skips the assignment, so the field keeps whatever it already
                // held.
                if (dr["序列号"] != System.DBNull.Value)
                    _序列号 = (string)dr["序列号"].ToString();
            }

            if ((i = dr.Table.Columns.IndexOf("商品ID")) >= 0)
            {
                // A stored 12 becomes "12" and parses to 12, but a value such as 3.5 would give
                // "3.5", which int.Parse rejects with an exception.
                if (dr["商品ID"] != System.DBNull.Value)
                    _商品ID = int.Parse(dr["商品ID"].ToString());
            }

            if ((i = dr.Table.Columns.IndexOf("仓库ID")) >= 0)
            {
                if (dr["仓库ID"] != System.DBNull.Value)
                    _仓库ID = int.Parse(dr["仓库ID"].ToString());
            }

            if ((i = dr.Table.Columns.IndexOf("状态")) >= 0)
            {
                if (dr["状态"] != System.DBNull.Value)
                    _状态 = (string)dr["状态"].ToString();
            }

            if ((i = dr.Table.Columns.IndexOf("进价")) >= 0)
            {
                // The value round-trips through current-culture text, so 12.50 becomes "12.50" and
                // parses back to 12.50.
                if (dr["进价"] != System.DBNull.Value)
                    _进价 = decimal.Parse(dr["进价"].ToString());
            }

            if ((i = dr.Table.Columns.IndexOf("备注")) >= 0)
            {
                if (dr["备注"] != System.DBNull.Value)
                    _备注 = (string)dr["备注"].ToString();
            }
        }

    }
}
