/*
 * Turns rows from an ADO.NET DataSet or DataView into goods-category objects. o_GoodsType holds
 * the five column values of one row, and its two Mapping overloads copy them in. os_GoodsType
 * makes one o_GoodsType per row and maps each one in row order. It sets isValid and returns true
 * only when at least one row is present.
 */
using System;
using System.Data;
namespace Parameters
{
    /// <summary>
    /// 对象名字：o_GoodsType
    /// </summary>
    public class o_GoodsType
    {
        private int _分类ID;	// 分类ID
        private int _上级ID;	// 上级ID
        private string _分类编号;	// 分类编号
        private string _名称;	// 名称
        private int _序号;	// 序号
        /// <summary>
        /// 分类ID
        /// </summary>
        public int 分类ID
        {
            get { return _分类ID; }
            set { _分类ID = value; }
        }
        /// <summary>
        /// 上级ID
        /// </summary>
        public int 上级ID
        {
            set { _上级ID = value; }
            get { return _上级ID; }
        }
        /// <summary>
        /// 分类编号
        /// </summary>
        public string 分类编号
        {
            set { _分类编号 = value; }
            get { return _分类编号; }
        }
        /// <summary>
        /// 名称
        /// </summary>
        public string 名称
        {
            set { _名称 = value; }
            get { return _名称; }
        }
        /// <summary>
        /// 序号
        /// </summary>
        public int 序号
        {
            set { _序号 = value; }
            get { return _序号; }
        }
        /// <summary>
        /// Starting values of 0 and "" are what a DBNull column leaves in place, so mapped fields
        /// are never null.
        /// </summary>
        public o_GoodsType()
        {
            _分类ID = 0;
            _上级ID = 0;
            _分类编号 = "";
            _名称 = "";
            _序号 = 0;
        }
        /// <summary>
        /// Each column name must exist in the row's table, or the indexer throws. Numeric columns
        /// go through ToString and int.Parse, so a value whose text is "12.00" throws
        /// FormatException. A DBNull column keeps the field's current value.
        /// </summary>
        public void Mapping(DataRow dr)
        {
            if (dr["分类ID"] != DBNull.Value)
                _分类ID = int.Parse(dr["分类ID"].ToString());
            if (dr["上级ID"] != DBNull.Value)
                _上级ID = int.Parse(dr["上级ID"].ToString());
            if (dr["分类编号"] != DBNull.Value)
                _分类编号 = dr["分类编号"].ToString();
            if (dr["名称"] != DBNull.Value)
                _名称 = dr["名称"].ToString();
            if (dr["序号"] != DBNull.Value)
                _序号 = int.Parse(dr["序号"].ToString());
        }
        /// <summary>
        /// Follows the same rules as the DataRow overload. The DataView overload of os_GoodsType
        /// uses this one.
        /// </summary>
        public void Mapping(DataRowView dr)
        {
            if (dr["分类ID"] != DBNull.Value)
                _分类ID = int.Parse(dr["分类ID"].ToString());
            if (dr["上级ID"] != DBNull.Value)
                _上级ID = int.Parse(dr["上级ID"].ToString());
            if (dr["分类编号"] != DBNull.Value)
                _分类编号 = dr["分类编号"].ToString();
            if (dr["名称"] != DBNull.Value)
                _名称 = dr["名称"].ToString();
            if (dr["序号"] != DBNull.Value)
                _序号 = int.Parse(dr["序号"].ToString());
        }
    }
    /// <summary>
    /// 对象名字：os_GoodsType
    /// </summary>
    public class os_GoodsType
    {
        /// <summary>
        /// Stays null until a Mapping call succeeds.
        /// </summary>
        public o_GoodsType[] objs;
        /// <summary>
        /// Only success sets this; a later failing call leaves both it and objs unchanged.
        /// </summary>
        public bool isValid = false;
        public os_GoodsType()
        {
        }
        public bool Mapping(DataSet ds)
        {
            if (ds == null) return false;
            if (ds.Tables.Count == 0) { return false; }
            // Any tables after the first are ignored.
            DataTable tb = (DataTable)ds.Tables[0];
            if (tb.Rows.Count < 1) { return false; }
            isValid = true;
            // The array length equals the row count, and i fills it in table order.
            objs = new o_GoodsType[tb.Rows.Count];
            int i;
            i = 0;
            foreach (DataRow dr in tb.Rows)
            {
                objs[i] = new o_GoodsType();
                objs[i].Mapping(dr);
                i++;
            }
            return true;
        }
        public bool Mapping(DataView dv)
        {
            if (dv == null) return false;
            // DataView.Count counts only rows visible through the view's filter, so the array
            // follows the view's filter and sort.
            if (dv.Count < 1) { return false; }
            isValid = true;
            objs = new o_GoodsType[dv.Count];
            int i;
            i = 0;
            foreach (DataRowView dr in dv)
            {
                objs[i] = new o_GoodsType();
                objs[i].Mapping(dr);
                i++;
            }
            return true;
        }
    }
}
