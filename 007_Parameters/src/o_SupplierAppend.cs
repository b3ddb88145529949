/*
 * Holds one SupplierAppend row: a name and its text, attached to the supplier given by 供应商ID.
 * Fields start at 0 or "". Mapping reads the four columns of a DataRow by name and parses the two
 * ids with int.Parse.
 */
using System;
using System.Data;

namespace Parameters
{
    /// <summary>
    /// One named piece of extra information about a supplier (table SupplierAppend), keyed by 信息ID.
    /// </summary>
    public class o_SupplierAppend
    {
        private int _信息ID;
        /// <summary>
        /// Id of the supplier the entry belongs to; it stays 0 until it is set or mapped.
        /// </summary>
        private int _供应商ID;
        private string _名称;
        private string _信息;

        public int 信息ID
        {
            get { return _信息ID; }
            set { _信息ID = value; }
        }
        public int 供应商ID
        {
            get { return _供应商ID; }
            set { _供应商ID = value; }
        }
        public string 名称
        {
            get { return _名称; }
            set { _名称 = value; }
        }
        public string 信息
        {
            get { return _信息; }
            set { _信息 = value; }
        }

        public o_SupplierAppend()
        {
            _信息ID = 0;
            _供应商ID = 0;
            _名称 = "";
            _信息 = "";
        }

        /// <summary>
        /// 根据数据行映射赋值; a DBNull column keeps the default.
        /// </summary>
        public void Mapping(DataRow dr)
        {
            // A non-integer id value makes int.Parse throw before the later columns are read.
            if (dr["信息ID"] != DBNull.Value) _信息ID = int.Parse(dr["信息ID"].ToString());
            if (dr["供应商ID"] != DBNull.Value) _供应商ID = int.Parse(dr["供应商ID"].ToString());
            if (dr["名称"] != DBNull.Value) _名称 = dr["名称"].ToString();
            if (dr["信息"] != DBNull.Value) _信息 = dr["信息"].ToString();
        }
    }
}
