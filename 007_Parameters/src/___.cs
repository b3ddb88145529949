/*
 * Turns the rows of a query result into typed objects. o_PanDianPi holds one row's nine columns,
 * and os_PanDianPi walks the first table of a DataSet, creating and filling one o_PanDianPi per
 * row. Callers should check the boolean result or isValid before reading objs, which stays null if
 * mapping fails.
 */
using System;
using System.Linq;
using System.Data;
namespace Parameters
{
    public class o_PanDianPi
    {
        /// <summary>盘点ID的列名</summary>
        public const string ProName_盘点ID = "盘点ID";
        private Int32 _盘点批ID;
        public Int32 盘点批ID { get { return _盘点批ID; } set { _盘点批ID = value; } }
        private Int32 _盘点ID;
        public Int32 盘点ID { get { return _盘点ID; } set { _盘点ID = value; } }
        private Int32 _仓库ID;
        public Int32 仓库ID { get { return _仓库ID; } set { _仓库ID = value; } }
        private String _批名称;
        public String 批名称 { get { return _批名称; } set { _批名称 = value; } }
        private DateTime _开始时间;
        public DateTime 开始时间 { get { return _开始时间; } set { _开始时间 = value; } }
        private String _盘点人员;
        public String 盘点人员 { get { return _盘点人员; } set { _盘点人员 = value; } }
        private String _商品条件;
        public String 商品条件 { get { return _商品条件; } set { _商品条件 = value; } }
        private Int32 _盘点进度;
        public Int32 盘点进度 { get { return _盘点进度; } set { _盘点进度 = value; } }
        private String _备注;
        public String 备注 { get { return _备注; } set { _备注 = value; } }
        /// <summary>
        /// Defaults of empty strings, zero and DateTime.MinValue mean a column that is DBNull in
        /// Mapping keeps a usable value instead of null.
        /// </summary>
        public o_PanDianPi()
        {
            _盘点批ID = 0;
            _盘点ID = 0;
            _仓库ID = 0;
            _批名称 = "";
            _开始时间 = DateTime.MinValue;
            _盘点人员 = "";
            _商品条件 = "";
            _盘点进度 = 0;
            _备注 = "";
        }
        /// <summary>
        /// Every named column must exist in the row's table, or the indexer throws. Values go
        /// through ToString and are parsed again, so text that is not a number in an integer column
        /// throws FormatException.
        /// </summary>
        public void Mapping(DataRow dr)
        {
            if (dr["盘点批ID"] != DBNull.Value) _盘点批ID = int.Parse(dr["盘点批ID"].ToString());
            if (dr["盘点ID"] != DBNull.Value) _盘点ID = int.Parse(dr["盘点ID"].ToString());
            if (dr["仓库ID"] != DBNull.Value) _仓库ID = int.Parse(dr["仓库ID"].ToString());
            if (dr["批名称"] != DBNull.Value) _批名称 = dr["批名称"].ToString();
            if (dr["开始时间"] != DBNull.Value) _开始时间 = DateTime.Parse(dr["开始时间"].ToString());
            if (dr["盘点人员"] != DBNull.Value) _盘点人员 = dr["盘点人员"].ToString();
            if (dr["商品条件"] != DBNull.Value) _商品条件 = dr["商品条件"].ToString();
            if (dr["盘点进度"] != DBNull.Value) _盘点进度 = int.Parse(dr["盘点进度"].ToString());
            if (dr["备注"] != DBNull.Value) _备注 = dr["备注"].ToString();
        }
    }
    public class os_PanDianPi
    {
        public o_PanDianPi[] objs;
        public bool isValid;
        public os_PanDianPi()
        {
            isValid = false;
        }
        public bool Mapping(DataSet ds)
        {
            if (ds == null) return false;
            if (ds.Tables.Count == 0) return false;
            DataTable dt;
            dt = (DataTable)ds.Tables[0];
            // A missing or empty table returns false and leaves isValid false.
            if (dt.Rows.Count < 1) return false;
            isValid = true;
            int i;
            // Each successful call replaces objs rather than appending to it.
            objs = new o_PanDianPi[dt.Rows.Count];
            for (i = 0; i < dt.Rows.Count; i++)
            {
                objs[i] = new o_PanDianPi();
                objs[i].Mapping(dt.Rows[i]);
            }
            return true;
        }
    }
}
